using System;
using Microsoft.FSharp.Core;

namespace App.Formatting
{
    internal static class Formatters
    {
        [System.Serializable]
        internal class InvariantFormatFunction : FSharpFunc<object, string>
        {
            internal InvariantFormatFunction()
            {
            }

            /// <summary>
            /// A null input returns empty text rather than throwing.
            /// </summary>
            public override string Invoke(object x)
            {
                object obj = (object)x;
                if (obj != null)
                {
                    IFormattable formattable = obj as IFormattable;
                    IFormattable formattable2;
                    if ((object)formattable != (object)null)
                    {
                        formattable2 = formattable;
                        // A null format selects the value's general format, and the invariant
                        // culture keeps numbers and dates identical on every machine.
                        return formattable2.ToString((string)null, (IFormatProvider)System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        object obj2 = obj;
                        // Values without IFormattable use their own ToString, so culture-specific
                        // output is possible here.
                        return obj2.ToString();
                    }
                }
                else
                    return "";
            }
        }
    }
}

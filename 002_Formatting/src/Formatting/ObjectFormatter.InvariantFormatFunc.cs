/*
 * Turns any object into a string as an F# function value: IFormattable values are formatted with
 * the invariant culture, other objects use their own ToString, and null becomes an empty string.
 */
namespace Formatting
{
    using Microsoft.FSharp.Core;
    using System;

    internal static partial class ObjectFormatter
    {
        [Serializable]
        internal class InvariantFormatFunc : FSharpFunc<object, string>
        {
            internal InvariantFormatFunc()
            {
            }

            public override string Invoke(object x)
            {
                object obj2 = x;
                if (obj2 != null)
                {
                    IFormattable formattable = obj2 as IFormattable;
                    if (formattable != null)
                    {
                        // A null format asks for the default format, so 1.5 gives "1.5" whatever
                        // the current culture.
                        return formattable.ToString(null, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    return obj2.ToString();
                }
                // A null input returns an empty string instead of throwing.
                return "";
            }
        }
    }
}

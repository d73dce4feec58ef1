/*
 * Wraps object-to-text conversion as an F# function value: IFormattable values are formatted with
 * the invariant culture, others use ToString, and null yields an empty string.
 */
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

            public override string Invoke(object x)
            {
                if (x != null)
                {
                    IFormattable formattable = x as IFormattable;
                    if (formattable != null)
                    {
                        // A null format asks for the type's default format, so 1.5 gives "1.5"
                        // even where the current culture writes "1,5".
                        return formattable.ToString(null, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        return x.ToString();
                    }
                }
                else
                    return "";
            }
        }
    }
}

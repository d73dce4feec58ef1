/*
 * Converts any object to a string as an F# function value, formatting IFormattable values with the
 * invariant culture rather than the current one.
 */
using System;
using Microsoft.FSharp.Core;

namespace Conversion
{
    internal static class Converters
    {
        [Serializable]
        internal class InvariantStringConverter : FSharpFunc<object, string>
        {
            internal InvariantStringConverter()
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
                        // A null format picks the default format, so 1.5 gives "1.5" even where
                        // the current culture uses a comma.
                        return formattable.ToString(null, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    return obj2.ToString();
                }
                // Null input yields an empty string instead of throwing.
                return "";
            }
        }
    }
}

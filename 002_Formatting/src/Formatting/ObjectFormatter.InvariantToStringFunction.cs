/*
 * Wraps object-to-text conversion as an F# function value, so code expecting an FSharpFunc gets
 * culture-independent text for numbers, dates and other formattable values.
 */
using Microsoft.FSharp.Core;
using System;
using System.Globalization;
namespace Formatting
{
    static partial class ObjectFormatter
    {
        [System.Serializable]
        internal class InvariantToStringFunction : FSharpFunc<object, String>
        {
            internal InvariantToStringFunction()
            {
            }

            override public String Invoke(object x)
            {
                if (x != null)
                {
                    IFormattable formattable;
                    // A null format selects the general format, so 1.5 prints as "1.5" even under
                    // a comma-decimal culture.
                    if (null != (formattable = x as IFormattable)) return formattable.ToString(null, CultureInfo.InvariantCulture);
                    return x.ToString();
                }
                // Null yields an empty string instead of throwing.
                return "";
            }
        }
    }
}

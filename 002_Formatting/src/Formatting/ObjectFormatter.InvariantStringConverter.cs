/*
 * Wraps object-to-string conversion as an F# function value, formatting IFormattable values with
 * the default format and invariant culture so their text doesn't depend on the current culture.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;


namespace Formatting
{
    internal static partial class ObjectFormatter
    {
        [Serializable()]
        internal class InvariantStringConverter : FSharpFunc<Object,string>
        {
            internal InvariantStringConverter() {
            }

            public override string Invoke(Object x) {
                if (x != null) {
                    var y = x as IFormattable;
                    if (y != null) return y.ToString(null, System.Globalization.CultureInfo.InvariantCulture);
                    return x.ToString();
                }
                // A null input yields an empty string instead of throwing.
                return "";
            }  // invoke
        }  // InvariantStringConverter
    }  // ObjectFormatter
}

/*
 * Converts any object to a string as an F# function value, formatting IFormattable values with the
 * invariant culture so output doesn't depend on the current culture.
 */
using System;
using Microsoft.FSharp.Core;

namespace Formatting
{
    internal static class Formatters {
        [Serializable]
        internal class ObjectFormatter : FSharpFunc<object, string> {
            internal ObjectFormatter() {
            }

            public override string Invoke(object x) {
                if (x == null) {
                    return "";
                }

                var v = x as IFormattable;

                if (v != null) {
                    // A null format string asks for the type's default format.
                    return v.ToString(null, System.Globalization.CultureInfo.InvariantCulture);
                } else {
                    return x.ToString();
                }
            }
        }
    }
}

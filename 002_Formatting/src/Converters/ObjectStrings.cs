using System;

namespace Converters {
    static class ObjectStrings {
        /// <summary>
        /// F# obj -&gt; string function value, usable wherever F# code expects a formatter.
        /// </summary>
        [Serializable]
        internal class InvariantFormatter : Microsoft.FSharp.Core.FSharpFunc<object,string> {
            internal InvariantFormatter() { }
            public override string Invoke(object x) {
                var value = x;
                if (value != null) {
                    var formattable = value as IFormattable;
                    if (formattable != null) {
                        // A null format picks the type's default format; the invariant culture
                        // keeps output independent of the current culture.
                        return formattable.ToString(null,
                        System.Globalization.CultureInfo.InvariantCulture);
                    }
                    return value.ToString();
                }
                // Null input yields an empty string instead of throwing.
                return "";
            }
        }
    }
}

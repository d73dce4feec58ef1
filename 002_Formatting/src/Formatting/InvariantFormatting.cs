/*
 * Converts any object to a string as an F# function value, formatting IFormattable values with the
 * invariant culture so output does not change with the current culture.
 */
namespace Formatting {
    internal static class InvariantFormatting {
        [System.Serializable()]
        internal class ObjectFormatter : Microsoft.FSharp.Core.FSharpFunc<object, string> {
            internal ObjectFormatter() {}
            public override string Invoke(object x) {
                object value = x;
                if(value != null){
                    System.IFormattable formattable = value as System.IFormattable;
                    if(formattable != null) {
                        // A null format selects the default format, so a double 1.5 gives "1.5"
                        // even where the current culture would write "1,5".
                        return
                            formattable.ToString(
                                null,
                                System.Globalization.CultureInfo.InvariantCulture);
                        }
                    // Values without IFormattable use their own ToString, which may still depend on
                    // culture.
                    return value.ToString();
                    }
                // Null input gives an empty string instead of throwing.
                return "";
            }
        }
    }
}

/*
 * Turns any object into a string as an F# function value: IFormattable values use the invariant
 * culture, so 1.5 stays "1.5" even under a comma-decimal locale, other objects use ToString, and
 * null yields an empty string.
 */
namespace Formatting
{
    internal static class Formatters
    {
        [System.Serializable]
        internal class InvariantStringConverter : Microsoft.FSharp.Core.FSharpFunc<object, string>
        {
            internal InvariantStringConverter() { }
            public override string Invoke(object x)
            {
                object value = x;
                if (value != null)
                {
                    System.IFormattable formattable = value as System.IFormattable;
                    if (formattable != null)
                    {
                        // A null format string selects the type's default format.
                        return formattable.ToString(null, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        return value.ToString();
                    }
                }
                else
                {
                    return "";
                }
            }
        }
    }
}

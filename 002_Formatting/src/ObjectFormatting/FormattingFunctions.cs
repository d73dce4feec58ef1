/*
 * Turns any object into a string as an F# function value, using invariant culture for formattable
 * values and returning an empty string for null.
 */
namespace ObjectFormatting
{
  internal static class FormattingFunctions
  {
    [System.Serializable()]
    internal class InvariantToString : Microsoft.FSharp.Core.FSharpFunc<object, string>
    {
      internal InvariantToString()
      {
      }

      public override string Invoke(object x)
      {
        if (x != null)
        {
          System.IFormattable formattable = x as System.IFormattable;
          if (formattable == null)
            return x.ToString();
          // A null format selects the type's default format, so a double 1.5 yields "1.5" under
          // any current culture.
          return formattable.ToString(null, System.Globalization.CultureInfo.InvariantCulture);
        }
        return "";
      }
    }
  }
}

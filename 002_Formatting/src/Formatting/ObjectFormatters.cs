/*
 * Turns any object into a culture-independent string as an F# function value, with an empty string
 * for null.
 */
namespace Formatting
{
  using System;
  using System.Globalization;
  using Microsoft.FSharp.Core;

  internal static class ObjectFormatters
  {
    [Serializable]
    internal class InvariantStringConverter : FSharpFunc<object, string>
    {
      internal InvariantStringConverter()
      {
      }

      public override string Invoke(object x)
      {
        if (x == null)
        {
          return "";
        }
        IFormattable formattable = x as IFormattable;
        if (formattable != null)
        {
          // A null format picks the type's default format, and the invariant culture keeps 1.5 as
          // "1.5" whatever the current culture.
          return formattable.ToString(null, CultureInfo.InvariantCulture);
        }
        return x.ToString();
      }
    }
  }
}

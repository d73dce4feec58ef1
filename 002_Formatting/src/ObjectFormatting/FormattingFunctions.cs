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
        object a = x;
        if (a != null)
        {
          System.IFormattable a1 = a as System.IFormattable;
          System.IFormattable local;
          if (object.ReferenceEquals(a1, null))
            return a.ToString();
          local = a1;
          // A null format selects the value's default format; the invariant culture keeps output
          // identical regardless of machine locale.
          return local.ToString(null, System.Globalization.CultureInfo.InvariantCulture);
        }
        // A null input yields an empty string rather than throwing.
        return "";
      }
    }
  }
}

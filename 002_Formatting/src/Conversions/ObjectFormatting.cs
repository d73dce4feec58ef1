namespace Conversions {
	using System;
	using Microsoft.FSharp.Core;

	internal static class ObjectFormatting {
		[Serializable]
		internal class ObjectToInvariantString : FSharpFunc<object, string> {
			internal ObjectToInvariantString() {
			}
			public override string Invoke(object x) {
			  object value = (object)x;
			  if (value != null) {
				System.IFormattable formattable = value as System.IFormattable;
				System.IFormattable formattableValue;
				if ((object)formattable != null) {
				  formattableValue = formattable;
				  // A null format asks for the type's general format; the invariant culture keeps
				  // decimal separators and date layouts the same on every machine.
				  return formattableValue.ToString((string)null, (System.IFormatProvider)System.Globalization.CultureInfo.InvariantCulture);
				}
				object plainValue = value;
				// Values that are not IFormattable fall back to their own ToString, which may
				// still depend on the current culture.
				return plainValue.ToString();
			  }
			  // Null becomes empty text rather than throwing.
			  return "";
			}
		}
	}
}

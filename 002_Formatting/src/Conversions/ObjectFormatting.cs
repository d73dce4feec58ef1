/*
 * Wraps object-to-string conversion as an F# function value, formatting values that support it
 * with the invariant culture so output doesn't depend on the machine's locale.
 */
namespace Conversions {
	using System;
	using Microsoft.FSharp.Core;

	internal static class ObjectFormatting {
		[Serializable]
		internal class ObjectToInvariantString : FSharpFunc<object, string> {
			internal ObjectToInvariantString() {
			}
			public override string Invoke(object x) {
			  if (x != null) {
				System.IFormattable formattable = x as System.IFormattable;
				if (formattable != null) {
				  // A null format string asks for the value's default format.
				  return formattable.ToString(null, System.Globalization.CultureInfo.InvariantCulture);
				}
				return x.ToString();
			  }
			  // Null input gives an empty string instead of throwing.
			  return "";
			}
		}
	}
}

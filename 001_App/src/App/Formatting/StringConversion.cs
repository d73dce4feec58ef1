/*
 * Provides an F# function object that turns any value into text using invariant culture.
 */
using System;
using Microsoft.FSharp.Core;
using System.Globalization;

namespace App.Formatting
{
    internal static class StringConversion
    {
        [Serializable]
        internal class ToInvariantStringFunc : FSharpFunc<object, string>
        {
            internal ToInvariantStringFunc()
            {
            }

            public override string Invoke(object x) {
                if (x != null)
                {
                    var y = (x as IFormattable);
                    // IFormattable values such as 1.5 format as "1.5" under any current culture;
                    // other types use their own ToString.
                    return (y == null) ? x.ToString() : y.ToString(null, CultureInfo.InvariantCulture);
                }
                else
                    return "";
            }
        }
    }
}

/*
 * Checks that a set of F# closures from object to string format values with the invariant culture
 * while the thread culture uses a decimal comma. Closures yields one closure per theory case. The
 * theory switches to German, checks null, a double, a date and a string, then restores the
 * culture. Names prefixed AppPart:: resolve in the assembly referenced under that extern alias.
 */
extern alias AppPart;

using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.FSharp.Core;
using Xunit;

public class InvariantTextTests
{
    public static IEnumerable<object[]> Closures()
    {
        var closures = new FSharpFunc<object, string>[]
        {
            new AppPart::App.Formatting.StringConversion.ToInvariantStringFunc(),
            new AppPart::Conversion.Converters.InvariantStringConverter(),
            new AppPart::Formatting.Formatters.InvariantStringConverter(),
            new App.Formatting.Formatters.InvariantFormatFunction(),
            new Conversions.ObjectFormatting.ObjectToInvariantString(),
            new Converters.ObjectStrings.InvariantFormatter(),
            new Formatting.Formatters.ObjectFormatter(),
            new Formatting.ObjectFormatter.InvariantFormatFunc(),
            new Formatting.ObjectFormatter.InvariantToStringFunction(),
            new Formatting.ObjectFormatter.InvariantStringConverter(),
            new Formatting.ObjectFormatters.InvariantStringConverter(),
            new Formatting.InvariantFormatting.ObjectFormatter(),
            new Formatting.InvariantFormatters.InvariantFormatter(),
            new ObjectFormatting.FormattingFunctions.InvariantToString(),
        };
        foreach (var closure in closures)
            yield return new object[] { closure };
    }

    [Theory]
    [MemberData(nameof(Closures))]
    public void Closure_writes_invariant_text_under_a_comma_culture(FSharpFunc<object, string> closure)
    {
        var before = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            // This proves the culture switch took effect; without it, the later 1.5 check could
            // pass under any culture.
            Assert.Equal("1,5", 1.5.ToString());
            Assert.Equal("", closure.Invoke(null));
            Assert.Equal("1.5", closure.Invoke(1.5));
            // Expects month/day/year with 24-hour time rather than German day-first formatting.
            Assert.Equal("12/13/2026 18:44:42", closure.Invoke(new DateTime(2026, 12, 13, 18, 44, 42)));
            Assert.Equal("plain text", closure.Invoke("plain text"));
        }
        finally
        {
            // Restored in finally so a failed assertion does not leave later tests on this thread
            // running under German.
            CultureInfo.CurrentCulture = before;
        }
    }
}

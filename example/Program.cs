/*
 * Prints, under a German current culture, what each of two string closures makes of a double, a
 * DateTime, null and a string, then prints LineType values after sorting.
 */
using System;
using System.Globalization;
using Microsoft.FSharp.Core;
using TickSpec;

// A culture that writes 1.5 as "1,5": the closures still give invariant text.
CultureInfo.CurrentCulture = new CultureInfo("de-DE");

var closures = new (string part, FSharpFunc<object, string> closure)[]
{
    ("App", new Conversion.Converters.InvariantStringConverter()),
    ("Formatting", new Formatting.ObjectFormatters.InvariantStringConverter()),
};
foreach (var (part, closure) in closures)
{
    foreach (var value in new object[] { 1.5, new DateTime(2026, 12, 13, 18, 44, 42), null, "plain text" })
        Console.WriteLine($"{part}: {value?.GetType().Name ?? "null"} -> \"{closure.Invoke(value)}\"");
}

var lines = new[] { LineType.ThenStep, LineType.GivenStep, LineType.ScenarioStart, LineType.WhenStep };
// Sorting uses LineType's default comparison, so the printed order can differ from the order
// listed above.
Array.Sort(lines);
foreach (var line in lines)
    Console.WriteLine(line.__DebugDisplay());

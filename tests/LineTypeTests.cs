/*
 * Pins down the LineType union, whose four cases have tags 0 to 3 in declaration order. Each case
 * must be a shared instance with matching Is properties and debug name. Equality and hash codes
 * must follow the tag alone. Comparison must return the tag difference, rank null lowest and throw
 * on other types.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using TickSpec;
using Xunit;

public class LineTypeTests
{
    [Fact]
    public void Each_case_is_shared_knows_itself_and_shows_its_name()
    {
        // The array index doubles as the expected tag, so entries must stay in declaration order.
        var cases = new (Func<LineType> get, string name)[]
        {
            (() => LineType.ScenarioStart, "ScenarioStart"),
            (() => LineType.GivenStep, "GivenStep"),
            (() => LineType.WhenStep, "WhenStep"),
            (() => LineType.ThenStep, "ThenStep"),
        };
        for (var tag = 0; tag < cases.Length; tag++)
        {
            var line = cases[tag].get();
            Assert.Same(line, cases[tag].get());
            Assert.Equal(new[] { tag == 0, tag == 1, tag == 2, tag == 3 },
                new[] { line.IsScenarioStart, line.IsGivenStep, line.IsWhenStep, line.IsThenStep });
            Assert.Equal(cases[tag].name, line.__DebugDisplay());
        }
    }

    [Fact]
    public void Equality_and_hashing_follow_the_tag()
    {
        var when = LineType.WhenStep;
        // Built directly with tag 2, the WhenStep tag, so a separate instance still compares equal
        // and equality ignores reference identity.
        var built = new LineType(2);
        Assert.NotSame(when, built);
        Assert.True(built.Equals(when));
        Assert.True(built.Equals((object)when));
        Assert.True(((IStructuralEquatable)built).Equals(when, LanguagePrimitives.GenericEqualityComparer));

        Assert.False(LineType.GivenStep.Equals(when));
        Assert.False(((IStructuralEquatable)LineType.GivenStep).Equals(when, LanguagePrimitives.GenericEqualityComparer));
        Assert.False(when.Equals((LineType)null));
        Assert.False(when.Equals((object)null));
        Assert.False(when.Equals("WhenStep"));
        Assert.False(((IStructuralEquatable)when).Equals("WhenStep", LanguagePrimitives.GenericEqualityComparer));

        foreach (var line in new[] { LineType.ScenarioStart, LineType.GivenStep, LineType.WhenStep, LineType.ThenStep })
        {
            // The hash code is the tag itself, for example WhenStep hashes to 2.
            Assert.Equal(line.Tag, line.GetHashCode());
            Assert.Equal(line.Tag, ((IStructuralEquatable)line).GetHashCode(LanguagePrimitives.GenericEqualityComparer));
        }
    }

    [Fact]
    public void Cases_sort_in_declaration_order_by_tag_difference()
    {
        var lines = new List<LineType> { LineType.ThenStep, LineType.ScenarioStart, LineType.WhenStep, LineType.GivenStep };
        lines.Sort();
        Assert.Equal(new[] { LineType.ScenarioStart, LineType.GivenStep, LineType.WhenStep, LineType.ThenStep }, lines);

        var then = LineType.ThenStep;
        // ThenStep tag 3 minus GivenStep tag 1 gives 2; reversed it gives -2.
        Assert.Equal(2, ((IComparable<LineType>)then).CompareTo(LineType.GivenStep));
        Assert.Equal(-2, ((IComparable)LineType.GivenStep).CompareTo(then));
        Assert.Equal(2, ((IStructuralComparable)then).CompareTo(LineType.GivenStep, Comparer.Default));
        Assert.Equal(0, ((IStructuralComparable)then).CompareTo(new LineType(3), Comparer.Default));

        // Null ranks below every case, so each null comparison returns 1.
        Assert.Equal(1, then.CompareTo((LineType)null));
        Assert.Equal(1, then.CompareTo((object)null));
        Assert.Equal(1, ((IStructuralComparable)then).CompareTo(null, Comparer.Default));

        // The object overloads cast their argument, so a non-LineType throws instead of returning
        // an order.
        Assert.Throws<InvalidCastException>(() => then.CompareTo((object)"ThenStep"));
        Assert.Throws<InvalidCastException>(() => ((IStructuralComparable)then).CompareTo("ThenStep", Comparer.Default));
    }
}

/*
 * Defines a four-case line classification (scenario start, given, when, then) and a function
 * object that turns any value into a culture-invariant string. Each case value is a shared
 * instance carrying an integer tag, and equality, hashing and ordering are all derived from that
 * tag alone. Callers get cases through the static properties and test them with the Is properties
 * or Tag. No other state is involved, so comparisons give the same answer wherever the instances
 * came from.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace TickSpec
{
  /// <summary>
  /// Each case has one preallocated instance, so _tag is the only instance state. Two LineType
  /// values are equal exactly when their tags match, whether or not they are the same object.
  /// </summary>
  [Serializable]
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  [DebuggerDisplay("{__DebugDisplay(),nq}")]
  [CompilationMapping(SourceConstructFlags.SumType | SourceConstructFlags.NonPublicRepresentation)]
  internal class LineType : IEquatable<LineType>, IStructuralEquatable, IComparable<LineType>, IComparable, IStructuralComparable
  {
    /// <summary>
    /// Tag values are 0 ScenarioStart, 1 GivenStep, 2 WhenStep and 3 ThenStep; the Is properties,
    /// hashing and ordering all read this field.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly int _tag;

    /// <summary>
    /// These instances are created once during type initialization, and the case properties return
    /// them instead of allocating new ones.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly LineType _unique_ScenarioStart = new LineType(0);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly LineType _unique_GivenStep = new LineType(1);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly LineType _unique_WhenStep = new LineType(2);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly LineType _unique_ThenStep = new LineType(3);

    /// <summary>
    /// Nothing here checks the range; a tag outside 0–3 would make every Is property false and
    /// would hash to 0.
    /// </summary>
    [DebuggerNonUserCode]
    internal LineType(int _tag)
    {
      this._tag = _tag;
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static LineType ThenStep
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
      get { return LineType._unique_ThenStep; }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal bool IsThenStep
    {
      [DebuggerNonUserCode]
      get
      {
        return this.Tag == 3;
      }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static LineType WhenStep
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
      get { return LineType._unique_WhenStep; }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal bool IsWhenStep
    {
      [DebuggerNonUserCode]
      get
      {
        return this.Tag == 2;
      }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static LineType GivenStep
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
      get { return LineType._unique_GivenStep; }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal bool IsGivenStep
    {
      [DebuggerNonUserCode]
      get
      {
        return this.Tag == 1;
      }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static LineType ScenarioStart
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
      get { return LineType._unique_ScenarioStart; }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal bool IsScenarioStart
    {
      [DebuggerNonUserCode]
      get
      {
        return this.Tag == 0;
      }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal int Tag
    {
      [DebuggerNonUserCode]
      get
      {
        return this._tag;
      }
    }

    [DebuggerNonUserCode]
    [SpecialName]
    internal object __DebugDisplay()
    {
      // Renders the value with the %+0.8A structured format, which the class's DebuggerDisplay
      // attribute shows in the debugger.
      return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<LineType, string>>(new PrintfFormat<FSharpFunc<LineType, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
    }

    /// <summary>
    /// Orders by tag, so declaration order is sort order, and a null reference sorts before any
    /// instance. Example: ThenStep (3) against GivenStep (1) returns 3 - 1 = 2, a positive result,
    /// so ThenStep sorts after. Tags stay within 0–3, so the subtraction cannot overflow.
    /// </summary>
    public int CompareTo(LineType obj)
    {
      if (!object.ReferenceEquals((object)this, (object)null))
      {
        if (!object.ReferenceEquals((object)obj, (object)null))
        {
          int num1 = this._tag;
          int tag = obj._tag;
          if (num1 == tag)
            return 0;
          return num1 - tag;
        }
        return 1;
      }
      if (!object.ReferenceEquals((object)obj, (object)null))
        return -1;
      return 0;
    }

    public int CompareTo(object obj)
    {
      // The cast throws InvalidCastException for a non-LineType argument; a null argument passes
      // through and yields 1.
      return this.CompareTo((LineType)obj);
    }

    /// <summary>
    /// Uses the same tag ordering as the typed overload; the comparer argument has no effect on the
    /// result.
    /// </summary>
    public int CompareTo(object obj, System.Collections.IComparer comp)
    {
      LineType lineType = (LineType)obj;
      if (!object.ReferenceEquals((object)this, (object)null))
      {
        if (!object.ReferenceEquals((object)lineType, (object)null))
        {
          int num1 = this._tag;
          int tag = lineType._tag;
          if (num1 == tag)
            return 0;
          return num1 - tag;
        }
        return 1;
      }
      if (!object.ReferenceEquals((object)lineType, (object)null))
        return -1;
      return 0;
    }

    public int GetHashCode(System.Collections.IEqualityComparer comp)
    {
      if (!object.ReferenceEquals((object)this, (object)null))
      {
        // The hash equals the tag for the four known cases, which keeps it consistent with Equals
        // comparing only tags.
        switch (this.Tag)
        {
          case 0:
            return 0;
          case 1:
            return 1;
          case 2:
            return 2;
          case 3:
            return 3;
          default:
            return 0;
        }
      }
      else
        return 0;
    }

    public sealed override int GetHashCode()
    {
      // Routes through the structural overload so that both hashing paths always agree.
      return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    public bool Equals(object obj, System.Collections.IEqualityComparer comp)
    {
      if (!object.ReferenceEquals((object)this, (object)null))
      {
        // The as cast yields null for a non-LineType object, which then compares unequal.
        LineType lineType = obj as LineType;
        if (!object.ReferenceEquals((object)lineType, (object)null))
        {
          int num = this._tag;
          return num == lineType._tag;
        }
        return false;
      }
      else
        return object.ReferenceEquals((object)obj, (object)null);
    }

    public bool Equals(LineType obj)
    {
      if (!object.ReferenceEquals((object)this, (object)null))
      {
        if (!object.ReferenceEquals((object)obj, (object)null))
        {
          int num = this._tag;
          return num == obj._tag;
        }
        return false;
      }
      else
        return object.ReferenceEquals((object)obj, (object)null);
    }

    public sealed override bool Equals(object obj)
    {
      // A null or non-LineType argument returns false without reaching the typed Equals.
      LineType lineType = obj as LineType;
      if (!object.ReferenceEquals((object)lineType, (object)null))
        return this.Equals(lineType);
      else
        return false;
    }
  }
}

namespace Formatting
{
  /// <summary>
  /// Holds function objects that can be passed where FSharp.Core expects a function from object to
  /// string.
  /// </summary>
  internal static class InvariantFormatters
  {
    [Serializable]
    internal class InvariantFormatter : FSharpFunc<object, string>
    {
      internal InvariantFormatter()
        : base()
      {
      }
      /// <summary>
      /// Returns an empty string for null. IFormattable values such as numbers and dates use
      /// InvariantCulture with their default format, so 1.5 becomes "1.5" even under a culture
      /// whose decimal separator is a comma. Any other object falls back to its own ToString.
      /// </summary>
      public override string Invoke(object x)
      {
        object obj = x;
        if (obj != null)
        {
          IFormattable formattable = obj as IFormattable;
          if (formattable != null)
            return formattable.ToString(null, System.Globalization.CultureInfo.InvariantCulture);
          else
            return obj.ToString();
        }
        else
          return "";
      }
    }
  }
}

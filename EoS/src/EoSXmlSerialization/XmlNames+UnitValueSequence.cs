/*
 * Lazily yields an element's unit attribute value wrapped in Some. The sequence is empty when no
 * such attribute exists and has one item otherwise, since an element's attribute names are unique.
 * GenerateNext keeps its progress in pc (0 fresh, 1 enumerator built, 2 after a yield, 3 finished)
 * and disposes the attribute enumerator when it runs out. Close and CheckClose use the same pc to
 * tidy up an enumeration abandoned midway.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core.CompilerServices;
using System.Xml.Linq;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using System.Diagnostics;

namespace EoSXmlSerialization
{
    internal static partial class XmlNames
  {
    [CompilationMapping(SourceConstructFlags.Closure)]
    [Serializable]
    internal sealed class UnitValueSequence : GeneratedSequenceBase<FSharpOption<string>>
    {
      public XElement element;
      public XAttribute UnitAttribute;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IEnumerator<XAttribute> @enum;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public int pc;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpOption<string> current;

      public UnitValueSequence(XElement element, XAttribute unitAttribute, IEnumerator<XAttribute> @enum, int pc, FSharpOption<string> current)
      {
        this.element = element;
        this.UnitAttribute = unitAttribute;
        this.@enum = @enum;
        this.pc = pc;
        this.current = current;
      }

      /// <summary>
      /// Returns 1 when current holds a new item and 0 at the end. For an element with a unit
      /// attribute, the first call builds the enumerator, yields Some of the value and stores pc 2.
      /// The next call clears UnitAttribute, finds nothing more, sets pc 3 and returns 0.
      /// </summary>
      public override int GenerateNext(ref IEnumerable<FSharpOption<string>> next)
      {
        bool advance = true;
        switch (this.pc)
        {
          // pc 1 remains only when a previous call stopped after building the enumerator without
          // yielding, such as when MoveNext threw. Resuming then goes straight to the finishing
          // steps.
          case 1:
            advance = false;
            break;
          case 2:
            this.UnitAttribute = null;
            break;
          case 3:
            this.current = null;
            return 0;
          default:
            this.@enum = SeqModule.Collect<XAttribute, IEnumerable<XAttribute>, XAttribute>(new XmlNames.UnitAttributeSingleton(), this.element.Attributes("unit")).GetEnumerator();
            this.pc = 1;
            break;
        }
        if (advance && this.@enum.MoveNext())
        {
          this.UnitAttribute = this.@enum.Current;
          this.pc = 2;
          this.current = FSharpOption<string>.Some(this.UnitAttribute.Value);
          return 1;
        }
        this.pc = 3;
        LanguagePrimitives.IntrinsicFunctions.Dispose<IEnumerator<XAttribute>>(this.@enum);
        this.@enum = null;
        this.current = null;
        return 0;
      }

      public override void Close()
      {
        Exception exception = null;
        // Each pass sets pc to 3 before Dispose, so the loop runs once even if Dispose throws. The
        // exception is stored, unwrapped from RuntimeWrappedException when needed, and rethrown
        // after cleanup.
        while (this.pc != 3)
        {
          try
          {
            if (this.pc != 0)
            {
              this.pc = 3;
              LanguagePrimitives.IntrinsicFunctions.Dispose<IEnumerator<XAttribute>>(this.@enum);
            }
            this.pc = 3;
            this.current = null;
          }
          catch (Exception ex)
          {
            exception = ex is System.Runtime.CompilerServices.RuntimeWrappedException ? (Exception) ((System.Runtime.CompilerServices.RuntimeWrappedException) ex).WrappedException : ex;
          }
        }
        if (exception != null)
          throw exception;
      }

      /// <summary>
      /// Reports pending cleanup only in states 1 and 2, when an attribute enumerator may still be
      /// open.
      /// </summary>
      public override bool CheckClose
      {
        get
        {
          switch (this.pc)
          {
            case 0:
            case 3:
              return false;
            default:
              return true;
          }
        }
      }

      [DebuggerNonUserCode]
      public override FSharpOption<string> LastGenerated
      {
        get
        {
          return this.current;
        }
      }

      [DebuggerNonUserCode]
      public override IEnumerator<FSharpOption<string>> GetFreshEnumerator()
      {
        return new XmlNames.UnitValueSequence(this.element, null, null, 0, null);
      }
    }
  }
}

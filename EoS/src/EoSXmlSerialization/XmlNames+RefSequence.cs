/*
 * Lazily yields an element's ref attribute value wrapped in Some. The sequence is empty when the
 * attribute is absent and holds one item otherwise, since attribute names are unique within an
 * element. GenerateNext uses pc as its resume point: 0 before start, 1 after the enumerator is
 * built, 2 after a yield, 3 when done. Close and CheckClose use the same pc to decide whether the
 * enumerator still needs disposing. GetFreshEnumerator gives each enumeration its own instance.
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
    internal sealed class RefSequence : GeneratedSequenceBase<FSharpOption<string>>
    {
      public XElement element;
      public XAttribute RefAttribute;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IEnumerator<XAttribute> @enum;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public int pc;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpOption<string> current;

      public RefSequence(XElement element, XAttribute refAttribute, IEnumerator<XAttribute> @enum, int pc, FSharpOption<string> current)
      {
        this.element = element;
        this.RefAttribute = refAttribute;
        this.@enum = @enum;
        this.pc = pc;
        this.current = current;
      }

      /// <summary>
      /// Returns 1 when current holds a new item and 0 at the end. With a ref attribute, the first
      /// call yields Some of its value and stores pc 2. The second call finds no more attributes,
      /// disposes the enumerator and returns 0. Without the attribute, the first call already
      /// returns 0.
      /// </summary>
      public override int GenerateNext(ref IEnumerable<FSharpOption<string>> next)
      {
        bool advance = true;
        switch (this.pc)
        {
          case 1:
            advance = false;
            break;
          case 2:
            this.RefAttribute = null;
            break;
          case 3:
            this.current = null;
            return 0;
          default:
            // Seq.collect with the singleton mapper flattens back to the same attributes, so this
            // enumerator walks the element's ref attributes in document order.
            this.@enum = SeqModule.Collect<XAttribute, IEnumerable<XAttribute>, XAttribute>(new XmlNames.RefAttributeSingleton(), this.element.Attributes("ref")).GetEnumerator();
            this.pc = 1;
            break;
        }
        if (advance && this.@enum.MoveNext())
        {
          this.RefAttribute = this.@enum.Current;
          this.pc = 2;
          this.current = FSharpOption<string>.Some(this.RefAttribute.Value);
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
        // Loops until pc is 3. Since pc is set to 3 before Dispose, one pass ends the loop even if
        // Dispose throws. That exception is kept, unwrapped if it came as a
        // RuntimeWrappedException, and rethrown afterwards.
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
        return new XmlNames.RefSequence(this.element, null, null, 0, null);
      }
    }
  }
}

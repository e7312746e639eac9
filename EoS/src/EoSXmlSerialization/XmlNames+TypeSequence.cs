/*
 * Lazily yields an element's type attribute value wrapped in Some, or nothing when the attribute
 * is missing. pc records where GenerateNext resumes: 0 builds the enumerator, 2 follows a yield, 3
 * means finished and disposed. CheckClose and Close read that pc to release the enumerator if
 * enumeration stops early. GetFreshEnumerator restarts from pc 0 for every new enumeration.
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
    internal sealed class TypeSequence : GeneratedSequenceBase<FSharpOption<string>>
    {
      public XElement element;
      public XAttribute TypeAttribute;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IEnumerator<XAttribute> @enum;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public int pc;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpOption<string> current;

      public TypeSequence(XElement element, XAttribute typeAttribute, IEnumerator<XAttribute> @enum, int pc, FSharpOption<string> current)
      {
        this.element = element;
        this.TypeAttribute = typeAttribute;
        this.@enum = @enum;
        this.pc = pc;
        this.current = current;
      }

      /// <summary>
      /// Returns 1 with the new item in current, or 0 when done. Example: for an element with a
      /// type attribute, call one yields Some of that value with pc 2. Call two advances past it,
      /// sets pc 3, disposes the enumerator and returns 0. Any later call returns 0 at case 3.
      /// </summary>
      public override int GenerateNext(ref IEnumerable<FSharpOption<string>> next)
      {
        bool advance = true;
        switch (this.pc)
        {
          case 1:
            advance = false;
            break;
          // Resuming after a yield drops the reference to the attribute just reported before
          // advancing.
          case 2:
            this.TypeAttribute = null;
            break;
          case 3:
            this.current = null;
            return 0;
          default:
            this.@enum = SeqModule.Collect<XAttribute, IEnumerable<XAttribute>, XAttribute>(new XmlNames.TypeAttributeSingleton(), this.element.Attributes("type")).GetEnumerator();
            this.pc = 1;
            break;
        }
        if (advance && this.@enum.MoveNext())
        {
          this.TypeAttribute = this.@enum.Current;
          this.pc = 2;
          this.current = FSharpOption<string>.Some(this.TypeAttribute.Value);
          return 1;
        }
        // pc is set to 3 before disposing so the finished state holds even if Dispose throws.
        this.pc = 3;
        LanguagePrimitives.IntrinsicFunctions.Dispose<IEnumerator<XAttribute>>(this.@enum);
        this.@enum = null;
        this.current = null;
        return 0;
      }

      public override void Close()
      {
        Exception exception = null;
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
      /// True only in states 1 and 2, where the attribute enumerator may still be open, so Close
      /// has work to do. States 0 and 3 hold no live enumerator.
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

      /// <summary>
      /// Starts at pc 0 with the same element and no enumerator, so each enumeration reads the
      /// element's type attribute afresh when it runs.
      /// </summary>
      [DebuggerNonUserCode]
      public override IEnumerator<FSharpOption<string>> GetFreshEnumerator()
      {
        return new XmlNames.TypeSequence(this.element, null, null, 0, null);
      }
    }
  }
}

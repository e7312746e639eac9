/*
 * Lazily yields the value of an element's id attribute as a plain string. The sequence is empty
 * when the attribute is missing and has one item otherwise, since an element cannot carry two
 * attributes with the same name. GenerateNext resumes from the state in pc, builds the attribute
 * enumerator on first use and disposes it at the end. Close and CheckClose read the same pc.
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
    internal sealed class IdSequence : GeneratedSequenceBase<string>
    {
      public XElement element;
      public XAttribute IdAttribute;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IEnumerator<XAttribute> @enum;
      /// <summary>
      /// Resume point: 0 not started, 1 enumerator built but nothing yielded, 2 just yielded a
      /// value, 3 finished.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public int pc;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public string current;

      public IdSequence(XElement element, XAttribute idAttribute, IEnumerator<XAttribute> @enum, int pc, string current)
      {
        this.element = element;
        this.IdAttribute = idAttribute;
        this.@enum = @enum;
        this.pc = pc;
        this.current = current;
      }

      /// <summary>
      /// Returns 1 when current holds a new value and 0 at the end. Example: for an element with an
      /// id, the first call builds the enumerator, yields the id and stores pc 2. The second call
      /// clears IdAttribute, finds no further attribute, sets pc 3 and returns 0.
      /// </summary>
      public override int GenerateNext(ref IEnumerable<string> next)
      {
        bool advance = true;
        switch (this.pc)
        {
          // pc 1 survives only if an earlier call stopped after building the enumerator, as when
          // MoveNext threw. Resuming then skips MoveNext and ends the sequence.
          case 1:
            advance = false;
            break;
          case 2:
            this.IdAttribute = null;
            break;
          case 3:
            this.current = null;
            return 0;
          default:
            this.@enum = SeqModule.Collect<XAttribute, IEnumerable<XAttribute>, XAttribute>(new XmlNames.IdAttributeSingleton(), this.element.Attributes("id")).GetEnumerator();
            this.pc = 1;
            break;
        }
        if (advance && this.@enum.MoveNext())
        {
          this.IdAttribute = this.@enum.Current;
          this.pc = 2;
          this.current = this.IdAttribute.Value;
          return 1;
        }
        // pc becomes 3 before Dispose, so a throwing Dispose still leaves the sequence finished
        // and later calls return 0 at once.
        this.pc = 3;
        LanguagePrimitives.IntrinsicFunctions.Dispose<IEnumerator<XAttribute>>(this.@enum);
        this.@enum = null;
        this.current = null;
        return 0;
      }

      public override void Close()
      {
        Exception exception = null;
        // One pass always ends the loop because pc is set to 3 before Dispose runs. An exception
        // from Dispose is unwrapped from RuntimeWrappedException if needed and rethrown after the
        // loop.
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
      public override string LastGenerated
      {
        get
        {
          return this.current;
        }
      }

      [DebuggerNonUserCode]
      public override IEnumerator<string> GetFreshEnumerator()
      {
        return new XmlNames.IdSequence(this.element, null, null, 0, null);
      }
    }
  }
}

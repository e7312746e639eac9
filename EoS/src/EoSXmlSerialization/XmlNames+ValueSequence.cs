/*
 * Lazily yields an element's value attribute text wrapped in Some, or an empty sequence when the
 * attribute is absent; it never holds more than one item, since attribute names are unique per
 * element. pc drives GenerateNext: 0 builds the enumerator, 1 means built but not yet yielded, 2
 * follows a yield, 3 is finished. CheckClose and Close use the same pc to dispose an enumerator
 * left open. GetFreshEnumerator gives each enumeration a new instance starting at 0.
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
    internal sealed class ValueSequence : GeneratedSequenceBase<FSharpOption<string>>
    {
      public XElement element;
      public XAttribute ValueAttribute;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public IEnumerator<XAttribute> @enum;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public int pc;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpOption<string> current;

      public ValueSequence(XElement element, XAttribute valueAttribute, IEnumerator<XAttribute> @enum, int pc, FSharpOption<string> current)
      {
        this.element = element;
        this.ValueAttribute = valueAttribute;
        this.@enum = @enum;
        this.pc = pc;
        this.current = current;
      }

      /// <summary>
      /// Returns 1 when current holds a new item and 0 when done. Example: for an element with a
      /// value attribute, the first call yields Some of that text and stores pc 2. The second call
      /// clears ValueAttribute, MoveNext returns false, pc becomes 3, the enumerator is disposed
      /// and the call returns 0.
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
            this.ValueAttribute = null;
            break;
          case 3:
            this.current = null;
            return 0;
          default:
            // Seq.collect with the singleton mapper flattens back to the element's value
            // attributes unchanged, in document order.
            this.@enum = SeqModule.Collect<XAttribute, IEnumerable<XAttribute>, XAttribute>(new XmlNames.ValueAttributeSingleton(), this.element.Attributes("value")).GetEnumerator();
            this.pc = 1;
            break;
        }
        if (advance && this.@enum.MoveNext())
        {
          this.ValueAttribute = this.@enum.Current;
          this.pc = 2;
          this.current = FSharpOption<string>.Some(this.ValueAttribute.Value);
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
        // pc is set to 3 before Dispose, so a single pass ends the loop even if Dispose throws.
        // That exception, unwrapped from RuntimeWrappedException if needed, is rethrown once the
        // loop is done.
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

      /// <summary>
      /// A new instance at pc 0 with the same element, so every enumeration reads the element's
      /// value attribute again at the time it runs.
      /// </summary>
      [DebuggerNonUserCode]
      public override IEnumerator<FSharpOption<string>> GetFreshEnumerator()
      {
        return new XmlNames.ValueSequence(this.element, null, null, 0, null);
      }
    }
  }
}

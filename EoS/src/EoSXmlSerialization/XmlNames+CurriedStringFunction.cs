/*
 * Adapts a two-step F# function that takes a string and then an int. Applying it to a string
 * invokes Outer and wraps the int-to-string function that comes back in a BoundStringFunction.
 */
using System;
using Microsoft.FSharp.Core;
using System.Diagnostics;

namespace EoSXmlSerialization
{
    internal static partial class XmlNames
  {
    [Serializable]
    internal sealed class CurriedStringFunction : FSharpFunc<string, FSharpFunc<int, string>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<int, string>> Outer;

      [DebuggerNonUserCode]
      internal CurriedStringFunction(FSharpFunc<string, FSharpFunc<int, string>> outer)
      {
        this.Outer = outer;
      }

      public override FSharpFunc<int, string> Invoke(string text)
      {
        // Each call allocates a new wrapper, so applying the same text twice gives two separate
        // but equivalent function objects.
        return new XmlNames.BoundStringFunction(this.Outer.Invoke(text));
      }
    }
  }
}

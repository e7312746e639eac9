/*
 * Wraps an F# int-to-string function. Invoke passes the number straight to Inner and returns its
 * result. CurriedStringFunction builds one of these for each string it is applied to.
 */
using System;
using Microsoft.FSharp.Core;
using System.Diagnostics;

namespace EoSXmlSerialization
{
    internal static partial class XmlNames
  {
    [Serializable]
    internal sealed class BoundStringFunction : FSharpFunc<int, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, string> Inner;

      [DebuggerNonUserCode]
      internal BoundStringFunction(FSharpFunc<int, string> inner)
      {
        this.Inner = inner;
      }

      public override string Invoke(int number)
      {
        return this.Inner.Invoke(number);
      }
    }
  }
}

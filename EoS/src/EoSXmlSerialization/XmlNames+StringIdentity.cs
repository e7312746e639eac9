/*
 * An F# string-to-string function value that returns its argument unchanged, null included.
 */
using System;
using Microsoft.FSharp.Core;
using System.Diagnostics;

namespace EoSXmlSerialization
{
    internal static partial class XmlNames
  {
    [Serializable]
    internal sealed class StringIdentity : FSharpFunc<string, string>
    {
      [DebuggerNonUserCode]
      internal StringIdentity()
      {
      }

      public override string Invoke(string x)
      {
        return x;
      }
    }
  }
}

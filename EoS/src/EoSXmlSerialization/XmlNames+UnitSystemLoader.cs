/*
 * An F# function taking unit that returns the result of UnitSystem.Load called with null. Every
 * Invoke calls Load again.
 */
using System;
using Microsoft.FSharp.Core;
using System.Diagnostics;

namespace EoSXmlSerialization
{
    internal static partial class XmlNames
  {
    [Serializable]
    internal sealed class UnitSystemLoader : FSharpFunc<Unit, EoS.Units.UnitSystem>
    {
      [DebuggerNonUserCode]
      internal UnitSystemLoader()
      {
      }

      public override global::EoS.Units.UnitSystem Invoke(Unit unitVar)
      {
        return global::EoS.Units.UnitSystem.Load(null);
      }
    }
  }
}

/*
 * Turns one XAttribute into a one-element sequence. UnitValueSequence collects it over an
 * element's unit attributes, which yields those same attributes, at most one, in order.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using System.Diagnostics;

namespace EoSXmlSerialization
{
    internal static partial class XmlNames
  {
    [Serializable]
    internal sealed class UnitAttributeSingleton : FSharpFunc<XAttribute, IEnumerable<XAttribute>>
    {
      [DebuggerNonUserCode]
      internal UnitAttributeSingleton()
      {
      }

      public override IEnumerable<XAttribute> Invoke(XAttribute attribute)
      {
        return SeqModule.Singleton<XAttribute>(attribute);
      }
    }
  }
}

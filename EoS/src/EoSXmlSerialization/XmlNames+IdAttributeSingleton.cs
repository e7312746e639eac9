/*
 * Maps one XAttribute to a one-element sequence holding it. IdSequence passes this to Seq.collect
 * over an element's id attributes, so the flattened result is the same attributes in the same
 * order.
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
    internal sealed class IdAttributeSingleton : FSharpFunc<XAttribute, IEnumerable<XAttribute>>
    {
      [DebuggerNonUserCode]
      internal IdAttributeSingleton()
      {
      }

      public override IEnumerable<XAttribute> Invoke(XAttribute attribute)
      {
        return SeqModule.Singleton<XAttribute>(attribute);
      }
    }
  }
}

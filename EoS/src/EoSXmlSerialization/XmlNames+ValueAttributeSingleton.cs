/*
 * Turns one XAttribute into a one-element sequence. ValueSequence collects it over an element's
 * value attributes, so the flattened result is those same attributes, zero or one, in order.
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
    internal sealed class ValueAttributeSingleton : FSharpFunc<XAttribute, IEnumerable<XAttribute>>
    {
      [DebuggerNonUserCode]
      internal ValueAttributeSingleton()
      {
      }

      public override IEnumerable<XAttribute> Invoke(XAttribute attribute)
      {
        return SeqModule.Singleton<XAttribute>(attribute);
      }
    }
  }
}

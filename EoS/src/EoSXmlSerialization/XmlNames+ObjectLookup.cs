/*
 * Looks up an id in the objects dictionary of the XFormatter held in @this. It returns Some with
 * the stored object when found, or null, which F# treats as None.
 */
using System;
using Microsoft.FSharp.Core;

namespace EoSXmlSerialization
{
    internal static partial class XmlNames
  {
    [Serializable]
    internal sealed class ObjectLookup : FSharpFunc<string, FSharpOption<object>>
    {
      public global::EoS.Xml.XFormatter @this;

      public override FSharpOption<object> Invoke(string id)
      {
        object obj;
        if (this.@this.objects.TryGetValue(id, out obj))
          return FSharpOption<object>.Some(obj);
        return null;
      }
    }
  }
}

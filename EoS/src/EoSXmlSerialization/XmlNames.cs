/*
 * Holds static XML names set once by the static constructor: a namespace value plus the qualified
 * names used for phase and collection elements.
 */
using System.Diagnostics;
using System.Xml.Linq;

namespace EoSXmlSerialization
{

  internal static partial class XmlNames
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly XNamespace EosNamespace;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly XName PhaseName;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly XName CollectionName;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static int CallCount;

    static XmlNames()
    {
      XmlNames.EosNamespace = "http://eos.example/eos";
      // Both names are built on EoS.Xml.XNamespace.EoS rather than on EosNamespace, so changing
      // one of these namespaces leaves the other unaffected.
      XmlNames.PhaseName = EoS.Xml.XNamespace.EoS + "phase";
      XmlNames.CollectionName = EoS.Xml.XNamespace.EoS + "collection";
    }
  }
}

/*
 * Looks up named `let` child elements and exposes the EoS namespace and element names from
 * XmlNames. Inside EoS.Xml the local XName and XNamespace classes hide the System.Xml.Linq types
 * of the same name, so the properties name those types in full.
 */
using System.Linq;
using System.Xml.Linq;
using EoSXmlSerialization;
using Microsoft.FSharp.Core;

namespace EoS.Xml
{
    [AutoOpen]
    public static class XElementExtensions
    {
        /// <summary>
        /// Matches `let` children in the EoS namespace whose name attribute equals name with
        /// ordinal comparison. It returns null when none match, and SingleOrDefault throws when
        /// more than one matches.
        /// </summary>
        internal static XElement FindLet(string name, XElement element)
        {
            return element.Elements(XNamespace.EoS + "let")
                .Where(it => string.Equals(it.Attribute("name").Value, name))
                .SingleOrDefault();
        }
    }

    public static class XName
    {
        public static System.Xml.Linq.XName EoSPhase
        {
            get { return XmlNames.PhaseName; }
        }

        public static System.Xml.Linq.XName EoSCollection
        {
            get { return XmlNames.CollectionName; }
        }
    }

    public static class XNamespace
    {
        public static System.Xml.Linq.XNamespace EoS
        {
            get { return XmlNames.EosNamespace; }
        }
    }
}

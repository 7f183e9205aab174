/*
 * Writes a property collection as a BExProperties element with one BExProperty child per entry,
 * where the key goes in a name attribute and the value is the element text. It also reads such
 * elements back into a dictionary-backed BExProperties. The read path searches the whole owning
 * document, so it picks up properties anywhere in it.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using dramevel.ip.bi.pioneer.excel.wbconversion.model;

namespace dramevel.ip.bi.pioneer.excel.serializing
{
    class BExPropertiesSerializer
    {
        #region Internal members

        internal static void SerializeTo(IBExProperties properties, XmlWriter writer)
        {
            writer.WriteStartElement(PropertiesTopElement);

            // A null collection still produces an empty BExProperties element, so the wrapper is
            // present for readers.
            if (properties != null)
            {
                foreach (var property in properties)
                {
                    writer.WriteStartElement(PropertyElement);
                    writer.WriteAttributeString(NameAttribute, property.Key);
                    writer.WriteString(property.Value);

                    writer.WriteEndElement();
                }
            }

            writer.WriteEndElement();
        }

        internal static IBExProperties DeserializeFrom(XmlNode xmlNode, string xmlNamespace="")
        {
            XmlDocument xdoc = xmlNode as XmlDocument ?? xmlNode.OwnerDocument;

		    XmlNamespaceManager xnm = new XmlNamespaceManager(xdoc.NameTable);
            xnm.AddNamespace(NameSpaceIdentifier, xmlNamespace);
            // The fixed prefix is bound to the caller's namespace so the query
            // //ns:BExProperties/ns:BExProperty matches elements in that namespace. Querying the
            // document rather than xmlNode includes matches outside the passed node.
            string xpath = String.Format("//{0}:{1}/{0}:{2}", NameSpaceIdentifier, PropertiesTopElement, PropertyElement);
            XmlNodeList nodes = xdoc.SelectNodes(xpath, xnm);
		    
            Dictionary<string, string> loadedProperties = new Dictionary<string, string>(nodes.Count);

            foreach (var node in nodes)
            {
                if (node is XmlNode n)
                {
                    // Dictionary.Add throws on a repeated name, and a property without a name
                    // attribute fails on the null attribute lookup.
                    loadedProperties.Add(n.Attributes[NameAttribute].Value, n.InnerText);
                }
            }

            return new BExProperties(loadedProperties);
        }
        #endregion

        #region Private constants

        private const string NameAttribute = "name";
        private const string PropertiesTopElement = "BExProperties";
        private const string PropertyElement = "BExProperty";
        private const string NameSpaceIdentifier = "ns";
        #endregion 
    }
}

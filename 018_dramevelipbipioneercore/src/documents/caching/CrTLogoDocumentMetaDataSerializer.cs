/*
 * Extends the metadata serializer with an xref table stored as an extra element of the same .cache
 * XML file. Add reloads the file written by Write, appends the table under the root element and
 * rewrites the whole file. ReadXrefTable finds the table again by element name. Both directions
 * use XmlSerializer rather than the base class's CoXmlFormatter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Xml;

using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.Interfaces.Logging;

using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.core.Connections.Rfc;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.core.documents.caching
{
    public class CrTLogoDocumentMetaDataSerializer : CrDocumentMetaDataSerializer
    {
        /// <summary>
        /// Alternate root name that ReadXrefTable still accepts when ElementOfXrefArrayNodeName is
        /// not found.
        /// </summary>
        private const string OldElementOfXrefArrayNodeName = "ArrayOfRSAO_S_OBJ_XREF";

        /// <summary>
        /// Matches the root name XmlSerializer gives a List&lt;RsAoObjXref&gt; by default, which is
        /// what Serialize below writes.
        /// </summary>
        private const string ElementOfXrefArrayNodeName = "ArrayOfRsAoObjXref";

        /// <summary>
        /// Add a xref table to a file of type document cache (.XML)
        /// </summary>
        /// <param name="iFullPath"></param>
        /// <param name="iElementName"></param>
        /// <param name="iRefTable"></param>
        public void Add(string iFullPath, string iElementName, List<RsAoObjXref> iRefTable)
        {
            // Returns and leaves the file unchanged when the table is null, when the path is empty
            // or the file is missing, or when there is no element named iElementName. The caller
            // passes the document info's type name, so the table is only added next to a stored
            // document info. A malformed file makes GetXmlDocument rethrow.
            if (iRefTable == null)
            {
                return;
            }

            XmlDocument documentCache = GetXmlDocument(iFullPath);

            if (documentCache == null)
            {
                return;
            }

            // Check if element exist, with element name
            if (GetXmlNode(documentCache, iElementName) == null)
            {
                return;
            }

            // Serialize returns null when XmlSerializer throws InvalidOperationException; the file
            // is then left untouched.
            XmlNode xrefTable = Serialize(iRefTable);

            if (xrefTable == null)
            {
                return;
            }

            // The serialized node belongs to another XmlDocument, so it is rebuilt here from its
            // node type, name, namespace and inner XML; attributes on its own element are not
            // copied.
            XmlNode node = documentCache.CreateNode(xrefTable.NodeType,
                                                    xrefTable.Name,
                                                    xrefTable.NamespaceURI);

            node.InnerXml = xrefTable.InnerXml;

            // Each call appends another table, and ReadXrefTable takes the first element with a
            // matching name, so the earliest table wins.
            documentCache.DocumentElement.AppendChild(node);

            // Overwrites the whole file with indented XML; the null encoding argument makes
            // XmlTextWriter use UTF-8.
            using (XmlTextWriter writer = new XmlTextWriter(iFullPath, null))
            {
                writer.Formatting = Formatting.Indented;
                documentCache.Save(writer);
                writer.Close();
            }
        }

        /// <summary>
        /// Read the stored xref table from file.
        /// </summary>
        /// <param name="iFullPath"></param>
        /// <returns></returns>
        public List<RsAoObjXref> ReadXrefTable(string iFullPath)
        {
            // Returns null when the file is missing or holds neither element name. A table whose
            // XML cannot be deserialized comes back as an empty list instead, through the fallback
            // in DeserializeWithXmlSerializer.
            XmlDocument documentCache = GetXmlDocument(iFullPath);

            if (documentCache == null)
            {
                return null;
            }

            TraceLog.Verbose("ReadXrefTable from cache: Trying to retrieve the xref table by using ElementOfXrefArrayNodeName");

            // Check if node exist
            XmlNode node = GetXmlNode(documentCache, ElementOfXrefArrayNodeName);

            // otherwise check for backwards compatibility
            if (node == null)
            {
                TraceLog.Verbose("ReadXrefTable from cache: Node is null - Trying to retrieve the xref table by using OldElementOfXrefArrayNodeName");
                node = GetXmlNode(documentCache, OldElementOfXrefArrayNodeName);
            }

            if (node != null)
            {
                TraceLog.Verbose("ReadXrefTable from cache: Successfully retrieved the xref table");
                return DeserializeWithXmlSerializer(node, typeof(List<RsAoObjXref>))as List<RsAoObjXref>;
            }
            else
            {
                TraceLog.Verbose("ReadXrefTable from cache: Could not retrieve the xref table, since node was null.");
                return null;
            }
            
        }

        /// <summary>
        /// Serializes the supplied object to an XmlNode
        /// </summary>
        /// <param name="obj">Object to serialize</param>
        /// <returns>The XmlNode of the serialized object</returns>
        private XmlNode Serialize(Object obj)
        {
            if (obj == null)
            {
                throw new System.ArgumentNullException("Argument cannot be null");
            }

            XmlNode nRetValue = null;

            // Uses the runtime type, e.g. List<RsAoObjXref>, so the root element matches what
            // ReadXrefTable searches for.
            XmlSerializer serializer = new XmlSerializer(obj.GetType());
            using (MemoryStream stream = new MemoryStream())
            {

                try
                {
                    serializer.Serialize(stream, obj);
                }
                catch (InvalidOperationException)
                {
                    return null;
                }

                // Rewinds the stream so the XmlDocument parses what was just written.
                stream.Position = 0;

                XmlDocument serialized = new XmlDocument();
                using(XmlReader reader = FortifiedXmlReaderFactory.Create(stream))
                {

                    serialized.Load(reader);
                    // Returns the root element, still owned by this temporary XmlDocument, which
                    // is why Add copies it rather than appending it.
                    nRetValue = serialized.DocumentElement;
                    reader.Close();


                }
            }
            return nRetValue;
        }


        /// <summary>
        /// Deserializes the supplied object to an object of the requested type.
        /// </summary>
        /// <param name="node">Node holding an xml representation of an object</param>
        /// <param name="objectType">Type of object to deserialize</param>
        /// <returns>The deserialized object</returns>
        private static Object DeserializeWithXmlSerializer(XmlNode node, Type objectType)
        {
            if (objectType == null)
            {
                throw new System.ArgumentNullException("Argument cannot be null");
            }

            if (node == null)
            {
                // ReadXrefTable only calls this with a found node. For a null node, a non-by-ref
                // type such as List<RsAoObjXref> yields a new, empty instance.
                return (objectType.IsByRef) ? null : Activator.CreateInstance(objectType); // is null. therefore pass as null
            }

            XmlSerializer serializer = new XmlSerializer(objectType);
            using (MemoryStream stream = new MemoryStream())
            {
                try
                {
                    // Copies the node into a fresh document and saves it to the stream, so that
                    // XmlSerializer reads it as a standalone XML document.
                    XmlDocument doc = new XmlDocument();
                    doc.AppendChild(doc.ImportNode(node, true));
                    doc.Save(stream);
                    stream.Position = 0;
                    using (XmlReader reader = FortifiedXmlReaderFactory.Create(stream))
                    {
                        try
                        {
                            return serializer.Deserialize(reader);
                        }
                        catch
                        {
                            // Any deserialization error yields a new empty instance, e.g. an empty
                            // List<RsAoObjXref>, rather than null or an exception.
                            return (objectType.IsByRef) ? null : Activator.CreateInstance(objectType);
                        }
                        finally
                        {
                            reader.Close();
                        }
                    }
                }
                finally
                {
                    stream.Close();
                }
                
            }
        }
    }
}

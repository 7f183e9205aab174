using System;
using System.IO;
using System.Xml.Serialization;
using System.Xml;


using DrameVel.Cof.Framework.Utilities;

using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.connectivity;

namespace dramevel.ip.bi.pioneer.core.documents.caching
{
    /// <summary>
    /// Base for cache metadata files: a DocumentCache root holding a TimeStamp element and a
    /// serialized document info element.
    /// </summary>
    public abstract class CrDocumentMetaDataSerializer
    {
        protected const string mcELEMENT_DOCUMENT_CACHE = "DocumentCache";
        protected const string mcELEMENT_TIMESTAMP = "TimeStamp";

        /// <summary>
        /// Returns null when the file or the TimeStamp element is missing, and an empty string if
        /// the element is empty.
        /// </summary>
        public string ReadTimeStamp(string iFileName)
        {
            XmlDocument documentCache = GetXmlDocument(iFileName);

            if (documentCache == null)
            {
                return null;
            }

            // Check if node exist
            XmlNode node = GetXmlNode(documentCache, mcELEMENT_TIMESTAMP);

            if (node == null)
            {
                return null;
            }

            return node.InnerText;
        }

        /// <summary>
        /// Read document info from file as object with type of parameter
        /// </summary>
        /// <param name="iFileName"></param>
        /// <param name="iType"></param>
        /// <returns></returns>
        public object ReadDocumentInfo(string iFileName, Type iType)
        {
            XmlDocument documentCache = GetXmlDocument(iFileName);

            if (documentCache == null)
            {
                return null;
            }

            // Search for type name (e.g. CrDocumentInfo) as XmlElement Name inside document cache file
            string elementTagName = iType.Name;

            XmlNode node = GetXmlNode(documentCache, elementTagName);

            if (node == null)
            {
                // Search for base type name (e.g. CrDocumentInfo) as XmlElement Name inside document cache file
                elementTagName = iType.BaseType?.Name;

                node = GetXmlNode(documentCache, elementTagName);

                if (node == null)
                {
                    return null;
                }
            }

            return DeSerialize(node, iType);
        }

        /// <summary>
        /// Write info of a document (e.g. Workbook) to a file of type document cache (.XML)
        /// </summary>
        /// <param name="iFullPath"></param>
        /// <param name="iTimeStamp"></param>
        /// <param name="iDocumentInfo"></param>
        public void Write(string iFullPath, string iTimeStamp, CoDocumentInfo iDocumentInfo)
        {
            // The document is built in memory first, so the file is only replaced when the whole
            // document has been built.
            XmlDocument documentCache = CreateXmlDocument(iTimeStamp, iDocumentInfo);

            if (documentCache == null)
            {
                return;
            }

            // Overwrites any existing metadata file, including an xref table appended earlier.
            using (XmlTextWriter writer = new XmlTextWriter(iFullPath, null))
            {
                writer.Formatting = Formatting.Indented;
                documentCache.Save(writer);
                writer.Close();
            }
        }

        /// <summary>
        /// Creates a xml document, with xml declaration, root element and wiht the two element TimeStamp and DocumentInfo.
        /// </summary>
        /// <param name="iTimeStamp"></param>
        /// <param name="iDocumentInfo"></param>
        /// <returns></returns>
        protected XmlDocument CreateXmlDocument(string iTimeStamp, CoDocumentInfo iDocumentInfo)
        {
            XmlDocument oDocumentCache = new XmlDocument();

            // Declares UTF-16, though the XmlTextWriter with null encoding in Write saves UTF-8
            // and the saved declaration follows the writer's encoding.
            XmlDeclaration xmlDeclaration = oDocumentCache.CreateXmlDeclaration("1.0",
                                                                                 "UTF-16",
                                                                                 null);
            oDocumentCache.AppendChild(xmlDeclaration);

            // Root Element
            XmlElement root = oDocumentCache.CreateElement(mcELEMENT_DOCUMENT_CACHE);
            oDocumentCache.AppendChild(root);

            // Element for TimeStamp
            XmlElement timeStamp = oDocumentCache.CreateElement(mcELEMENT_TIMESTAMP);
            timeStamp.InnerText = iTimeStamp;
            root.AppendChild(timeStamp);

            // Element for DocumentInfo
            XmlNode documentInfo = Serialize(iDocumentInfo);

            if (documentInfo == null)
            {
                return null;
            }

            // Rebuilt inside oDocumentCache because nodes cannot move between XmlDocument
            // instances.
            XmlNode node = oDocumentCache.CreateNode(documentInfo.NodeType,
                                                     documentInfo.Name,
                                                     documentInfo.NamespaceURI);

            node.InnerXml = documentInfo.InnerXml;

            root.AppendChild(node);

            return oDocumentCache;
        }

        /// <summary>
        /// Load document cache file in a XmlDocument to read and edit the file.
        /// </summary>
        /// <param name="iFullPath"></param>
        /// <returns>XmlDocument</returns>
        protected XmlDocument GetXmlDocument(string iFullPath)
        {
            // check if filename is Lenght > 0
            if (string.IsNullOrEmpty(iFullPath))
            {
                return null;
            }
            //check if existing
            if (!File.Exists(iFullPath))
            {
                return null;
            }

            XmlDocument documentCache = new XmlDocument();

            // Parse errors are logged and rethrown, so a corrupt file fails the caller instead of
            // looking like a cache miss.
            using (XmlReader reader = FortifiedXmlReaderFactory.Create(iFullPath))
            {
                try
                {
                    documentCache.Load(reader);
                }
                catch (Exception ex)
                {
                    //log error
                    CoLogger.Write(ex.Message, CoLogger.Severity.Error);
                    throw;
                }
            }

            return documentCache;
        }

        /// <summary>
        /// Search for element with tag name iElementTagName in document and return the XmlNode if element was found. Otherwise return null
        /// </summary>
        /// <param name="iDocument"></param>
        /// <param name="iElementTagName"></param>
        /// <returns>XmlNode</returns>
        protected XmlNode GetXmlNode(XmlDocument iDocument, string iElementTagName)
        {
            XmlNode node = null;
            // Matches the element name anywhere in the document, not only direct children of the
            // root.
            XmlNodeList elements = iDocument.GetElementsByTagName(iElementTagName);
            if (elements.Count > 0)
            {
                node = elements[0];
            }

            return node;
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
                throw new ArgumentNullException("Argument cannot be null");
            }

            XmlNode serializedObject = null;

            CoXmlFormatter serializer = new CoXmlFormatter(obj.GetType());

            using (MemoryStream stream = new MemoryStream())
            {

                try
                {
                    serializer.Serialize(stream, obj);
                }
                catch (InvalidOperationException)
                {
                    // When you want to serialize a xml doc with <![CDATA[...]]>  - you get an exception
                    return null;
                }


                // Rewind so the reader starts at the serialized bytes instead of the end of the
                // stream.
                stream.Position = 0;
                XmlDocument serialized = new XmlDocument();

                using (XmlReader reader = FortifiedXmlReaderFactory.Create(stream))
                {
                    serialized.Load(reader);

                    serializedObject = serialized.DocumentElement;

                    stream.Close();
                    reader.Close();

                }
            }

            return serializedObject;

        }

        /// <summary>
        /// Deserializes the supplied object to an object of the requested type.
        /// Is not allowed to leave the using scope because of:
        ///     MemoryStream      :             Releases all resources used by the MemoryStream.
        /// </summary>
        /// <param name="node">Node holding an xml representation of an object</param>
        /// <param name="objectType">Type of object to deserialize</param>
        /// <returns>The deserialized object</returns>
        protected object DeSerialize(XmlNode node, Type objectType)
        {
            if (node == null)
            {
                throw new ArgumentNullException("Argument cannot be null");
            }

            CoXmlFormatter serializer = new CoXmlFormatter(objectType);

            using (MemoryStream stream = new MemoryStream())
            {

                // Create a document, so we don't save the element with a namespace        
                XmlDocument doc = new XmlDocument();

                // Imported into a fresh document so the node is written as a standalone root,
                // without the surrounding file content.
                doc.AppendChild(doc.ImportNode(node, true));
                doc.Save(stream);
                stream.Position = 0;
                try
                {
                    return serializer.Deserialize(stream);
                }
                catch (Exception ex)
                {
                    CoLogger.Write(ex.Message, CoLogger.Severity.Error);
                    return null;
                }
                finally
                {
                    stream.Close();
                }
                
            }                        
        }

    }
}

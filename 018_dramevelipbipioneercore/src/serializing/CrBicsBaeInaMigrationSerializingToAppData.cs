/*
 * Saves a mapping from deprecated HANA ODBC system infos to HTTP system infos as an XML file in
 * the isolated settings directory, and reads it back. On the write side, Serialize copies the
 * pairs into an ISystemInfo dictionary. SerializeToString then builds a Mappings root with one
 * Mapping element per pair, each holding Source and Target children, and SerializeToFile
 * overwrites the file with that text. On the read side, Deserialize loads the whole file and
 * DeserializeFromString rebuilds CoHanaOdbcSystemInfo and CoHttpSystemInfo objects from each
 * Mapping. The XML and file-writing steps catch exceptions and log them through CoLogger instead
 * of passing them on.
 */
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.settingsService;
using dramevel.ip.bi.pioneer.common.utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace dramevel.ip.bi.pioneer.core.serializing
{
    public class CrBicsBaeInaMigrationSerializingToAppData : ICrBicsBaeInaMigrationSerializing
    {
        /// <summary>
        /// The write and read paths both join this name onto the isolated settings path, so a saved
        /// mapping is found only while both use the same value.
        /// </summary>
        private const string FILE_NAME = "BaeInaSystemMapping.xml";

        public void Serialize(Dictionary<IDeprecatedHanaOdbcSystemInfo, IHttpSystemInfo> iMapping)
        {
            // Null or empty input returns before any file work, so an existing mapping file is
            // left as it was.
            if (iMapping == null || iMapping.Count == 0)
            {
                return;
            }

            // The pairs are copied one by one because a dictionary typed with the derived
            // interfaces cannot be passed where one typed with ISystemInfo is expected.
            var mapping = new Dictionary<ISystemInfo, ISystemInfo>();

            foreach (var entry in iMapping)
            {
                mapping.Add(entry.Key, entry.Value);
            }

            // SerializeToFile's true or false result is discarded.
            SerializeToFile(mapping); // Do nothing when fails
        }

        public Dictionary<IDeprecatedHanaOdbcSystemInfo, IHttpSystemInfo> Deserialize()
        {
            string path = CoSettingsService.GetIsolatedSettingsPath();

            path = Path.Combine(path, FILE_NAME);

            // A missing file gives null, which is the same result as empty content or a parse
            // error.
            if (!File.Exists(path))
            {
                return null;
            }

            string content = null;

            using (StreamReader sr = File.OpenText(path))
            {
                content = sr.ReadToEnd();
            }

            return DeserializeFromString(content);
        }

        private Dictionary<IDeprecatedHanaOdbcSystemInfo, IHttpSystemInfo> DeserializeFromString(string iMappingAsString)
        {
            if (string.IsNullOrEmpty(iMappingAsString))
            {
                return null;
            }

            var mapping = new Dictionary<IDeprecatedHanaOdbcSystemInfo, IHttpSystemInfo>();

            try
            {
                var doc = new XmlDocument();

                using (var reader = DrameVel.Cof.Framework.Utilities.FortifiedXmlReaderFactory.Create(new System.IO.StringReader(iMappingAsString)))
                {
                    doc.Load(reader);
                }

                // GetElementsByTagName matches Mapping elements at any depth, not only direct
                // children of the Mappings root.
                XmlNodeList mappingNodes = doc.GetElementsByTagName("Mapping");

                foreach (XmlNode mappingNode in mappingNodes)
                {
                    XmlNode sourceNodes = CoUtils.GetNode("Source", mappingNode);
                    if (sourceNodes != null)
                    {
                        var hanaOdbcSystemInfo = new CoHanaOdbcSystemInfo();

                        // Only the first child node of Source is deserialized. A Mapping whose
                        // source or target fails to deserialize is skipped without a log entry.
                        if (hanaOdbcSystemInfo.Deserialize(sourceNodes.FirstChild))
                        {
                            XmlNode targetNodes = CoUtils.GetNode("Target", mappingNode);

                            if (targetNodes != null)
                            {
                                var httpSystemInfo = new CoHttpSystemInfo();
                                
                                if (httpSystemInfo.Deserialize(targetNodes.FirstChild))
                                {
                                    // If two Mapping elements have equal sources, the first one in
                                    // document order is kept.
                                    if(!mapping.ContainsKey(hanaOdbcSystemInfo))
                                    {
                                        mapping.Add(hanaOdbcSystemInfo, httpSystemInfo);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception discards the entries already read, so a partly broken file yields
                // null rather than a partial mapping.
                mapping = null;
                CoLogger.Write("Error while reading BAE Ina systems mapping from local dir", ex, CoLogger.Severity.Error);
            }

            return mapping;
        }

        private bool SerializeToFile(Dictionary<ISystemInfo, ISystemInfo> iMapping)
        {
            // Null content, from null input or a logged serialization error, returns false before
            // the file is opened.
            string fileContent = SerializeToString(iMapping);

            if (string.IsNullOrEmpty(fileContent))
            {
                return false;
            }

            try
            {
                // FileMode.Create truncates an existing file, so the new mapping replaces the old
                // one completely.
                using (var fileStream = new FileStream(Path.Combine(CoSettingsService.GetIsolatedSettingsPath(), FILE_NAME), 
                                                                                                               FileMode.Create))
                {
                    using (StreamWriter streamWriter = new StreamWriter(fileStream))
                    {
                        streamWriter.Write(fileContent);
                    }
                }
            }
            catch (Exception ex)
            {
                CoLogger.Write("Error while saving BAE to Ina systems mapping to local file", ex, CoLogger.Severity.Error);
            }

            // The method still returns true when the write failed and was only logged.
            return true;
        }

        private string SerializeToString(Dictionary<ISystemInfo, ISystemInfo> iMapping)
        {
            if (iMapping == null)
            {
                return null;
            }

            string fileContent = null;

            try
            {
                var settings = new XmlWriterSettings();
                settings.Indent = true;
                // UTF8Encoding(false) writes no byte order mark. Because the same encoding decodes
                // the bytes below, the resulting string does not start with a stray U+FEFF
                // character.
                settings.Encoding = new UTF8Encoding(false);

                using (var memoryStream = new MemoryStream())
                {
                    using (XmlWriter writer = XmlWriter.Create(memoryStream, settings))
                    {
                        writer.WriteStartElement("Mappings");

                        foreach (KeyValuePair<ISystemInfo, ISystemInfo> entry in iMapping)
                        {
                            ISystemInfo currentSource = entry.Key;
                            ISystemInfo currentTarget = entry.Value;

                            // A pair whose source or target is null is dropped silently.
                            if ((currentSource != null) && (currentTarget != null))
                            {
                                writer.WriteStartElement("Mapping");

                                writer.WriteStartElement("Source");
                                currentSource.Serialize(writer);
                                writer.WriteEndElement();

                                writer.WriteStartElement("Target");
                                currentTarget.Serialize(writer);
                                writer.WriteEndElement();

                                writer.WriteEndElement();
                            }
                        }

                        writer.WriteEndElement();

                        // Flush is needed before the stream is read, or output still buffered in
                        // the writer would be missing from the string.
                        writer.Flush();

                        // If an exception occurs, fileContent stays null.
                        fileContent = settings.Encoding.GetString(memoryStream.ToArray());
                    }
                }
             }
            catch (Exception ex)
            {
                CoLogger.Write("Error while serializing BAE to Ina systems mapping to local file", ex, CoLogger.Severity.Error);
            }

            return fileContent;
        }
    }
}

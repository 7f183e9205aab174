/*
 * Holds a workbook's protection settings and turns them into, and back from, the XML text that
 * CofWorkbook keeps in a workbook custom XML part. Serialize writes a WorkbookConfiguration root
 * element in the configuration namespace and lets CofProtectionConfiguration write the protection
 * content inside it. Deserialize parses the text and passes the root element back to
 * CofProtectionConfiguration. Both methods log any exception and return an empty string or null
 * instead of throwing, so callers must read those values as nothing stored.
 */
using DrameVel.Cof.Core.Excel.Protection;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Excel.Protection;
using System;
using System.IO;
using System.Xml;

namespace DrameVel.Cof.Core.Excel
{
    /// <summary>
    /// Represents the configuration of a Cof Workbook.
    /// </summary>
    public class CofWorkbookConfiguration : ICofWorkbookConfiguration
    {

        #region Configuration Members

        /// <summary>
        /// Stays null until assigned; Serialize then writes a root element with no protection
        /// content.
        /// </summary>
        private ICofProtectionConfiguration _protectionConfiguration;
        /// <summary>
        /// Gets the protection configuration of the current workbook
        /// </summary>
        public ICofProtectionConfiguration ProtectionConfiguration
        {
            get
            {
                return _protectionConfiguration;
            }
            set
            {
                _protectionConfiguration = value;
            }
        }

        #endregion Configuration Members

        #region Serialization

        /// <summary>
        /// Serialize writes this root element name, but Deserialize never checks it and passes on
        /// whatever the document element is.
        /// </summary>
        private const string WorkbookConfigurationNodeName = "WorkbookConfiguration";

        internal static string Serialize(ICofWorkbookConfiguration bookConfiguration)
        {
            try
            {
                // A null configuration gives an empty string, which is also the value returned
                // after a failure.
                if (bookConfiguration == null)
                    return String.Empty;

                // With no XML declaration and no newline rewriting, the result is one bare
                // element, for example <WorkbookConfiguration
                // xmlns="...">...</WorkbookConfiguration>.
                XmlWriterSettings settings = new XmlWriterSettings()
                {
                    OmitXmlDeclaration = true,
                    NewLineHandling = NewLineHandling.None
                };

                using (StringWriter strWriter = new StringWriter())
                {
                    using (XmlWriter xmlWriter = XmlWriter.Create(strWriter, settings))
                    {
                        // Write root element
                        xmlWriter.WriteStartElement(WorkbookConfigurationNodeName, "http://www.sap.com/cof/excel/workbook/configuration");

                        // serialize the protection
                        if (bookConfiguration.ProtectionConfiguration != null)
                        {
                            CofProtectionConfiguration.Serialize(bookConfiguration.ProtectionConfiguration, xmlWriter);
                        }

                        xmlWriter.WriteEndElement();
                    }

                    // The XmlWriter has been disposed by this point, so all of its buffered output
                    // is already in the StringWriter.
                    return strWriter.ToString();
                }
            }
            catch (Exception e)
            {
                Cof.Interfaces.Logging.TraceLog.Error(Framework.Logging.FrameworkLogCategory.Default, e, "An error occurred while trying to serialize the Workbook Configuration");
            }

            return String.Empty;
        }

        /// <summary>
        /// Deserializes the specified serialized configurarion
        /// </summary>
        /// <param name="serializedConfigurarion"></param>
        /// <returns></returns>
        public static ICofWorkbookConfiguration Deserialize(String serializedConfigurarion)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // A null resolver keeps LoadXml from fetching external DTDs or entities that the
                // stored text may reference.
                xmlDoc.XmlResolver = null;
                // Null or empty input throws here, is logged by the catch below and returns null.
                // CofWorkbook checks for an empty string before it calls this method.
                xmlDoc.LoadXml(serializedConfigurarion);

                // deserialize the protection configuration
                var protectionConfig = CofProtectionConfiguration.Deserialize(xmlDoc.DocumentElement);
                // With no protection section there is nothing to restore, so no configuration
                // object is built. CofWorkbook.Configuration then falls back to a new empty
                // configuration.
                if (protectionConfig == null)
                {
                    return null;
                }

                CofWorkbookConfiguration workbookConfiguration = new CofWorkbookConfiguration();

                workbookConfiguration.ProtectionConfiguration = protectionConfig;

                return workbookConfiguration;
            }
            catch (Exception e)
            {
                Cof.Interfaces.Logging.TraceLog.Error(Framework.Logging.FrameworkLogCategory.Default, e, "An error occurred while trying to deserialize the Workbook Configuration");
            }

            return null;
        }

        #endregion Serialization


    }
}

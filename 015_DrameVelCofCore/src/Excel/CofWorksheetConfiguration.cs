/*
 * Holds a worksheet's protection settings and turns them into, and back from, the XML text that
 * CofWorksheet keeps under the CofConfiguration custom property. It follows the workbook
 * configuration's pattern, but its root element has no namespace, and Deserialize handles empty
 * input itself. Every failure is logged and returns an empty string or null, which
 * CofWorksheet.Configuration replaces with a new empty configuration.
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
    /// Represents the configuration of a Cof Worksheet.
    /// </summary>
    internal class CofWorksheetConfiguration : ICofWorksheetConfiguration
    {

        #region Configuration Members

        /// <summary>
        /// Stays null until assigned; Serialize then writes only the empty root element.
        /// </summary>
        private ICofProtectionConfiguration _protectionConfiguration;
        /// <summary>
        /// Gets the protection configuration of the current worksheet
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
        /// Root element name written by Serialize; Deserialize does not check it.
        /// </summary>
        private const string WorksheetConfigurationNodeName = "WorksheetConfiguration";

        internal static String Serialize(ICofWorksheetConfiguration sheetConfiguration)
        {
            try
            {
                // A null configuration serializes to an empty string, the same value returned when
                // writing fails.
                if (sheetConfiguration == null)
                    return String.Empty;

                // The output has no declaration and no newline changes, so it can be stored as a
                // single property value.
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
                        xmlWriter.WriteStartElement(WorksheetConfigurationNodeName);

                        if(sheetConfiguration.ProtectionConfiguration != null)
                        {
                            CofProtectionConfiguration.Serialize(sheetConfiguration.ProtectionConfiguration, xmlWriter);
                        }

                        xmlWriter.WriteEndElement();
                    }

                    // The inner using has already disposed the XmlWriter, so its output is flushed
                    // before the text is read.
                    return strWriter.ToString();
                }
            }
            catch (Exception e)
            {
                Cof.Interfaces.Logging.TraceLog.Error(Framework.Logging.FrameworkLogCategory.Default, e, "An error occurred while trying to serialize the Worksheet Configuration");
            }

            return String.Empty;
        }

        internal static ICofWorksheetConfiguration Deserialize(String serializedConfigurarion)
        {
            try
            {
                // A sheet with no stored property reaches this path on its first Configuration
                // read. It logs a warning instead of letting LoadXml throw.
                if (String.IsNullOrEmpty(serializedConfigurarion))
                {
                    Cof.Interfaces.Logging.TraceLog.Warn(Framework.Logging.FrameworkLogCategory.Default, "provided xml content is null or an empty string");
                    return null;
                }

                XmlDocument xmlDoc = new XmlDocument();
                // A null resolver keeps LoadXml from resolving external DTDs or entities in the
                // property text.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(serializedConfigurarion);

                // deserialize the protection configuration
                var protectionConfig = CofProtectionConfiguration.Deserialize(xmlDoc.DocumentElement);
                // With no protection section, null is returned and CofWorksheet builds a new empty
                // configuration.
                if (protectionConfig == null)
                {
                    return null;
                }

                var sheetConfiguration = new CofWorksheetConfiguration();

                sheetConfiguration.ProtectionConfiguration = protectionConfig;

                return sheetConfiguration;
            }
            catch (Exception e)
            {
                // Malformed XML, or a failure inside the protection parser, ends here; the caller
                // gets null.
                Cof.Interfaces.Logging.TraceLog.Error(Framework.Logging.FrameworkLogCategory.Default, e, "An error occurred while trying to deserialize the Worksheet Configuration");
            }

            return null;
        }

        #endregion Serialization
    }
}

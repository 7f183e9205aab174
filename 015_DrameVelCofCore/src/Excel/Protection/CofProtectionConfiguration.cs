/*
 * Holds the protection of a workbook or sheet and round-trips it through XML. Serialize writes the
 * type name, the options as an integer, the encrypted password and one child element per plugin's
 * options. Deserialize reads them back through the private constructor, so the stored ciphertext
 * is kept as it is and not encrypted again. Plugin options are keyed by plugin id, with one entry
 * for each plugin, and CheckPasword compares a clear password with the decrypted stored one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DrameVel.Cof.Framework.Cryptography;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Excel.Protection;

namespace DrameVel.Cof.Core.Excel.Protection
{
    /// <summary>
    /// The protection of a workbook or sheet: its type, the sheet options and the password, which
    /// is kept only encrypted. Written into the configuration of the workbook or sheet.
    /// </summary>
    public class CofProtectionConfiguration : ICofProtectionConfiguration
    {
        private const string ElementName = "ProtectionConfiguration";
        private const string CustomOptionsElementName = "CustomOptions";

        private readonly List<ICofCustomProtectionOptions> _pluginCustomOptions = new List<ICofCustomProtectionOptions>();

        public CofProtectionConfiguration(ProtectionTypeEnum protectionType, string password, SheetProtectionOption options)
            : this(protectionType, options)
        {
            // A null or empty password is stored as empty text without encryption, and Decrypt
            // maps empty back to empty.
            EncryptedPassword = string.IsNullOrEmpty(password) ? string.Empty : Cryptor.Default.Encrypt(password);
        }

        /// <summary>
        /// EncryptedPassword is left unset here, so Deserialize assigns the stored value itself.
        /// </summary>
        private CofProtectionConfiguration(ProtectionTypeEnum protectionType, SheetProtectionOption options)
        {
            ProtectionType = protectionType;
            Options = options;
        }

        public string EncryptedPassword { get; private set; }

        public ProtectionTypeEnum ProtectionType { get; }

        public SheetProtectionOption Options { get; }

        /// <summary>
        /// ToArray hands out a copy, so entries change only through AddCustomProtectionOptions.
        /// </summary>
        public ICofCustomProtectionOptions[] PluginCustomOptions => _pluginCustomOptions.ToArray();

        /// <summary>
        /// A plugin has one entry; adding again replaces its options.
        /// </summary>
        public void AddCustomProtectionOptions(string pluginId, string options)
        {
            // Removing before adding keeps one entry per plugin id; adding for plugin A twice
            // leaves only the second options.
            _pluginCustomOptions.RemoveAll(entry => entry.PluginId == pluginId);
            _pluginCustomOptions.Add(new CustomProtectionOptions(pluginId, options));
        }

        public string Decrypt(string encrypted)
        {
            return string.IsNullOrEmpty(encrypted) ? string.Empty : Cryptor.Default.Decrypt(encrypted);
        }

        public bool CheckPasword(string clearPassword)
        {
            // A null clear password counts as empty, so a configuration without a password accepts
            // both null and empty.
            return Decrypt(EncryptedPassword) == (clearPassword ?? string.Empty);
        }

        /// <summary>
        /// Writes the configuration as one element into the given writer.
        /// </summary>
        public static void Serialize(ICofProtectionConfiguration configuration, XmlWriter writer)
        {
            writer.WriteStartElement(ElementName);
            // The enum name is written, not its number, and Enum.Parse in Deserialize needs it to
            // match a member.
            writer.WriteAttributeString("Type", configuration.ProtectionType.ToString());
            // The flags are written as their integer value, e.g. a combination worth 5 becomes
            // "5", which int.Parse reads back.
            writer.WriteAttributeString("Options", ((int)configuration.Options).ToString());
            writer.WriteAttributeString("Password", configuration.EncryptedPassword ?? string.Empty);
            foreach (var pluginOptions in configuration.PluginCustomOptions ?? new ICofCustomProtectionOptions[0])
            {
                writer.WriteStartElement(CustomOptionsElementName);
                writer.WriteAttributeString("PluginId", pluginOptions.PluginId);
                writer.WriteString(pluginOptions.Options);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads the configuration element below the given element; null when there is none.
        /// </summary>
        public static ICofProtectionConfiguration Deserialize(XmlElement parent)
        {
            // Only direct children are searched, by local name, so a namespace prefix does not
            // matter; a null parent also yields null.
            var element = parent?.ChildNodes.OfType<XmlElement>().FirstOrDefault(child => child.LocalName == ElementName);
            if (element == null)
            {
                return null;
            }

            // A missing or malformed Type or Options attribute makes the parse throw instead of
            // returning null.
            var configuration = new CofProtectionConfiguration(
                (ProtectionTypeEnum)Enum.Parse(typeof(ProtectionTypeEnum), element.GetAttribute("Type")),
                (SheetProtectionOption)int.Parse(element.GetAttribute("Options")))
            {
                // The attribute holds ciphertext, so it is assigned directly and not passed
                // through the public constructor.
                EncryptedPassword = element.GetAttribute("Password")
            };
            foreach (var pluginOptions in element.ChildNodes.OfType<XmlElement>().Where(child => child.LocalName == CustomOptionsElementName))
            {
                configuration.AddCustomProtectionOptions(pluginOptions.GetAttribute("PluginId"), pluginOptions.InnerText);
            }
            return configuration;
        }

        private class CustomProtectionOptions : ICofCustomProtectionOptions
        {
            public CustomProtectionOptions(string pluginId, string options)
            {
                PluginId = pluginId;
                Options = options;
            }

            public string PluginId { get; }

            public string Options { get; }
        }
    }
}

using DrameVel.Cof.ConnectionService;
using DrameVel.Cof.Interfaces.Configuration;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace dramevel.ip.bi.pioneer.common.Configuration
{
    /// <summary>
    /// Settings class for the reporting-platform connection. Each property asks the factory for its
    /// setting on every read, so callers get a fresh setting object each time instead of a cached
    /// one. The exceptions are UseServerTypeParamForOlapConnections, which is created once with the
    /// instance, and Instance itself.
    /// </summary>
    [ConfigurationAttribute]
    public class BoeConfiguration
    {
        #region Public Methods

        /// <summary>
        /// Serialize provided collection of CoBoeSystemInfo to BOESystems setting.
        /// </summary>
        /// <param name="systemCollection">The provided collection of CoBoeSystemInfo</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void SerializeBoeSystems(IEnumerable<CoBoeSystemInfo> systemCollection)
        {
            // Cannot modify admin setting if it is already readonly
            if (!BOESystems.AllowUserChange || ReadOnlyBoeSystemsList.Value)
            {
                // Nothing is written while the list is locked: either users may not change it, or
                // ReadOnlyBoeSystemsList is set. The stored XML then stays exactly as it was.
                return;
            }

            // A null collection is stored as an empty list, not rejected. This way a caller can
            // still reset the setting by passing null.
            if (systemCollection == null)
            {
                CoLogger.Write("Provided a null collection of BOE SystemInfo to be serialized.", CoLogger.Severity.Warning, AoPluginLogCategory.Connection);
                systemCollection = new List<CoBoeSystemInfo>();
            }

            // The serializer type must match the one DeserializeBoeSystems uses,
            // List<CoBoeSystemInfo>. If the two differ, the stored XML will not read back.
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<CoBoeSystemInfo>));

            StringBuilder stringBuilder = new StringBuilder();

            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings { Indent = true };

            // Distinct relies on CoBoeSystemInfo's own equality. Without an override, it only
            // drops repeats of the same object reference.
            var boeSystemInfoDistinct = systemCollection.Distinct();

            // Entries with a blank SystemId or Hostname are never persisted. So the empty
            // placeholder entry that DeserializeBoeSystems adds is never written back.
            var boeSystemInfosToSerialize = boeSystemInfoDistinct.Where(s => !string.IsNullOrWhiteSpace(s.SystemId) && !string.IsNullOrWhiteSpace(s.Hostname));

            // The list is materialized before serializing because the serializer needs a concrete
            // List<CoBoeSystemInfo>, not a lazy query.
            xmlSerializer.Serialize(XmlWriter.Create(stringBuilder, xmlWriterSettings), boeSystemInfosToSerialize.ToList());

            BOESystems.Value = stringBuilder.ToString();
        }

        /// <summary>
        /// Deserialize from BOESystems setting and return a collection of CoBoeSystemInfo upon successful completion
        /// Otherwise, return an empty dummy CoSystemInfo
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public List<CoBoeSystemInfo> DeserializeBoeSystems()
        {
            // Any failure while reading or parsing falls through to the catch. There the stored
            // value is replaced by an empty list and read again.
            try
            {
                string xml = BOESystems.Value;
                List<CoBoeSystemInfo> systemInfos = new List<CoBoeSystemInfo>();
                // An empty list is only seeded when users may change the setting. Otherwise
                // SerializeBoeSystems would return without writing anything.
                if(BOESystems.AllowUserChange)
                {
                    if (string.IsNullOrWhiteSpace(xml))
                    {
                        //Write Default Value of empty System List info
                        //Otherwise in the webconsole the BOESystem setting cannot be set.
                        SerializeBoeSystems(systemInfos);
                    }
                }
                // The value is read again because the seeding step above may just have replaced
                // it.
                xml = BOESystems.Value;
                if (!string.IsNullOrWhiteSpace(xml))
                {
                    
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<CoBoeSystemInfo>));

                    // The XML is trimmed so leading whitespace in the stored value does not make
                    // the reader fail on the XML declaration.
                    XmlReader xmlReader = XmlReader.Create(new StringReader(xml.Trim()));
                    systemInfos = (List<CoBoeSystemInfo>)xmlSerializer.Deserialize(xmlReader);
                    CoLogger.Write(string.Format("Successfully deserialized {0} from BOESystems setting.", systemInfos.Count), CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
                }

                // The same duplicate and blank filter as on write is applied again. This keeps
                // hand-edited entries without an id or host out of the result.
                systemInfos = systemInfos.Distinct()
                                         .Where(s => !string.IsNullOrWhiteSpace(s.SystemId) && !string.IsNullOrWhiteSpace(s.Hostname))
                                         .ToList();

                // Callers always get at least one entry. For an empty store that entry has an
                // empty SystemId and is marked active.
                if (systemInfos.Count == 0)
                {
                    CoBoeSystemInfo main = new CoBoeSystemInfo
                    {
                        SystemId = string.Empty,
                        Active = true
                    };

                    systemInfos.Add(main);
                    CoLogger.Write("Added an EMPTY BOE system info as there is no items in the BOESystems setting.", CoLogger.Severity.Verbose, AoPluginLogCategory.Connection);
                }

                return systemInfos;
            }
            catch (System.Exception ex)
            {
                // A parse error counts as corrupt content. The recovery below overwrites the
                // setting with an empty list.
                TraceLog.Error(AoPluginLogCategory.Default, ex, "Xml containing list of BOESystems is corrupt. Please repair or delete content in configuration file.");
                try
                {
                    // If the setting is locked, this write would do nothing and the corrupt XML
                    // would stay in place, so the empty placeholder entry is returned instead of
                    // reading again.
                    if (!BOESystems.AllowUserChange || ReadOnlyBoeSystemsList.Value)
                    {
                        return new List<CoBoeSystemInfo> { new CoBoeSystemInfo { SystemId = string.Empty, Active = true } };
                    }
                    SerializeBoeSystems(new List<CoBoeSystemInfo>());
                    return DeserializeBoeSystems();
                }
                catch (System.Exception ex2)
                {
                    TraceLog.Error(AoPluginLogCategory.Default, ex2, "error during write of default");
                    // Null is returned only when even writing the default fails. Callers must
                    // handle it.
                    return null;
                }



            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The shared instance of the BOE configuration.
        /// </summary>
        public static BoeConfiguration Instance { get; } = new BoeConfiguration();

        /// <summary>
        /// The list of known BOE systems
        /// </summary>
        public ITypedSetting<string> BOESystems
        {
            get
            {
                // Only this setting uses the longer factory overload. The three extra flags are
                // passed as true, true, false.
                return ConfigurationGlobals.Factory.CreateConfigurationSetting("BOESystems", string.Empty, "Ao", true, ConfigurationLevel.Machine, true, true, false);
            }
        }

        /// <summary>
        /// The connection timeout within the BOE session created during activation.
        /// Default: 60 seconds
        /// </summary>
        public ITypedSetting<int> BOEConnectionTimeout
        {
            get
            {
                // The unit is seconds, per the summary.
                return ConfigurationGlobals.Factory.CreateConfigurationSetting("BOEConnectionTimeout", 60, "Ao", false, ConfigurationLevel.Machine);
            }
        }

        /// <summary>
        /// The number of minutes before the BOE session will be refreshed.
        /// A value of -1 corresponds to no refresh.
        /// A value of -2 corresponds to use connection timeout.
        /// The default is -1.
        /// </summary>
        public ITypedSetting<int> BOESessionRefreshTime
        {
            get
            {
                // Both -1 and -2 are sentinels, not durations. Any code reading this setting must
                // check for them before using the value as minutes.
                return ConfigurationGlobals.Factory.CreateConfigurationSetting("BOESessionRefreshTime", -1, "Ao", true, ConfigurationLevel.Machine);
            }
        }

        /// <summary>
        /// The size of the data packages returned from the BOE requests.
        /// </summary>
        public ITypedSetting<int> BOEPageSize
        {
            get
            {
                // -1 is the default here, a sentinel rather than a size.
                return ConfigurationGlobals.Factory.CreateConfigurationSetting("BOEPageSize", -1, "Ao", false, ConfigurationLevel.Machine);
            }
        }

        /// <summary>
        /// Retrieve the multilingual texts of the universe objects from BOE.
        /// </summary>
        public ITypedSetting<bool> RetrieveMultilingualTexts
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting("RetrieveMultilingualTexts", true, "Ao", true, ConfigurationLevel.Machine);
            }
        }

        /// <summary>
        /// Configuration value to denote which type of launchpad link is preferred for openening Webi and other Javascript
        /// based report typess.
        /// </summary>
        public ITypedSetting<string> DefaultLauncherScheme
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting("DefaultLauncherScheme", string.Empty, "Ao", true, ConfigurationLevel.Machine);
            }
        }

        /// <summary>
        /// Prevent the default system behavior to automatically add any key figures to a queried data set.
        /// </summary>
        public ITypedSetting<bool> ExplicitColumnSelection
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting("ExplicitColumnSelection", true, "Ao", false, ConfigurationLevel.Machine);
            }
        }

        /// <summary>
        /// Whether or not to deploy the parametrized query infrastructure along with the regular queries.
        /// </summary>
        public ITypedSetting<bool> PqueryEnabled
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting("PqueryEnabled", true, "Ao", false, ConfigurationLevel.Machine);
            }
        }

        /// <summary>
        /// The url used for 2FA
        /// </summary>
        public ITypedSetting<string> TwoFactorAuthenticationUrl
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting("TwoFactorAuthenticationUrl", string.Empty, "Ao", true, ConfigurationLevel.Machine);
            }
        }

        /// <summary>
        /// The certificate used for 2FA
        /// </summary>
        public ITypedSetting<string> TwoFactorAuthenticationCertificate
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting("TwoFactorAuthenticationCertificate", string.Empty, "Ao", true, ConfigurationLevel.Machine);
            }
        }

        /// <summary>
        /// defines if workbook will be saved even if not activated to write off-line connection statement for BEx along with the DataProvider statement.
        /// </summary>
        public ITypedSetting<bool> ForceWriteOlapConnectionInformationDuringWorkbookSave
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting("ForceWriteOlapConnectionInformationDuringWorkbookSave", false, "Ao", true, ConfigurationLevel.Machine);
            }
        
        }

        /// <summary>
        /// defines if TwoFactorAuthentication cert and url shall be used as fallback authenticaion method if normal authentication fails
        /// </summary>
        public ITypedSetting<bool> TwoFactorAuthenticationDisabled
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting("TwoFactorAuthenticationDisabled", false, "Ao", true, ConfigurationLevel.Machine);
            }

        }

        /// <summary>
        /// returns true if 
        /// a) 2FA is not disabled
        /// b) a Url to a valid cert is provided
        /// </summary>
        /// <returns></returns>
        public bool TwoFactorAuthenticationActivated()
        {
            // Only the URL is checked, not the certificate. An empty URL means 2FA is off even
            // when the disabled flag is false.
            return TwoFactorAuthenticationDisabled.Value == false && string.IsNullOrEmpty(TwoFactorAuthenticationUrl.Value) == false;
        }

        /// <summary>
        /// determines if instances of info objects shall be available in the search results
        /// </summary>
        public ITypedSetting<bool> IncludeInstancesInInfoObjectSearchResult
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting("IncludeInstancesInInfoObjectSearchResult", false, "Ao", true, ConfigurationLevel.Machine);
            }
        }


        /// <summary>
        /// this setting prevents the user to edit his boe systems list in the regular ui.
        /// used alongside transport mapping.
        /// </summary>
        public ITypedSetting<bool> ReadOnlyBoeSystemsList
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting("ReadOnlyBoeSystemsList", false, "Ao", true, ConfigurationLevel.Machine);
            }
        
        }

        /// <summary>
        /// A switch that determines whether to allow the Hana Spatial Data Source Wizard to make connections that do not use the information found in the IDT.
        /// </summary>
        public ITypedSetting<bool> AllowDirectOlapConnectionLogon
        {
            get
            {
                return ConfigurationGlobals.Factory.CreateConfigurationSetting("AllowDirectOlapConnectionLogon", false, "Ao", false, DrameVel.Cof.Interfaces.Configuration.ConfigurationLevel.Machine);
            }
        }

        /// <summary>
        /// Enable or disable of feature: UseServerTypeParameterForOlapConnections
        /// </summary>
        public ITypedSetting<bool> UseServerTypeParamForOlapConnections { get; } = 
        ConfigurationGlobals.Factory.CreateConfigurationSetting("UseServerTypeParamForOlapConnections", false, "Ao", true, ConfigurationLevel.Machine);
#endregion
    }
}

/*
 * Holds connection settings, each created afresh on every property read by the configuration
 * factory with a name and a default value, and turns the configured code page into an Encoding.
 * GetEncodingToUse reads CurrentCodePage, checks it against the encodings the runtime lists and
 * falls back to the system default encoding when it is absent.
 */
using System.Linq;
using System.Text;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Configuration;

namespace DrameVel.Cof.ConnectionService
{
    [ConfigurationAttribute]
    public class ConnectionServiceConfiguration
    {
	    /// <summary>
	    /// Shared instance; the constructor stays public, so other instances can still be created,
	    /// as GetEncodingToUse does.
	    /// </summary>
	    public static ConnectionServiceConfiguration Instance { get; } = new ConnectionServiceConfiguration();

        public ITypedSetting<string> NcoTraceLevel =>
            ConfigurationGlobals.Factory.CreateConfigurationSetting("NcoTraceLevel", "0");

        public ITypedSetting<bool> UseUnicodeCodepageInNco =>
            ConfigurationGlobals.Factory.CreateConfigurationSetting("UseUnicodeCodepageInNco", false);

        public ITypedSetting<string> CustomSncLibPath => ConfigurationGlobals.Factory.CreateConfigurationSetting("CustomSncLibPath", "", "Cof", false);

	    [ConfigurationComment("default: Encoding for the system's current code page.")]
	    public ITypedSetting<int> CurrentCodePage
	    {
		    get
		    {
                // The default is taken from Encoding.Default on each read, so it follows the
                // process's current default code page rather than a fixed number.
                int systemCodePage = Encoding.Default.CodePage;
			    return ConfigurationGlobals.Factory.CreateConfigurationSetting("CurrentCodePage", systemCodePage);
		    }
	    }

        public ITypedSetting<string> SapWebGuiPath => ConfigurationGlobals.Factory.CreateConfigurationSetting("SapWebGuiPath", "/sap/bc/gui/sap/its/webgui", "Cof", true, ConfigurationLevel.Machine);

        public ITypedSetting<string> NwbcTicketIssuerPath => ConfigurationGlobals.Factory.CreateConfigurationSetting("NwbcTicketIssuerPath", "/sap/bc/nwbc/TicketIssuer", "Cof", true, ConfigurationLevel.Machine);

        public ITypedSetting<int> CpicTraceLevel => ConfigurationGlobals.Factory.CreateConfigurationSetting("CpicTraceLevel", 0);

        public ITypedSetting<bool> EnableIncludesInSapUiLandscapeXml => ConfigurationGlobals.Factory.CreateConfigurationSetting("EnableIncludesInSapUiLandscapeXml", false);

        public ITypedSetting<bool> SetUserForBwTicketBasedAuthentication => ConfigurationGlobals.Factory.CreateConfigurationSetting("SetUserForBwTicketBasedAuthentication", false, "Cof", false, ConfigurationLevel.Machine);
		
        public Encoding GetEncodingToUse()
        {
            ConnectionServiceConfiguration config = new ConnectionServiceConfiguration();
            var lConfiguredNumber = config.CurrentCodePage.Value;

            // Only numbers the runtime lists are used: a configured 1252 that appears in
            // GetEncodings yields GetEncoding(1252), while an unlisted number logs its value and
            // returns Encoding.Default instead of reaching GetEncoding, which throws for
            // unsupported code pages.
            if (Encoding.GetEncodings().FirstOrDefault(x => x.CodePage == lConfiguredNumber) != null)
            {
                TraceLog.Debug(FrameworkLogCategory.Default, string.Format("The configured code page '{0}' will be applied", lConfiguredNumber));
            }
            else
            {
                TraceLog.Debug(FrameworkLogCategory.Default, string.Format("The configured code page '{0}' is not found on the system. Default will be used which is '{1}'", lConfiguredNumber, Encoding.Default.CodePage));
                return Encoding.Default;
            }

            return Encoding.GetEncoding(lConfiguredNumber);
        }
    }
}

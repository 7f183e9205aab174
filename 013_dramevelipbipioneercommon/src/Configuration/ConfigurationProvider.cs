/*
 * Groups settings for planning, number formats, HANA connections, documents, tracing, workbook
 * conversion and workspaces into classes marked with the Configuration attribute, plus one class
 * that derives a client culture. Nearly every member asks ConfigurationGlobals.Factory for a typed
 * setting, passing its name and default value and, for some, extra arguments. Callers then read
 * and change values through the returned ITypedSetting objects, not through fields here.
 * Expression-bodied properties call the factory on every read, while the HANA timeout and the
 * transport setting keep one setting object per instance. Four classes expose a static Instance,
 * and the rest have no shared instance in this file.
 */
using System.Globalization;
using System.Runtime.CompilerServices;
using DrameVel.Cof.Interfaces.Configuration;
using DrameVel.Cof.Interfaces.Localisation;

namespace dramevel.ip.bi.pioneer.common.Configuration
{
    /// <summary>
    /// Settings for planning input, most of them about new lines for data entry. Each one is an
    /// expression-bodied property, so every read calls the factory again with the same name and
    /// default.
    /// </summary>
    [Configuration]
    public class PlanningConfiguration
    {
        /// <summary>
        /// Shared instance, built once by the static initializer when the class is first used.
        /// </summary>
        public static PlanningConfiguration Instance { get; } = new PlanningConfiguration();

        public ITypedSetting<int> NumberOfNewLines =>
            ConfigurationGlobals.Factory.CreateConfigurationSetting("NumberOfNewLines", 5);

        public ITypedSetting<bool> ShowNewLinesOnTop =>
            ConfigurationGlobals.Factory.CreateConfigurationSetting("ShowNewLinesOnTop", false);

        public ITypedSetting<bool> BicsNewLineFillInitial =>
            ConfigurationGlobals.Factory.CreateConfigurationSetting("BicsNewLineFillInitial", true);

        public ITypedSetting<string> InputReadyCellsValueHelpMemberAccessMode =>
            ConfigurationGlobals.Factory.CreateConfigurationSetting("InputReadyCellsValueHelpMemberAccessMode", "");

        public ITypedSetting<bool> IgnoreCaseForNewLineCharacteristics =>
            ConfigurationGlobals.Factory.CreateConfigurationSetting("IgnoreCaseForNewLineCharacteristics", false);

        public ITypedSetting<int> AutoCompleteFetchMemberLimit =>
            ConfigurationGlobals.Factory.CreateConfigurationSetting("AutoCompleteFetchMemberLimit", 30);

        public ITypedSetting<bool> SetEmptiedDoubleDataCellsToValue0 =>
            ConfigurationGlobals.Factory.CreateConfigurationSetting("SetEmptiedDoubleDataCellsToValue0", true);

        public ITypedSetting<bool> ActivateFormulaRecognitionOnExistingCells =>
            ConfigurationGlobals.Factory.CreateConfigurationSetting("ActivateFormulaRecognitionOnExistingCells", true);

        public ITypedSetting<string> NewLineCheckMode =>
            ConfigurationGlobals.Factory.CreateConfigurationSetting("NewLineCheckMode", "NONE");

        public ITypedSetting<string> PlanningFunctionUploadFolder =>
            ConfigurationGlobals.Factory.CreateConfigurationSetting("PlanningFunctionUploadFolder", string.Empty);
        
        public ITypedSetting<int> TimerSetPlanQueriesToDisplayMode =>
            ConfigurationGlobals.Factory.CreateConfigurationSetting("TimerSetPlanQueriesToDisplayMode", -1);

        public ITypedSetting<bool> ReassignPFLinkFilterOnInitialRefresh =>
            ConfigurationGlobals.Factory.CreateConfigurationSetting("ReassignPFLinkFilterOnInitialRefresh", false);

        public ITypedSetting<bool> EnableAdvancedFormulaReferences =>
            ConfigurationGlobals.Factory.CreateConfigurationSetting("EnableAdvancedFormulaReferences", false);

        public ITypedSetting<bool> CheckForNewDataWhilePauseRefreshActive =>
            ConfigurationGlobals.Factory.CreateConfigurationSetting("CheckForNewDataWhilePauseRefreshActive", true);

        public ITypedSetting<bool> IgnoreNewLineValuesOnRefresh =>
            ConfigurationGlobals.Factory.CreateConfigurationSetting("IgnoreNewLineValuesOnRefresh", false);
    }

    /// <summary>
    /// Number format settings, including a mode that says how number formats apply to formulas.
    /// </summary>
    [Configuration]
    public class NumberFormatConfiguration
    {
        /// <summary>
        /// The explicit numbers fix each member's integer value, so reordering the members does not
        /// change what a stored value maps to.
        /// </summary>
        public enum ApplyNumberFormatsForFormulasMode
        {
            LegacyMode = 0, 
            Off = 1, 
            OnWithDecimalPlacesAndUnits = 2, 
            OnWithDecimalPlaces = 3, 
            OnWithUnits = 4
        }

        public static NumberFormatConfiguration Instance { get; } = new NumberFormatConfiguration();

        /// <summary>
        /// Unlike the last two settings in this class, this one and the two limits below also pass
        /// "Ao" and false to the factory.
        /// </summary>
        public ITypedSetting<bool> ShowApplyNumberFormatsToggleButton => ConfigurationGlobals.Factory.CreateConfigurationSetting("ShowApplyNumberFormatsToggleButton", false, "Ao", false);

        public ITypedSetting<int> MaxDecimalPlaces => ConfigurationGlobals.Factory.CreateConfigurationSetting("MaxDecimalPlaces", 10, "Ao", false);

        public ITypedSetting<int> MaxScalingFactor => ConfigurationGlobals.Factory.CreateConfigurationSetting("MaxScalingFactor", 10, "Ao", false);

        public ITypedSetting<bool> ChangeNumberFormatToTextForFilterComponent =>
            ConfigurationGlobals.Factory.CreateConfigurationSetting("ChangeNumberFormatToTextForFilterComponent", true);

        /// <summary>
        /// Uses the enum itself as the setting type, with LegacyMode (0) as the default.
        /// </summary>
        public ITypedSetting<ApplyNumberFormatsForFormulasMode> ApplyNumberFormatsForFormulas =>
            ConfigurationGlobals.Factory.CreateConfigurationSetting("ApplyNumberFormatsForFormulas", ApplyNumberFormatsForFormulasMode.LegacyMode);
    }

    /// <summary>
    /// Settings for HANA and INA connections, their dialogs and their timing.
    /// </summary>
    [Configuration]
    public class HanaConfiguration
    {
        public static HanaConfiguration Instance { get; } = new HanaConfiguration();

        public ITypedSetting<bool> UseIna => ConfigurationGlobals.Factory.CreateConfigurationSetting("UseIna", true, "Ao", false);

        public ITypedSetting<bool> ShowIdFieldInEditInaConnectionDialog => ConfigurationGlobals.Factory.CreateConfigurationSetting("ShowIdFieldInEditInaConnectionDialog", true, "Ao", false);

        public ITypedSetting<bool> ShowSessionServiceUrlFieldInEditInaConnectionDialog => ConfigurationGlobals.Factory.CreateConfigurationSetting("ShowSessionServiceUrlFieldInEditInaConnectionDialog", false, "Ao", false);

        /// <summary>
        /// Cache for the timeout setting, so that the range check below is attached to one object,
        /// once.
        /// </summary>
        private ITypedSetting<int> _hanaHttpConnectionTimeout;
        public ITypedSetting<int> HanaHttpConnectionTimeout
        {
            get
            {
                // Return the cached setting on later reads. Without the cache, each read would
                // create a new setting and add another handler to it.
                if (_hanaHttpConnectionTimeout != null)
                    return _hanaHttpConnectionTimeout;

                _hanaHttpConnectionTimeout = ConfigurationGlobals.Factory.CreateConfigurationSetting("HanaHttpConnectionTimeout", -1);
                // Cancel any change to a value below -1. For example, -5 is rejected, while -1, 0
                // and 30 go through. The default of -1 sits at the lower edge of the allowed
                // range.
                _hanaHttpConnectionTimeout.ValueChanging += (_, e) => { e.Cancel = e.NewValue < -1; };
                    
                return _hanaHttpConnectionTimeout;
            }
        }

        /// <summary>
        /// Unlike the timeout, this setting has no range check and is created anew on each read.
        /// </summary>
        public ITypedSetting<int> HanaHttpSessionPingInterval => ConfigurationGlobals.Factory.CreateConfigurationSetting("HanaHttpSessionPingInterval", 180);

        public ITypedSetting<bool> ShowHanaConnectionProxyTab =>
            ConfigurationGlobals.Factory.CreateConfigurationSetting("ShowHanaConnectionProxyTab", false, "Ao", false);
    }

    /// <summary>
    /// Settings for documents: transport, metadata, caching, file names and storage.
    /// </summary>
    [Configuration]
    public class DocumentConfiguration
    {
        public static DocumentConfiguration Instance { get; } = new DocumentConfiguration();

        /// <summary>
        /// Built through ToPublicAdminSetting instead of the factory; it is the only setting in
        /// this file made that way.
        /// </summary>
        public ITypedSetting<bool> UsePlatformAsDefaultTransportTarget =>
            ConfigurationGlobals.ToPublicAdminSetting("UsePlatformAsDefaultTransportTarget", true, "Ao");

        public ITypedSetting<string> DefaultWorkbookPath =>
            ConfigurationGlobals.Factory.CreateConfigurationSetting("DefaultWorkbookPath", "");

        public ITypedSetting<bool> CompressMetadata => ConfigurationGlobals.Factory.CreateConfigurationSetting("CompressMetadata", true, "Ao", false);

        public ITypedSetting<bool> SupportCancelVariable => ConfigurationGlobals.Factory.CreateConfigurationSetting("SupportCancelVariable", true, "Ao", false);

        public ITypedSetting<string> DocumentCacheFolderPath => ConfigurationGlobals.Factory.CreateConfigurationSetting("DocumentCacheFolderPath", "");

        public ITypedSetting<bool> IsCachingDocuments => ConfigurationGlobals.Factory.CreateConfigurationSetting("IsCachingDocuments", true);

        public ITypedSetting<bool> UseDocumentDescriptionToConstructBWDocumentFileName => ConfigurationGlobals.Factory.CreateConfigurationSetting("UseDocumentDescriptionToConstructBWDocumentFileName", true);

        public ITypedSetting<bool> UseDocumentDescriptionToConstructBIPDocumentFileName => ConfigurationGlobals.Factory.CreateConfigurationSetting("UseDocumentDescriptionToConstructBIPDocumentFileName", false);

        public ITypedSetting<int> PreferredDocumentStorage => ConfigurationGlobals.Factory.CreateConfigurationSetting("PreferredDocumentStorage", 2);

        public ITypedSetting<bool> EnablePreferredDocumentStorage => ConfigurationGlobals.Factory.CreateConfigurationSetting("EnablePreferredDocumentStorage", true);

        public ITypedSetting<int> StylesCountPerformanceTreshold =>
            ConfigurationGlobals.Factory.CreateConfigurationSetting("StylesCountPerformanceTreshold", 2000);

        /// <summary>
        /// The auto-property initializer creates this setting once, when the instance is built, and
        /// returns that same object on every read. It also passes ConfigurationLevel.Machine to the
        /// factory.
        /// </summary>
        public ITypedSetting<bool> ApplyTransportToExternalSystems { get; } = ConfigurationGlobals.Factory.CreateConfigurationSetting("ApplyTransportToExternalSystems", false, "Ao", false, ConfigurationLevel.Machine);
    }

    /// <summary>
    /// No static Instance. The two flags differ in their third factory argument, "Ao" and "Cof".
    /// </summary>
    [Configuration]
    public class TraceFrameworkConfiguration
    {
        public ITypedSetting<bool> DisplayAdvancedTab => ConfigurationGlobals.Factory.CreateConfigurationSetting("DisplayAdvancedTab", false, "Ao", false);

        public ITypedSetting<bool> InRecreateContextExecution => ConfigurationGlobals.Factory.CreateConfigurationSetting("InRecreateContextExecution", false, "Cof", false);
    }

    [Configuration]
    public class LanguageConfiguration
    {
        /// <summary>
        /// Cached culture. It stays null until an Office language identifier other than -1 is
        /// available.
        /// </summary>
        private CultureInfo mClientCultureInfo;

        public CultureInfo ClientCulture
        {
            // Builds the culture lazily from the Office language identifier. While that identifier
            // is -1, each read returns null and tries again on the next read. Once the culture is
            // cached, it stays fixed even if the Office language changes later. An identifier that
            // .NET does not recognise makes the CultureInfo constructor throw.
            get
            {
                // initialize to get the correct culture
                if (mClientCultureInfo == null && LocalisationGlobals.Locale.OfficeLanguage != -1)
                {
                    mClientCultureInfo = new CultureInfo(LocalisationGlobals.Locale.OfficeLanguage);
                }

                return mClientCultureInfo;
            }
        }
    }

    /// <summary>
    /// Settings for converting workbooks and analysis views, with named integer values for two of
    /// them.
    /// </summary>
    [Configuration]
    public class WorkbookConversionConfiguration
    {
        /// <summary>
        /// The values of <see cref="ConversionType"/>: what a workbook conversion converts.
        /// </summary>
        public static class ConversionTypes
        {
            public const int AllHybrid = 0;
            public const int DsHybrid = 1;
            public const int DsOnly = 2;
        }

        /// <summary>
        /// The values of <see cref="LogType"/>: whether the conversion writes its log sheet, and how
        /// the sheet is shown.
        /// </summary>
        public static class LogTypes
        {
            public const int Disabled = 0;
            public const int Visible = 1;
            public const int VeryHidden = 2;
        }

        public ITypedSetting<bool> ShowSaveDialog => ConfigurationGlobals.Factory.CreateConfigurationSetting("ShowSaveDialog", false);

        /// <summary>
        /// The default of 0 matches ConversionTypes.AllHybrid.
        /// </summary>
        public ITypedSetting<int> ConversionType => ConfigurationGlobals.Factory.CreateConfigurationSetting("ConversionType", 0);

        /// <summary>
        /// The default of 0 matches LogTypes.Disabled.
        /// </summary>
        public ITypedSetting<int> LogType => ConfigurationGlobals.Factory.CreateConfigurationSetting("LogType", 0);

        /// <summary>
        /// This class declares no named values for RefreshType; only the default of 0 is given.
        /// </summary>
        public ITypedSetting<int> RefreshType => ConfigurationGlobals.Factory.CreateConfigurationSetting("RefreshType", 0);

        public ITypedSetting<bool> EnableWorkbookConversion => ConfigurationGlobals.Factory.CreateConfigurationSetting("EnableWorkbookConversion", true);

        public ITypedSetting<bool> EnableAnalysisViewConversion => ConfigurationGlobals.Factory.CreateConfigurationSetting("EnableAnalysisViewConversion", false);
    }

    /// <summary>
    /// A single switch that turns workspaces on or off.
    /// </summary>
    [Configuration]
    public class WorkspaceConfiguration
    {
        /// <summary>
        /// Passes true and ConfigurationLevel.Machine to the factory, as
        /// ApplyTransportToExternalSystems does with its own values. Because this is an
        /// expression-bodied property, it still calls the factory on every read.
        /// </summary>
        public ITypedSetting<bool> EnableWorkspaces => ConfigurationGlobals.Factory.CreateConfigurationSetting("EnableWorkspaces", true, "Ao", true, ConfigurationLevel.Machine);
    }
}

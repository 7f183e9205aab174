using DrameVel.Cof.Interfaces.Configuration;
namespace dramevel.ip.bi.pioneer.common.Configuration
{
  /// <summary>
  /// A configuration class for settings for the CoBICommon.dll
  /// </summary>
  [DrameVel.Cof.Interfaces.Configuration.Configuration]
  public class UtilitiesConfiguration
  {
    /// <summary>
    /// All settings in this class share this scope string, so changing it moves every setting to a
    /// different storage scope at once.
    /// </summary>
    private const string ScopeOfResponsibility_AUTOMATED_OFFICE = "Ao";

    /// <summary>
    /// Singleton instance of the configuration which holds all configuration parameters in one instance
    /// </summary>
    public static UtilitiesConfiguration Instance { get;} = new UtilitiesConfiguration();

    /// <summary>
    /// Switch to enable profiling mode for COF code in general, must not be false because of backward migration.
    /// </summary>
    public ITypedSetting<bool> Profiling
    {
      // A new setting object is created on each read; callers that hold on to one instance keep
      // that object, not a cached one.
      get
      {
        // Persisted at user level with default false; the summary requires that the stored value
        // not be switched to false for backward migration.
        bool persist = true;
        // The name "Profiling" is the storage key, so renaming it would leave earlier stored
        // values unread.
        return ConfigurationGlobals.Factory.CreateConfigurationSetting<bool>(
                    "Profiling",
                    false,
                    ScopeOfResponsibility_AUTOMATED_OFFICE,
                    persist,
                    ConfigurationLevel.Roaming);
      }
    }

    /// <summary>
    /// Switct if the application steps should be executed even if there is no callback registered,
    /// must not be false because of backward migration.
    /// </summary>
    public ITypedSetting<bool> AlwaysDoApplicationSteps
    {
      // Like every setting here, this builds a fresh setting object per access instead of caching
      // one.
      get
      {
        // Persisted at user level; the summary forbids falling back to false for backward
        // migration.
        bool persist = true;
        // The key string must stay stable, because stored user values are looked up by it.
        return ConfigurationGlobals.Factory.CreateConfigurationSetting<bool>(
                    "AlwaysDoApplicationSteps",
                    false,
                    ScopeOfResponsibility_AUTOMATED_OFFICE,
                    persist,
                    ConfigurationLevel.Roaming);
      }
    }

    /// <summary>
    /// skip some process steps to shorten the running time by using the active state api
    /// </summary>
    public ITypedSetting<bool> BexAdvancedMode =>
      ConfigurationGlobals.Factory.CreateConfigurationSetting<bool>(
                    "BexAdvancedMode",
                    false,
                    ScopeOfResponsibility_AUTOMATED_OFFICE,
                    true,
                    ConfigurationLevel.Roaming);

    /// <summary>
    /// To support COM interface for automated office
    /// </summary>
    public ITypedSetting<bool> SupportAutomatedOffice =>
      ConfigurationGlobals.Factory.CreateConfigurationSetting<bool>(
                    "SupportAutomatedOffice",
                    false,
                    ScopeOfResponsibility_AUTOMATED_OFFICE,
                    true,
                    ConfigurationLevel.Roaming);

    /// <summary>
    /// Indicates if the planning toolbar should be shown on the ribbon
    /// </summary>
    public ITypedSetting<bool> ShowPlanningToolbar =>
      ConfigurationGlobals.Factory.CreateConfigurationSetting<bool>(
                    "ShowPlanningToolbar",
                    false,
                    ScopeOfResponsibility_AUTOMATED_OFFICE,
                    true,
                    ConfigurationLevel.Roaming);

    /// <summary>
    /// Switch to step ABAP trace level
    /// </summary>
    public ITypedSetting<int> AbapTrace =>
      ConfigurationGlobals.Factory.CreateConfigurationSetting<int>(
                    "AbapTrace",
                    0,
                    ScopeOfResponsibility_AUTOMATED_OFFICE,
                    true,
                    ConfigurationLevel.Roaming);

    /// <summary>
    /// Switch to step undo stack size
    /// </summary>
    public ITypedSetting<int> UndoStackSize =>
      ConfigurationGlobals.Factory.CreateConfigurationSetting<int>(
                    "UndoStackSize",
                    10,
                    ScopeOfResponsibility_AUTOMATED_OFFICE,
                    true,
                    ConfigurationLevel.Roaming);

    /// <summary>
    /// Switch that allows changing of the UiAccessThreadingBehaviour while executing UI code. Possible values are "STA" and "MTA". default is "STA"
    /// </summary>
    public ITypedSetting<string> UiAccessThreadingBehaviour
    {
      // Unlike most settings here, this one is not persisted, so a value set at runtime does not
      // outlive the session.
      get
      {
        // Not persisted, so the setting always starts from its default each session.
        bool persist = false;
        // The default is empty, not "STA"; consumers must treat the empty value as the default
        // behaviour that the summary describes.
        string defaultValue = "";
        // Only the keys "STA" and "MTA" are named as meaningful values; nothing here checks that
        // the value is one of them.
        return ConfigurationGlobals.Factory.CreateConfigurationSetting<string>(
               "UiAccessThreadingBehaviour",
               defaultValue,
               ScopeOfResponsibility_AUTOMATED_OFFICE,
               persist,
               ConfigurationLevel.Roaming);
      }
    }

    /// <summary>
    /// Shows context menu entry to convert formatted values to formulas.
    /// </summary>
    public ITypedSetting<bool> ShowConvertToForumulaInToolsGroup =>
      ConfigurationGlobals.Factory.CreateConfigurationSetting<bool>(
                    "ShowConvertToForumulaInToolsGroup",
                    true,
                    ScopeOfResponsibility_AUTOMATED_OFFICE,
                    true,
                    ConfigurationLevel.Roaming);

    /// <summary>
    /// Shows context menu entry to convert current document to a xlc web application.
    /// </summary>
    public ITypedSetting<bool> ShowCreateWebApplicationInToolsGroup =>
      ConfigurationGlobals.Factory.CreateConfigurationSetting<bool>(
                    "ShowCreateWebApplicationInToolsGroup",
                    false,
                    ScopeOfResponsibility_AUTOMATED_OFFICE,
                    true,
                    ConfigurationLevel.Roaming);

    /// <summary>
    /// Shows dialog at logon when deactivating SSO at logon.
    /// </summary>
    public ITypedSetting<bool> ShowSsoLogonDialog =>
      ConfigurationGlobals.Factory.CreateConfigurationSetting<bool>(
                    "ShowSsoLogonDialog",
                    false,
                    ScopeOfResponsibility_AUTOMATED_OFFICE,
                    true,
                    ConfigurationLevel.Roaming);

    /// <summary>
    /// Shows dialog at logon to BIP Server when 
    /// </summary>
    public ITypedSetting<bool> ShowSsoLogonDialogBip =>
      ConfigurationGlobals.Factory.CreateConfigurationSetting<bool>(
                    "ShowSsoLogonDialogBip",
                    false,
                    ScopeOfResponsibility_AUTOMATED_OFFICE,
                    true,
                    ConfigurationLevel.Roaming);

    /// <summary>
    /// Skips the logon dialog during logging on to the BIP Server.
    /// </summary>
    public ITypedSetting<bool> SkipLogonToBipDialog =>
      ConfigurationGlobals.Factory.CreateConfigurationSetting<bool>(
                    "SkipLogonToBIPDialog",
                    false,
                    ScopeOfResponsibility_AUTOMATED_OFFICE,
                    true,
                    ConfigurationLevel.Roaming);

    /// <summary>
    /// Enables debug messages for the mouse events for the driver communication.
    /// </summary>
    public ITypedSetting<bool> DebugMouseEvents =>
      ConfigurationGlobals.Factory.CreateConfigurationSetting<bool>(
                    "DebugMouseEvents",
                    false,
                    ScopeOfResponsibility_AUTOMATED_OFFICE,
                    false,
                    ConfigurationLevel.Roaming);

    /// <summary>
    /// Turns off the windows hooking for the com wrapper
    /// </summary>
    public ITypedSetting<bool> TurnOffWindowsHooking =>
      ConfigurationGlobals.Factory.CreateConfigurationSetting<bool>(
                    "TurnOffWindowsHooking",
                    false,
                    ScopeOfResponsibility_AUTOMATED_OFFICE,
                    false,
                    ConfigurationLevel.Roaming);

    /// <summary>
    /// improves compatibility to other add ins without revising existing add ins.
    /// </summary>
    public ITypedSetting<bool> EnableImprovedAddInCompatibility =>
      ConfigurationGlobals.Factory.CreateConfigurationSetting<bool>(
                    "EnableImprovedAddInCompatibility",
                    false,
                    ScopeOfResponsibility_AUTOMATED_OFFICE,
                    true,
                    ConfigurationLevel.Roaming);

    /// <summary>
    /// Turns off the last line heteRogenous
    /// patch for triggering live office rendering
    /// 
    /// </summary>
    public ITypedSetting<bool> TurnOffxllRendering =>
      ConfigurationGlobals.Factory.CreateConfigurationSetting<bool>(
                    "TurnOffxllRendering",
                    false,
                    ScopeOfResponsibility_AUTOMATED_OFFICE,
                    false,
                    ConfigurationLevel.Roaming);

    /// <summary>
    /// Use the RfcMetaDataCache in case of OSS
    /// </summary>
    public ITypedSetting<bool> UseRfcMetaDataCacheInCaseOfOss =>
      ConfigurationGlobals.Factory.CreateConfigurationSetting<bool>(
                    "UseRfcMetaDataCacheInCaseOfOss",
                    false,
                    ScopeOfResponsibility_AUTOMATED_OFFICE,
                    false,
                    ConfigurationLevel.Roaming);
    
    #region TimerPopup

    /// <summary>
    /// The cancel popup delay
    /// </summary>
    public ITypedSetting<int> CancelPopupDelay =>
      ConfigurationGlobals.Factory.CreateConfigurationSetting<int>(
                    "CancelPopupDelay",
                    5,
                    ScopeOfResponsibility_AUTOMATED_OFFICE,
                    true,
                    ConfigurationLevel.Roaming);

    /// <summary>
    /// The timer dialog display time
    /// </summary>
    public ITypedSetting<int> TimerDialogDisplayTime =>
      ConfigurationGlobals.Factory.CreateConfigurationSetting<int>(
                    "TimerDialogDisplayTime",
                    60,
                    ScopeOfResponsibility_AUTOMATED_OFFICE,
                    true,
                    ConfigurationLevel.Roaming);

    /// <summary>
    /// The Timeout Action Idle Time Until Retry
    /// The number of seconds until the timeout action is triggered the next time, when
    /// an error occurred (e.g. MSEQ is locked or can't be connected -> see CMU)
    /// </summary>
    public ITypedSetting<int> TimeoutActionIdleTimeUntilRetry =>
      ConfigurationGlobals.Factory.CreateConfigurationSetting<int>(
                    "TimeoutActionIdleTimeUntilRetry",
                    20,
                    ScopeOfResponsibility_AUTOMATED_OFFICE,
                    false,
                    ConfigurationLevel.Roaming);

    #endregion

    #region Hidden settings

    /// <summary>
    /// List of systems, in which access to the cache triggered an error and Use of the cache has to be disabled
    /// </summary>
    public ITypedSetting<string> SystemIdsWithCacheErrors =>
      ConfigurationGlobals.ToHiddenUserSetting<string>(
                                                        "SystemIdsWithCacheErrors",
                                                        string.Empty,
                                                        ScopeOfResponsibility_AUTOMATED_OFFICE,
                                                        false);
    #endregion
  }
}

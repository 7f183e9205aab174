
/*
 * Collects fixed strings and one integer shared across the add-in: a registry key path, a program
 * id, single-character flag values, XML namespace prefixes, configuration file names, and the
 * accepted values of several settings such as workbook reset on open, subsequent refresh, new-line
 * validation and hierarchy offset hiding.
 */
namespace dramevel.ip.bi.pioneer.common.utils
{
  /// <summary>
  /// This class aggregates important enums and contains all constants
  /// </summary>
  public static class CoConstants
  {
    #region Constants

    //###################################################################################
    //                          CONSTANTS
    //###################################################################################

    public const string cSettingsRegKeyAAO = @"SOFTWARE\SAP\AdvancedAnalysis";

    /// <summary>
    /// Marks an integer that has no value, such as the icon id of a command without an icon.
    /// </summary>
    public const int UNDEFINED_INT = -1;

    public const string COF_PROGRAM_ID = "ExcelAddin";

    public const string CHAR_TRUE = "X";

    /// <summary>
    /// False is a single space character, so a test for false must compare with this value and not
    /// check for an empty string.
    /// </summary>
    public const string CHAR_FALSE = " ";
    public const string PROPERTY_KEY = "Key";

    public const string XML_NAME_SPACE_XL = "xl";
    public const string cXML_NAME_SPACE_PPT = "ppt";

    public const string ConfigurationPrefix = "Ao";

    //
    // sap logon related files
    //
    public const string SAP_LOGON_INI_FILE_NAME = "saplogon.ini";

    public const string SAP_LOGON_TREE_FILE_NAME = "SapLogonTree.xml";

    public const string SAP_UI_LANDSCAPE_FILE_NAME = "SAPUILandscape.xml";
    public const string SAP_UI_LANDSCAPE_GLOBAL_FILE_NAME = "SAPUILandscapeGlobal.xml";

    public const string ON_OPEN_WORK_BOOK_RESET_BEHAVIOR_DEFAULT_REFRESH = "DefaultRefreshBehaviour";
    public const string ON_OPEN_WORK_BOOK_RESET_BEHAVIOR_RESET_DATA_SOURCE = "ResetDataSource";
    public const string ON_OPEN_WORK_BOOK_RESET_BEHAVIOR_RESET_DATA_SOURCE_AND_TD = "ResetDataSourceAndTableDesign";

    /// <summary>
    /// Unlike the constants around them, these two are static fields, so code using them reads the
    /// value at run time instead of having it copied in at compile time, and the value can be
    /// reassigned.
    /// </summary>
    public static string SUBSEQUENT_REFRESH_TRANSACTION_DATA_ONLY = "TransactionDataOnly";

    public static string SUBSEQUENT_REFRESH_LOGOFF_AND_RECONNECT = "LogOffAndReconnect";

    // new line members validation mode
    public const string NEW_LINE_VALIDATION_MODE_NONE = "NONE";
    public const string NEW_LINE_VALIDATION_MODE_MEMBERS = "MEMBERS";
    public const string NEW_LINE_VALIDATION_MODE_LINES = "LINES";

    // hide automatic offset in hierarchy levels
    public const string BICS_HRY_LVL_HIDE_AUTO_OFFSET_DEFAULT = "DEFAULT";
    /// <summary>
    /// An empty value is its own setting here, listed apart from DEFAULT, and ABSOLUT shares its
    /// "X" with CHAR_TRUE.
    /// </summary>
    public const string BICS_HRY_LVL_HIDE_AUTO_OFFSET_EMPTY = "";
    public const string BICS_HRY_LVL_HIDE_AUTO_OFFSET_ABSOLUT = "X";
    public const string BICS_HRY_LVL_HIDE_AUTO_OFFSET_RELATIVE = "R";

    #endregion

    //###################################################################################
    //                          ENUMS
    //###################################################################################
    #region ENUMS
    #endregion ENUMS
  }
}

using dramevel.ip.bi.pioneer.core.utils;
using System.Drawing.Printing;
using dramevel.ip.bi.pioneer.excel.Configuration;
using dramevel.ip.bi.pioneer.excel.views;

namespace dramevel.ip.bi.pioneer.excel.utils {
  public class EaConstants {
    /// <summary>
    /// Static initializers run in text order, but SHEET_RANGE_SEPARATOR is a const, so its value is
    /// already available here.
    /// </summary>
    public static string[] SHEET_RANGE_SEPARATORS = {SHEET_RANGE_SEPARATOR};
    /// <summary>
    /// Names that start with this prefix are the add-in's own names.
    /// </summary>
    public const string PrefixName = "SAP"; // Die Namen die "SAP___" als prefix haben
    public const string SHEET_RANGE_SEPARATOR = "!";
    public const string MULTI_RANGE_SEPARATOR = ",";
    public const string APPLICATION_XML_NAMESPACE = "http://www.sap.com/ip/bi/pioneer/excel/application";
    // Pio Special Sheets (hidden)
    public const string HIDDEN_SHEET_NAME = "_dramevel.ip.bi.xl.hiddensheet";

    // these constants are used to encode/decode the shape IDs; needed to quickly find corresponding EaItems
    public const string SHAPE_ID_PREFIX = "Pio_";
    /// <summary>
    /// Shape ids are made of SHAPE_ID_PREFIX and parts joined by this separator.
    /// </summary>
    public const char SHAPE_ID_SEPARATOR = '_';

	  public const string GeneralNumberFormat = "General";
    
    #region Callback events for workbook

    /// <summary>
    /// API_SAP_WORKBOOK_INITIALIZE is not in this list.
    /// </summary>
    public static string[] API_SUPPORTED_CALLBACK_EVENTS = 
                                               {API_SAP_AFTER_REDISPLAY,
                                                API_SAP_BEFORE_PLAN_DATA_RESET,
                                                API_SAP_BEFORE_PLAN_DATA_SAVE,
                                                API_SAP_BEFORE_MESSAGE_DISPLAY,
                                                API_SAP_BEFORE_FIRST_PROMPTS_DISPLAY
                                               };

    // is triggered after workbook is initialized
    public const string API_SAP_WORKBOOK_INITIALIZE = "Workbook_SAP_Initialize";

    // is triggered after each redisplay of the workbook
    public const string API_SAP_AFTER_REDISPLAY = "AfterRedisplay";


    // is triggered before plan data are saved
    public const string API_SAP_BEFORE_PLAN_DATA_SAVE = "BeforePlanDataSave";

    // is triggered before plan data are rejected
    public const string API_SAP_BEFORE_PLAN_DATA_RESET = "BeforePlanDataReset";


    // is triggered before a message is displayed
    public const string API_SAP_BEFORE_MESSAGE_DISPLAY = "BeforeMessageDisplay";

    // is triggered before first prompts are displayed
    public const string API_SAP_BEFORE_FIRST_PROMPTS_DISPLAY = "BeforeFirstPromptsDisplay";

    // is triggered if a rule command is notified as a result of a rule change
    public const string RULEEDITOR_COMMAND_NOTIFY_CHANGED = "RuleEditorCommandNotifyChanged";
    #endregion

    public const string TickerTime_RenderIcons = "RenderIcons";
  }
}

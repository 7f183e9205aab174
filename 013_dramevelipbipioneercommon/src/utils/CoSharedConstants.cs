using System;
using System.Collections.Generic;
using System.Linq;

namespace dramevel.ip.bi.pioneer.common.utils
{
    /// <summary>
    /// This class contains all globally needed constants.
    /// </summary>
    public class CoSharedConstants
    {
        /// <summary>
        /// The short name of the Application.
        /// </summary>
        public const string cApplicationNameShort = "Analysis";

        /// <summary>
        /// Short name for the design variant, kept beside cApplicationNameShort. As a public const,
        /// its value is compiled into every assembly that reads it, so changing the text means
        /// rebuilding those callers as well.
        /// </summary>
        public const string cApplicationNameShortDesign = "Analysis Design";

        /// <summary>
        /// The long name of the Application. Currently used for the registration information in the registry
        /// </summary>
        public const string cApplicationNameLong = "SAP Business Objects Analysis Edition for Microsoft Office";

        /// <summary>
        /// The id of the PIONEER plugin -> PIONEER plugin is the BW analysis
        /// </summary>
        public const string PluginId = "dramevel.ip.bi.pioneer";

        /// <summary>
        /// The application tab which is visible in the ribbon bar
        /// </summary>
        public const string cApplicationRibbonTab = "dramevel.ip.bi.analysis.menu";

        /// <summary>
        /// The design application tab which is visible in the ribbon bar
        /// </summary>
        public const string cApplicationRibbonDesignTab = "dramevel.ip.bi.analysis.design.menu";

        // AO14 1.0 HF1
        /// <summary>
        /// The name of the AO14 1.0 HF1 hidden sheet property.
        /// </summary>
        public const string AO14_HIDDEN_SHEET_PROPERTY_NAME = "serializedData";

        // AO100_2013
        /// <summary>
        /// The name of the AO 10.0 2013 hidden sheet multi property.
        /// </summary>
        public const string AO2_HIDDEN_SHEET_PROPERTY_NAME = "serializedData2";

        // AO14
        public const string AO14_EXCEL_APPLICATION_XML_NAMESPACE = "http://www.sap.com/ip/bi/pioneer/excel/application";
        /// <summary>
        /// XML namespace for the presentation application in the AO14 format, the counterpart of
        /// AO14_EXCEL_APPLICATION_XML_NAMESPACE above. The string must match the stored documents
        /// exactly, character for character, or their elements will not be recognised.
        /// </summary>
        public const string AO14_PPT_APPLICATION_XML_NAMESPACE = "http://www.sap.com/ip/bi/pioneer/powerpoint/application";
        /// <summary>
        /// XML namespace for the presentation application in the AO20 format. It is a different URI
        /// from the AO14 one above, so the two can be told apart by namespace alone. Both must stay
        /// unchanged for documents already saved under each.
        /// </summary>
        public const string AO20_PPT_APPLICATION_XML_NAMESPACE = "http://www.sap.com/cof/ao/powerpoint/application";
       
        // AO14
        /// <summary>
        /// The name of the hidden sheet.
        /// </summary>
        public const string AO_HIDDEN_SHEET_NAME = "_dramevel.ip.bi.xl.hiddensheet";

        // AO 20
        /// <summary>
        /// The ID of the AO 20 plugin
        /// </summary>
        public const string AO20_PLUGIN_ID = "dramevel.ip.bi.pioneer";
        /// <summary>
        /// The ID of the Ribbon XLS Analysis tab
        /// </summary>
        public const string RIBBON_XLS_ANALYSIS_TAB = "XAO";
        /// <summary>
        /// The ID of the Ribbon PPT Analysis tab
        /// </summary>
        public const string RIBBON_PPT_ANALYSIS_TAB = "PAO";
        /// <summary>
        /// The ID of the Ribbon button "insert query"
        /// </summary>
        public const string RIBBON_INSERT_DATASOURCE = "ID";
        /// <summary>
        /// The ID of the Ribbon button "refresh"
        /// </summary>
        public const string RIBBON_REFRESH_ALL = "R";
        /// <summary>
        /// The ID of the Ribbon group "Create Datasource"
        /// </summary>
        public const string RIBBON_WS_CREATE = "DC";
        /// <summary>
        /// The ID of the Ribbon group "Reload Datasource"
        /// </summary>
        public const string RIBBON_WS_RELOAD = "DR";
        /// <summary>
        /// The ID of the Ribbon group "Add Datasource"
        /// </summary>
        public const string RIBBON_WS_ADD = "DA";
        /// <summary>
        /// The ID of the RibbonEdit group "Undo"
        /// </summary>
        public const string RIBBON_UNDO = "U";
        /// <summary>
        /// The ID of the RibbonEdit group "Redo"
        /// </summary>
        public const string RIBBON_REDO = "E";

        /// <summary>
        /// The ID of the Ribbon group "Messages".
        /// </summary>
        public const string RIBBON_MESSAGES = "ME";

        /// <summary>
        /// The ID of the Ribbon group "Prompts".
        /// </summary>
        public const string RIBBON_PROMPTS = "V";
        /// <summary>
        /// The ID of the Ribbon group "Filter"
        /// </summary>
        public const string RIBBON_FILTER = "FI";
        /// <summary>
        /// The ID of the Ribbon group "Sort"
        /// </summary>
        public const string RIBBON_SORT = "SO";
        /// <summary>
        /// The ID of the Ribbon group "Hierarchy"
        /// </summary>
        public const string RIBBON_HIERARCHY = "HI";
        /// <summary>
        /// The ID of the Ribbon group "Calculations"
        /// </summary>
        public const string RIBBON_CALCULATIONS = "CL";
        /// <summary>
        /// The ID of the Ribbon group "Restrictions"
        /// </summary>
        public const string RIBBON_RESTRICTIONS = "RS";
        /// <summary>
        /// The ID of the Ribbon group "Combine"
        /// </summary>
        public const string RIBBON_COMBINE = "CO";
        /// <summary>
        /// The ID of the Ribbon group "MemberSelector"
        /// </summary>
        public const string RIBBON_MEMBERS = "MB";
        /// <summary>
        /// The ID of the Ribbon group "Measure Selector"
        /// </summary>
        public const string RIBBON_MEASURES = "MS";
        /// <summary>
        /// The ID of the Ribbon group "Totals"
        /// </summary>
        public const string RIBBON_TOTALS = "TO";
        /// <summary>
        /// The ID of the Ribbon group "Conditional formatting"
        /// </summary>
        public const string RIBBON_CONDITIONAL_FORMATTING = "O";
        /// <summary>
        /// The ID of the Ribbon group "New line"
        /// </summary>
        public const string RIBBON_NEW_LINE = "NL";
        /// <summary>
        /// The ID of the Ribbon group "Format cells"
        /// </summary>
        public const string RIBBON_FORMAT_CELLS = "FC";
        /// <summary>
        /// The ID of the Ribbon group "Crosstab"
        /// </summary>
        public const string RIBBON_CROSSTAB = "CR";
        /// <summary>
        /// The ID of the Ribbon group "Report styles"
        /// </summary>
        public const string RIBBON_STYLES = "ST";
        /// <summary>
        /// The ID of the Ribbon group "Charts"
        /// </summary>
        public const string RIBBON_INSERT_CHART = "IC";
        /// <summary>
        /// The ID of the Ribbon group "info field"
        /// </summary>
        public const string RIBBON_INSERT_INFO_FIELD = "II";
        /// <summary>
        /// The ID of the Ribbon group "filter"
        /// </summary>
        public const string RIBBON_INSERT_FILTER = "IF";
        /// <summary>
        /// The ID of the Ribbon group "convert to formula"
        /// </summary>
        public const string RIBBON_CONVERT_TO_FORMULA = "CF";

        /// <summary>
        /// The ID of the Ribbon group "Create Webapp"
        /// </summary>
        public const string RIBBON_CREATE_WEBAPP = "CW";

        /// <summary>
        /// The ID of the Ribbon group "Launch Query Designer"
        /// </summary>
        public const string RIBBON_LAUNCH_QUERY_DESIGNER = "LQ";
        /// <summary>
        /// The ID of the Ribbon group "Smart Copy"
        /// </summary>
        public const string RIBBON_SMART_COPY = "SC";
        /// <summary>
        /// The ID of the Ribbon group "Smart Paste"
        /// </summary>
        public const string RIBBON_SMART_PASTE = "SP";

        /// <summary>
        /// The ID of the Ribbon group "Save View"
        /// </summary>
        public const string RIBBON_SAVE_VIEW = "SV";
        /// <summary>
        /// The ID of the Ribbon group "Save Comments"
        /// </summary>
        public const string RIBBON_COMMENTS_SAVE = "CS";
        /// <summary>
        /// The ID of the Ribbon group "Planning save"
        /// </summary>
        public const string RIBBON_PLANNING_SAVE = "PS";
        /// <summary>
        /// The ID of the Ribbon group "Planning recalc"
        /// </summary>
        public const string RIBBON_PLANNING_RECALC = "PR";
        /// <summary>
        /// The ID of the Ribbon group "Planning locks"
        /// </summary>
        public const string RIBBON_PLANNING_LOCK_CELLS = "PL";
        /// <summary>
        /// The ID of the Ribbon group "Planning display"
        /// </summary>
        public const string RIBBON_PLANNING_DISPLAY = "PD";
        /// <summary>
        /// The ID of the Ribbon group "Planning change"
        /// </summary>
        public const string RIBBON_PLANNING_CHANGE = "PC";
        /// <summary>
        /// The ID of the Ribbon group "Navigate planning workspace"
        /// </summary>
        public const string RIBBON_PLANNING_BACK = "PB";
        /// <summary>
        /// The ID of the Ribbon group "workstatus"
        /// </summary>
        public const string RIBBON_PLANNING_WORKSTATUS = "PW";

        /// <summary>
        /// The ID of the Ribbon group "structured member layout"
        /// </summary>
        public const string RIBBON_PANEL_DISPLAY = "DP";
        /// <summary>
        /// The ID of the Ribbon group "Pause autorefresh"
        /// </summary>
        public const string RIBBON_PANEL_PAUSE_REFRESH = "PA";
        /// <summary>
        /// The ID of the Ribbon group "Help"
        /// </summary>
        public const string RIBBON_HELP_GROUP = "H";
        /// <summary>
        /// The ID of the Ribbon group "Table Size"
        /// </summary>
        public const string RIBBON_FIT_TABLE = "FT";
        /// <summary>
        /// The ID of the Ribbon group "Move To"
        /// </summary>
        public const string RIBBON_MOVE_TO = "MT";

        /// <summary>
        /// The ID of the Ribbon group "Presentation Properties"
        /// </summary>
        public const string RIBBON_PRESENTATION_PROPERTIES = "P";
        /// <summary>
        /// The ID of the Ribbon group "Apply Table Style"
        /// </summary>
        public const string RIBBON_APPLY_TABLE_STYLE = "AT";

        /// <summary>
        /// Key tip for the main Excel Analysis tab in Backstage View
        /// </summary>
        public const string BACKSTAGE_KEYTIPS_XLS_ANALYSIS_TAB = "L";
        /// <summary>
        /// Key tip for the main PowerPoint Analysis tab in Backstage View
        /// </summary>
        public const string BACKSTAGE_KEYTIPS_PPT_ANALYSIS_TAB = "L";
        /// <summary>
        /// Key tip for the button "Settings" in Backstage View
        /// </summary>
        public const string BACKSTAGE_KEYTIPS_SETTINGS = "SE";

        /// <summary>
        /// Key tip for the command "Open Datasource" in Backstage View
        /// </summary>
        public const string BACKSTAGE_KEYTIPS_OPEN_DATASOURCE = "OD";
        /// <summary>
        /// Key tip for the command "Open Workbook" in Backstage View
        /// </summary>
        public const string BACKSTAGE_KEYTIPS_OPEN_WORKBOOK = "OW";
        /// <summary>
        /// Key tip for the command "Convert BEx Workbook" in Backstage View
        /// </summary>
        public const string BACKSTAGE_KEYTIPS_CONVERT_BEX_WB = "CW";
        /// <summary>
        /// Key tip for the command "Save" in Backstage View
        /// </summary>
        public const string BACKSTAGE_KEYTIPS_SAVE_WORKBOOK = "SW";
        /// <summary>
        /// Key tip for the button "Comments" in Backstage View
        /// </summary>
        public const string BACKSTAGE_KEYTIPS_COMMENTS = "CO";
        /// <summary>
        /// Key tip for the button "Protect Workbook" in Backstage View
        /// </summary>
        public const string BACKSTAGE_KEYTIPS_WORKBOOK_PROTECTION = "PW";
        /// <summary>
        /// Key tip for the command "Open Presentation" in Backstage View
        /// </summary>
        public const string BACKSTAGE_KEYTIPS_OPEN_PRESENTATION = "OP";
        /// <summary>
        /// Key tip for the command "Save Presentation" in Backstage View
        /// </summary>
        public const string BACKSTAGE_KEYTIPS_SAVE_PRESENTATION = "SP";

        /// <summary>
        /// Key tip for the command "About Analysis" in Backstage View
        /// </summary>
        public const string BACKSTAGE_KEYTIPS_ABOUT_ANALYSIS = "A";
        /// <summary>
        /// Key tip for the command "Help" in Backstage View
        /// </summary>
        public const string BACKSTAGE_KEYTIPS_HELP = "H";
        /// <summary>
        /// Key tip for the command "Statistics" in Backstage View
        /// </summary>
        public const string BACKSTAGE_KEYTIPS_STATISTICS = "ST";
        /// <summary>
        /// Key tip for the command "Client Profiling" in Backstage View
        /// </summary>
        public const string BACKSTAGE_KEYTIPS_CLIENT_PROFILING = "PR";

        /// <summary>
        /// The command base.
        /// </summary>
        public const string COMMAND_BASE = "dramevel.ip.bi.pioneer.common.command.Base";

        /// <summary>
        /// The command template.
        /// </summary>
        public const string COMMAND_TEMPLATE = "dramevel.ip.bi.pioneer.common.command.Template";

        /// <summary>
        /// The command copy (inherits from Base).
        /// </summary>
        public const string COMMAND_COPY2 = "dramevel.ip.bi.pioneer.common.command.Copy";

        /// <summary>
        /// The command paste (inherits from Base).
        /// </summary>
        public const string COMMAND_PASTE2 = "dramevel.ip.bi.pioneer.common.command.Paste";

        /// <summary>
        /// The command paste before (inherits from Paste).
        /// </summary>
        public const string COMMAND_PASTE_BEFORE = "dramevel.ip.bi.pioneer.common.command.PasteBefore";

        /// <summary>
        /// The command paste after (inherits from Paste).
        /// </summary>
        public const string COMMAND_PASTE_AFTER = "dramevel.ip.bi.pioneer.common.command.PasteAfter";

        /// <summary>
        /// The command paste on (inherits from Paste).
        /// </summary>
        public const string COMMAND_PASTE_ON = "dramevel.ip.bi.pioneer.common.command.PasteOn";

        /// <summary>
        /// The command cut (inherits from Base).
        /// </summary>
        public const string COMMAND_CUT2 = "dramevel.ip.bi.pioneer.common.command.Cut";

        /// <summary>
        /// The command drop (inherits from Base).
        /// </summary>
        public const string COMMAND_DROP = "dramevel.ip.bi.pioneer.common.command.Drop";

        /// <summary>
        /// The command drag (inherits from Base).
        /// </summary>
        public const string COMMAND_DRAG = "dramevel.ip.bi.pioneer.common.command.Drag";

        /// <summary>
        /// The command Undo (inherits from Base).
        /// </summary>
        public const string COMMAND_UNDO = "dramevel.ip.bi.pioneer.common.command.Undo";

        /// <summary>
        /// The command UndoAll (inherits from Base).
        /// </summary>
        public const string COMMAND_UNDO_ALL = "dramevel.ip.bi.pioneer.common.command.UndoAll";

        /// <summary>
        /// The command Redo (inherits from Base).
        /// </summary>
        public const string COMMAND_REDO = "dramevel.ip.bi.pioneer.common.command.Redo";

        /// <summary>
        /// The command Undo value list (inherits from Base).
        /// </summary>
        public const string COMMAND_VALUE_LIST_UNDO = "dramevel.ip.bi.pioneer.common.command.ValueListUndo";

        /// <summary>
        /// The command Redo value list (inherits from Base).
        /// </summary>
        public const string COMMAND_VALUE_LIST_REDO = "dramevel.ip.bi.pioneer.common.command.ValueListRedo";
        /// <summary>
        /// Special command, containing the result of the command dialog.
        /// </summary>
        public const string COMMAND_DIALOG_RESULT = "dramevel.ip.bi.pioneer.common.command.DialogResult";
        /// <summary>
        /// Special command, which allows to change multiple properties.
        /// </summary>
        public const string COMMAND_MULT_PROPERTY_CHANGE = "dramevel.ip.bi.pioneer.common.command.MultiPropertyChange";
        /// <summary>
        /// Special command, which shows the help of the given application part.
        /// </summary>
        public const string COMMAND_SHOW_HELP = "dramevel.ip.bi.pioneer.common.command.ShowHelp";

        /// <summary>
        /// Special command, which shows the protected workbook form.
        /// </summary>
        public const string COMMAND_SHOW_WORKBOOK_PROTECTION = "dramevel.ip.bi.pioneer.common.command.ShowWorkbookProtection";

        /// <summary>
        /// Special command, which shows the protected worksheet form.
        /// </summary>
        public const string COMMAND_SHOW_WORKSHEET_PROTECTION = "dramevel.ip.bi.pioneer.common.command.ShowWorksheetProtection";

        /// <summary>
        /// The command sequence
        /// </summary>
        public const string COMMAND_SEQUENCE = "dramevel.ip.bi.pioneer.common.command.Sequence";

        /// <summary>
        /// The command clipboard paste.
        /// </summary>
        public const string COMMAND_CLIPBOARD_PASTE = "dramevel.ip.bi.pioneer.core.command.clipboardPaste";
        /// <summary>
        /// The command fdd paste.
        /// </summary>
        public const string COMMAND_FDD_PASTE = "dramevel.ip.bi.pioneer.core.command.fddPaste";
        /// <summary>
        /// The command clipboard copy.
        /// </summary>
        public const string COMMAND_CLIPBOARD_COPY = "dramevel.ip.bi.pioneer.core.command.clipboardCopy";
        /// <summary>
        /// The command cleanse workbook.
        /// </summary>
        public const string COMMAND_CLEANSE_WORKBOOK = "dramevel.ip.bi.pioneer.core.command.cleanseWorkbook";
        /// <summary>
        /// The command add drill down.
        /// </summary>
        public const string COMMAND_ADD_DRILLDOWN = "dramevel.ip.bi.pioneer.core.command.addDrillDown";
        /// <summary>
        /// The command drill paste behind.
        /// </summary>
        public const string COMMAND_PASTE_BEHIND = "dramevel.ip.bi.pioneer.core.command.pasteBehind";
        /// <summary>
        /// The command reorder structure members.
        /// </summary>
        public const string COMMAND_REORDER_STRUCTURE_MEMBERS = "dramevel.ip.bi.pioneer.core.command.reorderStructureMembers";
        /// <summary>
        /// The command reorder displayed attributes
        /// </summary>
        public const string COMMAND_REORDER_DISPLAYED_ATTRIBUTES = "dramevel.ip.bi.pioneer.core.command.reorderDisplayedAttributes";
        /// <summary>
        /// The insert query.
        /// </summary>
        public const string COMMAND_INSERT_QUERY = "dramevel.ip.bi.pioneer.core.command.insertQuery";
        /// <summary>
        /// The use datasource.
        /// </summary>
        public const string COMMAND_USE_DATASOURCE = "dramevel.ip.bi.pioneer.core.command.useDataSource";

        /// <summary>
        /// The insert formula datasource.
        /// </summary>
        public const string COMMAND_INSERT_FORMULA_DATASOURCE = "dramevel.ip.bi.pioneer.core.command.insertFormulaDataSource";
        /// <summary>
        /// The change datasource command.
        /// </summary>
        public const string COMMAND_CHANGE_DATASOURCE = "dramevel.ip.bi.pioneer.core.command.changeDataSource";
        /// <summary>
        /// The get datasource info change datasource.
        /// </summary>
        public const string COMMAND_GET_DATASOURCE_INFO_CHANGE_DATASOURCE = "dramevel.ip.bi.pioneer.core.command.getDataSourceInfoChangeDataSource";
        /// <summary>
        /// The use planning function.
        /// </summary>
        public const string COMMAND_USE_PLANNING_FUNCTION = "dramevel.ip.bi.pioneer.core.command.usePlanningFunction";
        /// <summary>
        /// The assign filter to planning function.
        /// </summary>
        public const string COMMAND_ASSIGN_FILTER_TO_PLANNING_FUNCTION = "dramevel.ip.bi.pioneer.core.command.assignfiltertopf";
        /// <summary>
        /// The assign delta area level.
        /// </summary>
        public const string COMMAND_ASSIGN_DELTA_ALVL = "dramevel.ip.bi.pioneer.core.command.assigndeltaalvl";
        /// <summary>
        /// The assign planning model.
        /// </summary>
        public const string COMMAND_ASSIGN_PLANNING_MODEL = "dramevel.ip.bi.pioneer.core.command.assignplanningmodel";

        /// <summary>
        /// The command APIResult
        /// </summary>
        public const string COMMAND_API_RESULT = "dramevel.ip.bi.pioneer.excel.commands.APIResult";

        /// <summary>
        /// The use planning sequence.
        /// </summary>
        public const string COMMAND_USE_PLANNING_SEQUENCE = "dramevel.ip.bi.pioneer.core.command.useplansequence";
        /// <summary>
        /// The show message command.
        /// </summary>
        public const string COMMAND_SHOW_MESSAGES = "dramevel.ip.bi.pioneer.core.command.showMessages";
        /// <summary>
        /// The show statistics command.
        /// </summary>
        public const string COMMAND_SHOW_STATISTICS = "dramevel.ip.bi.pioneer.control.command.showStatistics";
        /// <summary>
        /// Command id for profiling. It shares the control.command prefix with
        /// COMMAND_SHOW_STATISTICS rather than the core.command prefix most other ids here use.
        /// Dispatch matches the full string, so the prefix is part of the id.
        /// </summary>
        public const string COMMAND_SHOW_PROFILING = "dramevel.ip.bi.pioneer.control.command.showProfiling";
        /// <summary>
        /// The fill clipboard
        /// </summary>
        public const string COMMAND_FILL_CLIPBOARD = "dramevel.ip.bi.pioneer.core.command.fillClipboard";
        /// <summary>
        /// The excel smart copy command
        /// </summary>
        public const string COMMAND_EXCEL_SMART_COPY = "dramevel.ip.bi.pioneer.excel.command.fillClipboard";
        /// <summary>
        /// The refresh all command.
        /// </summary>
        public const string COMMAND_REFRESH_ALL = "dramevel.ip.bi.pioneer.core.command.refresh";
        /// <summary>
        /// The refresh all command which shows a dialog if refreshall has to be executed
        /// </summary>
        public const string COMMAND_REFRESH_ALL_DECISION = "dramevel.ip.bi.pioneer.core.command.refreshAllDecision";

        /// <summary>
        /// The log off and refresh all command.
        /// </summary>
        public const string COMMAND_LOGOFF_AND_REFRESH_ALL = "dramevel.ip.bi.pioneer.core.command.LogOffAndRefreshAll";

        /// <summary>
        /// The log off command.
        /// </summary>
        public const string COMMAND_LOGOFF = "dramevel.ip.bi.pioneer.controls.command.LogOff";

        /// <summary>
        /// The log off and reconnect command.
        /// </summary>
        public const string COMMAND_LOGOFF_AND_RECONNECT = "dramevel.ip.bi.pioneer.controls.command.LogOffAndReconnect";

        /// <summary>
        /// The refresh all command.
        /// </summary>
        public const string COMMAND_COF_REFRESH_ALL = "dramevel.ip.bi.pioneer.core.command.cofrefresh";

        /// <summary>
        /// The RefreshWithPrompt command.
        /// </summary>
        public const string COMMAND_REFRESH_WITH_PROMPT = "dramevel.ip.bi.pioneer.core.command.refreshWithPrompt";

        /// <summary>
        /// Changes the this merge status.
        /// </summary>
        public const string COMMAND_CHANGE_MERGE = "dramevel.ip.bi.pioneer.core.command.changeMerge";

        /// <summary>
        /// Single DP prompt command
        /// </summary>
        public const string COMMAND_SINGLE_DP_PROMPT = "dramevel.ip.bi.pioneer.core.command.SingleDpPrompt";

        /// <summary>
        /// Refresh single DP command
        /// </summary>
        public const string COMMAND_REFRESH_SINGLE_DP = "dramevel.ip.bi.pioneer.core.command.refreshSingleDp";

        /// <summary>
        /// Refresh Single planning object
        /// </summary>
        public const string COMMAND_REFRESH_SINGLE_PLANNING_OBJECT = "dramevel.ip.bi.pioneer.core.command.refreshSinglePlanningObject";
        /// <summary>
        /// the reload datasource command.
        /// </summary>
        public const string COMMAND_RELOAD_DS = "dramevel.ip.bi.pioneer.core.command.reloadDs";
        /// <summary>
        /// The open document command.
        /// </summary>
        public const string COMMAND_OPEN_DOCUMENT = "dramevel.ip.bi.pioneer.core.command.openDocument";

        /// <summary>
        /// The saver document.
        /// </summary>
        public const string COMMAND_SAVE_DOCUMENT = "dramevel.ip.bi.pioneer.core.command.saveDocument";
        /// <summary>
        /// The saver document sac.
        /// </summary>
        public const string COMMAND_SAVE_DOCUMENT_SAC = "dramevel.ip.bi.pioneer.core.command.saveDocument.sac";
 /// <summary>
        /// Default string - use in commands.xml, but will be changed on client side.
        /// </summary>
        public const string COMMAND_SAVEAS_DOCUMENT = "dramevel.ip.bi.pioneer.core.command.saveAsDocument";

        /// <summary>
        /// The command TLOGO open
        /// </summary>
        public const string COMMAND_OPEN_TLOGO = "dramevel.ip.bi.pioneer.core.command.openTlogo";

        /// <summary>
        /// The command TLOGO save
        /// </summary>
        public const string COMMAND_SAVE_TLOGO = "dramevel.ip.bi.pioneer.core.command.saveTlogo";

        /// <summary>
        /// The command TLOGO save as
        /// </summary>
        public const string COMMAND_SAVEAS_TLOGO = "dramevel.ip.bi.pioneer.core.command.saveAsTlogo";

        /// <summary>
        /// The command SAC save as
        /// </summary>
        public const string COMMAND_SAVEAS_SAC = "dramevel.ip.bi.pioneer.core.command.saveAsSac";

        /// <summary>
        /// The save query view.
        /// </summary>
        public const string COMMAND_SAVE_QUERY_VIEW = "dramevel.ip.bi.pioneer.core.command.saveQueryView";
        /// <summary>
        /// The open document from recent list.
        /// </summary>
        public const string COMMAND_OPEN_PRESENTATIONS_FROM_RECENT_LIST = "dramevel.ip.bi.pioneer.core.command.openPresentationsFromRecentList";

        /// <summary>
        /// The sync document command.
        /// </summary>
        public const string COMMAND_SYNC_DOCUMENT = "dramevel.ip.bi.pioneer.core.command.syncDocument";

        /// <summary>
        /// The disconnect command.
        /// </summary>
        public const string COMMAND_DISCONNECT = "dramevel.ip.bi.pioneer.core.command.disconnect";

        /// <summary>
        /// The disconnect command to close the taskpane
        /// </summary>
        public const string COMMAND_DISCONNECT_TASKPANE = "dramevel.ip.bi.pioneer.core.command.disconnectTaskpane";

        /// <summary>
        /// The set selection string.
        /// </summary>
        public const string COMMAND_SET_SELECTION_STRING = "dramevel.ip.bi.pioneer.core.command.setSelectionString";

        /// <summary>
        /// The command when called by the controls is just named "copy"
        /// </summary>
        public const string COMMAND_COPY = "dramevel.ip.bi.pioneer.controls.command.copy";

        /// <summary>
        /// The command when called by the controls is just named "cut"
        /// </summary>
        public const string COMMAND_CUT = "dramevel.ip.bi.pioneer.controls.command.cut";

        /// <summary>
        /// The command when called by the controls is just named "paste"
        /// </summary>
        public const string COMMAND_PASTE = "dramevel.ip.bi.pioneer.controls.command.paste";

        /// <summary>
        /// The command when called by the controls is just named "delete"
        /// </summary>
        public const string COMMAND_DELETE = "dramevel.ip.bi.pioneer.core.commands.delete";

        /// <summary>
        /// The command to expand hier nodes.
        /// </summary>
        public const string COMMAND_EXPAND_HIER_NODE = "dramevel.ip.bi.pioneer.core.command.expandHierNode";

        /// <summary>
        /// The command to expand hiernodes with dimension context menu.
        /// </summary>
        public const string COMMAND_EXPAND_HIER_NODE_DIMENSION = "dramevel.ip.bi.pioneer.core.command.expandHierNodeDimension";

        /// <summary>
        /// The command to collapse hier nodes.
        /// </summary>
        public const string COMMAND_COLLAPSE_HIER_NODE = "dramevel.ip.bi.pioneer.core.command.collapseHierNode";

        /// <summary>
        /// The command to drill up.
        /// </summary>
        public const string COMMAND_HIER_FOCUS_DRILLUP = "dramevel.ip.bi.pioneer.core.command.hierFocusDrillUp";

        /// <summary>
        /// The command to drill up till a certain level.
        /// </summary>
        public const string COMMAND_EXPAND_TO_HIER_LEVEL = "dramevel.ip.bi.pioneer.core.command.expandToHierLevel";

        /// <summary>
        /// The command expand hierachy on dimensions level. Use in context menu
        /// </summary>
        public const string COMMAND_EXPAND_TO_DIMENSION = "dramevel.ip.bi.pioneer.core.command.expandToDimension";

        /// <summary>
        /// Command used to change the tabular presentation
        /// From parent members right of detail to parent members below
        /// </summary>
        public const string COMMAND_TOGGLE_PARENT_MEMBERS_BELOW = "dramevel.ip.bi.pioneer.core.command.toggleParentMembersBelow";

        /// <summary>
        /// Command used to change the tabular presentation
        /// From parent members below to parent members right of detail
        /// </summary>
        public const string COMMAND_TOGGLE_PARENT_MEMBERS_RIGHT_OF_DETAIL = "dramevel.ip.bi.pioneer.core.command.toggleParentRightOfDetail";

        /// <summary>
        /// Command used to toggle between the both presentations parent members right of detail and parent members below
        /// </summary>
        public const string COMMAND_TOGGLE_PARENT_MEMBERS_BELOW_OR_RIGHT = "dramevel.ip.bi.pioneer.controls.command.toggleParentBelowOrRightOfDetail";

        /// <summary>
        /// The command COMMAND_TOGGLE_COMPACT_HIERARCHY_ROWS.
        /// </summary>
        public const string COMMAND_TOGGLE_COMPACT_HIERARCHY_ROWS = "dramevel.ip.bi.pioneer.core.command.toggleCompactHierarchyRows";

        /// <summary>
        /// The command COMMAND_TOGGLE_COMPACT_HIERARCHY_COLUMNS.
        /// </summary>
        public const string COMMAND_TOGGLE_COMPACT_HIERARCHY_COLUMNS = "dramevel.ip.bi.pioneer.core.command.toggleCompactHierarchyColumns";

        /// <summary>
        /// The command COMMAND_TOGGLE_HIERARCHICAL_VIEW.
        /// </summary>
        public const string COMMAND_TOGGLE_HIERARCHICAL_VIEW = "dramevel.ip.bi.pioneer.core.command.toggleHierarchicalView";

        /// <summary>
        /// The command COMMAND_TOGGLE_HIERARCHY_SHOW_POSTED_NODES.
        /// </summary>
        public const string COMMAND_TOGGLE_HIERARCHY_SHOW_POSTED_NODES = "dramevel.ip.bi.pioneer.core.command.toggleHierarchyShowPostedNodes";

        /// <summary>
        /// The command COMMAND_TOGGLE_HIERARCHY_SHOW_PARENTS_ONLY_ONE_CHILD.
        /// </summary>
        public const string COMMAND_TOGGLE_HIERARCHY_SHOW_PARENTS_ONLY_ONE_CHILD = "dramevel.ip.bi.pioneer.core.command.toggleHierarchyShowParentsWithOnlyOneChild";

        /// <summary>
        /// The command COMMAND_TOGGLE_PAUSE_AUTOREFRESH.
        /// </summary>
        public const string COMMAND_TOGGLE_PAUSE_AUTOREFRESH = "dramevel.ip.bi.pioneer.core.command.togglePauseAutoRefresh";

        /// <summary>
        /// The command COMMAND_LAUNCH_HELP_ANALYSIS.
        /// </summary>
        public const string COMMAND_LAUNCH_HELP_ANALYSIS = "dramevel.ip.bi.pioneer.core.command.AnalysisHelpLaunch";

        /// <summary>
        /// The command COMMAND_LAUNCH_HELP_ANALYSIS_DESIGN.
        /// </summary>
        public const string COMMAND_LAUNCH_HELP_ANALYSIS_DESIGN = "dramevel.ip.bi.pioneer.core.command.AnalysisDesignHelpLaunch";

        /// <summary>
        /// The command COMMAND_LAUNCH_HELP_ANALYSIS_POWERPOINT.
        /// </summary>
        public const string COMMAND_LAUNCH_HELP_ANALYSIS_POWERPOINT = "dramevel.ip.bi.pioneer.core.command.PptAnalysisHelpLaunch";

        /// <summary>
        /// The command COMMAND_LAUNCH_HELP_SAC_ANALYSIS.
        /// </summary>
        public const string COMMAND_LAUNCH_HELP_SAC_ANALYSIS = "dramevel.ip.bi.pioneer.core.command.SacAnalysisHelpLaunch";

        /// <summary>
        /// The command COMMAND_LAUNCH_HELP_SAC_ANALYSIS_DESIGN.
        /// </summary>
        public const string COMMAND_LAUNCH_HELP_SAC_ANALYSIS_DESIGN = "dramevel.ip.bi.pioneer.core.command.SacAnalysisDesignHelpLaunch";

        /// <summary>
        /// The command COMMAND_ACTIVATE_AUTOREFRESH.
        /// </summary>
        public const string COMMAND_ACTIVATE_AUTOREFRESH = "dramevel.ip.bi.pioneer.core.command.activateAutoRefresh";

        /// <summary>
        /// The command scaling in header.
        /// </summary>
        public const string COMMAND_TOGGLE_SCALING_IN_HEADER = "dramevel.ip.bi.pioneer.core.command.toggleScalingInHeader";

        /// <summary>
        /// The command rows columns swap.
        /// </summary>
        public const string COMMAND_SWAP_AXES = "dramevel.ip.bi.pioneer.core.command.swapAxes";

        /// <summary>
        /// The insert_dummy_comment
        /// </summary>
        public const string COMMAND_INSERT_DUMMY_COMMENT = "dramevel.ip.bi.pioneer.core.command.insertDummyComment";

        /// <summary>
        /// The refresh from DB.
        /// </summary>
        public const string COMMAND_REFRESH_FROM_DB = "dramevel.ip.bi.pioneer.core.command.refreshFromDb";

        /// <summary>
        /// The logout.
        /// </summary>
        public const string COMMAND_LOGOUT = "dramevel.ip.bi.pioneer.core.command.logout";

        /// <summary>
        /// Command for insert empty line.
        /// </summary>
        public const string COMMAND_INSERT_EMPTY_LINE = "dramevel.ip.bi.pioneer.core.command.insertEmptyLine";

        /// <summary>
        /// Command for display planning group.
        /// </summary>
        public const string COMMAND_SHOW_PLANNING_GROUP = "dramevel.ip.bi.pioneer.core.command.ShowPlanningGroup";

        /// <summary>
        /// Command for display workspace group.
        /// </summary>
        public const string COMMAND_SHOW_WORKSPACE_GROUP = "dramevel.ip.bi.pioneer.core.command.ShowWorkspaceGroup";

        /// <summary>
        /// Command for transfer plan values.
        /// </summary>
        public const string COMMAND_TRANSFER_PLAN_VALUES = "dramevel.ip.bi.pioneer.core.command.transferPlanValues";

        /// <summary>
        /// Command for reset plan values.
        /// </summary>
        public const string COMMAND_RESET_PLAN_VALUES = "dramevel.ip.bi.pioneer.core.command.resetPlanValues";

        /// <summary>
        /// Command for discard unsaved plan values.
        /// </summary>
        public const string COMMAND_DISCARD_CLIENT_PLAN_VALUES = "dramevel.ip.bi.pioneer.core.command.discardClientPlanValues";

        /// <summary>
        /// Command for save plan values.
        /// </summary>
        public const string COMMAND_SAVE_PLAN_VALUES = "dramevel.ip.bi.pioneer.core.command.savePlanValues";

        /// <summary>
        /// Command for upload to workspace.
        /// </summary>
        public const string COMMAND_UPLOAD_TO_WORKSPACE = "dramevel.ip.bi.pioneer.core.command.uploadToWorkspace";

        /// <summary>
        /// Command for reload workspace.
        /// </summary>
        public const string COMMAND_RELOAD_TO_WORKSPACE = "dramevel.ip.bi.pioneer.core.command.reloadToWorkspace";

        /// <summary>
        /// Command for enrich to workspace.
        /// </summary>
        public const string COMMAND_ENRICH_TO_WORKSPACE = "dramevel.ip.bi.pioneer.core.command.enrichToWorkspace";

        /// <summary>
        /// Command for delete a workspace provider.
        /// </summary>
        public const string COMMAND_DELETE_PROVIDER_FROM_WORKSPACE = "dramevel.ip.bi.pioneer.core.commands.workspaces.deleteProviderFromWorkspace";

        /// <summary>
        /// Command for create transient hierarchy on AINX.
        /// </summary>
        public const string COMMAND_CREATE_TRANS_HIER_ON_AINX = "dramevel.ip.bi.pioneer.core.command.createTransHierOnAinx";
        /// <summary>
        /// Command for Setting The Planning WorkStatus
        /// </summary>
        public const string COMMAND_PLANNING_WORKSTATUS = "dramevel.ip.bi.pioneer.core.command.setPlanningWorkStatus";

        /// <summary>
        /// Command for Setting The Planning WorkStatus
        /// </summary>
        public const string COMMAND_PLANNING_WORKSTATUS_MENU = "dramevel.ip.bi.pioneer.core.command.setPlanningWorkStatusMenu";

        /// <summary>
        /// Parameter to set include descendatns when setting workstatus
        /// </summary>
        public const string COMMAND_PLANNING_WORKSTATUS_INCLUDE_DESCENDANTS = "dramevel.ip.bi.pioneer.core.command.IncludeDescendants";

        /// <summary>
        /// Parameter to set workstatus starting from hierarchy
        /// </summary>
        public const string COMMAND_PLANNING_WORKSTATUS_SET_HIERARCHY = "dramevel.ip.bi.pioneer.core.command.SetHierarchy";

        /// <summary>
        /// Command to open the workstatus info dialog
        /// </summary>
        public const string COMMAND_PLANNING_OPEN_WORKSTATUS_INFO_DIALOG = "dramevel.ip.bi.pioneer.core.command.OpenWorkStatusInfoDialog";

        /// <summary>
        /// Command for set planning change mode
        /// </summary>
        public const string COMMAND_SET_PLANNING_CHANGE_MODE = "dramevel.ip.bi.pioneer.core.command.setPlanningChangeMode";

        /// <summary>
        /// Command for set planning display mode
        /// </summary>
        public const string COMMAND_SET_PLANNING_DISPLAY_MODE = "dramevel.ip.bi.pioneer.core.command.setPlanningDisplayMode";

        /// <summary>
        /// Command for create a unit test stub planning object
        /// </summary>
        public const string COMMAND_CREATE_UNIT_TEST_STUB_PLANNING_OBJECT = "dramevel.ip.bi.pioneer.core.command.debugPlanningObject";

        /// <summary>
        /// Command for execute planning function command.
        /// </summary>
        public const string COMMAND_EXECUTE_PLANNING_FUNCTION = "dramevel.ip.bi.pioneer.core.command.executePlanningFunction";

        /// <summary>
        /// Command for execute planning sequence command.
        /// </summary>
        public const string COMMAND_EXECUTE_PLANNING_SEQUENCE = "dramevel.ip.bi.pioneer.core.command.executePlanningSequence";

        /// <summary>
        /// Command for select selection.
        /// </summary>
        public const string COMMAND_SELECT_FILTER_OBJECT = "dramevel.ip.bi.pioneer.core.command.selectFilterObject";

        /// <summary>
        /// Command for Sorting Ascending.
        /// </summary>
        public const string COMMAND_SORT_ASCENDING = "dramevel.ip.bi.pioneer.core.command.sortAscending";

        /// <summary>
        /// Command for Sorting Descending.
        /// </summary>
        public const string COMMAND_SORT_DESCENDING = "dramevel.ip.bi.pioneer.core.command.sortDescending";

        /// <summary>
        /// Command for Default Sorting.
        /// </summary>
        public const string COMMAND_SORT_DEFAULT = "dramevel.ip.bi.pioneer.core.command.sortDefault";

        /// <summary>
        /// Command for Suppress the total.
        /// </summary>
        public const string COMMAND_SUPPRESS_TOTALS = "dramevel.ip.bi.pioneer.core.command.suppressTotals";

        /// <summary>
        /// Command for refresh data source.
        /// </summary>
        public const string COMMAND_REFRESH_DATASOURCE = "dramevel.ip.bi.pioneer.core.command.refreshDataSource";
        
        /// <summary>
        /// Command for refresh data source with prompt.
        /// </summary>
        public const string COMMAND_REFRESH_DATASOURCE_WITH_PROMPT = "dramevel.ip.bi.pioneer.core.command.refreshDataSourceWithPrompt";

        /// <summary>
        /// Command for exception edit.
        /// </summary>
        public const string COMMAND_EXCEPTION_EDIT = "dramevel.ip.bi.pioneer.core.command.ExceptionEdit";

        /// <summary>
        /// Command for formula edit.
        /// </summary>
        public const string COMMAND_FORMULA_EDIT = "dramevel.ip.bi.pioneer.core.command.FormulaEdit";

        /// <summary>
        /// Command for exception delete.
        /// </summary>
        public const string COMMAND_EXCEPTION_DELETE = "dramevel.ip.bi.pioneer.core.command.ExceptionDelete";

        /// <summary>
        /// Command for formula delete.
        /// </summary>
        public const string COMMAND_FORMULA_DELETE = "dramevel.ip.bi.pioneer.core.command.FormulaDelete";

        /// <summary>
        /// Command for exception activate.
        /// </summary>
        public const string COMMAND_EXCEPTION_ACTIVATE = "dramevel.ip.bi.pioneer.core.command.ExceptionActivate";
        /// <summary>
        /// Command for exception commands.
        /// </summary>
        public const string COMMAND_EXCEPTION_COMMANDS = "dramevel.ip.bi.pioneer.core.command.ExceptionCommands";
        /// <summary>
        /// Command for formula commands.
        /// </summary>
        public const string COMMAND_FORMULA_COMMANDS = "dramevel.ip.bi.pioneer.core.command.FormulaCommands";

        /// <summary>
        /// Command for exception new.
        /// </summary>
        public const string COMMAND_EXCEPTION_NEW = "dramevel.ip.bi.pioneer.core.command.ExceptionNew";

        /// <summary>
        /// Command for formula new.
        /// </summary>
        public const string COMMAND_FORMULA_NEW = "dramevel.ip.bi.pioneer.core.command.FormulaNew";

        /// <summary>
        /// Command for condition activate.
        /// </summary>
        public const string COMMAND_CONDITION_ACTIVATE = "dramevel.ip.bi.pioneer.core.command.ConditionActivate";

        /// <summary>
        /// Command for filter move member.
        /// </summary>
        public const string COMMAND_FILTER_MOVE_MEMBER = "dramevel.ip.bi.pioneer.core.command.FilterMoveMember";

        /// <summary>
        /// Command for filter keep area
        /// </summary>
        public const string COMMAND_FILTER_KEEP_AXIS = "dramevel.ip.bi.pioneer.core.command.FilterKeepAxis";

        /// <summary>
        /// Command for filter other members
        /// </summary>
        public const string COMMAND_FILTER_OTHER_MEMBERS = "dramevel.ip.bi.pioneer.core.command.FilterOtherMembers";

        /// <summary>
        /// Command for filter by value
        /// </summary>
        public const string COMMAND_FILTER_BY_VALUE = "dramevel.ip.bi.pioneer.core.command.FilterByValue";

        /// <summary>
        /// Command for filter by Default
        /// </summary>
        public const string COMMAND_FILTER_DEFAULT = "dramevel.ip.bi.pioneer.core.command.FilterDefault";

        /// <summary>
        /// Command for filter Measure Filters
        /// </summary>
        public const string COMMAND_FILTER_MEASURE_FILTERS = "dramevel.ip.bi.pioneer.core.command.FilterMeasureFilters";

        /// <summary>
        /// Command for filter Measure Filters on Rows
        /// </summary>
        public const string COMMAND_FILTER_MEASURE_FILTERS_ROWS = "dramevel.ip.bi.pioneer.core.command.FilterMeasureFiltersRows";

        /// <summary>
        /// Command for filter Measure Filters on Columns
        /// </summary>
        public const string COMMAND_FILTER_MEASURE_FILTERS_COLS = "dramevel.ip.bi.pioneer.core.command.FilterMeasureFiltersCols";

        /// <summary>
        /// Command for clear measure filters
        /// </summary>
        public const string COMMAND_FILTER_CLEAR_MEASURE_FILTERS = "dramevel.ip.bi.pioneer.core.command.FilterClearMeasureFilters";

        /// <summary>
        /// Command for clear measure filters on rows
        /// </summary>
        public const string COMMAND_FILTER_CLEAR_MEASURE_FILTERS_ROWS = "dramevel.ip.bi.pioneer.core.command.FilterClearMeasureFiltersRows";

        /// <summary>
        /// Command for clear measure filters on columns
        /// </summary>
        public const string COMMAND_FILTER_CLEAR_MEASURE_FILTERS_COLS = "dramevel.ip.bi.pioneer.core.command.FilterClearMeasureFiltersCols";

        /// <summary>
        /// Command for clear measure filters of a dimension
        /// </summary>
        public const string COMMAND_FILTER_CLEAR_MEASURE_FILTERS_DIMENSION = "dramevel.ip.bi.pioneer.core.command.FilterClearMeasureFiltersDimension";

        /// <summary>
        /// Command for filter Clear Filters
        /// </summary>
        public const string COMMAND_FILTER_CLEAR_FILTERS = "dramevel.ip.bi.pioneer.core.command.FilterClearFilters";

        /// <summary>
        /// Command for filter DrillDown by
        /// </summary>
        public const string COMMAND_FILTER_DRILL_DOWN_BY = "dramevel.ip.bi.pioneer.core.command.FilterDrillDownBy";

        /// <summary>
        /// Command for calc list calc new member
        /// </summary>
        public const string COMMAND_CALC_LIST_CALC_NEW_MEMBER = "dramevel.ip.bi.pioneer.core.command.CalcListCalcNewMember";

        /// <summary>
        /// Command for calc edit name
        /// </summary>
        public const string COMMAND_CALC_EDIT_NAME = "dramevel.ip.bi.pioneer.core.command.CalcEditName";

        /// <summary>
        /// Command for calc totals calculation
        /// </summary>
        public const string COMMAND_CALC_TOTALS_CALCULATION = "dramevel.ip.bi.pioneer.core.command.CalcTotalsCalculation";

        /// <summary>
        /// Command for calc totals position
        /// </summary>
        public const string COMMAND_CALC_TOTALS_POSITION_TOP_BOTTOM = "dramevel.ip.bi.pioneer.core.command.CalcTotalsPositionTopBottom";

        /// <summary>
        /// Command for calc totals position
        /// </summary>
        public const string COMMAND_CALC_TOTALS_POSITION_LEFT_RIGHT = "dramevel.ip.bi.pioneer.core.command.CalcTotalsPositionLeftRight";

        /// <summary>
        /// Command for calc totals visibility
        /// </summary>
        public const string COMMAND_CALC_TOTALS_VISIBILITY = "dramevel.ip.bi.pioneer.core.command.CalcTotalsVisibility";

        /// <summary>
        /// Command for quick calculation.
        /// </summary>
        public const string COMMAND_CALC_QUICK_CALC = "dramevel.ip.bi.pioneer.core.command.CalcQuickCalc";

        /// <summary>
        /// Command for currency translation.
        /// </summary>
        public const string COMMAND_CURRENCY_TRANSLATION = "dramevel.ip.bi.pioneer.core.command.CurrencyTranslation";

        /// <summary>
        /// Command for measure display context menu.
        /// </summary>
        public const string COMMAND_MEASURE_DISPLAY = "dramevel.ip.bi.pioneer.core.command.MeasureDisplay";

        /// <summary>
        /// Command for add measures
        /// </summary>
        public const string COMMAND_NAV_ADD_MEASURES = "dramevel.ip.bi.pioneer.core.command.NavAddMeasures";

        /// <summary>
        /// Command for add member
        /// </summary>
        public const string COMMAND_NAV_ADD = "dramevel.ip.bi.pioneer.core.command.NavAdd";

        /// <summary>
        /// Command for navigation add to filter
        /// </summary>
        public const string COMMAND_NAV_ADD_TO_FILTER = "dramevel.ip.bi.pioneer.core.command.NavAddToFilter";

        /// <summary>
        /// Command for navigation add to rows
        /// </summary>
        public const string COMMAND_NAV_ADD_TO_ROWS = "dramevel.ip.bi.pioneer.core.command.NavAddToRows";

        /// <summary>
        /// Command for navigation add to columns
        /// </summary>
        public const string COMMAND_NAV_ADD_TO_COLUMNS = "dramevel.ip.bi.pioneer.core.command.NavAddToColumns";

        /// <summary>
        /// Command for nav position
        /// </summary>
        public const string COMMAND_NAV_MOVE = "dramevel.ip.bi.pioneer.core.command.NavMove";

        /// <summary>
        /// Command for nav position to rows
        /// </summary>
        public const string COMMAND_NAV_MOVE_TO_ROWS = "dramevel.ip.bi.pioneer.core.command.NavMoveToRows";

        /// <summary>
        /// Command for nav position to columns
        /// </summary>
        public const string COMMAND_NAV_MOVE_TO_COLUMNS = "dramevel.ip.bi.pioneer.core.command.NavMoveToColumns";

        /// <summary>
        /// Command for nav position to filter
        /// </summary>
        public const string COMMAND_NAV_MOVE_TO_FILTER = "dramevel.ip.bi.pioneer.core.command.NavMoveToFilter";

        /// <summary>
        /// Command for nav position before member
        /// </summary>
        public const string COMMAND_NAV_MOVE_BEFORE = "dramevel.ip.bi.pioneer.core.command.NavMoveBefore";

        /// <summary>
        /// Command for RRI
        /// </summary>
        public const string COMMAND_RRI = "dramevel.ip.bi.pioneer.core.command.RRI";

        /// <summary>
        /// Command for remove member
        /// </summary>
        public const string COMMAND_NAV_REMOVE = "dramevel.ip.bi.pioneer.core.command.NavRemove";

        /// <summary>
        /// Command for add attributes
        /// </summary>
        public const string COMMAND_NAV_ADD_ATTRIBUTES = "dramevel.ip.bi.pioneer.core.command.NavAddAttributes";

        /// <summary>
        /// Command for delete members
        /// </summary>
        public const string COMMAND_NAV_DELETE = "dramevel.ip.bi.pioneer.core.command.NavDelete";

        /// <summary>
        /// Command for set dimension filter
        /// </summary>
        public const string COMMAND_SET_DIMENSION_FILTER = "dramevel.ip.bi.pioneer.core.command.SetDimensionFilter";

        /// <summary>
        /// Command for suppress zeros on columns
        /// </summary>
        public const string COMMAND_FILTER_SUPPRESS_ZEROS_COLUMNS = "dramevel.ip.bi.pioneer.core.command.FilterSuppressZerosColumns";

        /// <summary>
        /// Command for suppress zeros on rows
        /// </summary>
        public const string COMMAND_FILTER_SUPPRESS_ZEROS_ROWS = "dramevel.ip.bi.pioneer.core.command.FilterSuppressZerosRows";

        /// <summary>
        /// Command for insert cat fields
        /// </summary>
        public const string COMMAND_INSERT_CAT_FIELDS = "dramevel.ip.bi.core.command.InsertCatalogField";

        /// <summary>
        /// Command to change the characteristic sorting
        /// </summary>
        public const string COMMAND_CHANGE_CHAR_SORTING = "dramevel.ip.bi.pioneer.core.command.changeCharacteristicSorting";

        /// <summary>
        /// The logon command.
        /// </summary>
        public const string COMMAND_LOGON = "dramevel.ip.bi.pioneer.controls.command.logon";
        /// <summary>
        /// The Open Datasource command.
        /// </summary>
        public const string COMMAND_OPEN_DATASOURCE = "dramevel.ip.bi.pioneer.controls.command.openDatasource";
        /// <summary>
        /// The Open Planning Query command.
        /// </summary>
        public const string COMMAND_OPEN_PQ = "dramevel.ip.bi.pioneer.core.command.openPq";
        /// <summary>
        /// The Migrate planning query command.
        /// </summary>
        public const string COMMAND_MIGRATE_PQ = "dramevel.ip.bi.pioneer.core.command.migratePq";
        /// <summary>
        /// The Save Planning Query command.
        /// </summary>
        public const string COMMAND_SAVE_PQ = "dramevel.ip.bi.pioneer.core.command.savePq";

        /// <summary>
        /// The command for lock/unlock cells
        /// </summary>
        public const string COMMAND_CELL_LOCK = "dramevel.ip.bi.et.excel.cmd.cell_lock";

        /// <summary>
        /// command for lock/unlock cells via ribbon
        /// </summary>
        public const string COMMAND_CELL_LOCK_RIBBON = "dramevel.ip.bi.et.excel.cmd.cell_lock_via_ribbon";

        /// <summary>
        /// The command for changing the presentation type / changing values in cells.
        /// </summary>
        public const string COMMAND_CHANGE_PRESENTATION = "dramevel.ip.bi.pioneer.core.command.changePresentation";

        /// <summary>
        /// Restart BICS
        /// </summary>
        public const string COMMAND_RESTART_BICS_APPLICATION = "dramevel.ip.bi.pioneer.core.command.restartBICSApplication";

        /// <summary>
        /// command for Export to ZEN, not localized planning query or cube
        /// </summary>
        public const string COMMAND_EXPORT_TO_ZEN = "dramevel.ip.bi.pioneer.excel.command.exportToZen";
        /// <summary>
        /// The command for converting a BEx Workbook.
        /// </summary>
        public const string COMMAND_CONVERT_WORKBOOK = "dramevel.ip.bi.pioneer.excel.command.convertWorkbook";
        /// <summary>
        /// The Launch with File command.
        /// </summary>
        public const string COMMAND_LAUNCH_WITH_FILE = "dramevel.ip.bi.pioneer.core.command.launchWithFile";
        /// <summary>
        /// The Launch Nav Totals.
        /// </summary>
        public const string COMMAND_NAV_TOTALS = "dramevel.ip.bi.pioneer.core.command.NavTotals";
        /// <summary>
        /// The Launch Change presentation
        /// </summary>
        public const string COMMAND_NAV_CHANGE_PRESENTATION = "dramevel.ip.bi.pioneer.core.command.NavChangePresentation";
        /// <summary>
        /// The Launch Nav Calc List Calc New Member.
        /// </summary>
        public const string COMMAND_NAV_CALC_LIST_CALC_NEW_MEMBER = "dramevel.ip.bi.pioneer.core.command.NavCalcListCalcNewMember";
        /// <summary>
        /// The Launch Nav Calc Totals calcualtion command.
        /// </summary>
        public const string COMMAND_NAV_CALC_TOTALS_CALCULATION = "dramevel.ip.bi.pioneer.core.command.NavCalcTotalsCalculation";
        /// <summary>
        /// The Launch Nav quick calculation command.
        /// </summary>
        public const string COMMAND_NAV_CALC_QUICK_CALC = "dramevel.ip.bi.pioneer.core.command.NavCalcQuickCalc";
        
        /// <summary>
        /// The command to enable/disable member access when in read mode
        /// </summary>
        public const string COMMAND_READ_MODE_MEMBER_ACCESS = "dramevel.ip.bi.pioneer.core.command.readModeMemberAccess";

        /// <summary>
        /// The command to display the result set even in non result (read) mode
        /// </summary>
        public const string COMMAND_READ_MODE_RESULT_SET_ACCESS = "dramevel.ip.bi.pioneer.core.command.readModeResultSetAccess";
                
        /// <summary>
        /// The Launch Query Designer command.
        /// </summary>
        public const string COMMAND_LAUNCH_QUERY_DESIGNER = "dramevel.ip.bi.pioneer.excel.command.launchQueryDesigner";
        /// <summary>
        /// Command to execture Unique Quer Designer
        /// </summary>
        public const string COMMAND_LAUNCH_UNIQUE_QUERY_DESIGNER = "dramevel.ip.bi.pioneer.excel.command.launchUniqueQueryDesigner";


        /// <summary>
        /// Command for scale by .... in Excel taskpane.
        /// </summary>
        public const string COMMAND_SCALING_FACTOR = "dramevel.ip.bi.pioneer.excel.command.scalingFactor";

        /// <summary>
        /// Command for decimal places in Excel taskpane.
        /// </summary>
        public const string COMMAND_DECIMAL_PLACES = "dramevel.ip.bi.pioneer.excel.command.decimalPlaces";
        /// <summary>
        /// The save query view command.
        /// </summary>
        public const string COMMAND_SAVE_QUERYVIEW = "dramevel.ip.bi.pioneer.core.command.saveQueryview";
        /// <summary>
        /// Repeat Members
        /// </summary>
        public const string COMMAND_REPEAT_MEMBERS = "dramevel.ip.bi.pioneer.core.command.repeatMembers";
        /// <summary>
        /// Repeat Titles
        /// </summary>
        public const string COMMAND_REPEAT_TITLES = "dramevel.ip.bi.pioneer.core.command.repeatTitles";
      /// <summary>
        /// The Set_New_Line_Validation_Mode command.
        /// </summary>
        public const string COMMAND_SET_NEW_LINE_VALIDATION_MODE = "dramevel.ip.bi.pioneer.core.command.setNewLineValidationMode";

        /// <summary>
        /// The RestrictionNew command.
        /// </summary>
        public const string COMMAND_RESTRICTION_NEW = "dramevel.ip.bi.pioneer.core.command.RestrictionNew";
        /// <summary>
        /// The RestrictionEdit command.
        /// </summary>
        public const string COMMAND_RESTRICTION_EDIT = "dramevel.ip.bi.pioneer.core.command.RestrictionEdit";
        /// <summary>
        /// The RestrictionDelete command.
        /// </summary>
        public const string COMMAND_RESTRICTION_DELETE = "dramevel.ip.bi.pioneer.core.command.RestrictionDelete";
        /// <summary>
        /// The RestrictionsFromRange command.
        /// </summary>
        public const string COMMAND_RESTRICTIONS_FROM_RANGE = "dramevel.ip.bi.pioneer.core.command.RestrictionsFromRange";
        /// <summary>
        /// The CreateMassDataForRestrictions command.
        /// </summary>
        public const string COMMAND_CREATE_MASSDATA_FOR_RESTRICTIONS = "dramevel.ip.bi.pioneer.core.command.CreateMassDataForRestrictions";
        /// <summary>
        /// The Save view command.
        /// </summary>
        public const string COMMAND_SAVE_VIEW = "dramevel.ip.bi.pioneer.core.command.saveView";

        /// <summary>
        /// The Set_Custom_Text command.
        /// </summary>
        public const string COMMAND_SET_CUSTOM_TEXT = "dramevel.ip.bi.pioneer.core.command.setCustomText";

        /// <summary>
        /// Command to Group Member Together
        /// </summary>
        public const string COMMAND_GROUP_MEMBERS = "dramevel.ip.bi.pioneer.core.command.groupMembers";

        /// <summary>
        /// Command to UnGroup Member 
        /// </summary>
        public const string COMMAND_UNGROUP_MEMBERS = "dramevel.ip.bi.pioneer.core.command.ungroupMembers";

        /// <summary>
        /// Command to rename a group
        /// </summary>
        public const string COMMAND_RENAME_GROUP = "dramevel.ip.bi.pioneer.core.command.renameGroup";


        /// <summary>
        /// Command to UnGroup All Member 
        /// </summary>
        public const string COMMAND_UNGROUP_ALL_MEMBERS = "dramevel.ip.bi.pioneer.core.command.ungroupAllMembers";

        //SyncDimensions

        /// <summary>
        /// Command to sync dimensions.
        /// </summary>
        public const string COMMAND_SYNC_DIMENSION = "dramevel.ip.bi.pioneer.core.command.syncDimension";

        /// <summary>
        /// Command to unsync dimensions
        /// </summary>
        public const string COMMAND_UNSYNC_DIMENSION = "dramevel.ip.bi.pioneer.core.command.unsyncDimension";

        /// <summary>
        /// Command to sync dimensions of data providers
        /// </summary>
        public const string COMMAND_SYNC_DIMENSIONS_OF_DATAPROVIDERS = "dramevel.ip.bi.pioneer.core.command.syncDimensionsOfDataProviders";

        /// <summary>
        /// COmmands to sync result visibility
        /// </summary>
        public const string COMMAND_SYNC_RESULT_VSIBILITY = "dramevel.ip.bi.pioneer.core.command.syncResultVisibility";

        /// <summary>
        /// Command to show the full xml of the wokrbook.
        /// </summary>
        public const string COMMAND_SUPPORT_SHOW_FULL_WB_XML = "dramevel.ip.bi.pioneer.core.commands.ShowFullWbXml";

        /// <summary>
        /// Command to show the current BICS XML
        /// </summary>
        public const string COMMAND_SUPPORT_SHOW_BICS_XML = "dramevel.ip.bi.pioneer.core.commands.showwbxml";

        /// <summary>
        /// Command to apply modified BICS XML to result region.
        /// </summary>
        public const string COMMAND_SUPPORT_APPLY_BICS_XML = "dramevel.ip.bi.pioneer.core.commands.applybicsxml";

        /// <summary>
        /// Support command id for the V2 dialog shown with an owner. It differs from
        /// COMMAND_SUPPORT_SHOW_DPI_DIALOG_V2_WO_OWNER only in its WithOwner suffix, so the suffix
        /// alone tells the two variants apart.
        /// </summary>
        public const string COMMAND_SUPPORT_SHOW_DPI_DIALOG_V2_W_OWNER = "dramevel.ip.bi.pioneer.core.commands.SupShowDpiDialogV2WithOwner";

        /// <summary>
        /// Support command id for the V2 dialog shown without an owner. It is the WithoutOwner twin
        /// of the id above, and each of the four dialog ids must stay distinct for dispatch to pick
        /// the right one.
        /// </summary>
        public const string COMMAND_SUPPORT_SHOW_DPI_DIALOG_V2_WO_OWNER = "dramevel.ip.bi.pioneer.core.commands.SupShowDpiDialogV2WithoutOwner";

        /// <summary>
        /// Support command id for the Sa dialog shown with an owner. It follows the same V2/Sa and
        /// With/Without naming pattern as its neighbours.
        /// </summary>
        public const string COMMAND_SUPPORT_SHOW_DPI_DIALOG_SA_W_OWNER = "dramevel.ip.bi.pioneer.core.commands.SupShowDpiDialogSaWithOwner";

        /// <summary>
        /// Support command id for the Sa dialog shown without an owner. It is the last of the four
        /// variants, which cover V2 and Sa, each with and without an owner.
        /// </summary>
        public const string COMMAND_SUPPORT_SHOW_DPI_DIALOG_SA_WO_OWNER = "dramevel.ip.bi.pioneer.core.commands.SupShowDpiDialogSaWithoutOwner";
        
        /// <summary>
        /// Command to show the advanced configuration browser
        /// </summary>
        public const string COMMAND_SUPPORT_SHOW_ADVANCED_CONFIGURATION_BROWSER = "dramevel.ip.bi.pioneer.controls.commands.advancedconfigurationbrowser";

        /// <summary>
        /// Command id for checking new lines. It sits under the excel.commands prefix, plural,
        /// while COMMAND_SET_NEW_LINE_VALIDATION_MODE uses core.command, singular. Dispatch needs
        /// the exact spelling.
        /// </summary>
        public const string COMMAND_CHECK_NEW_LINES = "dramevel.ip.bi.pioneer.excel.commands.checkNewLines";

        /// <summary>
        /// Command to test the document app-like external F4.
        /// </summary>
        public const string COMMAND_DOC_APP_F4 = "dramevel.ip.bi.pioneer.excel.commands.docAppF4";

        /// <summary>
        /// Command to copy the sac refresh token to the clipboard.
        /// </summary>
        public const string COMMAND_COPY_SAC_REFRESH_TOKEN_TO_CLIPBOARD = "dramevel.ip.bi.pioneer.core.commands.CopySacRefreshTokenToClipboard";

        /// <summary>
        /// Command to clear the settings of sac edition licensing settings.
        /// </summary>
        public const string COMMAND_SUPPORT_CLEAR_SAC_EDITION_LICENSING_SETTINGS = "dramevel.ip.bi.pioneer.core.commands.SupClearSacEditionLicensingSettings";

        /// <summary>
        /// Command to handle context changes for the presentation settings.
        /// </summary>
        public const string COMMAND_PRESENTATIONSETTINGS_CHANGED = "dramevel.ip.bi.pioneer.controls.commands.presentationSettingsChanged";

        /// <summary>
        /// Command to show settings browser.
        /// </summary>
        public const string COMMAND_SHOW_SETTINGSBROWSER = "dramevel.ip.bi.et.excel.cmd.showSettingsBrowser";

        /// <summary>
        /// Command to show the variant manager dialog.
        /// </summary>
        public const string COMMAND_SHOW_VARIANTMANAGERDIALOG = "dramevel.ip.bi.et.excel.cmd.showVariantMangerDialog";

        /// <summary>
        /// Command to handle a change of the selected variant.
        /// </summary>
        public const string COMMAND_SELECTEDVARIANTCHANGED = "dramevel.ip.bi.pioneer.controls.variants.cmd.selectedVariantChanged";

        /// <summary>
        /// Command to handle variable value changed
        /// </summary>
        public const string COMMAND_EXECUTE_VARIABLE_VALUE_CHANGED = "BiControls.VariablePrompt.Commands.CommandExecuteVariableValueChanged";

        /// <summary>
        /// Command to show value help
        /// </summary>
        public const string COMMAND_EXECUTE_SHOW_VALUE_HELP = "BiControls.VariablePrompt.Commands.CommandExecueShowValueHelp";

        /// <summary>
        /// Command to show levels dialog
        /// </summary>
        public const string COMMAND_SHOW_LEVELSDIALOG = "dramevel.ip.bi.et.excel.cmd.showLevelsDialog";

        /// <summary>
        /// Command to open the number format dialog.
        /// </summary>
        public const string COMMAND_SHOW_NUMBER_FORMAT_DIALOG = "dramevel.ip.bi.et.excel.cmd.showNumberFormatDialog";

        /// <summary>
        /// Command to show the selector
        /// </summary>
        public const string COMMAND_SHOW_SELECTOR = "dramevel.ip.bi.pioneer.controls.command.showSelector";

        /// <summary>
        /// Command to show the range selector
        /// </summary>
        public const string COMMAND_SHOW_RANGE_SELECTOR = "dramevel.ip.bi.pioneer.controls.command.showRangeSelector";

        /// <summary>
        /// Command to show the value help
        /// </summary>
        public const string COMMAND_SHOW_VALUE_HELP = "dramevel.ip.bi.pioneer.controls.command.showValueHelp";

        /// <summary>
        /// Command to show the in sheet value help
        /// </summary>
        public const string COMMAND_SHOW_INSHEET_VALUE_HELP = "dramevel.ip.bi.pioneer.controls.command.showInSheetValueHelp";

        /// <summary>
        /// Command to delete a rule from the Exception
        /// </summary>
        public const string COMMAND_EXCEPTION_DELETE_RULE = "dramevel.ip.bi.pioneer.controls.command.exceptionDeleteRule";

        /// <summary>
        /// Command to add a rule to the Exception
        /// </summary>
        public const string COMMAND_EXCEPTION_ADD_RULE = "dramevel.ip.bi.pioneer.controls.command.exceptionAddRule";

        /// <summary>
        /// Command to delete a rule from the condition
        /// </summary>
        public const string COMMAND_CONDITION_DELETE_RULE = "dramevel.ip.bi.pioneer.controls.command.conditionDeleteRule";

        /// <summary>
        /// Command to add a rule to the condition
        /// </summary>
        public const string COMMAND_CONDITION_ADD_RULE = "dramevel.ip.bi.pioneer.controls.command.conditionAddRule";

        /// <summary>
        /// Command to add range to filter
        /// </summary>
        public const string COMMAND_FILTER_ADD_RANGE = "dramevel.ip.bi.pioneer.controls.command.filterAddRange";

        /// <summary>
        /// Command to open connections dialog.
        /// </summary>
        public const string COMMAND_OPEN_DS_COMMAND = "dramevel.ip.bi.pioneer.controls.connections.openDatasourceCommand";

        /// <summary>
        /// Command to open connection dialog.
        /// </summary>
        public const string COMMAND_OPENDIALOGS = "dramevel.ip.bi.pioneer.controls.opendialogs.CnOpenDialogsCommand";

        /// <summary>
        /// Command to open workspace wizard.
        /// </summary>
        public const string COMMAND_WSWIZARD = "dramevel.ip.bi.pioneer.controls.workspaces.CnWsWizardCommand";

        /// <summary>
        /// Command to upload of a workspace.
        /// </summary>
        public const string COMMAND_WORKSPACE_UPLOAD = "dramevel.ip.bi.pioneer.excel.workspaces.upload";

        /// <summary>
        /// Command to reload a new state of a workspace-based DS.
        /// </summary>
        public const string COMMAND_WORKSPACE_RELOAD = "dramevel.ip.bi.pioneer.controls.workspaces.commands.commandworkspacereload";

        /// <summary>
        /// Command to enrich a DS from a workspace.
        /// </summary>
        public const string COMMAND_WORKSPACE_ENRICH = "dramevel.ip.bi.pioneer.controls.workspaces.commands.commandworkspaceenrich";

        /// <summary>
        /// Command to enrich a DS by a transformation join from a workspace.
        /// </summary>
        public const string COMMAND_WORKSPACE_ENRICH_JOIN = "dramevel.ip.bi.pioneer.controls.workspaces.commands.commandworkspaceenrichjoin";
        /// <summary>
        /// Command to enrich a DS by a transformation union from a workspace.
        /// </summary>
        public const string COMMAND_WORKSPACE_ENRICH_UNION = "dramevel.ip.bi.pioneer.controls.workspaces.commands.commandworkspaceenrichunion";

        /// <summary>
        /// Command to open migration wizard
        /// </summary>
        public const string COMMAND_MIGRATION_WIZARD = "dramevel.ip.bi.pioneer.controls.command.migrationWizard";

        /// <summary>
        /// Command to open number format dialog in NAV.
        /// </summary>
        public const string COMMAND_NAV_SHOW_NUMBER_FORMAT_DIALOG = "dramevel.ip.bi.et.excel.cmd.navShowNumberFormatDialog";

        /// <summary>
        /// Command to add a member to the filter and open the member selector.
        /// </summary>
        public const string COMMAND_NAV_ADD_TO_FILTER_OPEN_SELECTOR = "dramevel.ip.bi.pioneer.controls.command.NavAddToFilter";

        /// <summary>
        /// Range-based variant of COMMAND_NAV_ADD_TO_FILTER_OPEN_SELECTOR, with the same
        /// controls.command prefix plus a ByRange suffix. It is also distinct from
        /// COMMAND_NAV_ADD_TO_FILTER, which uses core.command.
        /// </summary>
        public const string COMMAND_NAV_ADD_TO_FILTER_OPEN_SELECTOR_BY_RANGE = "dramevel.ip.bi.pioneer.controls.command.NavAddToFilterByRange";

        /// <summary>
        /// Command to open the properties dialog.
        /// </summary>
        public const string COMMAND_NAV_SHOW_PROPERTIES = "dramevel.ip.bi.pioneer.controls.command.NavShowProperties";

        /// <summary>
        /// Command to open the dialog to add grouped dimensions.
        /// </summary>
        public const string COMMAND_NAV_SHOW_GROUPED_DIMENSIONS = "dramevel.ip.bi.pioneer.controls.command.NavShowGroupedDimensions";

        /// <summary>
        /// Command to toggle the technical names visibility in Nav.
        /// </summary>
        public const string COMMAND_NAV_SHOW_TECHNICAL_NAMES = "dramevel.ip.bi.pioneer.controls.command.NavShowTechnicalNames";
        /// <summary>
        /// The command which opens the restriction editor.
        /// </summary>
        public const string COMMAND_RESTRICTION_HELPER = "dramevel.ip.bi.pioneer.controls.command.RestrictionEditorHelperCommand";

        /// <summary>
        /// The command which opens the user preferences settings
        /// </summary>
        public const string COMMAND_SHOW_USER_PREFERENCES = "dramevel.ip.bi.pioneer.excel.commands.showUserPreferencesDialog";

        /// <summary>
        /// The command which opens the document from backstage
        /// </summary>
        public const string COMMAND_OPEN_EXCEL_DOCUMENT = "dramevel.ip.bi.pioneer.excel.commands.openExcelDocument";

        /// <summary>
        /// The command which opens the TLOGO from backstage
        /// </summary>
        public const string COMMAND_OPEN_EXCEL_TLOGO = "dramevel.ip.bi.pioneer.excel.commands.openExcelTlogo";

        /// <summary>
        /// The command which opens the document from backstage - special for sac editions.
        /// </summary>
        public const string COMMAND_OPEN_EXCEL_DOCUMENT_SAC = "dramevel.ip.bi.pioneer.excel.commands.openExcelDocumentSac";

        /// <summary>
        /// The command which opens the settings from backstage
        /// </summary>
        public const string COMMAND_SHOW_WORKBOOK_SETTINGS = "dramevel.ip.bi.pioneer.excel.commands.showWorkbookSetingsDialog";

        /// <summary>
        /// Command to toggle fdd control dp check box.
        /// </summary>
        public const string COMMAND_TOGGLE_FDD_CONTROL_DP_CHECK_BOX = "dramevel.ip.bi.pioneer.excel.commands.toggleFddControlDpCheckBox";

        /// <summary>
        /// The command which opens the planning function property page.
        /// </summary>
        public const string COMMAND_PLAN_PROPERTY_CHANGE = "dramevel.ip.bi.pioneer.excel.commands.changePlanProperty";

        /// <summary>
        /// Command to add a new table style for the table design.
        /// </summary>
        public const string COMMAND_TABLE_DESIGN_NEW_STYLE = "dramevel.ip.bi.pioneer.excel.commands.tabledesign.NewStyle";

        /// <summary>
        /// Command to change the name and text of a new row in the new row rule editor
        /// </summary>
        public const string COMMAND_TABLE_DESIGN_CHANGE_TEXT = "dramevel.ip.bi.pioneer.excel.commands.tabledesign.ChangeText";
        
        /// <summary>
        /// Command to insert a rule.
        /// </summary>
        public const string COMMAND_TABLE_DESIGN_INSERT = "dramevel.ip.bi.pioneer.excel.commands.tabledesign.Insert";

        /// <summary>
        /// Command to delete a table style.
        /// </summary>
        public const string COMMAND_TABLE_DESIGN_DELETE_STYLE = "dramevel.ip.bi.pioneer.excel.commands.tabledesign.DeleteStyle";

        /// <summary>
        /// Command to modify a table style.
        /// </summary>
        public const string COMMAND_TABLE_DESIGN_MODIFY_STYLE = "dramevel.ip.bi.pioneer.excel.commands.tabledesign.ModifyStyle";

        /// <summary>
        /// Command to handle cell high, cell width changed in rule editor.
        /// </summary>
        public const string COMMAND_TABLE_DESIGN_CHANGE_CELL_SIZE = "dramevel.ip.bi.pioneer.excel.commands.tabledesign.ChangeCellSize";

        /// <summary>
        /// Command to call the cell formats form.
        /// </summary>
        public const string COMMAND_TABLE_DESIGN_CELL_FORMATS = "dramevel.ip.bi.pioneer.excel.commands.tabledesign.CellFormats";

        /// <summary>
        /// Command to delete new lines.
        /// </summary>
        public const string COMMAND_TABLE_DESIGN_DELETE_NEW_LINES = "dramevel.ip.bi.pioneer.excel.commands.tabledesign.DeleteNewLines";

        /// <summary>
        /// Command to call the new formula dialog
        /// </summary>
        public const string COMMAND_TABLE_DESIGN_FORMULA_NEW = "dramevel.ip.bi.pioneer.excel.commands.tabledesign.FormulaNew";

        /// <summary>
        /// Command to call the edit formula dialog
        /// </summary>
        public const string COMMAND_TABLE_DESIGN_FORMULA_EDIT = "dramevel.ip.bi.pioneer.excel.commands.tabledesign.FormulaEdit";

        /// <summary>
        /// Command to call the delete formula dialog
        /// </summary>
        public const string COMMAND_TABLE_DESIGN_FORMULA_DELETE = "dramevel.ip.bi.pioneer.excel.commands.tabledesign.FormulaDelete";

        /// <summary>
        /// Command to call the auto complete formula dialog
        /// </summary>
        public const string COMMAND_TABLE_DESIGN_FORMULA_AUTOCOMPLETE = "dramevel.ip.bi.pioneer.excel.commands.tabledesign.FormulaAutoComplete";

        /// <summary>
        /// The RuleEditor delete command.
        /// </summary>
        public const string COMMAND_RULE_EDITOR_DELETE = "dramevel.ip.bi.pioneer.core.commands.RuleEditor.Delete";

        /// <summary>
        /// The RuleEditor edit line command.
        /// </summary>
        public const string COMMAND_RULE_EDITOR_EDIT_LINE = "dramevel.ip.bi.pioneer.core.commands.RuleEditor.EditLine";

        /// <summary>
        /// The RuleEditor edit style command.
        /// </summary>
        public const string COMMAND_RULE_EDITOR_EDIT_STYLE = "dramevel.ip.bi.pioneer.core.commands.RuleEditor.EditStyle";

        /// <summary>
        /// The RuleEditor change status command.
        /// </summary>
        public const string COMMAND_RULE_EDITOR_CHANGE_STATUS = "dramevel.ip.bi.pioneer.core.commands.RuleEditor.ChangeStatus";

        /// <summary>
        /// The RuleEditor copy command.
        /// </summary>
        public const string COMMAND_RULE_EDITOR_COPY = "dramevel.ip.bi.pioneer.core.commands.RuleEditor.Copy";

        /// <summary>
        /// The RuleEditor move command.
        /// </summary>
        public const string COMMAND_RULE_EDITOR_MOVE = "dramevel.ip.bi.pioneer.core.commands.RuleEditor.Move";

        /// <summary>
        /// Rule editor filter change command.
        /// </summary>
        public const string COMMAND_RULE_EDITOR_FILTER_CHANGE = "dramevel.ip.bi.pioneer.excel.commands.RuleEditor.EaCommandTdRuleFilterChange";

        /// <summary>
        /// Rule editor single dimension member selection changed command.
        /// </summary>
        public const string COMMAND_RULE_EDITOR_SINGLE_DIMENSION_MEMBER_SELECTION_CHANGED = "dramevel.ip.bi.pioneer.excel.commands.RuleEditor.EaCommandSingleDimensionMemberSelectionChanged";

        /// <summary>
        /// Rule editor edit formula location command.
        /// </summary>
        public const string COMMAND_RULE_EDITOR_EDIT_FORMULA_LOCATION = "dramevel.ip.bi.pioneer.excel.commands.RuleEditor.EditFormulaLocation";

        /// <summary>
        /// Rule editor edit formula variable command.
        /// </summary>
        public const string COMMAND_RULE_EDITOR_EDIT_FORMULA_VARIABLE = "dramevel.ip.bi.pioneer.excel.commands.RuleEditor.EditFormulaVariable";
        /// <summary>
        /// Rule editor edit formula add formula component dimension command.
        /// </summary>
        public const string COMMAND_RULE_EDITOR_ADD_FORMULA_COMPONENT_DIMENSION = "dramevel.ip.bi.pioneer.excel.commands.RuleEditor.AddFormulaComponentDimension";

        /// <summary>
        /// Rule editor edit formula delete formula component dimension command.
        /// </summary>
        public const string COMMAND_RULE_EDITOR_DELETE_FORMULA_COMPONENT_DIMENSION = "dramevel.ip.bi.pioneer.excel.commands.RuleEditor.DeleteFormulaComponentDimension";

        /// <summary>
        /// The command which pastes all rules.
        /// </summary>
        public const string COMMAND_RULE_PASTE_ALL = "dramevel.ip.bi.pioneer.excel.commands.RuleEditor.PasteAll";

        /// <summary>
        /// The command which copies all rules.
        /// </summary>
        public const string COMMAND_RULE_COPY_ALL = "dramevel.ip.bi.pioneer.excel.commands.RuleEditor.CopyAll";

        /// <summary>
        /// The command which applies the number formats.
        /// </summary>
        public const string COMMAND_APPLY_NUMBER_FORMATS = "dramevel.ip.bi.pioneer.excel.command.applyNumberFormats";

        /// <summary>
        /// The command which applies the default formats.
        /// </summary>
        public const string COMMAND_APPLY_DEFAULT_FORMATS = "dramevel.ip.bi.pioneer.excel.command.applyDefaultFormats";

        /// <summary>
        /// The command which applies the optimum cell width and height.
        /// </summary>
        public const string COMMAND_APPLY_OPTIMUM_CELL_WIDTH_HEIGHT = "dramevel.ip.bi.pioneer.excel.command.applyOptimumCellWidthAndHeight";

        /// <summary>
        /// The command which displays symbols for parents.
        /// </summary>
        public const string COMMAND_DISPLAY_SYMBOLS_FOR_PARENTS = "dramevel.ip.bi.pioneer.excel.command.displaySymbolsForParents";

        /// <summary>
        /// The command which repeats the members in the grid.
        /// </summary>
        public const string COMMAND_EA_GRID_REPEAT_MEMBERS = "dramevel.ip.bi.pioneer.excel.command.repeatMembers";
        /// <summary>
        /// The command which repeats the titles in the grid.
        /// </summary>
        public const string COMMAND_EA_GRID_REPEAT_TITLES = "dramevel.ip.bi.pioneer.excel.command.repeatTitles";

        /// <summary>
        /// Commands for ASYR result context menu
        /// </summary>
        public const string COMMAND_ASYR_SWITCH_DATA_SOURCE_MODE = "dramevel.ip.bi.pioneer.excel.command.asyrSwitchDataSourceMode";
        /// <summary>
        /// Commands for ASYR result context menu
        /// </summary>
        public const string COMMAND_ASYR_SHOW_SCALING_FACTOR = "dramevel.ip.bi.pioneer.excel.command.asyrShowScalingFactor";
        /// <summary>
        /// Commands for ASYR result context menu
        /// </summary>
        public const string COMMAND_ASYR_SHOW_UNITS = "dramevel.ip.bi.pioneer.excel.command.asyrShowUnits";

        /// <summary>
        /// The command to share an axis
        /// </summary>
        public const string COMMAND_SHARE_AXIS = "dramevel.ip.bi.pioneer.core.commands.SharedAxis.ShareAxis";

        /// <summary>
        /// The command to remove dependent
        /// </summary>
        public const string COMMAND_REMOVE_DEPENDENT = "dramevel.ip.bi.pioneer.core.commands.SharedAxis.UnshareSingelSlave";

        /// <summary>
        /// The command to share a dependent context menu
        /// </summary>
        public const string COMMAND_SHARE_DEPENDENT = "dramevel.ip.bi.pioneer.core.commands.SharedAxis.ShareSingelSlave";

        /// <summary>
        /// The command to highlight a container
        /// </summary>
        public const string COMMAND_HIGHLIGHT_CONTAINER = "dramevel.ip.bi.pioneer.core.commands.SharedAxis.HighlightContainer";

        /// <summary>
        /// The command to highlight a grid master
        /// </summary>
        public const string COMMAND_HIGHLIGHT_GRID_MASTER = "dramevel.ip.bi.pioneer.core.commands.SharedAxis.HighlightMaster";

        /// <summary>
        /// The command to highlight a grid dependent
        /// </summary>
        public const string COMMAND_HIGHLIGHT_GRID_DEPENDENT = "dramevel.ip.bi.pioneer.core.commands.SharedAxis.HighlightSlave";

        /// <summary>
        /// The command to open power point document from backstage
        /// </summary>
        public const string COMMAND_OPEN_POWERPOINT_DOCUMENT = "dramevel.ip.bi.pioneer.powerpoint.commands.openPptDocument";

        /// <summary>
        /// The command to open power point tlogo from backstage
        /// </summary>
        public const string COMMAND_OPEN_POWERPOINT_TLOGO = "dramevel.ip.bi.pioneer.powerpoint.commands.openPptTlogo";
        /// <summary>
        /// The command to show the navigation pane
        /// </summary>
        public static string ShowNavPane = "dramevel.ip.bi.pioneer.excel.command.showNavPane";
        /// <summary>
        /// The command to show the info pane
        /// </summary>
        public static string ShowInfoPane = "dramevel.ip.bi.pioneer.core.command.displayInformation";

        /// <summary>
        /// The command to show the Property pane
        /// </summary>
        public static string ShowPropPane = "dramevel.ip.bi.pioneer.core.command.displayProperties";

        /// <summary>
        /// The command to show the Structure pane
        /// </summary>
        public static string ShowStrucPane = "dramevel.ip.bi.pioneer.core.command.displayStructure";

        /// <summary>
        /// The command to show the advanced navigation pane
        /// </summary>
        public static string ShowAdvanceNavPane = "dramevel.ip.bi.pioneer.excel.command.showAdvanceNavPane";
        /// <summary>
        /// The command to open task pane
        /// </summary>
        public static string ShowTaskpane = "dramevel.ip.bi.pioneer.excel.command.showTaskPane";
        /// <summary>
        /// The load comments from BIP command.
        /// </summary>
        public static string COMMAND_LOAD_COMMENTS_BIP = "dramevel.ip.bi.pioneer.excel.command.loadCommentsBip";

        /// <summary>
        /// The save comments command.
        /// </summary>
        public static string COMMAND_SAVE_COMMENTS = "dramevel.ip.bi.pioneer.excel.command.saveComments";
        /// <summary>
        /// The save comments to BIP command.
        /// </summary>
        public static string COMMAND_SAVE_COMMENTS_BIP = "dramevel.ip.bi.pioneer.excel.command.saveCommentsBip";
        /// <summary>
        /// The save comments to BW command.
        /// </summary>
        public static string COMMAND_SAVE_COMMENTS_BW = "dramevel.ip.bi.pioneer.excel.command.saveCommentsBW";
        /// <summary>
        /// This comamnd will be called when we need to save the doc filters
        /// </summary>
        public static string COMMAND_SAVE_DOC_FILTER = "dramevel.ip.bi.pioneer.excel.command.saveDocFilter";

        /// <summary>
        /// The edit comments command.
        /// </summary>
        public static string COMMAND_EDIT_COMMENT = "dramevel.ip.bi.pioneer.excel.command.editComment";

        /// <summary>
        /// The delete comments command.
        /// </summary>
        public static string COMMAND_DELETE_COMMENT = "dramevel.ip.bi.pioneer.excel.command.deleteComment";

        /// <summary>
        /// The show/hide comments command.
        /// </summary>
        public static string COMMAND_SHOWHIDE_COMMENT = "dramevel.ip.bi.pioneer.excel.command.showhideComment";

        /// <summary>
        /// Command name for create a comments context.
        /// </summary>
        public static string COMMAND_CREATE_COMMENTS = "dramevel.ip.bi.pioneer.excel.command.createComments";

        /// <summary>
        /// Command name for analyze comments.
        /// </summary>
        public static string COMMAND_ANALYZE_COMMENTS = "dramevel.ip.bi.pioneer.excel.command.analyzeComments";

        /// <summary>
        /// Command name for show service names.
        /// </summary>
        public static string COMMAND_SHOW_SERVICE_NAMES = "dramevel.ip.bi.pioneer.excel.command.showServiceNames";

        /// <summary>
        /// Command to insert a new table for a existing datasource.
        /// </summary>
        public static string InsertTableForExistingSource = "dramevel.ip.bi.pioneer.excel.command.insertTableForExistingSource";

        /// <summary>
        /// Command to insert query from the recent list.
        /// </summary>
        public static string InsertQueryFromRecentList = "dramevel.ip.bi.pioneer.excel.command.insertQueryFromRecentList";

        /// <summary>
        /// Command to open datasource from recent list.
        /// </summary>
        public static string OpenDatasourceFromRecentList = "dramevel.ip.bi.pioneer.excel.command.openDatasourceFromRecentList";

        /// <summary>
        /// Command to open a workbook
        /// </summary>
        public static string OpenWorkbook = "dramevel.ip.bi.pioneer.excel.command.openWorkbook";

        /// <summary>
        /// Command to save a workbook
        /// </summary>
        public static string SaveWorkbook = "dramevel.ip.bi.pioneer.excel.command.saveWorkbook";

        /// <summary>
        /// Command to apply style set
        /// </summary>
        public static string ApplyStyleSetFromRecentList = "dramevel.ip.bi.pioneer.excel.command.ApplyStyleSetFromRecentList";

        /// <summary>
        /// Command to insert an info field
        /// </summary>
        public static string InsertInfoField = "dramevel.ip.bi.pioneer.command.insertInfoField";

        /// <summary>
        /// Command to insert an fdd formula
        /// </summary>
        public static string InsertFDDFormula = "dramevel.ip.bi.pioneer.command.insertFDDFormula";

        /// <summary>
        /// Command to show a list of all queries in a workbook.
        /// </summary>
        public static string ShowQuerySelector = "dramevel.ip.bi.pioneer.excel.command.showQuerySelector";

        /// <summary>
        /// Command to test inserting text.
        /// </summary>
        public static string TestInsertText = "dramevel.ip.bi.pioneer.excel.command.testInsertText";

        /// <summary>
        /// Command to reset the application andn start a new analysis
        /// </summary>
        public static string NewAnalysis = "dramevel.ip.bi.pioneer.excel.command.newAnalysis";

        /// <summary>
        /// Command to save the workbook as a template
        /// </summary>
        public static string SaveWorkbookAsTemplate = "dramevel.ip.bi.pioneer.excel.command.saveWorkbookAsTemplate";

        /// <summary>
        /// Change values in the template activity
        /// </summary>
        public static string ChangeModelItemGridProperty = "ChangeModelItemGridProperty";

        /// <summary>
        /// Command to import styles from other workbooks
        /// </summary>
        public static string ImportStyles = "dramevel.ip.bi.pioneer.excel.command.importStyles";

        /// <summary>
        /// Command to export styles to other workbooks
        /// </summary>
        public static string ExportStyles = "dramevel.ip.bi.pioneer.excel.command.exportStyles";

        /// <summary>
        /// Command to save the current styles in the wb as (style) template
        /// </summary>
        public static string SaveStyleSetFromWorkbook = "dramevel.ip.bi.pioneer.excel.command.saveStyleSetFromWorkbook";

        /// <summary>
        /// Command to apply a style template
        /// </summary>
        public static string ApplyStyleSet = "dramevel.ip.bi.pioneer.excel.command.applyStyleSet";

        /// <summary>
        /// Command to delete a style template
        /// </summary>
        public static string DeleteStyleSet = "dramevel.ip.bi.pioneer.excel.command.deleteStyleSet";

        /// <summary>
        /// Command to overwrite all active style templates with the SAP Standard template
        /// </summary>
        public static string ApplySapStandardToActiveStyles = "dramevel.ip.bi.pioneer.excel.command.applySapStandardToActiveStyles";

        /// <summary>
        /// Command to enforce the settings in all active styles
        /// </summary>
        public static string EnforceActiveStyles = "dramevel.ip.bi.pioneer.excel.command.enforceActiveStyles";

        /// <summary>
        /// Command to insert a chart from chart context menu
        /// </summary>
        public static string InsertChart = "dramevel.ip.bi.pioneer.excel.command.insertChart";
        /// <summary>
        /// Command to insert a waterfall chart from chart context menu
        /// </summary>
        public static string InsertWaterfallChart = "dramevel.ip.bi.pioneer.excel.command.insertWaterfallChart";
        /// <summary>
        /// Command to insert a pivoted waterfall chart from chart context menu
        /// </summary>
        public static string InsertPivotedWaterfallChart = "dramevel.ip.bi.pioneer.excel.command.insertPivotedWaterfallChart";
        /// <summary>
        /// Command to navigate to a different position within the workbook from window after HICA
        /// </summary>
        public static string MoveItemsTo = "dramevel.ip.bi.pioneer.excel.command.moveItemsTo";

        /// <summary>
        /// Command to find an element in another BEx workbook
        /// </summary>
        public static string Locate = "dramevel.ip.bi.pioneer.excel.command.locate";

        /// <summary>
        /// Command to copy values from a data provider, works with the lowest navigation member levels or aggregated values
        /// </summary>
        public static string Copy = "dramevel.ip.bi.pioneer.excel.command.copy";

        /// <summary>
        /// Command to convert a new Properties cell or row to a formula
        /// </summary>
        public static string ConvertToFormula = "dramevel.ip.bi.pioneer.excel.command.convertToFormula";
        /// <summary>
        /// Command to convert a new Properties cell without a caption and without a member, but with the correct technical name, to a formula
        /// </summary>
        public static string ConvertToFormulaByInternalKey = "dramevel.ip.bi.pioneer.excel.command.convertToFormulaByInternalKey";
        /// <summary>
        /// Command to invoke a VBA Sub command
        /// </summary>
        public static string InvokeVBAFunction = "dramevel.ip.bi.pioneer.excel.command.invokeVBAFunction";

        /// <summary>
        /// Command to set a value of a data cell using VBA value help
        /// </summary>
        public static string SetFddValueUsingValueHelp = "dramevel.ip.bi.pioneer.excel.command.setFddValueUsingValueHelp";

        /// <summary>
        /// Command id for setting a header cell through value help, a sibling of
        /// SetFddValueUsingValueHelp and SetAttributePlanningCellUsingValueHelp. Unlike the consts
        /// above, this is a mutable public static field: it is read at run time rather than
        /// compiled into callers, so any code can reassign it.
        /// </summary>
        public static string SetHeaderCellUsingValueHelp = "dramevel.ip.bi.pioneer.excel.command.setHeaderCellUsingValueHelp";

        /// <summary>
        /// Command to set a value of an attribute planning cell using VBA value help
        /// </summary>
        public static string SetAttributePlanningCellUsingValueHelp = "dramevel.ip.bi.pioneer.excel.command.setAttributePlanningCellUsingValueHelp";

        /// <summary>
        /// Command to open workbook from the recent list.
        /// </summary>
        public static string OpenWorkbookFromRecentList = "dramevel.ip.bi.pioneer.excel.command.openWorkbookFromRecentList";

        //Special SAC Commands

        /// <summary>
        /// Command to save document with exact type
        /// </summary>
        public static string SaveDocumentSplit = "dramevel.ip.bi.pioneer.excel.command.SaveDocumentSplit";
        /// <summary>
        /// Command to open document with exact types
        /// </summary>
        public static string OpenDocumentSplit = "dramevel.ip.bi.pioneer.excel.command.OpenDocumentSplit";

        /// <summary> 
        /// Command to change the worksheet type
        /// </summary>
        public static string ChangeWorksheetType = "dramevel.ip.bi.pioneer.excel.command.changeWorksheetType";

        /// <summary>
        /// The command open presentation from front end.
        /// </summary>
        public static string COMMAND_OPEN_PRESENTATION = "dramevel.ip.bi.pioneer.powerpoint.commands.PaOpenPresentation";

        /// <summary>
        /// The command save presentation from front end.
        /// </summary>
        public static string COMMAND_SAVE_PRESENTATION = "dramevel.ip.bi.pioneer.powerpoint.commands.PaSavePresentation";

        /// <summary>
        /// The command to show the user settings.
        /// </summary>
        public static string COMMAND_SHOW_PPT_USER_PREFERENCES = "dramevel.ip.bi.pioneer.powerpoint.commands.PaCommandShowUserSettings";

        /// <summary>
        /// The command to insert query from the recent list.
        /// </summary>
        public static string COMMAND_INSERT_QUERY_FROM_RECENT_LIST = "dramevel.ip.bi.pioneer.powerpoint.commands.PaCommandInsertQueryRecent";

        /// <summary>
        /// Command to split table
        /// </summary>
        public static string COMMAND_SPLIT_TABLE = "dramevel.ip.bi.pioneer.powerpoint.commands.PaCommandSplitTable";

        /// <summary>
        /// Command to move table to another slide
        /// </summary>
        public static string COMMAND_MOVE_TO = "dramevel.ip.bi.pioneer.powerpoint.commands.PaCommandMoveTo";
        /// <summary>
        /// Command to open the presentation setting dialog
        /// </summary>
        public static string COMMAND_SHOW_PRESENTATION_PREFERENCES = "dramevel.ip.bi.pioneer.powerpoint.commands.PaCommandShowPresentationSettings";

        /// <summary>
        /// The command to insert chart command for presentation analysis
        /// </summary>
        public static string COMMAND_INSERT_CHART = "dramevel.ip.bi.pioneer.powerpoint.commands.PaCommandInsertChart";

        /// <summary>
        /// Command for smart paste
        /// </summary>
        public static string COMMAND_SMART_PASTE = "dramevel.ip.bi.pioneer.core.commands.CrCommandSmartPaste";

        /// <summary>
        /// Command for smart paste for table
        /// </summary>
        public static string COMMAND_SMART_PASTE_TABLE = "dramevel.ip.bi.pioneer.commands.CommandSmartPasteTable";

        /// <summary>
        /// Command for smart paste for chart
        /// </summary>
        public static string COMMAND_SMART_PASTE_CHART = "dramevel.ip.bi.pioneer.powerpoint.commands.PaCommandSmartPasteChart";

        /// <summary>
        /// Command to synchronize the table styles
        /// </summary>
        public static string COMMAND_SYNCHRONIZE_TABLE_STYLES = "dramevel.ip.bi.pioneer.powerpoint.commands.PaCommandSynchronizeTableStyles";
    }
}

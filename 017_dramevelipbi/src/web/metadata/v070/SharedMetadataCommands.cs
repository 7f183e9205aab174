/*
 * Builds and holds one static MetadataCommand for each web metadata command. Each command is made
 * from a name, the Localization type, a caption key, a description key, a command group and an
 * ordered array of item parameters. The static constructor fills every field through three private
 * factories: createSimpleHidden (hidden, no parameters), createHidden (hidden, with parameters)
 * and create (caller-given keys and group). Each factory calls MetadataCommand.epv() before
 * constructing. Only after every field is set does the constructor give thirty commands a
 * position, reading them back through the public properties, which simply return the fields.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

		namespace dramevel.ip.bi.web.metadata.v070 {
    
    using dramevel.ip.bi.web.metadata.impl;
    
    /// <summary>
        /// Collection of shared metadata commands
        /// </summary>
        public class SharedMetadataCommands : java.lang.Object {
			
        /// <summary>
        /// Name of list that contains all bi command
        /// </summary>
        public const String BI_COMMAND_LIST = "BI_COMMAND_LIST";

        

        /// <summary>
        /// Backing fields for the public properties further down. None has an initializer, so the
        /// order of these declarations does not matter. Only the order of statements inside the
        /// static constructor decides when each field gets its value. The fields are internal, so
        /// the whole assembly can reach them, not only through the properties. Reading the const
        /// BI_COMMAND_LIST does not run the static constructor, because consts are compiled into
        /// the caller. Reading any property here does run it first.
        /// </summary>
        internal static IMetadataCommand setHierarchy;

        /// <summary>
        /// Built by create in group CGR_DP with a characteristic and a result alignment parameter.
        /// This is the same alignment parameter that setResultAlignment uses, but keyed by
        /// characteristic instead of by drill axis. It receives no position.
        /// </summary>
        internal static IMetadataCommand setNodeAlignment;

        /// <summary>
        /// Receives position 230 in the static constructor. It sits directly before
        /// setExceptionState at 240, and both take the same OBJECT_STATE parameter.
        /// </summary>
        internal static IMetadataCommand setConditionState;

        /// <summary>
        /// Receives position 240. Its three parameters mirror setConditionState, with EXCEPTION in
        /// place of CONDITION.
        /// </summary>
        internal static IMetadataCommand setExceptionState;

        /// <summary>
        /// Built with six parameters. CONDITION is optional, while DESCRIPTION, ACTIVE and
        /// DRILL_CONTEXT are mandatory. No position is set for it.
        /// </summary>
        internal static IMetadataCommand setCondition;

        /// <summary>
        /// Holds the command with the largest parameter array built here, eleven entries: seven
        /// mandatory, three optional and the target list in the short form.
        /// </summary>
        internal static IMetadataCommand setException;

        /// <summary>
        /// Exposed through SUPPRESS_VALIDATION. It is built by createSimpleHidden, so it has group
        /// CGR_HIDDEN, "dummy" keys and an empty parameter array.
        /// </summary>
        internal static IMetadataCommand suppressValidation;

        /// <summary>
        /// Receives position 250, the last of the condition, exception and sorting run that goes
        /// 230, 240, 250.
        /// </summary>
        internal static IMetadataCommand setSorting;

        /// <summary>
        /// Exposed through SAVE_VIEW and given position 115. That is the first of a run (115 to
        /// 120) with no free numbers between neighbours.
        /// </summary>
        internal static IMetadataCommand saveView;

        /// <summary>
        /// Built with six parameters. Three of them are mandatory and two are optional explicit
        /// ones, plus the target list. It has no position.
        /// </summary>
        internal static IMetadataCommand setPresentation;

        /// <summary>
        /// Shares CHARACTERISTIC, ATTRIBUTE and PRESENTATION_AREA with setPresentation. It ends
        /// with ATTRIBUTE_LIST instead of MEMBER_PRESENTATION_LIST.
        /// </summary>
        internal static IMetadataCommand setAttributes;

        /// <summary>
        /// First field assigned when the static constructor runs. Every other field is still null
        /// until its own statement executes.
        /// </summary>
        internal static IMetadataCommand refreshPortalFavorites;

        /// <summary>
        /// A parameterless hidden command, created by createSimpleHidden next to suppressValidation
        /// and validate.
        /// </summary>
        internal static IMetadataCommand suppressPassiveTransfer;

        /// <summary>
        /// Exposed through VALIDATE. It is built by createSimpleHidden, so it takes no parameters
        /// and sits in CGR_HIDDEN.
        /// </summary>
        internal static IMetadataCommand validate;

        /// <summary>
        /// A parameterless hidden command exposed as TOGGLE_TRAY.
        /// </summary>
        internal static IMetadataCommand toggleTray;

        /// <summary>
        /// Built by createSimpleHidden together with toggleVerbose, directly after two empty source
        /// lines inside the static constructor.
        /// </summary>
        internal static IMetadataCommand toggleAdvanced;

        /// <summary>
        /// A parameterless hidden command exposed as TOGGLE_VERBOSE.
        /// </summary>
        internal static IMetadataCommand toggleVerbose;

        /// <summary>
        /// The first command built through create rather than a hidden factory. It lives in group
        /// CGR_ITEM with three parameters in the short form.
        /// </summary>
        internal static IMetadataCommand setModuleState;

        /// <summary>
        /// Built through create with the same "dummy" keys the hidden factories use. Its group is
        /// CGR_ITEM rather than CGR_HIDDEN.
        /// </summary>
        internal static IMetadataCommand createItem;

        /// <summary>
        /// Its three parameters are each given ROOT, MANDATORY and a third argument read through
        /// getName() while the static constructor runs.
        /// </summary>
        internal static IMetadataCommand openDialogPropertiesPane;

        /// <summary>
        /// The property over it is marked Obsolete. The static constructor still builds this
        /// command every time the type initializes.
        /// </summary>
        internal static IMetadataCommand openQueryPropDialog;

        /// <summary>
        /// Like openQueryPropDialog, this is hidden and its property is obsolete. It takes
        /// DATA_PROVIDER_REF and CHARACTERISTIC in the short form.
        /// </summary>
        internal static IMetadataCommand openCharPropDialog;

        /// <summary>
        /// Receives position 60, the smallest position assigned in the static constructor.
        /// </summary>
        internal static IMetadataCommand openSelectorDialog;

        /// <summary>
        /// Receives position 70 and belongs to group CGR_ITEM. It is the only positioned command in
        /// that group apart from storeBookmarkDialog.
        /// </summary>
        internal static IMetadataCommand openChartDialog;

        /// <summary>
        /// Receives position 80. It is built identically to openStateSaveDialog except for the name
        /// and keys.
        /// </summary>
        internal static IMetadataCommand openStateLoadDialog;

        /// <summary>
        /// Receives position 90, directly after openStateLoadDialog's 80.
        /// </summary>
        internal static IMetadataCommand openStateSaveDialog;

        /// <summary>
        /// In group CGR_DP with one target parameter. It receives no position, so not every CGR_DP
        /// command is positioned.
        /// </summary>
        internal static IMetadataCommand valuesCheck;

        /// <summary>
        /// Receives position 100. Its caption key names a switch while the command name is
        /// SWAP_AXES.
        /// </summary>
        internal static IMetadataCommand swapAxes;

        /// <summary>
        /// Receives position 110. It is in CGR_DP although its only parameter is DOCUMENT_CLASS.
        /// </summary>
        internal static IMetadataCommand openDocumentListDialog;

        /// <summary>
        /// A hidden command whose name string "DISPLAYMODE_SWITCH" has no underscore between
        /// DISPLAY and MODE, the same as its property.
        /// </summary>
        internal static IMetadataCommand displayModeSwitch;

        /// <summary>
        /// Receives position 116, directly after SAVE_VIEW.
        /// </summary>
        internal static IMetadataCommand drillDown;

        /// <summary>
        /// Receives position 117.
        /// </summary>
        internal static IMetadataCommand removeDrillDown;

        /// <summary>
        /// Receives position 118 and takes two mandatory characteristics.
        /// </summary>
        internal static IMetadataCommand exchange;

        /// <summary>
        /// Receives position 120. It carries six parameters, and DRILL_LEVEL is the only one marked
        /// OPTIONAL.
        /// </summary>
        internal static IMetadataCommand setDrillState;

        /// <summary>
        /// Receives position 130.
        /// </summary>
        internal static IMetadataCommand setSelectionState;

        /// <summary>
        /// Takes the same two parameters as setSelectionState, but through createHidden, so it is
        /// in CGR_HIDDEN and gets no position.
        /// </summary>
        internal static IMetadataCommand addSelectionState;

        /// <summary>
        /// Receives position 145. That places it after SET_SELECTION_STATE_SIMPLE (140), although
        /// it is built before that command.
        /// </summary>
        internal static IMetadataCommand setSelectionStateByFilter;

        /// <summary>
        /// In CGR_DP with the target list and SELECTION_BINDINGS. It receives no position.
        /// </summary>
        internal static IMetadataCommand setSelectionStateByBinding;

        /// <summary>
        /// Receives position 140 and has three mandatory explicit parameters.
        /// </summary>
        internal static IMetadataCommand setSelectionStateSimple;

        /// <summary>
        /// Receives position 150.
        /// </summary>
        internal static IMetadataCommand clearSelectionState;

        /// <summary>
        /// Receives position 160. It takes CHARACTERISTIC_LIST instead of a single characteristic.
        /// </summary>
        internal static IMetadataCommand clearSelectionStates;

        /// <summary>
        /// Receives position 170. Its only parameter is the target list.
        /// </summary>
        internal static IMetadataCommand clearAllSelectionStates;

        /// <summary>
        /// Receives position 260. Its target is a variable container reference, not a data provider
        /// list.
        /// </summary>
        internal static IMetadataCommand setVariablesState;

        /// <summary>
        /// Receives position 220, after SET_RESULT_ALIGNMENT's 210, although it is built first.
        /// </summary>
        internal static IMetadataCommand setResultVisibility;

        /// <summary>
        /// Receives position 210.
        /// </summary>
        internal static IMetadataCommand setResultAlignment;

        /// <summary>
        /// All three of its explicit parameters are OPTIONAL. It receives no position.
        /// </summary>
        internal static IMetadataCommand setCurrencyTranslation;

        /// <summary>
        /// Exposed through the property named SET_DATA_CELL_PROPERITES, which is also the exact
        /// command name string.
        /// </summary>
        internal static IMetadataCommand setDataCellProperties;

        /// <summary>
        /// Eight parameters, of which only DATA_CELL is mandatory.
        /// </summary>
        internal static IMetadataCommand setListCalculation;

        /// <summary>
        /// DRILL_AXIS is mandatory. ACTIVE, DESCRIPTION and INITIAL_DRILL_LEVEL are optional.
        /// </summary>
        internal static IMetadataCommand setAxisHierarchy;

        /// <summary>
        /// First of six commands placed in group CGR_EXPORT.
        /// </summary>
        internal static IMetadataCommand export;

        /// <summary>
        /// Also placed in CGR_EXPORT, though its parameters are only the target list and ACTIVE.
        /// </summary>
        internal static IMetadataCommand setDataEntryMode;

        /// <summary>
        /// In CGR_EXPORT. ZERO_PRESENTATION_STRING is optional with an explicit third argument.
        /// </summary>
        internal static IMetadataCommand setZeroPresentation;

        /// <summary>
        /// In CGR_EXPORT with the target list and SIGN_PRESENTATION.
        /// </summary>
        internal static IMetadataCommand setSignPresentation;

        /// <summary>
        /// In CGR_EXPORT. START_WIZARD is given the boolean true as its third argument.
        /// </summary>
        internal static IMetadataCommand launchBroadcaster;

        /// <summary>
        /// Built with the same parameter list as launchBroadcaster. Only its name and keys differ.
        /// </summary>
        internal static IMetadataCommand launchBroadcasterJava;

        /// <summary>
        /// Uses "RRI" as name, caption key and description key.
        /// </summary>
        internal static IMetadataCommand rri;

        /// <summary>
        /// Exposed as EXECUTE_PLANNING_SEQUENCE_SIMPLE, but its name string begins with EXEC_, not
        /// EXECUTE_.
        /// </summary>
        internal static IMetadataCommand executePlanningSequenceSimple;

        /// <summary>
        /// Shares the caption key "ExecPlanningFunction" with executePlanningFunction.
        /// </summary>
        internal static IMetadataCommand executePlanningFunctionSimple;

        /// <summary>
        /// Shares its caption key with executePlanningFunctionSimple. It takes SELECTION_BINDINGS
        /// instead of SELECTOR_DATA_PROVIDER_REF.
        /// </summary>
        internal static IMetadataCommand executePlanningFunction;

        /// <summary>
        /// Built through create but in CGR_HIDDEN, with its own keys instead of "dummy".
        /// </summary>
        internal static IMetadataCommand continueExecution;

        /// <summary>
        /// Shares the keys "Continue_Execution" with continueExecution. It takes a data provider
        /// reference instead of a data area reference.
        /// </summary>
        internal static IMetadataCommand continueFilterExecution;

        /// <summary>
        /// PROCESS_CHAIN is mandatory. SYSTEM and SYNCHRONOUS are optional.
        /// </summary>
        internal static IMetadataCommand executeProcessChain;

        /// <summary>
        /// Receives position 180.
        /// </summary>
        internal static IMetadataCommand saveData;

        /// <summary>
        /// Hidden via create, with all three explicit parameters mandatory.
        /// </summary>
        internal static IMetadataCommand resetDataCellValue;

        /// <summary>
        /// Hidden via create. Row and column are optional, while ACTIVE is mandatory.
        /// </summary>
        internal static IMetadataCommand lockDataCellValue;

        /// <summary>
        /// Receives position 190.
        /// </summary>
        internal static IMetadataCommand resetData;

        /// <summary>
        /// Receives position 200.
        /// </summary>
        internal static IMetadataCommand refreshData;

        /// <summary>
        /// Shares parameters with saveAs. save lacks DISPLAY_SINGLE_FILTER_ENTRY.
        /// </summary>
        internal static IMetadataCommand load;

        /// <summary>
        /// Has two parameters, one fewer than load and saveAs.
        /// </summary>
        internal static IMetadataCommand save;

        /// <summary>
        /// Built with the same three parameters as load.
        /// </summary>
        internal static IMetadataCommand saveAs;

        /// <summary>
        /// Takes only RESULT_REFRESH_MODE, with no target reference.
        /// </summary>
        internal static IMetadataCommand setResultSetRefreshMode;

        /// <summary>
        /// Receives position 270. Its single parameter is SharedMetadataParameter.NONE.
        /// </summary>
        internal static IMetadataCommand fullDataRefresh;

        /// <summary>
        /// Receives position 280. It is the only command placed in CGR_DP_BASIC.
        /// </summary>
        internal static IMetadataCommand reloadData;

        /// <summary>
        /// Receives position 300, the largest position set, which leaves 290 unused after
        /// RELOAD_DATA's 280.
        /// </summary>
        internal static IMetadataCommand storeBookmarkDialog;

        /// <summary>
        /// Hidden, with NAME and NAMED_PROPERTY_LIST.
        /// </summary>
        internal static IMetadataCommand genericEvent;

        /// <summary>
        /// Hidden, with five parameters in the short form.
        /// </summary>
        internal static IMetadataCommand openDialogSingleSelector;

        internal static IMetadataCommand openDialogLoad;

        internal static IMetadataCommand openDialogSave;

        /// <summary>
        /// The only createHidden call that passes an explicit ROOT and OPTIONAL form.
        /// </summary>
        internal static IMetadataCommand openDialogSelector;

        internal static IMetadataCommand openDialogConditionWizard;

        internal static IMetadataCommand openDialogExceptionWizard;

        internal static IMetadataCommand openDialogSelectNewDoc;

        internal static IMetadataCommand toggleState;

        internal static IMetadataCommand showFromHelp;

        internal static IMetadataCommand showToHelp;

        internal static IMetadataCommand changeTabStripItem;

        internal static IMetadataCommand closeTabStripItem;

        internal static IMetadataCommand presentationSwitch;

        /// <summary>
        /// OK, YES, NO, CANCEL, APPLY and DELETE are all built by createSimpleHidden with no
        /// parameters.
        /// </summary>
        internal static IMetadataCommand ok;

        internal static IMetadataCommand yes;

        internal static IMetadataCommand no;

        internal static IMetadataCommand cancel;

        internal static IMetadataCommand apply;

        internal static IMetadataCommand delete;

        /// <summary>
        /// DELETE_IDX and DELETE_NAME are the indexed and named variants of the parameterless
        /// DELETE.
        /// </summary>
        internal static IMetadataCommand deleteIdx;

        internal static IMetadataCommand deleteName;

        internal static IMetadataCommand edit;

        /// <summary>
        /// EDIT_IDX and EDIT_NAME mirror the DELETE variants, with INDEX and NAME respectively.
        /// </summary>
        internal static IMetadataCommand editIdx;

        internal static IMetadataCommand editName;

        internal static IMetadataCommand add;

        internal static IMetadataCommand moveUp;

        internal static IMetadataCommand moveDown;

        internal static IMetadataCommand moveSelectedUp;

        internal static IMetadataCommand moveSelectedDown;

        internal static IMetadataCommand moveSelectedToStart;

        internal static IMetadataCommand moveSelectedToEnd;

        internal static IMetadataCommand moveLeftToRight;

        internal static IMetadataCommand selectAll;

        internal static IMetadataCommand moveRightToLeft;

        internal static IMetadataCommand selectionChanged;

        /// <summary>
        /// Built through create with "dummy" keys and CGR_HIDDEN. Those are the same values
        /// createHidden would pass.
        /// </summary>
        internal static IMetadataCommand selectionCellClicked;

        internal static IMetadataCommand sortColumn;

        internal static IMetadataCommand rowClicked;

        internal static IMetadataCommand columnClicked;

        internal static IMetadataCommand cellClicked;

        internal static IMetadataCommand filter;

        internal static IMetadataCommand toggleEditMode;

        /// <summary>
        /// Carries six parameters, the most of any createHidden command.
        /// </summary>
        internal static IMetadataCommand drop;

        internal static IMetadataCommand update;

        internal static IMetadataCommand toggleTitleSortState;

        internal static IMetadataCommand toggleHeaderSortState;

        internal static IMetadataCommand expandNode;

        internal static IMetadataCommand collapseNode;

        /// <summary>
        /// Its command name string is "PVTR" while the property is PASSIVE_VALUE_TRANSFER. A
        /// name-based lookup must use "PVTR".
        /// </summary>
        internal static IMetadataCommand passiveValueTransfer;

        internal static IMetadataCommand treeNodeToggle;

        internal static IMetadataCommand treeNodeLeftClick;

        internal static IMetadataCommand selectNode;

        internal static IMetadataCommand cmsDocumentSave;

        internal static IMetadataCommand cmsDocumentSaveAs;

        internal static IMetadataCommand cmsDocumentNew;

        internal static IMetadataCommand cmsApplicationClose;

        internal static IMetadataCommand cmsApplicationStart;

        internal static IMetadataCommand cmsApplicationFocus;

        internal static IMetadataCommand cmsApplicationExecCmd;

        internal static IMetadataCommand cmsWindowEnlarge;

        internal static IMetadataCommand cmsWindowShrink;

        internal static IMetadataCommand selectItem;

        internal static IMetadataCommand inputTransfer;

        internal static IMetadataCommand jumpToFolder;

        /// <summary>
        /// The only navigation command with parameters. The other twelve navigation commands are
        /// parameterless.
        /// </summary>
        internal static IMetadataCommand navigateByScrolling;

        internal static IMetadataCommand navigateColumnPageStart;

        internal static IMetadataCommand navigateColumnPageEnd;

        internal static IMetadataCommand navigateColumnPageNext;

        internal static IMetadataCommand navigateColumnPagePrevious;

        internal static IMetadataCommand navigateColumnNext;

        internal static IMetadataCommand navigateColumnPrevious;

        internal static IMetadataCommand navigateRowPageStart;

        internal static IMetadataCommand navigateRowPageEnd;

        internal static IMetadataCommand navigateRowPageNext;

        internal static IMetadataCommand navigateRowPagePrevious;

        internal static IMetadataCommand navigateRowNext;

        internal static IMetadataCommand navigateRowPrevious;

        internal static IMetadataCommand openDialogDlgVariantSave;

        internal static IMetadataCommand openDialogSubElements;

        internal static IMetadataCommand setPageMode;

        /// <summary>
        /// The last field assigned before the position block runs.
        /// </summary>
        internal static IMetadataCommand changePropertiesSource;

        static SharedMetadataCommands() {

// Every field must be assigned before the setPosition block at the end reads it through its
// property. Otherwise that property returns null, the call throws, and the exception fails the
// whole type initializer. After that, every later access to this class throws
// TypeInitializationException.
refreshPortalFavorites = createSimpleHidden("REFRESH_PORTAL_FAVORITES");
// Exposed through SUPPRESS_VALIDATION, whose property has no doc comment. With an empty parameter
// array the command has no child entries.
suppressValidation = createSimpleHidden("SUPPRESS_VALIDATION");
// Parameterless and hidden. The same factory builds three neighbours.
suppressPassiveTransfer = createSimpleHidden("SUPPRESS_PASSIVE_TRANSFER");
// createSimpleHidden passes a fresh zero-length array here, as it does for every call.
validate = createSimpleHidden("VALIDATE");
// Like the two lines below, this is a hidden toggle with no parameters.
toggleTray = createSimpleHidden("TOGGLE_TRAY");


// Hidden toggle, exposed as TOGGLE_ADVANCED.
toggleAdvanced = createSimpleHidden("TOGGLE_ADVANCED");
// Hidden toggle, exposed as TOGGLE_VERBOSE.
toggleVerbose = createSimpleHidden("TOGGLE_VERBOSE");
// The caption and description keys are the same string, as in most create calls here. The three
// parameters use the no-argument createItemParameter form, so they give no explicit node type,
// existence or third argument, unlike the ROOT forms further down.
setModuleState = create("SET_MODULE_STATE","set_module_state","set_module_state",
SharedMetadataCommandGroup.CGR_ITEM,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_ITEM_REF.createItemParameter(),
SharedMetadataParameter.MOD_ALIAS.createItemParameter(),
SharedMetadataParameter.NEW_ACTIVE_STATE.createItemParameter()
});



// Uses create with the "dummy" keys yet group CGR_ITEM, so the command is not in the hidden group.
// Its parameter order is NAME, TYPE, INIT_PARAMETERS, WEB_ITEM.
createItem = create("CREATE_ITEM","dummy","dummy",
SharedMetadataCommandGroup.CGR_ITEM,
new IMetadataItemParameter[] {
SharedMetadataParameter.NAME.createItemParameter(),
SharedMetadataParameter.TYPE.createItemParameter(),
SharedMetadataParameter.INIT_PARAMETERS.createItemParameter(),
SharedMetadataParameter.WEB_ITEM.createItemParameter()
});
// Each parameter uses ROOT and MANDATORY, with a third argument taken from getName() at
// initialization time. For example, PROPERTIES_SOURCE receives ITEM_PROPERTIES.getName().
// PROPERTIES_GROUP_DISPLAY reads the name of the nested value F4_PGD_DEFAULT.
openDialogPropertiesPane = create("OPEN_DIALOG_PROPERTIES_PANE","0316_open_prop_dlg","0316_open_prop_dlg",
SharedMetadataCommandGroup.CGR_ITEM,
new IMetadataItemParameter[] {
SharedMetadataParameter.PROPERTIES_SOURCE.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY,SharedMetadataParameter.ITEM_PROPERTIES.getName()),
SharedMetadataParameter.PROPERTIES_SET.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY,SharedMetadataParameter.PROP_SET_PREDEFINED.getName()),
SharedMetadataParameter.PROPERTIES_GROUP_DISPLAY.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY,SharedMetadataParameter.PROPERTIES_GROUP_DISPLAY_Value.F4_PGD_DEFAULT.getName())
});
// Built by createHidden, so it is in CGR_HIDDEN with "dummy" keys. It uses DATA_PROVIDER_REF
// rather than a TARGET_ reference.
openQueryPropDialog = createHidden("OPEN_QUERY_PROP_DIALOG",
new IMetadataItemParameter[] {
SharedMetadataParameter.DATA_PROVIDER_REF.createItemParameter()
});
// Hidden, with two short-form parameters. It is still built although its property is Obsolete.
openCharPropDialog = createHidden("OPEN_CHAR_PROP_DIALOG",
new IMetadataItemParameter[] {
SharedMetadataParameter.DATA_PROVIDER_REF.createItemParameter(),
SharedMetadataParameter.CHARACTERISTIC.createItemParameter()
});
// Given position 60 later on. Its parameters are the target provider, a characteristic and a
// linked provider list.
openSelectorDialog = create("OPEN_SELECTOR_DIALOG","0332_open_selector_dlg","0332_open_selector_dlg",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF.createItemParameter(),
SharedMetadataParameter.CHARACTERISTIC.createItemParameter(),
SharedMetadataParameter.LINKED_DATA_PROVIDER_REF_LIST.createItemParameter()
});
// In CGR_ITEM with an ITEM_REF parameter. It is positioned at 70.
openChartDialog = create("OPEN_CHART_DIALOG","0334_open_chart_dlg","0334_open_chart_dlg",
SharedMetadataCommandGroup.CGR_ITEM,
new IMetadataItemParameter[] {
SharedMetadataParameter.ITEM_REF.createItemParameter()
});
// One target provider parameter. It is positioned at 80.
openStateLoadDialog = create("OPEN_STATE_LOAD_DIALOG","open_state_load_dlg","open_state_load_dlg",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF.createItemParameter()
});
// Identical to the load dialog line above except for name and keys. It is positioned at 90.
openStateSaveDialog = create("OPEN_STATE_SAVE_DIALOG","open_state_save_dlg","open_state_save_dlg",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF.createItemParameter()
});
// Same shape as the two state dialogs, but never given a position.
valuesCheck = create("VALUES_CHECK","value_check","value_check",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF.createItemParameter()
});
// Takes DATA_PROVIDER_REF, not a TARGET_ reference. It is positioned at 100.
swapAxes = create("SWAP_AXES","0335_switch_axes","0335_switch_axes",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.DATA_PROVIDER_REF.createItemParameter()
});
// In CGR_DP with DOCUMENT_CLASS as its only parameter. It is positioned at 110.
openDocumentListDialog = create("OPEN_DOCUMENT_LIST_DIALOG","open_doc_list_dialog_cap","open_doc_list_dialog_cap",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.DOCUMENT_CLASS.createItemParameter()
});
// TARGET_DATA_PROVIDER_REF and TECH_NAME are given ROOT, MANDATORY and a third argument.
// DESCRIPTION and OVERWRITE use the short form. It is positioned at 115.
saveView = create("SAVE_VIEW","save_view","save_view",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY,""),
SharedMetadataParameter.TECH_NAME.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY,""),
SharedMetadataParameter.DESCRIPTION.createItemParameter(),
SharedMetadataParameter.OVERWRITE.createItemParameter()
});
// Hidden, with SHOW_SELECTION_PROPERTIES as its single parameter.
displayModeSwitch = createHidden("DISPLAYMODE_SWITCH",
new IMetadataItemParameter[] {
SharedMetadataParameter.SHOW_SELECTION_PROPERTIES.createItemParameter()
});
// CHARACTERISTIC and AXIS are explicit and mandatory. AXIS_POSITION and the target list use the
// short form. It is positioned at 116.
drillDown = create("DRILL_DOWN","drill_down","drill_down",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF_LIST.createItemParameter(),
SharedMetadataParameter.CHARACTERISTIC.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY,""),
SharedMetadataParameter.AXIS.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY,""),
SharedMetadataParameter.AXIS_POSITION.createItemParameter()
});
// The first two parameters match DRILL_DOWN, and there is no axis. It is positioned at 117.
removeDrillDown = create("REMOVE_DRILL_DOWN","remove_drill_down","remove_drill_down",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF_LIST.createItemParameter(),
SharedMetadataParameter.CHARACTERISTIC.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY,"")
});
// Both characteristics are mandatory, and the order is FIRST then SECOND. It is positioned at 118.
exchange = create("EXCHANGE","exchange_characteristics","exchange_characteristics",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF_LIST.createItemParameter(),
SharedMetadataParameter.FIRST_CHARACTERISTIC.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY,""),
SharedMetadataParameter.SECOND_CHARACTERISTIC.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY,"")
});
// Only CHARACTERISTIC is explicit. ACTIVE, HIERARCHY_ID and INITIAL_DRILL_LEVEL use the short
// form. It is positioned at 119, which fills the last free number before 120.
setHierarchy = create("SET_HIERARCHY","set_hierarchy","set_hierarchy",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF_LIST.createItemParameter(),
SharedMetadataParameter.CHARACTERISTIC.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY,""),
SharedMetadataParameter.ACTIVE.createItemParameter(),
SharedMetadataParameter.HIERARCHY_ID.createItemParameter(),
SharedMetadataParameter.INITIAL_DRILL_LEVEL.createItemParameter()
});
// Six parameters, with DRILL_AXIS placed before CHARACTERISTIC. DRILL_LEVEL is OPTIONAL while the
// others are MANDATORY. It is positioned at 120.
setDrillState = create("SET_DRILL_STATE","set_Drill_State","set_Drill_State",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF_LIST.createItemParameter(),
SharedMetadataParameter.DRILL_AXIS.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY,""),
SharedMetadataParameter.CHARACTERISTIC.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY,""),
SharedMetadataParameter.DRILL_STATE.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY,""),
SharedMetadataParameter.DRILL_LEVEL.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL,""),
SharedMetadataParameter.INDEX.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY,"")
});
// Target list plus CHARACTERISTICS_SELECTIONS in the short form. It is positioned at 130.
setSelectionState = create("SET_SELECTION_STATE","set_selection_state","set_selection_state",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF_LIST.createItemParameter(),
SharedMetadataParameter.CHARACTERISTICS_SELECTIONS.createItemParameter()
});
// Same parameter array contents as the line above, but built by createHidden, so it is in
// CGR_HIDDEN and not positioned.
addSelectionState = createHidden("ADD_SELECTION_STATE",
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF_LIST.createItemParameter(),
SharedMetadataParameter.CHARACTERISTICS_SELECTIONS.createItemParameter()
});
// The three variable parameters use the two-argument ROOT, OPTIONAL form with no third argument.
// It is positioned at 145.
setSelectionStateByFilter = create("SET_SELECTION_STATE_BY_FILTER","set_selection_state_dp","set_selection_state_dp",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF_LIST.createItemParameter(),
SharedMetadataParameter.SELECTOR_INITIAL_STATE.createItemParameter(),
SharedMetadataParameter.VARIABLE_VARIANT.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL),
SharedMetadataParameter.VARIABLE_VALUES.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL),
SharedMetadataParameter.VARIABLE_SCREEN.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL)
});
// Target list and SELECTION_BINDINGS. It receives no position.
setSelectionStateByBinding = create("SET_SELECTION_STATE_BY_BINDING","set_selection_state_bind","set_selection_state_bind",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF_LIST.createItemParameter(),
SharedMetadataParameter.SELECTION_BINDINGS.createItemParameter()
});
// The caption key is the camel-case "setSelectionStateSimple". Sign and operator are both
// mandatory. It is positioned at 140.
setSelectionStateSimple = create("SET_SELECTION_STATE_SIMPLE","setSelectionStateSimple","setSelectionStateSimple",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF_LIST.createItemParameter(),
SharedMetadataParameter.CHARACTERISTIC.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY,""),
SharedMetadataParameter.RANGE_SELECTION_SIGN.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY,""),
SharedMetadataParameter.RANGE_SELECTION_OPERATOR.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY,"")
});
// Mandatory CHARACTERISTIC. It is positioned at 150.
clearSelectionState = create("CLEAR_SELECTION_STATE","clearSelectionState","clearSelectionState",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF_LIST.createItemParameter(),
SharedMetadataParameter.CHARACTERISTIC.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY,"")
});
// Mandatory CHARACTERISTIC_LIST. It is positioned at 160.
clearSelectionStates = create("CLEAR_SELECTION_STATES","clearSelectionStates","clearSelectionStates",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF_LIST.createItemParameter(),
SharedMetadataParameter.CHARACTERISTIC_LIST.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY,"")
});
// Only the target list. It is positioned at 170.
clearAllSelectionStates = create("CLEAR_ALL_SELECTION_STATES","clearAllSelectionStates","clearAllSelectionStates",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF_LIST.createItemParameter()
});
// VARIABLE_VALUES uses the short form here, while variant and screen are OPTIONAL. In the filter
// command above, all three are OPTIONAL. It is positioned at 260.
setVariablesState = create("SET_VARIABLES_STATE","VAR_SetVariableValues","VAR_SetVariableValues",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_VARIABLE_CONTAINER_REF.createItemParameter(),
SharedMetadataParameter.VARIABLE_VALUES.createItemParameter(),
SharedMetadataParameter.VARIABLE_VARIANT.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL),
SharedMetadataParameter.VARIABLE_SCREEN.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL)
});
// The caption and description keys differ here, a _cap and a _desc key. From this line on, many
// parameters use the two-argument ROOT form without a third value. It is positioned at 220.
setResultVisibility = create("SET_RESULT_VISIBILITY","set_result_visibility_cap","set_resutl_visibility_desc",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF_LIST.createItemParameter(),
SharedMetadataParameter.CHARACTERISTIC.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY),
SharedMetadataParameter.RESULT_VISIBILITY.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY)
});
// DRILL_AXIS and RESULT_ALIGNMENT are mandatory. It is positioned at 210, below the visibility
// command built just before it.
setResultAlignment = create("SET_RESULT_ALIGNMENT","set_result_alignment_cap","set_result_alignment_desc",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF_LIST.createItemParameter(),
SharedMetadataParameter.DRILL_AXIS.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY),
SharedMetadataParameter.RESULT_ALIGNMENT.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY)
});
// TRANSLATION_MODE, TARGET_CURRENCY and APPLY_DEFAULT_TRANSLATION are all OPTIONAL. It is not
// positioned.
setCurrencyTranslation = create("SET_CURRENCY_TRANSLATION","currency_conv_cap","currency_conv_cap",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF_LIST.createItemParameter(),
SharedMetadataParameter.TRANSLATION_MODE.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL),
SharedMetadataParameter.TARGET_CURRENCY.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL),
SharedMetadataParameter.APPLY_DEFAULT_TRANSLATION.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL)
});
// Uses the same RESULT_ALIGNMENT parameter as the result alignment command, but with
// CHARACTERISTIC in place of DRILL_AXIS.
setNodeAlignment = create("SET_NODE_ALIGNMENT","set_node_alignment_cap","set_node_alignment_desc",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF_LIST.createItemParameter(),
SharedMetadataParameter.CHARACTERISTIC.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY),
SharedMetadataParameter.RESULT_ALIGNMENT.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY)
});
// CONDITION and DATA_CELL_CONDITIONS are OPTIONAL. DESCRIPTION, ACTIVE and DRILL_CONTEXT are
// MANDATORY.
setCondition = create("SET_CONDITION","set_condition_cap","set_condition_desc",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF_LIST.createItemParameter(),
SharedMetadataParameter.CONDITION.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL),
SharedMetadataParameter.DESCRIPTION.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY),
SharedMetadataParameter.ACTIVE.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY),
SharedMetadataParameter.DRILL_CONTEXT.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY),
SharedMetadataParameter.DATA_CELL_CONDITIONS.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL)
});
// CONDITION and OBJECT_STATE are both mandatory. It is positioned at 230.
setConditionState = create("SET_CONDITION_STATE","set_condition_state_cap","set_condition_state_desc",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF_LIST.createItemParameter(),
SharedMetadataParameter.CONDITION.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY),
SharedMetadataParameter.OBJECT_STATE.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY)
});
// Eleven parameters: the target list in short form, seven MANDATORY, and three OPTIONAL
// (EXCEPTION, CHARACTERISTIC_CONTEXT_LIST, STRUCTURE_CONTEXT_LIST).
setException = create("SET_EXCEPTION","set_exception_cap","set_exception_desc",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF_LIST.createItemParameter(),
SharedMetadataParameter.EXCEPTION.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL),
SharedMetadataParameter.DESCRIPTION.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY),
SharedMetadataParameter.ACTIVE.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY),
SharedMetadataParameter.EVALUATION_AFTER_CALCULATION.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY),
SharedMetadataParameter.EXCEPTION_THRESHOLD_LIST.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY),
SharedMetadataParameter.CHARACTERISTIC_CONTEXT_LIST.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL),
SharedMetadataParameter.CHARACTERISTIC_CONTEXT_OPT.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY),
SharedMetadataParameter.STRUCTURE_CONTEXT_LIST.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL),
SharedMetadataParameter.AXIS_TO_APPLY_ALERT_LEVELS.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY),
SharedMetadataParameter.APPLY_ALERT_LVL_TO_DATA_CELLS.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY)
});
// Same shape as the condition state command, with EXCEPTION. It is positioned at 240.
setExceptionState = create("SET_EXCEPTION_STATE","set_exception_state_cap","set_exception_state_desc",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF_LIST.createItemParameter(),
SharedMetadataParameter.EXCEPTION.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY),
SharedMetadataParameter.OBJECT_STATE.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY)
});
// Mandatory CHARACTERISTIC and SORTING_TYPE. It is positioned at 250.
setSorting = create("SET_SORTING","set_sorting_cap","set_sorting_desc",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF_LIST.createItemParameter(),
SharedMetadataParameter.CHARACTERISTIC.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY),
SharedMetadataParameter.SORTING_TYPE.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY)
});
// The name string is exactly "SET_DATA_CELL_PROPERITES", so lookups by name must use that
// spelling. DATA_CELL is mandatory, and the other three are optional.
setDataCellProperties = create("SET_DATA_CELL_PROPERITES","set_data_cell_props_cap","set_data_cell_props_desc",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF_LIST.createItemParameter(),
SharedMetadataParameter.DATA_CELL.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY),
SharedMetadataParameter.DECIMAL_PLACES.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL),
SharedMetadataParameter.SCALING_FACTOR.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL),
SharedMetadataParameter.EMPHASIZED.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL)
});
// The caption and description keys are upper case, unlike most others. Of eight parameters, only
// DATA_CELL is mandatory.
setListCalculation = create("SET_LIST_CALCULATION","SET_LIST_CALCULATION_CAP","SET_LIST_CALCULATION_DESC",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF_LIST.createItemParameter(),
SharedMetadataParameter.DATA_CELL.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY),
SharedMetadataParameter.CUMULATION.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL),
SharedMetadataParameter.DETAIL_CALCULATION.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL),
SharedMetadataParameter.DETAIL_CALCULATION_DIRECTION.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL),
SharedMetadataParameter.APPLY_DETAIL_CALC_TO_RESULTS.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL),
SharedMetadataParameter.RESULT_CALCULATION.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL),
SharedMetadataParameter.RESULT_CALC_BASED_CALC_VALUES.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL)
});
// Mandatory DRILL_AXIS. ACTIVE, DESCRIPTION and INITIAL_DRILL_LEVEL are optional here, although
// ACTIVE is mandatory in the condition and exception commands.
setAxisHierarchy = create("SET_AXIS_HIERARCHY","set_axis_hierarchy_cap","set_axis_hierarchy_desc",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF_LIST.createItemParameter(),
SharedMetadataParameter.DRILL_AXIS.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY),
SharedMetadataParameter.ACTIVE.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL),
SharedMetadataParameter.DESCRIPTION.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL),
SharedMetadataParameter.INITIAL_DRILL_LEVEL.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL)
});
// CHARACTERISTIC, PRESENTATION_AREA and MEMBER_PRESENTATION_LIST are mandatory.
// HIERARCHY_NODE_TYPE and ATTRIBUTE are optional.
setPresentation = create("SET_PRESENTATION","set_presentation_cap","set_presentation_desc",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF_LIST.createItemParameter(),
SharedMetadataParameter.CHARACTERISTIC.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY),
SharedMetadataParameter.HIERARCHY_NODE_TYPE.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL),
SharedMetadataParameter.ATTRIBUTE.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL),
SharedMetadataParameter.PRESENTATION_AREA.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY),
SharedMetadataParameter.MEMBER_PRESENTATION_LIST.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY)
});
// Like SET_PRESENTATION without HIERARCHY_NODE_TYPE, ending in a mandatory ATTRIBUTE_LIST.
setAttributes = create("SET_ATTRIBUTES","set_attributes_cap","set_attributes_desc",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF_LIST.createItemParameter(),
SharedMetadataParameter.CHARACTERISTIC.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY),
SharedMetadataParameter.ATTRIBUTE.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL),
SharedMetadataParameter.PRESENTATION_AREA.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY),
SharedMetadataParameter.ATTRIBUTE_LIST.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY)
});
// First use of CGR_EXPORT. REDIRECT_URL is OPTIONAL with an explicit third argument.
export = create("EXPORT","export_data_cap","export_data_desc",
SharedMetadataCommandGroup.CGR_EXPORT,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF_LIST.createItemParameter(),
SharedMetadataParameter.EXPORT_FORMAT.createItemParameter(),
SharedMetadataParameter.REDIRECT_URL.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL,"")
});
// Shares group CGR_EXPORT with EXPORT. Both of its parameters use the short form.
setDataEntryMode = create("SET_DATA_ENTRY_MODE","set_data_entry_mode_cap","set_data_entry_mode_desc",
SharedMetadataCommandGroup.CGR_EXPORT,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF_LIST.createItemParameter(),
SharedMetadataParameter.ACTIVE.createItemParameter()
});
// ZERO_PRESENTATION uses the short form. ZERO_PRESENTATION_STRING is OPTIONAL with a third
// argument.
setZeroPresentation = create("SET_ZERO_PRESENTATION","set_zero_presentation_cap","set_zero_presentation_desc",
SharedMetadataCommandGroup.CGR_EXPORT,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF_LIST.createItemParameter(),
SharedMetadataParameter.ZERO_PRESENTATION.createItemParameter(),
SharedMetadataParameter.ZERO_PRESENTATION_STRING.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL,"")
});
// Target list plus SIGN_PRESENTATION, in CGR_EXPORT.
setSignPresentation = create("SET_SIGN_PRESENTATION","set_sign_presentation_cap","set_sign_presentation_desc",
SharedMetadataCommandGroup.CGR_EXPORT,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF_LIST.createItemParameter(),
SharedMetadataParameter.SIGN_PRESENTATION.createItemParameter()
});
// START_WIZARD receives the boolean true, not a string, as its third argument. This shows that
// createItemParameter has an overload taking a bool.
launchBroadcaster = create("LAUNCH_BROADCASTER","launch_broadcaster","launch_broadcaster",
SharedMetadataCommandGroup.CGR_EXPORT,
new IMetadataItemParameter[] {
SharedMetadataParameter.START_OBJECT_TYPE.createItemParameter(),
SharedMetadataParameter.START_WIZARD.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY,true)
});
// Same parameter list as LAUNCH_BROADCASTER. Only the name and keys differ.
launchBroadcasterJava = create("LAUNCH_BROADCASTER_JAVA","launch_broadcaster_java","launch_broadcaster_java",
SharedMetadataCommandGroup.CGR_EXPORT,
new IMetadataItemParameter[] {
SharedMetadataParameter.START_OBJECT_TYPE.createItemParameter(),
SharedMetadataParameter.START_WIZARD.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY,true)
});
// Every parameter is explicit. The target reference and RRI_RECEIVER are mandatory, while row,
// column and characteristic are optional.
rri = create("RRI","RRI","RRI",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY,""),
SharedMetadataParameter.RRI_RECEIVER.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY,""),
SharedMetadataParameter.DATA_ROW.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL,""),
SharedMetadataParameter.DATA_COLUMN.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL,""),
SharedMetadataParameter.CHARACTERISTIC.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL,"")
});
// The name string starts with EXEC_, while the property is EXECUTE_PLANNING_SEQUENCE_SIMPLE.
// PLANNING_SEQUENCE is the only mandatory explicit parameter.
executePlanningSequenceSimple = create("EXEC_PLANNING_SEQUENCE_SIMPLE","ExecPlanningSequence","ExecPlanningSequence",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_AREA_REF.createItemParameter(),
SharedMetadataParameter.SYSTEM.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL),
SharedMetadataParameter.PLANNING_SEQUENCE.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY),
SharedMetadataParameter.VARIABLE_VARIANT.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL),
SharedMetadataParameter.VARIABLE_VALUES.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL),
SharedMetadataParameter.VARIABLE_SCREEN.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL)
});
// PLANNING_FUNCTION and SELECTOR_DATA_PROVIDER_REF are mandatory. The variable parameters are
// optional.
executePlanningFunctionSimple = create("EXEC_PLANNING_FUNCTION_SIMPLE","ExecPlanningFunction","ExecPlanningFunction",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_AREA_REF.createItemParameter(),
SharedMetadataParameter.SYSTEM.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL),
SharedMetadataParameter.PLANNING_FUNCTION.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY),
SharedMetadataParameter.SELECTOR_DATA_PROVIDER_REF.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY),
SharedMetadataParameter.VARIABLE_VARIANT.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL),
SharedMetadataParameter.VARIABLE_VALUES.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL),
SharedMetadataParameter.VARIABLE_SCREEN.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL)
});
// Reuses the caption key of the command above. It takes OPTIONAL SELECTION_BINDINGS where that one
// requires a selector provider.
executePlanningFunction = create("EXEC_PLANNING_FUNCTION","ExecPlanningFunction","ExecPlanningFunction",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_AREA_REF.createItemParameter(),
SharedMetadataParameter.SYSTEM.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL),
SharedMetadataParameter.PLANNING_FUNCTION.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY),
SharedMetadataParameter.SELECTION_BINDINGS.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL),
SharedMetadataParameter.VARIABLE_VARIANT.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL),
SharedMetadataParameter.VARIABLE_VALUES.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL),
SharedMetadataParameter.VARIABLE_SCREEN.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL)
});
// Uses create with CGR_HIDDEN and its own keys, rather than createHidden with "dummy".
continueExecution = create("CONTINUE_EXECUTION","Continue_Execution","Continue_Execution",
SharedMetadataCommandGroup.CGR_HIDDEN,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_AREA_REF.createItemParameter()
});
// Same keys as CONTINUE_EXECUTION. Its parameter is a data provider reference, not a data area
// reference.
continueFilterExecution = create("CONTINUE_FILTER_EXECUTION","Continue_Execution","Continue_Execution",
SharedMetadataCommandGroup.CGR_HIDDEN,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF.createItemParameter()
});
// PROCESS_CHAIN is mandatory. SYSTEM and SYNCHRONOUS are optional.
executeProcessChain = create("EXECUTE_PROCESS_CHAIN","ExecuteProcessChain","ExecuteProcessChain",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_AREA_REF.createItemParameter(),
SharedMetadataParameter.SYSTEM.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL),
SharedMetadataParameter.PROCESS_CHAIN.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY),
SharedMetadataParameter.SYNCHRONOUS.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL)
});
// A data area reference only. It is positioned at 180.
saveData = create("SAVE_DATA","saveData","saveData",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_AREA_REF.createItemParameter()
});
// Hidden via create, with target, row and column all MANDATORY.
resetDataCellValue = create("RESET_DATA_CELL_VALUE","ResetDataCell","ResetDataCell",
SharedMetadataCommandGroup.CGR_HIDDEN,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY,""),
SharedMetadataParameter.DATA_ROW.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY,""),
SharedMetadataParameter.DATA_COLUMN.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY,"")
});
// Row and column are OPTIONAL here, unlike the reset command, while ACTIVE is MANDATORY.
lockDataCellValue = create("LOCK_DATA_CELL_VALUE","LockDataCell","LockDataCell",
SharedMetadataCommandGroup.CGR_HIDDEN,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY,""),
SharedMetadataParameter.DATA_ROW.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL,""),
SharedMetadataParameter.DATA_COLUMN.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL,""),
SharedMetadataParameter.ACTIVE.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.MANDATORY,"")
});
// A data area reference only. It is positioned at 190.
resetData = create("RESET_DATA","resetData","resetData",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_AREA_REF.createItemParameter()
});
// A data area reference only. It is positioned at 200.
refreshData = create("REFRESH_DATA","refreshData","refreshData",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_AREA_REF.createItemParameter()
});
// DISPLAY_SINGLE_FILTER_ENTRY is OPTIONAL with the boolean true as its third argument.
load = create("LOAD","load_cap","load_desc",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF.createItemParameter(),
SharedMetadataParameter.OPEN_SAVE_DIALOG_LAYOUT.createItemParameter(),
SharedMetadataParameter.DISPLAY_SINGLE_FILTER_ENTRY.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL,true)
});
// Lacks the DISPLAY_SINGLE_FILTER_ENTRY parameter that LOAD and SAVE_AS carry.
save = create("SAVE","save_cap","save_desc",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF.createItemParameter(),
SharedMetadataParameter.OPEN_SAVE_DIALOG_LAYOUT.createItemParameter()
});
// Same three parameters as LOAD.
saveAs = create("SAVE_AS","save_as_cap","save_as_desc",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF.createItemParameter(),
SharedMetadataParameter.OPEN_SAVE_DIALOG_LAYOUT.createItemParameter(),
SharedMetadataParameter.DISPLAY_SINGLE_FILTER_ENTRY.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL,true)
});
// Its only parameter is RESULT_REFRESH_MODE, with no target reference.
setResultSetRefreshMode = create("SET_RESULTSET_REFRESH_MODE","set_resultset_refresh_mode","set_resultset_refresh_mode",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.RESULT_REFRESH_MODE.createItemParameter()
});
// Its single parameter is SharedMetadataParameter.NONE. It is positioned at 270.
fullDataRefresh = create("FULL_DATA_REFRESH","full_data_refresh","full_data_refresh",
SharedMetadataCommandGroup.CGR_DP,
new IMetadataItemParameter[] {
SharedMetadataParameter.NONE.createItemParameter()
});
// The only command placed in CGR_DP_BASIC. It is positioned at 280.
reloadData = create("RELOAD_DATA","reload_data","reload_data",
SharedMetadataCommandGroup.CGR_DP_BASIC,
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_DATA_PROVIDER_REF.createItemParameter()
});
// In CGR_ITEM. It is positioned at 300, the largest value, which leaves 290 unused.
storeBookmarkDialog = create("STORE_BOOKMARK_DIALOG","store_bookmark_dialog","store_bookmark_dialog_desc",
SharedMetadataCommandGroup.CGR_ITEM,
new IMetadataItemParameter[] {
SharedMetadataParameter.ITEM_REF.createItemParameter()
});
// Hidden, with NAME and NAMED_PROPERTY_LIST.
genericEvent = createHidden("GENERIC_EVENT",
new IMetadataItemParameter[] {
SharedMetadataParameter.NAME.createItemParameter(),
SharedMetadataParameter.NAMED_PROPERTY_LIST.createItemParameter()
});
// Hidden, with five short-form parameters, three of them passive-transfer related.
openDialogSingleSelector = createHidden("OPEN_DIALOG_SINGLE_SELECTOR",
new IMetadataItemParameter[] {
SharedMetadataParameter.GENERIC_KEY.createItemParameter(),
SharedMetadataParameter.CHARACTERISTIC.createItemParameter(),
SharedMetadataParameter.PASSIVE_TYPE.createItemParameter(),
SharedMetadataParameter.PASSIVE_INDEX.createItemParameter(),
SharedMetadataParameter.PASSIVE_SUB_INDEX.createItemParameter()
});
// Parameterless hidden command, as on the next line.
openDialogLoad = createSimpleHidden("OPEN_DIALOG_LOAD");
openDialogSave = createSimpleHidden("OPEN_DIALOG_SAVE");
// The only createHidden call here whose parameter is built with an explicit ROOT and OPTIONAL
// form.
openDialogSelector = createHidden("OPEN_DIALOG_SELECTOR",
new IMetadataItemParameter[] {
SharedMetadataParameter.CHARACTERISTIC.createItemParameter(dramevel.ip.bi.metadata.MdParameterNodeType.ROOT,dramevel.ip.bi.metadata.MdParameterExistence.OPTIONAL,"")
});
// Parameterless, as are the five commands that follow up to SHOW_TO_HELP.
openDialogConditionWizard = createSimpleHidden("OPEN_DIALOG_CONDITIONWIZARD");
openDialogExceptionWizard = createSimpleHidden("OPEN_DIALOG_EXCEPTIONWIZARD");
openDialogSelectNewDoc = createSimpleHidden("OPEN_DIALOG_SELECT_NEW_DOC");
toggleState = createSimpleHidden("TOGGLE_STATE");
showFromHelp = createSimpleHidden("SHOW_FROM_HELP");
showToHelp = createSimpleHidden("SHOW_TO_HELP");
// Parameter order is TABSTRIPID, CURRENTINDEX, NEWACTIVEINDEX.
changeTabStripItem = createHidden("CHANGE_TAB_STRIP_ITEM",
new IMetadataItemParameter[] {
SharedMetadataParameter.TABSTRIPID.createItemParameter(),
SharedMetadataParameter.CURRENTINDEX.createItemParameter(),
SharedMetadataParameter.NEWACTIVEINDEX.createItemParameter()
});
// Parameterless, unlike the tab strip change command above.
closeTabStripItem = createSimpleHidden("CLOSE_TAB_STRIP_ITEM");
// Hidden, with TEXT_PRESENTATION.
presentationSwitch = createHidden("PRESENTATION_SWITCH",
new IMetadataItemParameter[] {
SharedMetadataParameter.TEXT_PRESENTATION.createItemParameter()
});
// OK through DELETE are six parameterless hidden commands built in a row.
ok = createSimpleHidden("OK");
yes = createSimpleHidden("YES");
no = createSimpleHidden("NO");
cancel = createSimpleHidden("CANCEL");
apply = createSimpleHidden("APPLY");
delete = createSimpleHidden("DELETE");
// Indexed variant of DELETE, with INDEX.
deleteIdx = createHidden("DELETE_IDX",
new IMetadataItemParameter[] {
SharedMetadataParameter.INDEX.createItemParameter()
});
// Named variant of DELETE, with NAME.
deleteName = createHidden("DELETE_NAME",
new IMetadataItemParameter[] {
SharedMetadataParameter.NAME.createItemParameter()
});
// Parameterless. Its indexed and named variants follow.
edit = createSimpleHidden("EDIT");
editIdx = createHidden("EDIT_IDX",
new IMetadataItemParameter[] {
SharedMetadataParameter.INDEX.createItemParameter()
});
editName = createHidden("EDIT_NAME",
new IMetadataItemParameter[] {
SharedMetadataParameter.NAME.createItemParameter()
});
// Parameterless, unlike MOVE_UP and MOVE_DOWN, which take INDEX.
add = createSimpleHidden("ADD");
// INDEX only.
moveUp = createHidden("MOVE_UP",
new IMetadataItemParameter[] {
SharedMetadataParameter.INDEX.createItemParameter()
});
// INDEX only, mirroring MOVE_UP.
moveDown = createHidden("MOVE_DOWN",
new IMetadataItemParameter[] {
SharedMetadataParameter.INDEX.createItemParameter()
});
// Seven parameterless list commands are built from here through MOVE_RIGHT_TO_LEFT.
moveSelectedUp = createSimpleHidden("MOVE_SELECTED_UP");
moveSelectedDown = createSimpleHidden("MOVE_SELECTED_DOWN");
moveSelectedToStart = createSimpleHidden("MOVE_SELECTED_TO_START");
moveSelectedToEnd = createSimpleHidden("MOVE_SELECTED_TO_END");
moveLeftToRight = createSimpleHidden("MOVE_LEFT_TO_RIGHT");
selectAll = createSimpleHidden("SELECT_ALL");
moveRightToLeft = createSimpleHidden("MOVE_RIGHT_TO_LEFT");
// Hidden, with CONTROLID.
selectionChanged = createHidden("SELECTION_CHANGED",
new IMetadataItemParameter[] {
SharedMetadataParameter.CONTROLID.createItemParameter()
});
// Uses create with "dummy" keys and CGR_HIDDEN. That matches what createHidden passes for the same
// name and parameters.
selectionCellClicked = create("SELECTION_CELL_CLICKED","dummy","dummy",
SharedMetadataCommandGroup.CGR_HIDDEN,
new IMetadataItemParameter[] {
SharedMetadataParameter.ROW_INDEX.createItemParameter()
});
// COLUMN_INDEX only.
sortColumn = createHidden("SORT_COLUMN",
new IMetadataItemParameter[] {
SharedMetadataParameter.COLUMN_INDEX.createItemParameter()
});
// ROW_INDEX only.
rowClicked = createHidden("ROW_CLICKED",
new IMetadataItemParameter[] {
SharedMetadataParameter.ROW_INDEX.createItemParameter()
});
// COLUMN_INDEX only.
columnClicked = createHidden("COLUMN_CLICKED",
new IMetadataItemParameter[] {
SharedMetadataParameter.COLUMN_INDEX.createItemParameter()
});
// COLUMN_INDEX comes before ROW_INDEX in the array.
cellClicked = createHidden("CELL_CLICKED",
new IMetadataItemParameter[] {
SharedMetadataParameter.COLUMN_INDEX.createItemParameter(),
SharedMetadataParameter.ROW_INDEX.createItemParameter()
});
filter = createSimpleHidden("FILTER");
toggleEditMode = createSimpleHidden("TOGGLE_EDIT_MODE");
// Six parameters, the largest createHidden array. The drop ids come before the drag ids, then type
// and tag.
drop = createHidden("DROP",
new IMetadataItemParameter[] {
SharedMetadataParameter.DROPOBJECTID.createItemParameter(),
SharedMetadataParameter.DROPOBJECTITEMID.createItemParameter(),
SharedMetadataParameter.DRAGOBJECTID.createItemParameter(),
SharedMetadataParameter.DRAGOBJECTITEMID.createItemParameter(),
SharedMetadataParameter.DROP_TYPE.createItemParameter(),
SharedMetadataParameter.DROP_TAG.createItemParameter()
});
update = createSimpleHidden("UPDATE");
// CHARACTERISTIC and SORT_TARGET.
toggleTitleSortState = createHidden("TOGGLE_TITLE_SORT_STATE",
new IMetadataItemParameter[] {
SharedMetadataParameter.CHARACTERISTIC.createItemParameter(),
SharedMetadataParameter.SORT_TARGET.createItemParameter()
});
// The same three TUPLE parameters as EXPAND_NODE and COLLAPSE_NODE.
toggleHeaderSortState = createHidden("TOGGLE_HEADER_SORT_STATE",
new IMetadataItemParameter[] {
SharedMetadataParameter.TUPLE_AXIS.createItemParameter(),
SharedMetadataParameter.TUPLE_INDEX.createItemParameter(),
SharedMetadataParameter.TUPLE_ELEMENT_INDEX.createItemParameter()
});
expandNode = createHidden("EXPAND_NODE",
new IMetadataItemParameter[] {
SharedMetadataParameter.TUPLE_AXIS.createItemParameter(),
SharedMetadataParameter.TUPLE_INDEX.createItemParameter(),
SharedMetadataParameter.TUPLE_ELEMENT_INDEX.createItemParameter()
});
collapseNode = createHidden("COLLAPSE_NODE",
new IMetadataItemParameter[] {
SharedMetadataParameter.TUPLE_AXIS.createItemParameter(),
SharedMetadataParameter.TUPLE_INDEX.createItemParameter(),
SharedMetadataParameter.TUPLE_ELEMENT_INDEX.createItemParameter()
});
// The command name is "PVTR", which differs from the property name PASSIVE_VALUE_TRANSFER. It has
// six passive parameters.
passiveValueTransfer = createHidden("PVTR",
new IMetadataItemParameter[] {
SharedMetadataParameter.PASSIVE_ID.createItemParameter(),
SharedMetadataParameter.PASSIVE_NAME.createItemParameter(),
SharedMetadataParameter.PASSIVE_TYPE.createItemParameter(),
SharedMetadataParameter.PASSIVE_INDEX.createItemParameter(),
SharedMetadataParameter.PASSIVE_SUB_INDEX.createItemParameter(),
SharedMetadataParameter.PASSIVE_VALUE.createItemParameter()
});
// NODEID then TREEID, the same as TREE_NODE_LEFT_CLICK.
treeNodeToggle = createHidden("TREE_NODE_TOGGLE",
new IMetadataItemParameter[] {
SharedMetadataParameter.NODEID.createItemParameter(),
SharedMetadataParameter.TREEID.createItemParameter()
});
treeNodeLeftClick = createHidden("TREE_NODE_LEFT_CLICK",
new IMetadataItemParameter[] {
SharedMetadataParameter.NODEID.createItemParameter(),
SharedMetadataParameter.TREEID.createItemParameter()
});
// GENERIC_ID only.
selectNode = createHidden("SELECT_NODE",
new IMetadataItemParameter[] {
SharedMetadataParameter.GENERIC_ID.createItemParameter()
});
// Three parameterless document commands.
cmsDocumentSave = createSimpleHidden("CMS_DOCUMENT_SAVE");
cmsDocumentSaveAs = createSimpleHidden("CMS_DOCUMENT_SAVE_AS");
cmsDocumentNew = createSimpleHidden("CMS_DOCUMENT_NEW");
// CLOSE, START and FOCUS each take NAME only.
cmsApplicationClose = createHidden("CMS_APPLICATION_CLOSE",
new IMetadataItemParameter[] {
SharedMetadataParameter.NAME.createItemParameter()
});
cmsApplicationStart = createHidden("CMS_APPLICATION_START",
new IMetadataItemParameter[] {
SharedMetadataParameter.NAME.createItemParameter()
});
cmsApplicationFocus = createHidden("CMS_APPLICATION_FOCUS",
new IMetadataItemParameter[] {
SharedMetadataParameter.NAME.createItemParameter()
});
// TARGET_ITEM_REF and CMS_CMD.
cmsApplicationExecCmd = createHidden("CMS_APPLICATION_EXECCMD",
new IMetadataItemParameter[] {
SharedMetadataParameter.TARGET_ITEM_REF.createItemParameter(),
SharedMetadataParameter.CMS_CMD.createItemParameter()
});
// Two parameterless window commands.
cmsWindowEnlarge = createSimpleHidden("CMS_WINDOW_ENLARGE");
cmsWindowShrink = createSimpleHidden("CMS_WINDOW_SHRINK");
// IS_INITIAL only.
selectItem = createHidden("SELECT_ITEM",
new IMetadataItemParameter[] {
SharedMetadataParameter.IS_INITIAL.createItemParameter()
});
// INPUT_CELL_ID then VALUE.
inputTransfer = createHidden("INPUT_TRANSFER",
new IMetadataItemParameter[] {
SharedMetadataParameter.INPUT_CELL_ID.createItemParameter(),
SharedMetadataParameter.VALUE.createItemParameter()
});
// KEY only.
jumpToFolder = createHidden("JUMP_TO_FOLDER",
new IMetadataItemParameter[] {
SharedMetadataParameter.KEY.createItemParameter()
});
// INDEX and TYPE, the only navigation command with parameters.
navigateByScrolling = createHidden("NAVIGATE_BY_SCROLLING",
new IMetadataItemParameter[] {
SharedMetadataParameter.INDEX.createItemParameter(),
SharedMetadataParameter.TYPE.createItemParameter()
});
// Twelve parameterless navigation commands follow: six for columns, then six for rows.
navigateColumnPageStart = createSimpleHidden("NAVIGATE_COLUMN_PAGE_START");
navigateColumnPageEnd = createSimpleHidden("NAVIGATE_COLUMN_PAGE_END");
navigateColumnPageNext = createSimpleHidden("NAVIGATE_COLUMN_PAGE_NEXT");
navigateColumnPagePrevious = createSimpleHidden("NAVIGATE_COLUMN_PAGE_PREVIOUS");
navigateColumnNext = createSimpleHidden("NAVIGATE_COLUMN_NEXT");
navigateColumnPrevious = createSimpleHidden("NAVIGATE_COLUMN_PREVIOUS");
// The row commands mirror the six column commands above in the same order.
navigateRowPageStart = createSimpleHidden("NAVIGATE_ROW_PAGE_START");
navigateRowPageEnd = createSimpleHidden("NAVIGATE_ROW_PAGE_END");
navigateRowPageNext = createSimpleHidden("NAVIGATE_ROW_PAGE_NEXT");
navigateRowPagePrevious = createSimpleHidden("NAVIGATE_ROW_PAGE_PREVIOUS");
navigateRowNext = createSimpleHidden("NAVIGATE_ROW_NEXT");
navigateRowPrevious = createSimpleHidden("NAVIGATE_ROW_PREVIOUS");
// Parameterless hidden dialog command.
openDialogDlgVariantSave = createSimpleHidden("OPEN_DIALOG_DLG_VARIANT_SAVE");
openDialogSubElements = createSimpleHidden("OPEN_DIALOG_SUB_ELEMENTS");
// Four parameters: PAGE_MODE, ITEM_REF, ITEM_FOCUS_AREA, APPLY_CHANGES.
setPageMode = createHidden("SET_PAGE_MODE",
new IMetadataItemParameter[] {
SharedMetadataParameter.PAGE_MODE.createItemParameter(),
SharedMetadataParameter.ITEM_REF.createItemParameter(),
SharedMetadataParameter.ITEM_FOCUS_AREA.createItemParameter(),
SharedMetadataParameter.APPLY_CHANGES.createItemParameter()
});
// PROPERTIES_SOURCE uses the short form here. The properties pane command gives it ROOT, MANDATORY
// and ITEM_PROPERTIES instead.
changePropertiesSource = createHidden("CHANGE_PROPERTIES_SOURCE",
new IMetadataItemParameter[] {
SharedMetadataParameter.PROPERTIES_SOURCE.createItemParameter()
});

			// Positions are set through the public properties, which return the fields assigned
			// above. The values are not in statement order: 70, 300, 60 come first. Thirty
			// commands are positioned, and the rest keep whatever position MetadataCommand starts
			// with.
			SharedMetadataCommands.OPEN_CHART_DIALOG.setPosition(70);
			// 300 is the largest position set.
			SharedMetadataCommands.STORE_BOOKMARK_DIALOG.setPosition(300);
			// 60 is the smallest position set.
			SharedMetadataCommands.OPEN_SELECTOR_DIALOG.setPosition(60);
			SharedMetadataCommands.OPEN_STATE_LOAD_DIALOG.setPosition(80);
			SharedMetadataCommands.OPEN_STATE_SAVE_DIALOG.setPosition(90);
			SharedMetadataCommands.SWAP_AXES.setPosition(100);
			SharedMetadataCommands.OPEN_DOCUMENT_LIST_DIALOG.setPosition(110);
			// 115 to 119 and then 120 are consecutive. Putting a new command between DRILL_DOWN
			// and SET_DRILL_STATE would mean renumbering.
			SharedMetadataCommands.SAVE_VIEW.setPosition(115);
			SharedMetadataCommands.DRILL_DOWN.setPosition(116);
			SharedMetadataCommands.REMOVE_DRILL_DOWN.setPosition(117);
			SharedMetadataCommands.EXCHANGE.setPosition(118);
			SharedMetadataCommands.SET_HIERARCHY.setPosition(119);
			SharedMetadataCommands.SET_DRILL_STATE.setPosition(120);
			SharedMetadataCommands.SET_SELECTION_STATE.setPosition(130);
			SharedMetadataCommands.SET_SELECTION_STATE_SIMPLE.setPosition(140);
			// 145 places SET_SELECTION_STATE_BY_FILTER between SIMPLE (140) and
			// CLEAR_SELECTION_STATE (150).
			SharedMetadataCommands.SET_SELECTION_STATE_BY_FILTER.setPosition(145);
			SharedMetadataCommands.CLEAR_SELECTION_STATE.setPosition(150);
			SharedMetadataCommands.CLEAR_SELECTION_STATES.setPosition(160);
			SharedMetadataCommands.CLEAR_ALL_SELECTION_STATES.setPosition(170);
			SharedMetadataCommands.SAVE_DATA.setPosition(180);
			SharedMetadataCommands.RESET_DATA.setPosition(190);
			SharedMetadataCommands.REFRESH_DATA.setPosition(200);
			// Alignment gets 210 and visibility 220, the reverse of the order in which they were
			// built.
			SharedMetadataCommands.SET_RESULT_ALIGNMENT.setPosition(210);
			SharedMetadataCommands.SET_RESULT_VISIBILITY.setPosition(220);
			SharedMetadataCommands.SET_CONDITION_STATE.setPosition(230);
			SharedMetadataCommands.SET_EXCEPTION_STATE.setPosition(240);
			SharedMetadataCommands.SET_SORTING.setPosition(250);
			SharedMetadataCommands.SET_VARIABLES_STATE.setPosition(260);
			// 270 and 280 close the data-refresh run. 290 stays unused before
			// STORE_BOOKMARK_DIALOG's 300.
			SharedMetadataCommands.FULL_DATA_REFRESH.setPosition(270);
			SharedMetadataCommands.RELOAD_DATA.setPosition(280);

		}

        /// <summary>
        /// Has an empty body. NoInlining keeps calls to it as real calls. Because the class
        /// declares an explicit static constructor, the first such call runs that constructor,
        /// building every command, before the empty body executes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void enw () {
        }

        /// <summary>
        /// Returns command for setting the state of holded objects
        /// <code>
        /// &lt;SET_MODULE_STATE&gt;
        /// &lt;TARGET_ITEM_REF/&gt;
        /// &lt;MOD_ALIAS/&gt;
        /// &lt;NEW_ACTIVE_STATE/&gt;
        /// &lt;/SET_MODULE_STATE&gt;
        /// </code>
        /// </summary>
        public static IMetadataCommand SET_MODULE_STATE
        {
            // Returns the field directly. The static constructor has already run by the time any
            // static property is read.
            get
            {
                return setModuleState;
            }

        }

        /// <summary>
        /// Returns command for creating new item. This command is handled by portal.
        /// <code>
        /// &lt;CREATE_ITEM&gt;
        /// &lt;NAME/&gt;
        /// &lt;TYPE/&gt;
        /// &lt;INIT_PARAMETERS/&gt;
        /// &lt;WEB_ITEM&gt;Item holded by container&lt;/WEB_ITEM&gt;
        /// &lt;/CREATE_ITEM&gt;
        /// </code>
        /// </summary>
        public static IMetadataCommand CREATE_ITEM
        {
            // Returns the CGR_ITEM command that carries the "dummy" keys.
            get
            {
                return createItem;
            }

        }

        /// <summary>
        /// Open dialog for setting global properties of items.
        /// <code>
        /// &lt;OPEN_DIALOG_PROPERTIES_PANE&gt;
        /// &lt;PROPERTIES_SOURCE default="ITEM_PROPERTIES"/&gt;
        /// &lt;PROPERTIES_SET default="PROP_SET_PREDEFINED"/&gt;
        /// &lt;PROPERTIES_GROUP_DISPLAY default="F4_PGD_DEFAULT"/&gt;
        /// &lt;/OPEN_DIALOG_PROPERTIES_PANE&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand OPEN_DIALOG_PROPERTIES_PANE
        {
            // The three defaults shown in the doc are the getName() values read once at
            // initialization.
            get
            {
                return openDialogPropertiesPane;
            }

        }

        

        /// <summary>
        /// No doc comment. It returns the parameterless hidden command named SUPPRESS_VALIDATION.
        /// </summary>
        public static IMetadataCommand SUPPRESS_VALIDATION { get {return suppressValidation; }

}

        

        /// <summary>
        /// No doc comment. It returns the CGR_DP command with two mandatory and two short-form
        /// parameters, positioned at 115.
        /// </summary>
        public static IMetadataCommand SAVE_VIEW { get {return saveView; }

}

        /// <summary>
        /// Builds a hidden command with no parameters. For example, createSimpleHidden("OK") yields
        /// name OK, Localization as text type, caption and description "dummy", group CGR_HIDDEN,
        /// and a new empty array.
        /// </summary>
        private static IMetadataCommand createSimpleHidden(String name)
        {
            // Called before construction in all three factories.
            MetadataCommand.epv();
            // A new zero-length array is allocated for each call, so no two commands share one
            // array instance.
            return new MetadataCommand(name, typeof(Localization), "dummy", "dummy", SharedMetadataCommandGroup.CGR_HIDDEN, new IMetadataItemParameter[0]);
        }

        /// <summary>
        /// Command for refreshing portal favorites.
        /// </summary>
        public static IMetadataCommand REFRESH_PORTAL_FAVORITES {
            // Parameterless hidden command.
            get {return refreshPortalFavorites; }

}

        /// <summary>
        /// Command for suppressing the passive transfer.
        /// </summary>
        public static IMetadataCommand SUPPRESS_PASSIVE_TRANSFER {
            // Parameterless hidden command.
            get {return suppressPassiveTransfer; }

}

        /// <summary>
        /// Command for validating.
        /// </summary>
        public static IMetadataCommand VALIDATE {
            // Parameterless hidden command.
            get {return validate; }

}

        /// <summary>
        /// Command for toggling the tray.
        /// </summary>
        public static IMetadataCommand TOGGLE_TRAY {
            // Parameterless hidden command.
            get {return toggleTray; }

}

        /// <summary>
        /// Command for toggling the advanced mode.
        /// </summary>
        public static IMetadataCommand TOGGLE_ADVANCED {
            get {return toggleAdvanced; }

}

        /// <summary>
        /// Command for toggling the verbose mode.
        /// </summary>
        public static IMetadataCommand TOGGLE_VERBOSE {
            get {return toggleVerbose; }

}

        /// <summary>
        /// The only factory that lets the caller choose caption, description and group. The
        /// parameters array is passed on as given, so its order is the order written in the static
        /// constructor.
        /// </summary>
        private static IMetadataCommand create(String name, String caption, String description, IMetadataGroup group, IMetadataItemParameter[] parameters)
        {
            // The same call precedes construction in createSimpleHidden and createHidden.
            MetadataCommand.epv();
            // Every command, whichever factory builds it, receives typeof(Localization) as its
            // second argument.
            return new MetadataCommand(name, typeof(Localization), caption, description, group, parameters);
        }

        /// <summary>
        /// Equivalent to calling create with "dummy", "dummy" and CGR_HIDDEN.
        /// SELECTION_CELL_CLICKED is built exactly that way through create.
        /// </summary>
        private static IMetadataCommand createHidden(String name, IMetadataItemParameter[] parameters)
        {
            // Called before each hidden construction, as in the other factories.
            MetadataCommand.epv();
            return new MetadataCommand(name, typeof(Localization), "dummy", "dummy", SharedMetadataCommandGroup.CGR_HIDDEN, parameters);
        }

        
        /// <summary>
        /// Open query properties dialog.
        /// <code>
        /// &lt;OPEN_QUERY_PROP_DIALOG&gt;
        /// &lt;DATA_PROVIDER_REF/&gt;
        /// &lt;/OPEN_QUERY_PROP_DIALOG&gt;
        /// </code>
        ///
        /// </summary>
        [Obsolete]
        public static IMetadataCommand OPEN_QUERY_PROP_DIALOG {
            // Obsolete only warns callers at compile time. The command is still built and
            // returned.
            get {return openQueryPropDialog; }

}

        
        /// <summary>
        /// Open characteristic properties dialog.
        /// <code>
        /// &lt;OPEN_CHAR_PROP_DIALOG&gt;
        /// &lt;DATA_PROVIDER_REF/&gt;
        /// &lt;CHARACTERISTIC/&gt;
        /// &lt;/OPEN_CHAR_PROP_DIALOG&gt;
        /// </code>
        ///
        /// </summary>
        [Obsolete]
        public static IMetadataCommand OPEN_CHAR_PROP_DIALOG {
            // Obsolete, but the command is still built in the static constructor and returned
            // here.
            get {return openCharPropDialog; }

}

        
        /// <summary>
        /// dialog for selecting values of a characteristic.
        /// <code>
        /// &lt;OPEN_SELECTOR_DIALOG&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF/&gt;
        /// &lt;CHARACTERISTIC/&gt;
        /// &lt;LINKED_DATA_PROVIDER_REF_LIST/&gt;
        /// &lt;/OPEN_SELECTOR_DIALOG&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand OPEN_SELECTOR_DIALOG {
            // Positioned at 60.
            get {return openSelectorDialog; }

}

        
        /// <summary>
        /// Open chart dialog.
        /// <code>
        /// &lt;OPEN_CHART_DIALOG&gt;
        /// &lt;ITEM_REF/&gt;
        /// &lt;/OPEN_CHART_DIALOG&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand OPEN_CHART_DIALOG {
            // Positioned at 70.
            get {return openChartDialog; }

}

        
        /// <summary>
        /// Open dialog for load state of components.
        /// <code>
        /// &lt;OPEN_STATE_LOAD_DIALOG&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF/&gt;
        /// &lt;/OPEN_STATE_LOAD_DIALOG&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand OPEN_STATE_LOAD_DIALOG {
            // Positioned at 80.
            get {return openStateLoadDialog; }

}

        
        /// <summary>
        /// Open dialog for saveing state of components.
        /// <code>
        /// &lt;OPEN_STATE_SAVE_DIALOG&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF/&gt;
        /// &lt;/OPEN_STATE_SAVE_DIALOG&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand OPEN_STATE_SAVE_DIALOG {
            // Positioned at 90.
            get {return openStateSaveDialog; }

}

        
        /// <summary>
        /// Open dialog for checking values.
        /// <code>
        /// &lt;VALUES_CHECK&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF&gt;&lt;/TARGET_DATA_PROVIDER_REF&gt;
        /// &lt;/VALUES_CHECK&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand VALUES_CHECK {
            // Not positioned.
            get {return valuesCheck; }

}

        /// <summary>
        /// Command for turning x and y axes.
        /// <code>
        /// &lt;SWAP_AXES&gt;
        /// &lt;DATA_PROVIDER_REF&gt;DataProviderId String.&lt;/DATA_PROVIDER_REF&gt;
        /// &lt;/SWAP_AXES&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SWAP_AXES {
            // Positioned at 100.
            get {return swapAxes; }

}

        /// <summary>
        /// Open dialog for a list of documents matching the document class.
        /// <code>
        /// &lt;OPEN_DOCUMENT_LIST_DIALOG&gt;
        /// &lt;DOCUMENT_CLASS&gt;D&lt;/DOCUMENT_CLASS&gt;
        /// &lt;/OPEN_DOCUMENT_LIST_DIALOG&gt;
        /// </code>D= document
        /// </summary>
        public static IMetadataCommand OPEN_DOCUMENT_LIST_DIALOG {
            // Positioned at 110.
            get {return openDocumentListDialog; }

}

        
        /// <summary>
        /// Command for toggling between layout mode and data mode.
        /// <code>
        /// &lt;DISPLAYMODE_SWITCH&gt;
        /// &lt;SHOW_SELECTION_PROPERTIES&gt;Boolean String&lt;/SHOW_SELECTION_PROPERTIES&gt;
        /// &lt;/DISPLAYMODE_SWITCH&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand DISPLAYMODE_SWITCH {
            get {return displayModeSwitch; }

}

        
        /// <summary>
        /// Command for drilling down.
        /// <code>
        /// &lt;DRILL_DOWN&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF_LIST&gt;DataProviderId String.&lt;/TARGET_DATA_PROVIDER_REF_LIST&gt;
        /// &lt;CHARACTERISTIC&gt;Characteristic String&lt;/CHARACTERISTIC&gt;
        /// &lt;AXIS&gt;Drill_Axis_Rows or Drill_Axis_Columns.&lt;/AXIS&gt;
        /// &lt;AXIS_POSITION&gt;-1 / x position (negative number defines a drill at the end)&lt;/AXIS_POSITION&gt;
        /// &lt;/DRILL_DOWN&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand DRILL_DOWN {
            // Positioned at 116.
            get {return drillDown; }

}

        
        /// <summary>
        /// Command for drilling up to a particular level by removing drilled character.
        /// <code>
        /// &lt;REMOVE_DRILL_DOWN&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF_LIST&gt;DataProviderId String.&lt;/TARGET_DATA_PROVIDER_REF_LIST&gt;
        /// &lt;CHARACTERISTIC&gt;	Characteristic String&lt;/CHARACTERISTIC&gt;
        /// &lt;/REMOVE_DRILL_DOWN&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand REMOVE_DRILL_DOWN {
            // Positioned at 117.
            get {return removeDrillDown; }

}

        
        /// <summary>
        /// Command for exchanging characteristics axis.
        /// <code>
        /// &lt;EXCHANGE&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF_LIST&gt;DataProviderId String.&lt;/TARGET_DATA_PROVIDER_REF_LIST&gt;
        /// &lt;FIRST_CHARACTERISTIC&gt;First Characteristic String&lt;/FIRST_CHARACTERISTIC&gt;
        /// &lt;SECOND_CHARACTERISTIC&gt;Second Characteristic String&lt;/SECOND_CHARACTERISTIC&gt;
        /// &lt;/EXCHANGE&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand EXCHANGE {
            // Positioned at 118.
            get {return exchange; }

}

        
        /// <summary>
        /// Command for enabling/disabling hierarchy.
        /// <code>
        /// &lt;SET_HIERARCHY&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF_LIST&gt;DataProviderId String.&lt;/TARGET_DATA_PROVIDER_REF_LIST&gt;
        /// &lt;CHARACTERISTIC&gt;Characteristic String&lt;/CHARACTERISTIC&gt;
        /// &lt;ACTIVE&gt;Boolean String&lt;/ACTIVE&gt;
        /// &lt;HIERARCHY_ID&gt;Hierarchy_ID String&lt;/HIERARCHY_ID&gt;
        /// &lt;INITIAL_DRILL_LEVEL&gt;Index of initial drilling level inside hierarchy String&lt;/INITIAL_DRILL_LEVEL&gt;
        /// &lt;/SET_HIERARCHY&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SET_HIERARCHY {
            // Positioned at 119.
            get {return setHierarchy; }

}

        
        /// <summary>
        /// Command for setting the drill state.
        /// <code>
        /// &lt;SET_DRILL_STATE&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF_LIST&gt;DataProviderId String.&lt;/TARGET_DATA_PROVIDER_REF_LIST&gt;
        /// &lt;DRILL_AXIS&gt;	Either Drill_Axis_Rows or Drill_Axis_Columns&lt;/DRILL_AXIS&gt;
        /// &lt;CHARACTERISTIC&gt;	Characteristic=String.&lt;/CHARACTERISTIC&gt;
        /// &lt;DRILL_STATE&gt;Either Drill_State_Collapsed or Drill_State_Expanded&lt;/DRILL_STATE&gt;
        /// &lt;DRILL_LEVEL&gt;String (can be MINIMUM_INT , VALID_INDEX or MAXIMUM_INT)&lt;/DRILL_LEVEL&gt;
        /// &lt;INDEX&gt; Index of member (legacy param).&lt;/INDEX&gt;
        /// &lt;/SET_DRILL_STATE&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SET_DRILL_STATE {
            // Positioned at 120.
            get {return setDrillState; }

}

        
        /// <summary>
        /// Command for setting characteristic selection.
        /// <code>
        /// &lt;SET_SELECTION_STATE&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF_LIST&gt;DataProviderId String.&lt;/TARGET_DATA_PROVIDER_REF_LIST&gt;
        /// &lt;CHARACTERISTICS_SELECTIONS&gt;CharacteristicsSelections&lt;/CHARACTERISTICS_SELECTIONS&gt;
        /// &lt;/SET_SELECTION_STATE&gt;
        /// </code>
        /// </summary>
        public static IMetadataCommand SET_SELECTION_STATE {
            // Positioned at 130.
            get {return setSelectionState; }

}

        
        /// <summary>
        /// Command for adding characteristic selection.
        /// <code>
        /// &lt;ADD_SELECTION_STATE&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF_LIST&gt;DataProviderId String.&lt;/TARGET_DATA_PROVIDER_REF_LIST&gt;
        /// &lt;CHARACTERISTICS_SELECTIONS&gt;CharacteristicsSelections&lt;/CHARACTERISTICS_SELECTIONS&gt;
        /// &lt;/ADD_SELECTION_STATE&gt;
        /// </code>
        /// </summary>
        public static IMetadataCommand ADD_SELECTION_STATE {
            // Hidden and unpositioned, although its parameters match SET_SELECTION_STATE.
            get {return addSelectionState; }

}

        
        /// <summary>
        /// Command for setting characteristic selections from a filter.
        /// <code>
        /// &lt;SET_SELECTION_STATE_BY_FILTER&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF_LIST&gt;DataProviderId String.&lt;/TARGET_DATA_PROVIDER_REF_LIST&gt;
        /// &lt;SELECTOR_INITIAL_STATE&gt;Selector_Initial_State_Kept / Selector_Initial_State_Deleted&lt;/SELECTOR_INITIAL_STATE&gt;
        /// &lt;VARIABLE_VARIANT&gt;Variable_Variant_None / Variable_Variant_Saved&lt;/VARIABLE_VARIANT&gt;
        /// &lt;VARIABLE_VALUES&gt;Variable_Values_Input_Enabled / Variable_Values_Input_Disabled / Variable_Values_Hide / Variable_Values_Hide_Optional / Variable_Values_Hide_Mandatory&lt;/VARIABLE_VALUES&gt;
        /// &lt;VARIABLE_SCREEN&gt;Variable_Screen_Execute_With_Filter / Variable_Screen_Execute_Always / Variable_Screen_Execute_Only_If_Empty&lt;/VARIABLE_SCREEN&gt;
        /// &lt;/SET_SELECTION_STATE_BY_FILTER&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SET_SELECTION_STATE_BY_FILTER {
            // Positioned at 145.
            get {return setSelectionStateByFilter; }

}

        
        /// <summary>
        /// Command for setting characteristic selections from a filter binding.
        /// <code>
        /// &lt;SET_SELECTION_STATE_BY_BINDING&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF_LIST&gt;DataProviderId String.&lt;/TARGET_DATA_PROVIDER_REF_LIST&gt;
        /// &lt;SELECTION_BINDINGS&gt;Selection_Bindings&lt;/SELECTION_BINDINGS&gt;
        /// &lt;/SET_SELECTION_STATE_BY_BINDING&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SET_SELECTION_STATE_BY_BINDING {
            get {return setSelectionStateByBinding; }

}

        
        /// <summary>
        /// Commad for defining selection state by sign and operator
        /// <code>
        /// &lt;SET_SELECTION_STATE_SIMPLE&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF_LIST&gt;DataProviderId String.&lt;/TARGET_DATA_PROVIDER_REF_LIST&gt;
        /// &lt;CHARACTERISTIC&gt;Characteristic String&lt;/CHARACTERISTIC&gt;
        /// &lt;RANGE_SELECTION_SIGN&gt;Selection_ID_Exclude / Selection_ID_Include&lt;/RANGE_SELECTION_SIGN&gt;
        /// &lt;RANGE_SELECTION_OPERATOR&gt;Selection_Type_Interval / Selection_Type_SingleValue&lt;/RANGE_SELECTION_OPERATOR&gt;
        /// &lt;/SET_SELECTION_STATE_SIMPLE&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SET_SELECTION_STATE_SIMPLE {
            // Positioned at 140.
            get {return setSelectionStateSimple; }

}

        
        /// <summary>
        /// Clears the given characteristic's selection state from the given data provider.
        /// <code>
        /// &lt;CLEAR_SELECTION_STATE&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF_LIST&gt;DataProviderId String.&lt;/TARGET_DATA_PROVIDER_REF_LIST&gt;
        /// &lt;CHARACTERISTIC&gt;Characteristic String&lt;/CHARACTERISTIC&gt;
        /// &lt;/CLEAR_SELECTION_STATE&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand CLEAR_SELECTION_STATE {
            // Positioned at 150.
            get {return clearSelectionState; }

}

        
        /// <summary>
        /// Clears all given characteristics' selection states from the given data provider.
        /// <code>
        /// &lt;CLEAR_SELECTION_STATES&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF_LIST&gt;DataProviderId String.&lt;/TARGET_DATA_PROVIDER_REF_LIST&gt;
        /// &lt;CHARACTERISTIC_LIST&gt;CharacteristicList&lt;/CHARACTERISTIC_LIST&gt;
        /// &lt;/CLEAR_SELECTION_STATES&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand CLEAR_SELECTION_STATES {
            // Positioned at 160.
            get {return clearSelectionStates; }

}

        
        /// <summary>
        /// Clears all characteristics' selection states from the given data provider.
        /// <code>
        /// &lt;CLEAR_ALL_SELECTION_STATES&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF_LIST&gt;DataProviderId String.&lt;/TARGET_DATA_PROVIDER_REF_LIST&gt;
        /// &lt;/CLEAR_ALL_SELECTION_STATES&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand CLEAR_ALL_SELECTION_STATES {
            // Positioned at 170.
            get {return clearAllSelectionStates; }

}

        
        /// <summary>
        /// Command for setting variables state.
        /// <code>
        /// &lt;SET_VARIABLES_STATE&gt;
        /// &lt;TARGET_VARIABLE_CONTAINER_REF&gt;Target_Variable_Container_Ref&lt;/TARGET_VARIABLE_CONTAINER_REF&gt;
        /// &lt;VARIABLE_VALUES&gt;Variable_Values_Input_Enabled / Variable_Values_Input_Disabled / Variable_Values_Hide / Variable_Values_Hide_Optional / Variable_Values_Hide_Mandatory&lt;/VARIABLE_VALUES&gt;
        /// &lt;VARIABLE_VARIANT&gt;Variable_Variant_None / Variable_Variant_Saved&lt;/VARIABLE_VARIANT&gt;
        /// &lt;VARIABLE_SCREEN&gt;Variable_Screen_Execute_With_Filter / Variable_Screen_Execute_Always / Variable_Screen_Execute_Only_If_Empty&lt;/VARIABLE_SCREEN&gt;
        /// &lt;/SET_VARIABLES_STATE&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SET_VARIABLES_STATE {
            // Positioned at 260.
            get {return setVariablesState; }

}

        
        /// <summary>
        /// Command for setting result visibility.
        /// <code>
        /// &lt;SET_RESULT_VISIBILITY&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF_LIST&gt;DataProviderId String.&lt;/TARGET_DATA_PROVIDER_REF_LIST&gt;
        /// &lt;CHARACTERISTIC&gt;Measure_Id&lt;/CHARACTERISTIC&gt;
        /// &lt;RESULT_VISIBILITY&gt;Result_Invisible / Result_Visible&lt;/RESULT_VISIBILITY&gt;
        /// &lt;/SET_RESULT_VISIBILITY&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SET_RESULT_VISIBILITY {
            // Positioned at 220.
            get {return setResultVisibility; }

}

        
        /// <summary>
        /// Command for setting result alignment.
        /// <code>
        /// &lt;SET_RESULT_ALIGNMENT&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF_LIST&gt;DataProviderId String.&lt;/TARGET_DATA_PROVIDER_REF_LIST&gt;
        /// &lt;DRILL_AXIS&gt;Axis_Id&lt;/DRILL_AXIS&gt;
        /// &lt;RESULT_ALIGNMENT&gt;Result_Alignment_Left / Result_Alignment_Right / Result_Alignment_Center&lt;/RESULT_ALIGNMENT&gt;
        /// &lt;/SET_RESULT_ALIGNMENT&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SET_RESULT_ALIGNMENT {
            // Positioned at 210.
            get {return setResultAlignment; }

}

        
        /// <summary>
        /// Command for setting currency conversion.
        /// <code>
        /// &lt;SET_CURRENCY_TRANSLATION&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF_LIST&gt;DataProviderId String.&lt;/TARGET_DATA_PROVIDER_REF_LIST&gt;
        /// &lt;TRANSLATION_MODE&gt;OFF / AUTOMATICALLY / AUTOMATICALLY_WO_BUTTON / USER&lt;/TRANSLATION_MODE&gt;
        /// &lt;TARGET_CURRENCY&gt;Target_Currency String&lt;/TARGET_CURRENCY&gt;
        /// &lt;APPLY_DEFAULT_TRANSLATION&gt;True / False.&lt;/APPLY_DEFAULT_TRANSLATION&gt;
        /// &lt;/SET_CURRENCY_TRANSLATION&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SET_CURRENCY_TRANSLATION {
            get {return setCurrencyTranslation; }

}

        
        /// <summary>
        /// Command for setting node alignment
        /// <code>
        /// &lt;SET_NODE_ALIGNMENT&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF_LIST&gt;DataProviderId String.&lt;/TARGET_DATA_PROVIDER_REF_LIST&gt;
        /// &lt;CHARACTERISTIC&gt;Measure_Id&lt;/CHARACTERISTIC&gt;
        /// &lt;RESULT_ALIGNMENT&gt;Result_Alignment_Left / Result_Alignment_Right / Result_Alignment_Center&lt;/RESULT_ALIGNMENT&gt;
        /// &lt;/SET_NODE_ALIGNMENT&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SET_NODE_ALIGNMENT {
            get {return setNodeAlignment; }

}

        
        /// <summary>
        /// ** Command for setting a condition def.
        /// <code>
        /// &lt;SET_CONDITION&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF_LIST&gt;DataProviderId String.&lt;/TARGET_DATA_PROVIDER_REF_LIST&gt;
        /// &lt;CONDITION&gt;Condition String&lt;/CONDITION&gt;
        /// &lt;DESCRIPTION&gt;Description String&lt;/DESCRIPTION&gt;
        /// &lt;ACTIVE&gt;Boolean String&lt;/ACTIVE&gt;
        /// &lt;DRILL_CONTEXT&gt;Drill_Context_None / Drill_Context_Free / Drill_Context_Constraint&lt;/DRILL_CONTEXT&gt;
        /// &lt;DATA_CELL_CONDITIONS&gt;Data_Cell_Conditions&lt;/DATA_CELL_CONDITIONS&gt;
        /// &lt;/SET_CONDITION&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SET_CONDITION {
            get {return setCondition; }

}

        
        /// <summary>
        /// Command for setting condition state.
        /// <code>
        /// &lt;SET_CONDITION_STATE&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF_LIST&gt;DataProviderId String.&lt;/TARGET_DATA_PROVIDER_REF_LIST&gt;
        /// &lt;CONDITION&gt;Condition String&lt;/CONDITION&gt;
        /// &lt;OBJECT_STATE&gt;NONE / REMOVE / IN_SELECTION&lt;/OBJECT_STATE&gt;
        /// &lt;/SET_CONDITION_STATE&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SET_CONDITION_STATE {
            // Positioned at 230.
            get {return setConditionState; }

}

        
        /// <summary>
        /// Command for setting exception states.
        /// <code>
        /// &lt;SET_EXCEPTION&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF_LIST&gt;DataProviderId String.&lt;/TARGET_DATA_PROVIDER_REF_LIST&gt;
        /// &lt;EXCEPTION&gt;Exception String&lt;/EXCEPTION&gt;
        /// &lt;DESCRIPTION&gt;Description String&lt;/DESCRIPTION&gt;
        /// &lt;ACTIVE&gt;Boolean String&lt;/ACTIVE&gt;
        /// &lt;EVALUATION_AFTER_CALCULATION&gt;Boolean String&lt;/EVALUATION_AFTER_CALCULATION&gt;
        /// &lt;EXCEPTION_THRESHOLD_LIST&gt;ExceptionThresholdList.&lt;/EXCEPTION_THRESHOLD_LIST
        /// &lt;CHARACTERISTIC_CONTEXT_LIST&gt;CharacteristicContextList.&lt;/CHARACTERISTIC_CONTEXT_LIST
        /// &lt;CHARACTERISTIC_CONTEXT_OPT&gt;Characteristic_Context_Optimized_Visibility / Characteristic_Context_Real_Visibility&lt;/CHARACTERISTIC_CONTEXT_OPT 
        /// &lt;STRUCTURE_CONTEXT_LIST&gt;StructureContextList.&lt;/STRUCTURE_CONTEXT_LIST
        /// &lt;AXIS_TO_APPLY_ALERT_LEVELS&gt;axis_id_columns / axis_id_rows&lt;/AXIS_TO_APPLY_ALERT_LEVELS
        /// &lt;APPLY_ALERT_LVL_TO_DATA_CELLS&gt;Boolean String&lt;/APPLY_ALERT_LVL_TO_DATA_CELLS&gt;
        /// &lt;/SET_EXCEPTION&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SET_EXCEPTION {
            get {return setException; }

}

        
        /// <summary>
        /// Command for setting exception state.
        /// <code>
        /// &lt;SET_EXCEPTION_STATE&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF_LIST&gt;DataProviderId String.&lt;/TARGET_DATA_PROVIDER_REF_LIST&gt;
        /// &lt;EXCEPTION&gt;Exception String&lt;/EXCEPTION&gt;
        /// &lt;OBJECT_STATE&gt;NONE / REMOVE / IN_SELECTION&lt;/OBJECT_STATE&gt;
        /// &lt;/SET_EXCEPTION_STATE&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SET_EXCEPTION_STATE {
            // Positioned at 240.
            get {return setExceptionState; }

}

        
        /// <summary>
        /// Command for setting sorting.
        /// <code>
        /// &lt;SET_SORTING&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF_LIST&gt;DataProviderId String.&lt;/TARGET_DATA_PROVIDER_REF_LIST&gt;
        /// &lt;CHARACTERISTIC&gt;Characteristic String&lt;/CHARACTERISTIC&gt;
        /// &lt;SORTING_TYPE&gt;Sorting_Type_Ascending / Sorting_Type_Descending / Sorting_Type_None&lt;/SORTING_TYPE&gt;
        /// &lt;/SET_SORTING&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SET_SORTING {
            // Positioned at 250.
            get {return setSorting; }

}

        
        /// <summary>
        /// Command for setting data cell properties.
        /// <code>
        /// &lt;SET_DATA_CELL_PROPERITES&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF_LIST&gt;DataProviderId String.&lt;/TARGET_DATA_PROVIDER_REF_LIST&gt;
        /// &lt;DATA_CELL&gt;X_pos Y_pos&lt;/DATA_CELL&gt;
        /// &lt;DECIMAL_PLACES&gt;decimal places String&lt;/DECIMAL_PLACES&gt;
        /// &lt;SCALING_FACTOR&gt;Factor_None / Factor_Thousands (*1.000) / Factor_Millions (*1.000.000) / Factor_Billions (*1.000.000.000)&lt;/SCALING_FACTOR&gt;
        /// &lt;EMPHASIZED&gt;Boolean String&lt;/EMPHASIZED&gt;
        /// &lt;/SET_DATA_CELL_PROPERITES&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SET_DATA_CELL_PROPERITES {
            // The property name keeps the same spelling as the command name string.
            get {return setDataCellProperties; }

}

        
        /// <summary>
        /// Command for setting list calculation in planning mode.
        /// <code>
        /// &lt;SET_LIST_CALCULATION&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF_LIST&gt;DataProviderId String.&lt;/TARGET_DATA_PROVIDER_REF_LIST&gt;
        /// &lt;DATA_CELL&gt;X_pos Y_pos&lt;/DATA_CELL&gt;
        /// &lt;CUMULATION&gt;Calc_Type_None / Calc_Type_Add / Calc_Type_Subtract / Calc_Type_Quotient / Calc_Type_Product&lt;/CUMULATION&gt;
        /// &lt;DETAIL_CALCULATION&gt;Calc_Type_None / Calc_Type_Add / Calc_Type_Subtract / Calc_Type_Quotient&lt;/DETAIL_CALCULATION&gt;
        /// &lt;DETAIL_CALCULATION_DIRECTION&gt;Calc_Dir_Horizontal / Calc_Dir_Vertical / Calc_Dir_Horizontal_And_Vertical&lt;/DETAIL_CALCULATION_DIRECTION&gt;
        /// &lt;APPLY_DETAIL_CALC_TO_RESULTS&gt;Boolean String&lt;/APPLY_DETAIL_CALC_TO_RESULTS&gt;
        /// &lt;RESULT_CALCULATION&gt;Calc_Type_None / Calc_Type_Add / Calc_Type_Subtract / Calc_Type_Quotient&lt;/RESULT_CALCULATION&gt;
        /// &lt;RESULT_CALC_BASED_CALC_VALUES&gt;Boolean String&lt;/RESULT_CALC_BASED_CALC_VALUES&gt;
        /// &lt;/SET_LIST_CALCULATION&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SET_LIST_CALCULATION {
            get {return setListCalculation; }

}

        
        /// <summary>
        /// Command for setting an axis hierarchy.
        /// <code>
        /// &lt;SET_AXIS_HIERARCHY&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF_LIST&gt;DataProviderId String.&lt;/TARGET_DATA_PROVIDER_REF_LIST&gt;
        /// &lt;DRILL_AXIS&gt;Drill_Axis_Rows / Drill_Axis_Columns&lt;/DRILL_AXIS&gt;
        /// &lt;ACTIVE&gt;Boolean String&lt;/ACTIVE&gt;
        /// &lt;DESCRIPTION&gt;Description String&lt;/DESCRIPTION&gt;
        /// &lt;INITIAL_DRILL_LEVEL&gt;Index of initial drilling level&lt;/INITIAL_DRILL_LEVEL&gt;
        /// &lt;/SET_AXIS_HIERARCHY&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SET_AXIS_HIERARCHY {
            get {return setAxisHierarchy; }

}

        
        /// <summary>
        /// Command for setting the presentation of characteristic elements.
        /// <code>
        /// &lt;SET_PRESENTATION&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF_LIST&gt;DataProviderId String.&lt;/TARGET_DATA_PROVIDER_REF_LIST&gt;
        /// &lt;CHARACTERISTIC&gt;Characteristic String&lt;/CHARACTERISTIC&gt;
        /// &lt;HIERARCHY_NODE_TYPE&gt;Member_Specific / Member_All&lt;/HIERARCHY_NODE_TYPE&gt;
        /// &lt;ATTRIBUTE&gt;Attribute String&lt;/ATTRIBUTE&gt;
        /// &lt;PRESENTATION_AREA&gt;Presentation_Area_Tuple&lt;/PRESENTATION_AREA&gt;
        /// &lt;MEMBER_PRESENTATION_LIST&gt;Memeber_Presentation_List&lt;/MEMBER_PRESENTATION_LIST&gt;
        /// &lt;/SET_PRESENTATION&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SET_PRESENTATION {
            get {return setPresentation; }

}

        
        /// <summary>
        /// Command for setting the attributes of a characteristic.
        /// <code>
        /// &lt;SET_ATTRIBUTES&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF_LIST&gt;DataProviderId String.&lt;/TARGET_DATA_PROVIDER_REF_LIST&gt;
        /// &lt;CHARACTERISTIC&gt;Characteristic String&lt;/CHARACTERISTIC&gt;
        /// &lt;ATTRIBUTE&gt;Attribute String&lt;/ATTRIBUTE&gt;
        /// &lt;PRESENTATION_AREA&gt;Presentation_Area_Role_Attribute / Presentation_Area_Role_Grouping&lt;/PRESENTATION_AREA&gt;
        /// &lt;ATTRIBUTE_LIST&gt;Attribute_String_List&lt;/ATTRIBUTE_LIST&gt;
        /// &lt;/SET_ATTRIBUTES&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SET_ATTRIBUTES {
            get {return setAttributes; }

}

        
        /// <summary>
        /// Command for handling export actions.
        /// <code>
        /// &lt;EXPORT&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF_LIST&gt;DataProviderId String.&lt;/TARGET_DATA_PROVIDER_REF_LIST&gt;
        /// &lt;EXPORT_FORMAT&gt;e_excel / e_excel_only_status / e_spreadsheet / e_html / e_html_full / e_html_data_only / e_pdf / e_pqtr / e_xls&lt;/EXPORT_FORMAT&gt;
        /// &lt;REDIRECT_URL&gt;Redirect_URL String&lt;/REDIRECT_URL&gt;
        /// &lt;/EXPORT&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand EXPORT {
            // In CGR_EXPORT.
            get {return export; }

}

        
        /// <summary>
        /// Command for activating or deactivating the data entry mode for planning applications.
        /// <code>
        /// &lt;SET_DATA_ENTRY_MODE&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF_LIST&gt;DataProviderId String.&lt;/TARGET_DATA_PROVIDER_REF_LIST&gt;
        /// &lt;ACTIVE&gt;Boolean String&lt;/ACTIVE&gt;
        /// &lt;/SET_DATA_ENTRY_MODE&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SET_DATA_ENTRY_MODE {
            get {return setDataEntryMode; }

}

        
        /// <summary>
        /// Command for setting the zero presentation.
        /// <code>
        /// &lt;SET_ZERO_PRESENTATION&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF_LIST&gt;DataProviderId String.&lt;/TARGET_DATA_PROVIDER_REF_LIST&gt;
        /// &lt;ZERO_PRESENTATION&gt;Zero_Presentation_String_Only / Zero_Presentation_Full&lt;/ZERO_PRESENTATION&gt;
        /// &lt;ZERO_PRESENTATION_STRING&gt;String&lt;/ZERO_PRESENTATION_STRING&gt;
        /// &lt;/SET_ZERO_PRESENTATION&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SET_ZERO_PRESENTATION {
            get {return setZeroPresentation; }

}

        
        /// <summary>
        /// Command for setting the sign presentation.
        /// <code>
        /// &lt;SET_SIGN_PRESENTATION&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF_LIST&gt;DataProviderId String.&lt;/TARGET_DATA_PROVIDER_REF_LIST&gt;
        /// &lt;SIGN_PRESENTATION&gt;Sign_Presentation_Positive_With_Sign_Negative_With_Sign / Sign_Presentation_Neutral / Sign_Presentation_Positive_and_Negative_With_Sign / Sign_Presentation_Brackets / Sign_Presentation_Natural&lt;/SIGN_PRESENTATION&gt;
        /// &lt;/SET_SIGN_PRESENTATION&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SET_SIGN_PRESENTATION {
            get {return setSignPresentation; }

}

        
        /// <summary>
        /// Command for launching the broadcaster.
        /// <code>
        /// &lt;LAUNCH_BROADCASTER&gt;
        /// &lt;START_OBJECT_TYPE&gt;Start_Object_Type String&lt;/START_OBJECT_TYPE&gt;
        /// &lt;START_WIZARD&gt;Boolean String&lt;/START_WIZARD&gt;
        /// &lt;/LAUNCH_BROADCASTER&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand LAUNCH_BROADCASTER {
            get {return launchBroadcaster; }

}

        
        /// <summary>
        /// Command for launching the Java broadcaster.
        /// <code>
        /// &lt;LAUNCH_BROADCASTER_JAVA&gt;
        /// &lt;START_OBJECT_TYPE&gt;Start_Object_Type String&lt;/START_OBJECT_TYPE&gt;
        /// &lt;START_WIZARD&gt;Boolean String&lt;/START_WIZARD&gt;
        /// &lt;/LAUNCH_BROADCASTER_JAVA&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand LAUNCH_BROADCASTER_JAVA {
            get {return launchBroadcasterJava; }

}

        
        /// <summary>
        /// RRI command.
        /// <code>
        /// &lt;RRI&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF&gt;DataProviderId String.&lt;/TARGET_DATA_PROVIDER_REF&gt;
        /// &lt;RRI_RECEIVER&gt;Target_Object_Id String&lt;/RRI_RECEIVER&gt;
        /// &lt;DATA_ROW&gt;X_pos String&lt;/DATA_ROW&gt;
        /// &lt;DATA_COLUMN&gt;Y_pos String&lt;/DATA_COLUMN&gt;
        /// &lt;CHARACTERISTIC&gt;Characteristic String&lt;/CHARACTERISTIC&gt;
        /// &lt;/RRI&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand RRI {
            get {return rri; }

}

        
        /// <summary>
        /// Command executing a planning sequence.
        /// <code>
        /// &lt;EXEC_PLANNING_SEQUENCE_SIMPLE&gt;
        /// &lt;TARGET_DATA_AREA_REF&gt;Target_Data_Area_Ref&lt;/TARGET_DATA_AREA_REF&gt;
        /// &lt;SYSTEM/&gt;
        /// &lt;PLANNING_SEQUENCE&gt;PlanningSequence&lt;/PLANNING_SEQUENCE&gt;
        /// &lt;VARIABLE_VARIANT/&gt;
        /// &lt;VARIABLE_VALUES/&gt;
        /// &lt;VARIABLE_SCREEN/&gt;
        /// &lt;/EXEC_PLANNING_SEQUENCE_SIMPLE&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand EXECUTE_PLANNING_SEQUENCE_SIMPLE {
            // Returns the command whose name string is EXEC_PLANNING_SEQUENCE_SIMPLE.
            get {return executePlanningSequenceSimple; }

}

        
        /// <summary>
        /// Command for executing a planning function by using its name.
        /// <code>
        /// &lt;EXEC_PLANNING_FUNCTION_SIMPLE&gt;
        /// &lt;TARGET_DATA_AREA_REF&gt;Target_Data_Area_Ref&lt;/TARGET_DATA_AREA_REF&gt;
        /// &lt;SYSTEM&gt;&lt;/SYSTEM&gt;
        /// &lt;PLANNING_FUNCTION&gt;Id of the planning function&lt;/PLANNING_FUNCTION&gt;
        /// &lt;SELECTOR_DATA_PROVIDER_REF&gt;Data provider whose selections are used&lt;/SELECTOR_DATA_PROVIDER_REF&gt;
        /// &lt;VARIABLE_VARIANT&gt;&lt;/VARIABLE_VARIANT&gt;
        /// &lt;VARIABLE_VALUES&gt;&lt;/VARIABLE_VALUES&gt;
        /// &lt;VARIABLE_SCREEN&gt;&lt;/VARIABLE_SCREEN&gt;
        /// &lt;/EXEC_PLANNING_FUNCTION_SIMPLE&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand EXECUTE_PLANNING_FUNCTION_SIMPLE {
            // Returns the command named EXEC_PLANNING_FUNCTION_SIMPLE.
            get {return executePlanningFunctionSimple; }

}

        
        /// <summary>
        /// Command for executing a planning function by using its instance.
        /// <code>
        /// &lt;EXEC_PLANNING_FUNCTION&gt;
        /// &lt;TARGET_DATA_AREA_REF&gt;Target_Data_Area_Ref&lt;/TARGET_DATA_AREA_REF&gt;
        /// &lt;SYSTEM&gt;&lt;/SYSTEM&gt;
        /// &lt;PLANNING_FUNCTION&gt;Id of the planning function&lt;/PLANNING_FUNCTION&gt;
        /// &lt;SELECTION_BINDINGS&gt;The selection bindings of the pf, equal to the selections of the underlying data provider&lt;/SELECTION_BINDINGS&gt;
        /// &lt;VARIABLE_VARIANT&gt;&lt;/VARIABLE_VARIANT&gt;
        /// &lt;VARIABLE_VALUES&gt;&lt;/VARIABLE_VALUES&gt;
        /// &lt;VARIABLE_SCREEN&gt;&lt;/VARIABLE_SCREEN&gt;
        /// &lt;/EXEC_PLANNING_FUNCTION&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand EXECUTE_PLANNING_FUNCTION {
            // Returns the command named EXEC_PLANNING_FUNCTION.
            get {return executePlanningFunction; }

}

        
        /// <summary>
        /// **
        /// <code>
        /// &lt;CONTINUE_EXECUTION&gt;
        /// &lt;TARGET_DATA_AREA_REF/&gt;
        /// &lt;/CONTINUE_EXECUTION&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand CONTINUE_EXECUTION {
            // Hidden through group CGR_HIDDEN, though built by create.
            get {return continueExecution; }

}

        
        /// <summary>
        /// **
        /// <code>
        /// &lt;CONTINUE_FILTER_EXECUTION&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF/&gt;
        /// &lt;/CONTINUE_FILTER_EXECUTION&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand CONTINUE_FILTER_EXECUTION {
            // Hidden through group CGR_HIDDEN, though built by create.
            get {return continueFilterExecution; }

}

        
        /// <summary>
        /// Command executing a process chain.
        /// <code>
        /// &lt;EXECUTE_PROCESS_CHAIN&gt;
        /// &lt;TARGET_DATA_AREA_REF&gt;Target_Data_Area_Ref&lt;/TARGET_DATA_AREA_REF&gt;
        /// &lt;SYSTEM/&gt;
        /// &lt;PROCESS_CHAIN&gt;ProcessChain&lt;/PROCESS_CHAIN&gt;
        /// &lt;SYNCHRONOUS/&gt;
        /// &lt;/EXECUTE_PROCESS_CHAIN&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand EXECUTE_PROCESS_CHAIN {
            get {return executeProcessChain; }

}

        
        /// <summary>
        /// **. Command for sending transient data
        /// <code>
        /// &lt;SAVE_DATA&gt;
        /// &lt;TARGET_DATA_AREA_REF&gt;&lt;/TARGET_DATA_AREA_REF&gt;
        /// &lt;/SAVE_DATA&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SAVE_DATA {
            // Positioned at 180.
            get {return saveData; }

}

        
        /// <summary>
        /// **
        /// <code>
        /// &lt;RESET_DATA_CELL_VALUE&gt;    
        /// &lt;TARGET_DATA_PROVIDER_REF     
        /// &lt;DATA_ROW            
        /// &lt;DATA_COLUMN         
        /// &lt;/RESET_DATA_CELL_VALUE&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand RESET_DATA_CELL_VALUE {
            // Hidden through group CGR_HIDDEN, though built by create.
            get {return resetDataCellValue; }

}

        
        /// <summary>
        /// **
        /// <code>
        /// &lt;LOCK_DATA_CELL_VALUE&gt;    
        /// &lt;TARGET_DATA_PROVIDER_REF                        
        /// &lt;DATA_ROW            
        /// &lt;DATA_COLUMN         
        /// &lt;ACTIVE             
        /// &lt;/LOCK_DATA_CELL_VALUE&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand LOCK_DATA_CELL_VALUE {
            // Hidden through group CGR_HIDDEN, though built by create.
            get {return lockDataCellValue; }

}

        
        /// <summary>
        /// Command for resetting transient data.
        /// <code>
        /// &lt;RESET_DATA&gt;
        /// &lt;TARGET_DATA_AREA_REF&gt;&lt;/TARGET_DATA_AREA_REF&gt;
        /// &lt;/RESET_DATA&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand RESET_DATA {
            // Positioned at 190.
            get {return resetData; }

}

        
        /// <summary>
        /// Command for simple data refresh.
        /// <code>
        /// &lt;REFRESH_DATA&gt;
        /// &lt;TARGET_DATA_AREA_REF&gt;&lt;/TARGET_DATA_AREA_REF&gt;
        /// &lt;/REFRESH_DATA&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand REFRESH_DATA {
            // Positioned at 200.
            get {return refreshData; }

}

        
        /// <summary>
        /// Load document command.
        /// <code>
        /// &lt;LOAD&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF&gt;&lt;/TARGET_DATA_PROVIDER_REF&gt;
        /// &lt;OPEN_SAVE_DIALOG_LAYOUT&gt;YES/NO/UNDEF&lt;/OPEN_SAVE_DIALOG_LAYOUT&gt;
        /// &lt;DISPLAY_SINGLE_FILTER_ENTRY&gt;true/false&lt;/DISPLAY_SINGLE_FILTER_ENTRY&gt;
        /// &lt;/LOAD&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand LOAD {
            get {return load; }

}

        
        /// <summary>
        /// Save document command.
        /// <code>
        /// &lt;SAVE&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF&gt;&lt;/TARGET_DATA_PROVIDER_REF&gt;
        /// &lt;OPEN_SAVE_DIALOG_LAYOUT&gt;YES/NO/UNDEF&lt;/OPEN_SAVE_DIALOG_LAYOUT&gt;
        /// &lt;/SAVE&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SAVE {
            get {return save; }

}

        
        /// <summary>
        /// Save as document command.
        /// <code>
        /// &lt;SAVE_AS&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF&gt;&lt;/TARGET_DATA_PROVIDER_REF&gt;
        /// &lt;OPEN_SAVE_DIALOG_LAYOUT&gt;YES/NO/UNDEF&lt;/OPEN_SAVE_DIALOG_LAYOUT&gt;
        /// &lt;DISPLAY_SINGLE_FILTER_ENTRY&gt;true/false&lt;/DISPLAY_SINGLE_FILTER_ENTRY&gt;
        /// &lt;/SAVE_AS&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SAVE_AS {
            get {return saveAs; }

}

        
        /// <summary>
        /// Command for setting data refresh mode (auto or triggered).
        /// <code>
        /// &lt;SET_RESULTSET_REFRESH_MODE&gt;
        /// &lt;RESULT_REFRESH_MODE&gt;Manual / Automatic&lt;/RESULT_REFRESH_MODE&gt;
        /// &lt;/SET_RESULTSET_REFRESH_MODE&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SET_RESULTSET_REFRESH_MODE {
            get {return setResultSetRefreshMode; }

}

        
        /// <summary>
        /// Command for triggering refresh on all data providers in a data provider group (data manager).
        /// <code>
        /// &lt;FULL_DATA_REFRESH&gt;
        /// &lt;NONE/&gt;
        /// &lt;/FULL_DATA_REFRESH&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand FULL_DATA_REFRESH {
            // Positioned at 270.
            get {return fullDataRefresh; }

}

        
        /// <summary>
        /// Command for reloading the data of a data provider.
        /// <code>
        /// &lt;RELOAD_DATA&gt;
        /// &lt;TARGET_DATA_PROVIDER_REF&gt;&lt;/TARGET_DATA_PROVIDER_REF&gt;
        /// &lt;/RELOAD_DATA&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand RELOAD_DATA {
            // Positioned at 280, the only command in CGR_DP_BASIC.
            get {return reloadData; }

}

        
        /// <summary>
        /// **
        /// <code>
        /// &lt;STORE_BOOKMARK_DIALOG&gt;
        /// &lt;ITEM_REF/&gt;
        /// &lt;/STORE_BOOKMARK_DIALOG&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand STORE_BOOKMARK_DIALOG {
            // Positioned at 300.
            get {return storeBookmarkDialog; }

}

        
        /// <summary>
        /// Command executed for generic event execution in runtime.
        /// <code>
        /// &lt;GENERIC_EVENT&gt;
        /// &lt;NAME/&gt;
        /// &lt;NAMED_PROPERTY_LIST/&gt;
        /// &lt;/GENERIC_EVENT&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand GENERIC_EVENT {
            get {return genericEvent; }

}

        
        /// <summary>
        /// Command opens dialog to select values for characteristic.
        /// <code>
        /// &lt;OPEN_DIALOG_SINGLE_SELECTOR&gt;
        /// &lt;GENERIC_KEY&gt;Generic Key.&lt;/GENERIC_KEY&gt;
        /// &lt;CHARACTERISTIC&gt;Characteristic String&lt;/CHARACTERISTIC&gt;
        /// &lt;PASSIVE_TYPE&gt;Type of value for passive transfer.&lt;/PASSIVE_TYPE&gt;
        /// &lt;PASSIVE_INDEX&gt;Index of value for passive transfer.&lt;/PASSIVE_INDEX&gt;
        /// &lt;PASSIVE_SUB_INDEX&gt;Sub Index of value for passive transfer.&lt;/PASSIVE_SUB_INDEX&gt;
        /// &lt;/OPEN_DIALOG_SINGLE_SELECTOR&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand OPEN_DIALOG_SINGLE_SELECTOR {
            get {return openDialogSingleSelector; }

}

        
        /// <summary>
        /// Command opens dialog to select files for loading.
        /// <code>
        /// &lt;OPEN_DIALOG_LOAD&gt;
        /// &lt;/OPEN_DIALOG_LOAD&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand OPEN_DIALOG_LOAD {
            get {return openDialogLoad; }

}

        
        /// <summary>
        /// Command opens dialog to select files for saving.
        /// <code>
        /// &lt;OPEN_DIALOG_SAVE&gt;
        /// &lt;/OPEN_DIALOG_SAVE&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand OPEN_DIALOG_SAVE {
            get {return openDialogSave; }

}

        
        /// <summary>
        /// Command opens dialog to select values for characteristic.
        /// <code>
        /// &lt;OPEN_DIALOG_SELECTOR&gt;
        /// &lt;CHARACTERISTIC/&gt;
        /// &lt;/OPEN_DIALOG_SELECTOR&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand OPEN_DIALOG_SELECTOR {
            get {return openDialogSelector; }

}

        
        /// <summary>
        /// ** Command opens dialog to edit a condition.
        /// <code>
        /// &lt;OPEN_DIALOG_CONDITIONWIZARD&gt;
        /// &lt;/OPEN_DIALOG_CONDITIONWIZARD&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand OPEN_DIALOG_CONDITIONWIZARD {
            get {return openDialogConditionWizard; }

}

        
        /// <summary>
        /// ** Command opens dialog to edit an exception.
        /// <code>
        /// &lt;OPEN_DIALOG_EXCEPTIONWIZARD&gt;
        /// &lt;/OPEN_DIALOG_EXCEPTIONWIZARD&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand OPEN_DIALOG_EXCEPTIONWIZARD {
            get {return openDialogExceptionWizard; }

}

        
        /// <summary>
        /// **
        /// <code>
        /// &lt;OPEN_DIALOG_SELECT_NEW_DOC&gt;
        /// &lt;/OPEN_DIALOG_SELECT_NEW_DOC&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand OPEN_DIALOG_SELECT_NEW_DOC {
            get {return openDialogSelectNewDoc; }

}

        
        /// <summary>
        /// Command for toggling the state of a componenet.
        /// <code>
        /// &lt;TOGGLE_STATE&gt;
        /// &lt;/TOGGLE_STATE&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand TOGGLE_STATE {
            get {return toggleState; }

}

        
        /// <summary>
        /// Command for first page of the wizard from help.
        /// <code>
        /// &lt;SHOW_FROM_HELP&gt;
        /// &lt;/SHOW_FROM_HELP&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SHOW_FROM_HELP {
            get {return showFromHelp; }

}

        
        /// <summary>
        /// Command for last page of the wizard from help.
        /// <code>
        /// &lt;SHOW_TO_HELP&gt;
        /// &lt;/SHOW_TO_HELP&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SHOW_TO_HELP {
            get {return showToHelp; }

}

        
        /// <summary>
        /// **
        /// <code>
        /// &lt;CHANGE_TAB_STRIP_ITEM&gt;
        /// &lt;TABSTRIPID/&gt;
        /// &lt;CURRENTINDEX/&gt;
        /// &lt;NEWACTIVEINDEX/&gt;
        /// &lt;/CHANGE_TAB_STRIP_ITEM&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand CHANGE_TAB_STRIP_ITEM {
            get {return changeTabStripItem; }

}

        
        /// <summary>
        /// **
        /// <code>
        /// &lt;CLOSE_TAB_STRIP_ITEM&gt;
        /// &lt;/CLOSE_TAB_STRIP_ITEM&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand CLOSE_TAB_STRIP_ITEM {
            get {return closeTabStripItem; }

}

        
        /// <summary>
        /// Command for changing a text presentation.
        /// <code>
        /// &lt;PRESENTATION_SWITCH&gt;
        /// &lt;TEXT_PRESENTATION/&gt;
        /// &lt;/PRESENTATION_SWITCH&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand PRESENTATION_SWITCH {
            get {return presentationSwitch; }

}

        
        /// <summary>
        /// Command for cofirmation.
        /// <code>
        /// &lt;OK&gt;
        /// &lt;/OK&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand OK {
            // Parameterless hidden command.
            get {return ok; }

}

        
        /// <summary>
        /// Command for Yes answer.
        /// <code>
        /// &lt;YES&gt;
        /// &lt;/YES&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand YES {
            get {return yes; }

}

        
        /// <summary>
        /// Command for No answer.
        /// <code>
        /// &lt;NO&gt;
        /// &lt;/NO&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand NO {
            get {return no; }

}

        
        /// <summary>
        /// Command for cancelling.
        /// <code>
        /// &lt;CANCEL&gt;
        /// &lt;/CANCEL&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand CANCEL {
            get {return cancel; }

}

        
        /// <summary>
        /// Command for applying result in compounded components.
        /// <code>
        /// &lt;APPLY&gt;
        /// &lt;/APPLY&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand APPLY {
            get {return apply; }

}

        
        /// <summary>
        /// Command for deleting items.
        /// <code>
        /// &lt;DELETE&gt;
        /// &lt;/DELETE&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand DELETE {
            get {return delete; }

}

        
        /// <summary>
        /// Command for deleting item.
        /// <code>
        /// &lt;DELETE_IDX&gt;
        /// &lt;INDEX&gt;Index of list item String.&lt;/INDEX&gt;
        /// &lt;/DELETE_IDX&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand DELETE_IDX {
            get {return deleteIdx; }

}

        
        /// <summary>
        /// Command for deleting item.
        /// <code>
        /// &lt;DELETE_NAME&gt;
        /// &lt;NAME&gt;Name String&lt;/NAME&gt;
        /// &lt;/DELETE_NAME&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand DELETE_NAME {
            get {return deleteName; }

}

        
        /// <summary>
        /// Command for editing items.
        /// <code>
        /// &lt;EDIT&gt;
        /// &lt;/EDIT&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand EDIT {
            get {return edit; }

}

        
        /// <summary>
        /// Command for editing item.
        /// <code>
        /// &lt;EDIT_IDX&gt;
        /// &lt;INDEX&gt;Index of list item String.&lt;/INDEX&gt;
        /// &lt;/EDIT_IDX&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand EDIT_IDX {
            get {return editIdx; }

}

        
        /// <summary>
        /// Command for editing item.
        /// <code>
        /// &lt;EDIT_NAME&gt;
        /// &lt;NAME&gt;Name String&lt;/NAME&gt;
        /// &lt;/EDIT_NAME&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand EDIT_NAME {
            get {return editName; }

}

        
        /// <summary>
        /// Command for creating new item.
        /// <code>
        /// &lt;ADD&gt;
        /// &lt;/ADD&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand ADD {
            get {return add; }

}

        
        /// <summary>
        /// Command for move item up.
        /// <code>
        /// &lt;MOVE_UP&gt;
        /// &lt;INDEX&gt;Index of list item String.&lt;/INDEX&gt;
        /// &lt;/MOVE_UP&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand MOVE_UP {
            get {return moveUp; }

}

        
        /// <summary>
        /// Command for move item down.
        /// <code>
        /// &lt;MOVE_DOWN&gt;
        /// &lt;INDEX&gt;Index of list item String.&lt;/INDEX&gt;
        /// &lt;/MOVE_DOWN&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand MOVE_DOWN {
            get {return moveDown; }

}

        
        /// <summary>
        /// Command for move selected item up.
        /// <code>
        /// &lt;MOVE_SELECTED_UP&gt;
        /// &lt;/MOVE_SELECTED_UP&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand MOVE_SELECTED_UP {
            get {return moveSelectedUp; }

}

        
        /// <summary>
        /// Command for move selected item down.
        /// <code>
        /// &lt;MOVE_SELECTED_DOWN&gt;
        /// &lt;/MOVE_SELECTED_DOWN&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand MOVE_SELECTED_DOWN {
            get {return moveSelectedDown; }

}

        
        /// <summary>
        /// Command for moving selected items to the start.
        /// <code>
        /// &lt;MOVE_SELECTED_TO_START&gt;
        /// &lt;/MOVE_SELECTED_TO_START&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand MOVE_SELECTED_TO_START {
            get {return moveSelectedToStart; }

}

        
        /// <summary>
        /// Command for moving selected items to the end.
        /// <code>
        /// &lt;MOVE_SELECTED_TO_END&gt;
        /// &lt;/MOVE_SELECTED_TO_END&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand MOVE_SELECTED_TO_END {
            get {return moveSelectedToEnd; }

}

        
        /// <summary>
        /// Command for moving items from left to right.
        /// <code>
        /// &lt;MOVE_LEFT_TO_RIGHT&gt;
        /// &lt;/MOVE_LEFT_TO_RIGHT&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand MOVE_LEFT_TO_RIGHT {
            get {return moveLeftToRight; }

}

        
        /// <summary>
        /// Command for selecting all items.
        /// <code>
        /// &lt;SELECT_ALL&gt;
        /// &lt;/SELECT_ALL&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SELECT_ALL {
            get {return selectAll; }

}

        
        /// <summary>
        /// Command for moving items from right to left.
        /// <code>
        /// &lt;MOVE_RIGHT_TO_LEFT&gt;
        /// &lt;/MOVE_RIGHT_TO_LEFT&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand MOVE_RIGHT_TO_LEFT {
            get {return moveRightToLeft; }

}

        
        /// <summary>
        /// Command for selection change.
        /// <code>
        /// &lt;SELECTION_CHANGED&gt;
        /// &lt;CONTROLID/&gt;
        /// &lt;/SELECTION_CHANGED&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SELECTION_CHANGED {
            get {return selectionChanged; }

}

        
        /// <summary>
        /// Command for selection cell clicked.
        /// <code>
        /// &lt;SELECTION_CELL_CLICKED&gt;
        /// &lt;ROW_INDEX/&gt;
        /// &lt;/SELECTION_CELL_CLICKED&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SELECTION_CELL_CLICKED {
            // Built through create with "dummy" keys and CGR_HIDDEN.
            get {return selectionCellClicked; }

}

        
        /// <summary>
        /// Command for sortnig the table by clicking on coulim.
        /// <code>
        /// &lt;SORT_COLUMN&gt;
        /// &lt;COLUMN_INDEX/&gt;
        /// &lt;/SORT_COLUMN&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SORT_COLUMN {
            get {return sortColumn; }

}

        
        /// <summary>
        /// Command for selecting the row by clicking on row.
        /// <code>
        /// &lt;ROW_CLICKED&gt;
        /// &lt;ROW_INDEX/&gt;
        /// &lt;/ROW_CLICKED&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand ROW_CLICKED {
            get {return rowClicked; }

}

        
        /// <summary>
        /// Command for selecting the column by clicking on column.
        /// <code>
        /// &lt;COLUMN_CLICKED&gt;
        /// &lt;COLUMN_INDEX/&gt;
        /// &lt;/COLUMN_CLICKED&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand COLUMN_CLICKED {
            get {return columnClicked; }

}

        
        /// <summary>
        /// Command for seletion the cell by clicking on cell.
        /// <code>
        /// &lt;CELL_CLICKED&gt;
        /// &lt;COLUMN_INDEX/&gt;
        /// &lt;ROW_INDEX/&gt;
        /// &lt;/CELL_CLICKED&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand CELL_CLICKED {
            get {return cellClicked; }

}

        
        /// <summary>
        /// Command for setting data by pressing send.
        /// <code>
        /// &lt;FILTER&gt;
        /// &lt;/FILTER&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand FILTER {
            get {return filter; }

}

        
        /// <summary>
        /// Command for toggling edit mode in text field.
        /// <code>
        /// &lt;TOGGLE_EDIT_MODE&gt;
        /// &lt;/TOGGLE_EDIT_MODE&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand TOGGLE_EDIT_MODE {
            get {return toggleEditMode; }

}

        
        /// <summary>
        /// Command for handling the drag and drop event.
        /// <code>
        /// &lt;DROP&gt;
        /// &lt;DROPOBJECTID/&gt;
        /// &lt;DROPOBJECTITEMID/&gt;
        /// &lt;DRAGOBJECTID/&gt;
        /// &lt;DRAGOBJECTITEMID/&gt;
        /// &lt;DROP_TYPE&gt;String defines type of item (either ELEMENT or NODE).&lt;/DROP_TYPE&gt;
        /// &lt;DROP_TAG&gt;It depends from drop type either element tag type or node tag type.&lt;/DROP_TAG&gt;
        /// &lt;/DROP&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand DROP {
            get {return drop; }

}

        
        /// <summary>
        /// Command causing update of a component.
        /// <code>
        /// &lt;UPDATE&gt;
        /// &lt;/UPDATE&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand UPDATE {
            get {return update; }

}

        
        /// <summary>
        /// Command for toggling the sorating state of title.
        /// <code>
        /// &lt;TOGGLE_TITLE_SORT_STATE&gt;
        /// &lt;CHARACTERISTIC/&gt;
        /// &lt;SORT_TARGET&gt;ROWS / COLUMNS&lt;/SORT_TARGET&gt;
        /// &lt;/TOGGLE_TITLE_SORT_STATE&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand TOGGLE_TITLE_SORT_STATE {
            get {return toggleTitleSortState; }

}

        
        /// <summary>
        /// Command for toggling the sorating state of headers on rows or columns.
        /// <code>
        /// &lt;TOGGLE_HEADER_SORT_STATE&gt;
        /// &lt;TUPLE_AXIS/&gt;
        /// &lt;TUPLE_INDEX/&gt;
        /// &lt;TUPLE_ELEMENT_INDEX/&gt;
        /// &lt;/TOGGLE_HEADER_SORT_STATE&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand TOGGLE_HEADER_SORT_STATE {
            get {return toggleHeaderSortState; }

}

        
        /// <summary>
        /// Command for for expanding nodes in trees.
        /// <code>
        /// &lt;EXPAND_NODE&gt;
        /// &lt;TUPLE_AXIS/&gt;
        /// &lt;TUPLE_INDEX/&gt;
        /// &lt;TUPLE_ELEMENT_INDEX/&gt;
        /// &lt;/EXPAND_NODE&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand EXPAND_NODE {
            get {return expandNode; }

}

        
        /// <summary>
        /// Command for collapsing node in trees.
        /// <code>
        /// &lt;COLLAPSE_NODE&gt;
        /// &lt;TUPLE_AXIS/&gt;
        /// &lt;TUPLE_INDEX/&gt;
        /// &lt;TUPLE_ELEMENT_INDEX/&gt;
        /// &lt;/COLLAPSE_NODE&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand COLLAPSE_NODE {
            get {return collapseNode; }

}

        
        /// <summary>
        /// Command for performing passive value transfer.
        /// <code>
        /// &lt;PVTR&gt;
        /// &lt;PASSIVE_ID/&gt;
        /// &lt;PASSIVE_NAME/&gt;
        /// &lt;PASSIVE_TYPE/&gt;
        /// &lt;PASSIVE_INDEX/&gt;
        /// &lt;PASSIVE_SUB_INDEX/&gt;
        /// &lt;PASSIVE_VALUE/&gt;
        /// &lt;/PVTR&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand PASSIVE_VALUE_TRANSFER {
            // The command name string returned here is "PVTR", not PASSIVE_VALUE_TRANSFER.
            get {return passiveValueTransfer; }

}

        
        /// <summary>
        /// Command for expanding given tree node.
        /// <code>
        /// &lt;TREE_NODE_TOGGLE&gt;
        /// &lt;NODEID/&gt;
        /// &lt;TREEID/&gt;
        /// &lt;/TREE_NODE_TOGGLE&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand TREE_NODE_TOGGLE {
            get {return treeNodeToggle; }

}

        
        /// <summary>
        /// Command for selecting tree node.
        /// <code>
        /// &lt;TREE_NODE_LEFT_CLICK&gt;
        /// &lt;NODEID/&gt;
        /// &lt;TREEID/&gt;
        /// &lt;/TREE_NODE_LEFT_CLICK&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand TREE_NODE_LEFT_CLICK {
            get {return treeNodeLeftClick; }

}

        
        /// <summary>
        /// Command for select node.
        /// <code>
        /// &lt;SELECT_NODE&gt;
        /// &lt;GENERIC_ID&gt;String param representing Generic_Id.&lt;/GENERIC_ID&gt;
        /// &lt;/SELECT_NODE&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SELECT_NODE {
            get {return selectNode; }

}

        
        /// <summary>
        /// **
        /// <code>
        /// &lt;CMS_DOCUMENT_SAVE&gt;
        /// &lt;/CMS_DOCUMENT_SAVE
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand CMS_DOCUMENT_SAVE {
            get {return cmsDocumentSave; }

}

        
        /// <summary>
        /// **
        /// <code>
        /// &lt;CMS_DOCUMENT_SAVE_AS&gt;
        /// &lt;/CMS_DOCUMENT_SAVE_AS
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand CMS_DOCUMENT_SAVE_AS {
            get {return cmsDocumentSaveAs; }

}

        
        /// <summary>
        /// **
        /// <code>
        /// &lt;CMS_DOCUMENT_NEW&gt;
        /// &lt;/CMS_DOCUMENT_NEW
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand CMS_DOCUMENT_NEW {
            get {return cmsDocumentNew; }

}

        
        /// <summary>
        /// **
        /// <code>
        /// &lt;CMS_APPLICATION_CLOSE&gt;
        /// &lt;NAME/&gt;
        /// &lt;/CMS_APPLICATION_CLOSE&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand CMS_APPLICATION_CLOSE {
            get {return cmsApplicationClose; }

}

        
        /// <summary>
        /// **
        /// <code>
        /// &lt;CMS_APPLICATION_START&gt;
        /// &lt;NAME/&gt;
        /// &lt;/CMS_APPLICATION_START&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand CMS_APPLICATION_START {
            get {return cmsApplicationStart; }

}

        
        /// <summary>
        /// **
        /// <code>
        /// &lt;CMS_APPLICATION_FOCUS&gt;
        /// &lt;NAME/&gt;
        /// &lt;/CMS_APPLICATION_FOCUS&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand CMS_APPLICATION_FOCUS {
            get {return cmsApplicationFocus; }

}

        
        /// <summary>
        /// **
        /// <code>
        /// &lt;CMS_APPLICATION_EXECCMD&gt;
        /// &lt;TARGET_ITEM_REF/&gt;
        /// &lt;CMS_CMD/&gt;
        /// &lt;/CMS_APPLICATION_EXECCMD&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand CMS_APPLICATION_EXECCMD {
            get {return cmsApplicationExecCmd; }

}

        
        /// <summary>
        /// **
        /// <code>
        /// &lt;CMS_WINDOW_ENLARGE&gt;
        /// &lt;/CMS_WINDOW_ENLARGE&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand CMS_WINDOW_ENLARGE {
            get {return cmsWindowEnlarge; }

}

        
        /// <summary>
        /// **
        /// <code>
        /// &lt;CMS_WINDOW_SHRINK&gt;
        /// &lt;/CMS_WINDOW_SHRINK&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand CMS_WINDOW_SHRINK {
            get {return cmsWindowShrink; }

}

        
        /// <summary>
        /// Command for setting data in steped hierarchy.
        /// <code>
        /// &lt;SELECT_ITEM&gt;
        /// &lt;IS_INITIAL&gt;
        /// &lt;/SELECT_ITEM&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SELECT_ITEM {
            get {return selectItem; }

}

        
        /// <summary>
        /// Command for setting data in steped hierarchy.
        /// <code>
        /// &lt;INPUT_TRANSFER&gt;
        /// &lt;INPUT_CELL_ID/&gt;
        /// &lt;VALUE/&gt;
        /// &lt;/INPUT_TRANSFER&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand INPUT_TRANSFER {
            get {return inputTransfer; }

}

        
        /// <summary>
        /// Command for handling document list item selction.
        /// <code>
        /// &lt;JUMP_TO_FOLDER&gt;
        /// &lt;KEY/&gt;
        /// &lt;/JUMP_TO_FOLDER&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand JUMP_TO_FOLDER {
            get {return jumpToFolder; }

}

        
        /// <summary>
        /// **
        /// <code>
        /// &lt;NAVIGATE_BY_SCROLLING&gt;
        /// &lt;INDEX/&gt;
        /// &lt;TYPE/&gt;
        /// &lt;/NAVIGATE_BY_SCROLLING&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand NAVIGATE_BY_SCROLLING {
            get {return navigateByScrolling; }

}

        
        /// <summary>
        /// No doc comment. It returns the first of twelve parameterless navigation commands.
        /// </summary>
        public static IMetadataCommand NAVIGATE_COLUMN_PAGE_START {
            get {return navigateColumnPageStart; }

}

        
        /// <summary>
        /// **
        /// <code>
        /// &lt;NAVIGATE_COLUMN_PAGE_END&gt;
        /// &lt;/NAVIGATE_COLUMN_PAGE_END&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand NAVIGATE_COLUMN_PAGE_END {
            get {return navigateColumnPageEnd; }

}

        
        /// <summary>
        /// **
        /// <code>
        /// &lt;NAVIGATE_COLUMN_PAGE_NEXT&gt;
        /// &lt;/NAVIGATE_COLUMN_PAGE_NEXT&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand NAVIGATE_COLUMN_PAGE_NEXT {
            get {return navigateColumnPageNext; }

}

        
        /// <summary>
        /// **
        /// <code>
        /// &lt;NAVIGATE_COLUMN_PAGE_PREVIOUS&gt;
        /// &lt;/NAVIGATE_COLUMN_PAGE_PREVIOUS&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand NAVIGATE_COLUMN_PAGE_PREVIOUS {
            get {return navigateColumnPagePrevious; }

}

        
        /// <summary>
        /// **
        /// <code>
        /// &lt;NAVIGATE_COLUMN_NEXT&gt;
        /// &lt;/NAVIGATE_COLUMN_NEXT&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand NAVIGATE_COLUMN_NEXT {
            get {return navigateColumnNext; }

}

        
        /// <summary>
        /// **
        /// <code>
        /// &lt;NAVIGATE_COLUMN_PREVIOUS&gt;
        /// &lt;/NAVIGATE_COLUMN_PREVIOUS&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand NAVIGATE_COLUMN_PREVIOUS {
            get {return navigateColumnPrevious; }

}

        
        /// <summary>
        /// **
        /// <code>
        /// &lt;NAVIGATE_ROW_PAGE_START&gt;
        /// &lt;/NAVIGATE_ROW_PAGE_START&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand NAVIGATE_ROW_PAGE_START {
            get {return navigateRowPageStart; }

}

        
        /// <summary>
        /// **
        /// <code>
        /// &lt;NAVIGATE_ROW_PAGE_END&gt;
        /// &lt;/NAVIGATE_ROW_PAGE_END&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand NAVIGATE_ROW_PAGE_END {
            get {return navigateRowPageEnd; }

}

        
        /// <summary>
        /// **
        /// <code>
        /// &lt;NAVIGATE_ROW_PAGE_NEXT&gt;
        /// &lt;/NAVIGATE_ROW_PAGE_NEXT&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand NAVIGATE_ROW_PAGE_NEXT {
            get {return navigateRowPageNext; }

}

        
        /// <summary>
        /// **
        /// <code>
        /// &lt;NAVIGATE_ROW_PAGE_PREVIOUS&gt;
        /// &lt;/NAVIGATE_ROW_PAGE_PREVIOUS&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand NAVIGATE_ROW_PAGE_PREVIOUS {
            get {return navigateRowPagePrevious; }

}

        
        /// <summary>
        /// **
        /// <code>
        /// &lt;NAVIGATE_ROW_NEXT&gt;
        /// &lt;/NAVIGATE_ROW_NEXT&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand NAVIGATE_ROW_NEXT {
            get {return navigateRowNext; }

}

        
        /// <summary>
        /// **
        /// <code>
        /// &lt;NAVIGATE_ROW_PREVIOUS&gt;
        /// &lt;/NAVIGATE_ROW_PREVIOUS&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand NAVIGATE_ROW_PREVIOUS {
            get {return navigateRowPrevious; }

}

        
        /// <summary>
        /// Command opens dialog to save variable values into a variant.
        /// <code>
        /// &lt;OPEN_DIALOG_DLG_VARIANT_SAVE&gt;
        /// &lt;/OPEN_DIALOG_DLG_VARIANT_SAVE&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand OPEN_DIALOG_DLG_VARIANT_SAVE {
            get {return openDialogDlgVariantSave; }

}

        
        /// <summary>
        /// **
        /// <code>
        /// &lt;OPEN_DIALOG_SUB_ELEMENTS&gt;
        /// &lt;/OPEN_DIALOG_SUB_ELEMENTS&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand OPEN_DIALOG_SUB_ELEMENTS {
            get {return openDialogSubElements; }

}

        
        /// <summary>
        /// Command for changeing page mode.
        /// <code>
        /// &lt;SET_PAGE_MODE&gt;
        /// &lt;PAGE_MODE/&gt;
        /// &lt;ITEM_REF/&gt;
        /// &lt;ITEM_FOCUS_AREA/&gt;
        /// &lt;APPLY_CHANGES/&gt;
        /// &lt;/SET_PAGE_MODE&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand SET_PAGE_MODE {
            get {return setPageMode; }

}

        
        /// <summary>
        /// Command for changeing properties source.
        /// <code>
        /// &lt;CHANGE_PROPERTIES_SOURCE&gt;
        /// &lt;PROPERTIES_SOURCE/&gt;
        /// &lt;/CHANGE_PROPERTIES_SOURCE&gt;
        /// </code>
        ///
        /// </summary>
        public static IMetadataCommand CHANGE_PROPERTIES_SOURCE {
            // Returns the last command assigned before the position block.
            get {return changePropertiesSource; }

}
    }
    
}

/*
 * Registers the BICS provider's command items one after another inside a single static method. For
 * each command, the method builds a new java.util ArrayList of MdDesignParameterReference objects
 * and copies it into an IMdParameterReference array. It then passes that array to
 * AbstractMetadataProvider.addNewItem, together with the command name, its derived text strings, a
 * group constant and MdItemClass.CMD. The steps share only two things:
 * BicsMetadataProvider.instance, which every call receives, and the local references variable,
 * which is rebound before each command. After the exception commands, one further step attaches a
 * threshold reference to the exception threshold list parameter rather than to a command.
 */
using System.Runtime.CompilerServices;
using java.util;
using dramevel.ip.bi.md.bics;
using dramevel.ip.bi.md.@base;
using dramevel.ip.bi.metadata;
using dramevel.ip.bi.metadata.impl.design;
using dramevel.ip.bi.web.metadata.definition;

namespace dramevel.ip.bi.md.bics {
	public sealed partial class BicsMetadataProvider : AbstractMetadataProvider {
		
		/// <summary>
		/// NoInlining tells the JIT to keep this method as its own call instead of merging its body
		/// into the caller. It has no effect on which items get registered or in what order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void createItems() {
			// Every reference in this method is built as MdDesignParameterReference(parameter,
			// flag, true, 9000). The second flag is always true and the last argument is always
			// 9000. Only the first flag changes, both between commands and within one command. The
			// list is used through the Collection interface, so add appends in call order and
			// toArray later returns the references in that same order.
			ArrayList references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF_LIST, false, true, 9000));
			// The arguments after the provider instance are: the item name, two empty strings, the
			// name with "c" appended, the name with "d" appended, 9000, a flag, the group, the
			// item class and the references. toArray gets an array sized by size(), here 2.
			// Because that array is large enough, java.util fills it in add order. The double cast
			// through object[] gives back the IMdParameterReference[] type that addNewItem takes.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "BACK_TO_INITIAL_DP_STATE", "", "", "BACK_TO_INITIAL_DP_STATEc", "BACK_TO_INITIAL_DP_STATEd", 9000, true, GroupsMetadataProvider.CGR_DP_BASIC, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// Each command starts from a new list. If the previous list were reused, its
			// references would carry into the next command's array. For example,
			// BACK_TO_PREVIOUS_DP_STATE would receive four references (the two above plus its own
			// two) instead of two.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF_LIST, false, true, 9000));
			// Uses the same reference pair, the same flag and the same CGR_DP_BASIC group as
			// BACK_TO_INITIAL_DP_STATE. Only the name and the two strings derived from it differ.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "BACK_TO_PREVIOUS_DP_STATE", "", "", "BACK_TO_PREVIOUS_DP_STATEc", "BACK_TO_PREVIOUS_DP_STATEd", 9000, true, GroupsMetadataProvider.CGR_DP_BASIC, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// The first reference of every command in this method is either
			// TARGET_DATA_PROVIDER_REF or TARGET_DATA_PROVIDER_REF_LIST. The two BACK_TO commands
			// above are the only ones that list both.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF_LIST, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(CHARACTERISTICS_SELECTIONS, false, true, 9000));
			// This is the only call here that passes empty strings where the other commands pass
			// the name with "c" and "d" appended. Its flag before the group is false and its group
			// is CGR_HIDDEN. In this method that false flag appears only with CGR_HIDDEN, and
			// CGR_HIDDEN appears only with false. The later hidden commands follow the same rule.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "ADD_SELECTION_STATE", "", "", "", "", 9000, false, GroupsMetadataProvider.CGR_HIDDEN, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// Here the target list reference gets true as its first flag, unlike the two BACK_TO
			// commands and ADD_SELECTION_STATE above, which pass false.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF_LIST, true, true, 9000));
			// Only one reference is added, so size() is 1 and addNewItem receives a one-element
			// array.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "CLEAR_ALL_SELECTION_STATES", "", "", "CLEAR_ALL_SELECTION_STATESc", "CLEAR_ALL_SELECTION_STATESd", 9000, true, GroupsMetadataProvider.CGR_DP_SELECTION_STATE, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// CLEAR_SELECTION_STATE names a single CHARACTERISTIC, with first flag false. The next
			// command, CLEAR_SELECTION_STATES, takes CHARACTERISTIC_LIST in the same position.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF_LIST, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(CHARACTERISTIC, false, true, 9000));
			// Registered under CGR_DP_SELECTION_STATE, the same group as
			// CLEAR_ALL_SELECTION_STATES above and the SET_SELECTION_STATE commands further down.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "CLEAR_SELECTION_STATE", "", "", "CLEAR_SELECTION_STATEc", "CLEAR_SELECTION_STATEd", 9000, true, GroupsMetadataProvider.CGR_DP_SELECTION_STATE, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF_LIST, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(CHARACTERISTIC_LIST, false, true, 9000));
			// Follows the same pattern as CLEAR_SELECTION_STATE but uses the list form of the
			// characteristic. The two arrays have the same length and order, and the flags match
			// position by position.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "CLEAR_SELECTION_STATES", "", "", "CLEAR_SELECTION_STATESc", "CLEAR_SELECTION_STATESd", 9000, true, GroupsMetadataProvider.CGR_DP_SELECTION_STATE, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// Four references, added in this order: target list, characteristic, axis and axis
			// position. Only AXIS_POSITION gets false as its first flag.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF_LIST, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(CHARACTERISTIC, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(AXIS, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(AXIS_POSITION, false, true, 9000));
			// size() is 4, so index 3 of the array holds the AXIS_POSITION reference. Grouped with
			// the other axis commands under CGR_DP_AXIS.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "DRILL_DOWN", "", "", "DRILL_DOWNc", "DRILL_DOWNd", 9000, true, GroupsMetadataProvider.CGR_DP_AXIS, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// EXCHANGE gives its two characteristics as separate references, FIRST_CHARACTERISTIC
			// and then SECOND_CHARACTERISTIC, both with first flag true. They take indices 1 and 2
			// of the array.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF_LIST, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(FIRST_CHARACTERISTIC, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(SECOND_CHARACTERISTIC, true, true, 9000));
			// Registered under CGR_DP_AXIS next to DRILL_DOWN. The item name and the two derived
			// strings are the only arguments that differ from DRILL_DOWN's call apart from the
			// references.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "EXCHANGE", "", "", "EXCHANGEc", "EXCHANGEd", 9000, true, GroupsMetadataProvider.CGR_DP_AXIS, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// The only reference is TARGET_DATA_PROVIDER_REF, in its single form, with first flag
			// false.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF, false, true, 9000));
			// A hidden command, so false is passed before CGR_HIDDEN. Unlike ADD_SELECTION_STATE,
			// it still passes the name-plus-"c" and name-plus-"d" strings.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "CONTINUE_FILTER_EXECUTION", "", "", "CONTINUE_FILTER_EXECUTIONc", "CONTINUE_FILTER_EXECUTIONd", 9000, false, GroupsMetadataProvider.CGR_HIDDEN, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// EXPORT_XML collects four references, and every one gets false as its first flag.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(NAVIGATIONAL_STATE, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(RESULT_SET, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(REDIRECT_URL, false, true, 9000));
			// size() is 4 here. The array order is target, navigational state, result set and
			// redirect URL, matching the add calls above.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "EXPORT_XML", "", "", "EXPORT_XMLc", "EXPORT_XMLd", 9000, true, GroupsMetadataProvider.CGR_DP_BASIC, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// Qualified names such as BaseMetadataProvider.ACTIVE come from that class.
			// Unqualified constants resolve, by the usual C# lookup, through BicsMetadataProvider
			// and its base classes.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(DATA_ROW, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(DATA_COLUMN, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(BaseMetadataProvider.ACTIVE, true, true, 9000));
			// Another hidden command, with a false flag and CGR_HIDDEN. Its four-element array
			// ends with ACTIVE at index 3.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "LOCK_DATA_CELL_VALUE", "", "", "LOCK_DATA_CELL_VALUEc", "LOCK_DATA_CELL_VALUEd", 9000, false, GroupsMetadataProvider.CGR_HIDDEN, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// REMOVE_DRILL_DOWN keeps the first two references of DRILL_DOWN and drops the axis
			// pair. Both remaining references get first flag true.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF_LIST, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(CHARACTERISTIC, true, true, 9000));
			// The array has length 2. The command shares CGR_DP_AXIS with DRILL_DOWN, EXCHANGE and
			// the other axis commands.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "REMOVE_DRILL_DOWN", "", "", "REMOVE_DRILL_DOWNc", "REMOVE_DRILL_DOWNd", 9000, true, GroupsMetadataProvider.CGR_DP_AXIS, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// Starts with the same three references as LOCK_DATA_CELL_VALUE. Here, though,
			// DATA_ROW and DATA_COLUMN get first flag true instead of false, and no ACTIVE
			// reference follows.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(DATA_ROW, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(DATA_COLUMN, true, true, 9000));
			// Hidden like LOCK_DATA_CELL_VALUE: false flag and CGR_HIDDEN, with a three-element
			// array.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "RESET_DATA_CELL_VALUE", "", "", "RESET_DATA_CELL_VALUEc", "RESET_DATA_CELL_VALUEd", 9000, false, GroupsMetadataProvider.CGR_HIDDEN, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// RRI lists five references, with RRI_RECEIVER second. The row, column and
			// characteristic that follow all get first flag false.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(RRI_RECEIVER, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(DATA_ROW, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(DATA_COLUMN, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(CHARACTERISTIC, false, true, 9000));
			// The derived strings "RRIc" and "RRId" follow the same name-plus-suffix rule as the
			// other visible commands.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "RRI", "", "", "RRIc", "RRId", 9000, true, GroupsMetadataProvider.CGR_DP_BASIC, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// Three of SAVE_VIEW's references come from BaseMetadataProvider (TECH_NAME,
			// DESCRIPTION and OVERWRITE). All five of its references get first flag true.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(BaseMetadataProvider.TECH_NAME, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(BaseMetadataProvider.DESCRIPTION, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(BaseMetadataProvider.OVERWRITE, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(SAVE_VARIABLE_VALUES, true, true, 9000));
			// This is the only command in the method registered under CGR_DP_OPENSAVE.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "SAVE_VIEW", "", "", "SAVE_VIEWc", "SAVE_VIEWd", 9000, true, GroupsMetadataProvider.CGR_DP_OPENSAVE, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// SET_ATTRIBUTES pairs INFO_OBJECT_ATTRIBUTE (first flag false) with PRESENTATION_AREA
			// (true) and then ends with ATTRIBUTE_LIST. SET_PRESENTATION below uses the same
			// pairing.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF_LIST, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(CHARACTERISTIC, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(INFO_OBJECT_ATTRIBUTE, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(PRESENTATION_AREA, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(ATTRIBUTE_LIST, true, true, 9000));
			// Five references in a five-element array, registered under CGR_DP_CHARACTERISTIC with
			// SET_PRESENTATION, SET_RESULT_VISIBILITY and SET_SORTING.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "SET_ATTRIBUTES", "", "", "SET_ATTRIBUTESc", "SET_ATTRIBUTESd", 9000, true, GroupsMetadataProvider.CGR_DP_CHARACTERISTIC, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// SET_AXIS_HIERARCHY identifies its target by DRILL_AXIS rather than by
			// CHARACTERISTIC. It shares INITIAL_DRILL_LEVEL, with first flag false, with
			// SET_HIERARCHY further down.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF_LIST, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(DRILL_AXIS, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(BaseMetadataProvider.ACTIVE, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(BaseMetadataProvider.DESCRIPTION, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(INITIAL_DRILL_LEVEL, false, true, 9000));
			// ACTIVE, DESCRIPTION and INITIAL_DRILL_LEVEL all get first flag false here, so only
			// indices 0 and 1 carry true.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "SET_AXIS_HIERARCHY", "", "", "SET_AXIS_HIERARCHYc", "SET_AXIS_HIERARCHYd", 9000, true, GroupsMetadataProvider.CGR_DP_AXIS, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// Six references. CONDITION and DATA_CELL_CONDITIONS get first flag false, and the
			// other four get true.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF_LIST, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(CONDITION, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(BaseMetadataProvider.DESCRIPTION, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(BaseMetadataProvider.ACTIVE, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(DRILL_CONTEXT, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(DATA_CELL_CONDITIONS, false, true, 9000));
			// Registered under CGR_DP_EXCEPTION_CONDITION. The same group is later used by
			// SET_CONDITION_STATE, SET_EXCEPTION and SET_EXCEPTION_STATE.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "SET_CONDITION", "", "", "SET_CONDITIONc", "SET_CONDITIONd", 9000, true, GroupsMetadataProvider.CGR_DP_EXCEPTION_CONDITION, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// Has the same three-reference shape as SET_EXCEPTION_STATE: target list, the object
			// being switched (CONDITION here), then OBJECT_STATE. All three get first flag true.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF_LIST, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(CONDITION, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(OBJECT_STATE, true, true, 9000));
			// The three-element array keeps the add order, so OBJECT_STATE sits at index 2.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "SET_CONDITION_STATE", "", "", "SET_CONDITION_STATEc", "SET_CONDITION_STATEd", 9000, true, GroupsMetadataProvider.CGR_DP_EXCEPTION_CONDITION, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// Every reference of SET_CURRENCY_TRANSLATION, including the leading target list, gets
			// false as its first flag.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF_LIST, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(TRANSLATION_MODE, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(TARGET_CURRENCY, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(APPLY_DEFAULT_TRANSLATION, false, true, 9000));
			// Registered under CGR_DP_BASIC with a four-element array. The order is target list,
			// translation mode, target currency and apply-default.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "SET_CURRENCY_TRANSLATION", "", "", "SET_CURRENCY_TRANSLATIONc", "SET_CURRENCY_TRANSLATIONd", 9000, true, GroupsMetadataProvider.CGR_DP_BASIC, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// Apart from the target list, DATA_CELL is the only reference with first flag true.
			// The three formatting values after it get false.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF_LIST, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(DATA_CELL, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(DECIMAL_PLACES, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(SCALING_FACTOR, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(EMPHASIZED, false, true, 9000));
			// The item name is SET_DATA_CELL_PROPERITES as written, and both derived strings
			// repeat that spelling with "c" and "d" appended.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "SET_DATA_CELL_PROPERITES", "", "", "SET_DATA_CELL_PROPERITESc", "SET_DATA_CELL_PROPERITESd", 9000, true, GroupsMetadataProvider.CGR_DP_DATACELL, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// Two references: the target list, and BaseMetadataProvider.ACTIVE with first flag
			// false.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF_LIST, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(BaseMetadataProvider.ACTIVE, false, true, 9000));
			// This is the only command in the method registered under CGR_PLANNING.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "SET_DATA_ENTRY_MODE", "", "", "SET_DATA_ENTRY_MODEc", "SET_DATA_ENTRY_MODEd", 9000, true, GroupsMetadataProvider.CGR_PLANNING, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// Five references for setting up a data provider. INIT_PARAMETERS and SYSTEM come from
			// BaseMetadataProvider.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(BaseMetadataProvider.INIT_PARAMETERS, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(DATA_PROVIDER_TYPE, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(BaseMetadataProvider.SYSTEM, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(CUSTOMER_EXIT_LIST, false, true, 9000));
			// Only the leading TARGET_DATA_PROVIDER_REF gets first flag true. The other four
			// references pass false.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "SET_DATA_PROVIDER_PARAMETERS", "", "", "SET_DATA_PROVIDER_PARAMETERSc", "SET_DATA_PROVIDER_PARAMETERSd", 9000, true, GroupsMetadataProvider.CGR_DP_BASIC, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// Eight references, the second-longest list after SET_EXCEPTION. Only the first two,
			// the target list and DATA_CELL, get first flag true.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF_LIST, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(DATA_CELL, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(CUMULATION, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(DETAIL_CALCULATION, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(DETAIL_CALCULATION_DIRECTION, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(APPLY_DETAIL_CALC_TO_RESULTS, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(RESULT_CALCULATION, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(RESULT_CALC_BASED_CALC_VALUES, false, true, 9000));
			// size() is 8, so toArray fills an eight-element array. Its last index, 7, holds
			// RESULT_CALC_BASED_CALC_VALUES. Shares CGR_DP_DATACELL with SET_DATA_CELL_PROPERITES.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "SET_LIST_CALCULATION", "", "", "SET_LIST_CALCULATIONc", "SET_LIST_CALCULATIONd", 9000, true, GroupsMetadataProvider.CGR_DP_DATACELL, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// Three references, all with first flag true: target list, CHARACTERISTIC and
			// RESULT_ALIGNMENT.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF_LIST, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(CHARACTERISTIC, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(RESULT_ALIGNMENT, true, true, 9000));
			// Registered under CGR_DP_HIERARCHIES, the same group as SET_DRILL_STATE and
			// SET_HIERARCHY below.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "SET_NODE_ALIGNMENT", "", "", "SET_NODE_ALIGNMENTc", "SET_NODE_ALIGNMENTd", 9000, true, GroupsMetadataProvider.CGR_DP_HIERARCHIES, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// Six references. HIERARCHY_NODE_TYPE and INFO_OBJECT_ATTRIBUTE get first flag false,
			// and the rest get true.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF_LIST, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(CHARACTERISTIC, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(HIERARCHY_NODE_TYPE, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(INFO_OBJECT_ATTRIBUTE, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(PRESENTATION_AREA, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(MEMBER_PRESENTATION_LIST, true, true, 9000));
			// Ends with MEMBER_PRESENTATION_LIST, just as SET_ATTRIBUTES ends with ATTRIBUTE_LIST.
			// The two commands share CGR_DP_CHARACTERISTIC.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "SET_PRESENTATION", "", "", "SET_PRESENTATIONc", "SET_PRESENTATIONd", 9000, true, GroupsMetadataProvider.CGR_DP_CHARACTERISTIC, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// Shares RESULT_ALIGNMENT with SET_NODE_ALIGNMENT, but identifies its target by
			// DRILL_AXIS instead of CHARACTERISTIC.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF_LIST, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(DRILL_AXIS, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(RESULT_ALIGNMENT, true, true, 9000));
			// Because it is keyed by an axis, this alignment command is registered under
			// CGR_DP_AXIS rather than CGR_DP_HIERARCHIES.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "SET_RESULT_ALIGNMENT", "", "", "SET_RESULT_ALIGNMENTc", "SET_RESULT_ALIGNMENTd", 9000, true, GroupsMetadataProvider.CGR_DP_AXIS, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// CHARACTERISTIC and RESULT_VISIBILITY, both with first flag true, follow the target
			// list.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF_LIST, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(CHARACTERISTIC, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(RESULT_VISIBILITY, true, true, 9000));
			// A three-element array under CGR_DP_CHARACTERISTIC.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "SET_RESULT_VISIBILITY", "", "", "SET_RESULT_VISIBILITYc", "SET_RESULT_VISIBILITYd", 9000, true, GroupsMetadataProvider.CGR_DP_CHARACTERISTIC, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// Uses CHARACTERISTICS_SELECTIONS, the same parameter the hidden ADD_SELECTION_STATE
			// takes, and adds SELECTION_VALIDATE_AUTOCORRECT. Both get first flag false.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF_LIST, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(CHARACTERISTICS_SELECTIONS, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(SELECTION_VALIDATE_AUTOCORRECT, false, true, 9000));
			// A visible selection-state command: flag true and group CGR_DP_SELECTION_STATE.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "SET_SELECTION_STATE", "", "", "SET_SELECTION_STATEc", "SET_SELECTION_STATEd", 9000, true, GroupsMetadataProvider.CGR_DP_SELECTION_STATE, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// Two references. The selection comes from SELECTION_BINDINGS, with first flag false,
			// instead of CHARACTERISTICS_SELECTIONS.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF_LIST, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(SELECTION_BINDINGS, false, true, 9000));
			// Same group as the other SET_SELECTION_STATE variants. The strings derived from the
			// name give the only difference in text keys.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "SET_SELECTION_STATE_BY_BINDING", "", "", "SET_SELECTION_STATE_BY_BINDINGc", "SET_SELECTION_STATE_BY_BINDINGd", 9000, true, GroupsMetadataProvider.CGR_DP_SELECTION_STATE, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// Four references follow the target list: the selector's initial state, then the
			// variable variant, values and screen. Each gets first flag false.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF_LIST, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(SELECTOR_INITIAL_STATE, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(VARIABLE_VARIANT, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(VARIABLE_VALUES, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(VARIABLE_SCREEN, false, true, 9000));
			// size() is 5, and the array order matches the add order above.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "SET_SELECTION_STATE_BY_FILTER", "", "", "SET_SELECTION_STATE_BY_FILTERc", "SET_SELECTION_STATE_BY_FILTERd", 9000, true, GroupsMetadataProvider.CGR_DP_SELECTION_STATE, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// CHARACTERISTIC gets first flag false here, as in CLEAR_SELECTION_STATE and RRI. The
			// two range references get false as well.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF_LIST, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(CHARACTERISTIC, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(RANGE_SELECTION_SIGN, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(RANGE_SELECTION_OPERATOR, false, true, 9000));
			// Registered last among the SET_SELECTION_STATE variants, all of which share
			// CGR_DP_SELECTION_STATE.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "SET_SELECTION_STATE_SIMPLE", "", "", "SET_SELECTION_STATE_SIMPLEc", "SET_SELECTION_STATE_SIMPLEd", 9000, true, GroupsMetadataProvider.CGR_DP_SELECTION_STATE, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// Two references: the target list and SIGN_PRESENTATION, with first flag false.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF_LIST, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(SIGN_PRESENTATION, false, true, 9000));
			// Placed in CGR_DP_BASIC alongside SET_ZERO_PRESENTATION and SET_CURRENCY_TRANSLATION.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "SET_SIGN_PRESENTATION", "", "", "SET_SIGN_PRESENTATIONc", "SET_SIGN_PRESENTATIONd", 9000, true, GroupsMetadataProvider.CGR_DP_BASIC, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// CHARACTERISTIC and SORTING_TYPE both get first flag true, so all three references of
			// SET_SORTING do.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF_LIST, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(CHARACTERISTIC, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(SORTING_TYPE, true, true, 9000));
			// A three-element array under CGR_DP_CHARACTERISTIC.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "SET_SORTING", "", "", "SET_SORTINGc", "SET_SORTINGd", 9000, true, GroupsMetadataProvider.CGR_DP_CHARACTERISTIC, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// ZERO_PRESENTATION and ZERO_PRESENTATION_STRING get first flag false.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF_LIST, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(ZERO_PRESENTATION, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(ZERO_PRESENTATION_STRING, false, true, 9000));
			// size() is 3, and the array keeps the target list at index 0 as every command here
			// does.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "SET_ZERO_PRESENTATION", "", "", "SET_ZERO_PRESENTATIONc", "SET_ZERO_PRESENTATIONd", 9000, true, GroupsMetadataProvider.CGR_DP_BASIC, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// A single reference, just as for CLEAR_ALL_SELECTION_STATES.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF_LIST, true, true, 9000));
			// SWAP_AXES receives a one-element array holding only the target list.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "SWAP_AXES", "", "", "SWAP_AXESc", "SWAP_AXESd", 9000, true, GroupsMetadataProvider.CGR_DP_AXIS, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// Six references, with BaseMetadataProvider.INDEX between CHARACTERISTIC and the two
			// drill values.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF_LIST, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(DRILL_AXIS, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(CHARACTERISTIC, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(BaseMetadataProvider.INDEX, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(DRILL_STATE, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(DRILL_LEVEL, false, true, 9000));
			// DRILL_STATE and DRILL_LEVEL, at indices 4 and 5, are the only references here with
			// first flag false.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "SET_DRILL_STATE", "", "", "SET_DRILL_STATEc", "SET_DRILL_STATEd", 9000, true, GroupsMetadataProvider.CGR_DP_HIERARCHIES, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// Eleven references, the longest list in the method. Four of them get first flag
			// false: EXCEPTION, CHARACTERISTIC_CONTEXT_LIST, STRUCTURE_CONTEXT_LIST and
			// APPLY_ALERT_LVL_TO_DATA_CELLS.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF_LIST, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(EXCEPTION, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(BaseMetadataProvider.DESCRIPTION, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(BaseMetadataProvider.ACTIVE, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(EVALUATION_AFTER_CALCULATION, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(EXCEPTION_THRESHOLD_LIST, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(CHARACTERISTIC_CONTEXT_LIST, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(CHARACTERISTIC_CONTEXT_OPT, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(STRUCTURE_CONTEXT_LIST, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(AXIS_TO_APPLY_ALERT_LEVELS, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(APPLY_ALERT_LVL_TO_DATA_CELLS, true, true, 9000));
			// size() is 11, so toArray fills an 11-element array. Counting from 0 in add order,
			// index 5 holds EXCEPTION_THRESHOLD_LIST.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "SET_EXCEPTION", "", "", "SET_EXCEPTIONc", "SET_EXCEPTIONd", 9000, true, GroupsMetadataProvider.CGR_DP_EXCEPTION_CONDITION, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// The same three-reference shape as SET_CONDITION_STATE, with EXCEPTION in the middle
			// slot.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF_LIST, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(EXCEPTION, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(OBJECT_STATE, true, true, 9000));
			// Completes the four commands registered under CGR_DP_EXCEPTION_CONDITION.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "SET_EXCEPTION_STATE", "", "", "SET_EXCEPTION_STATEc", "SET_EXCEPTION_STATEd", 9000, true, GroupsMetadataProvider.CGR_DP_EXCEPTION_CONDITION, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// This step adds a reference to a parameter rather than registering a command.
			// EXCEPTION_THRESHOLD, with first flag false, is attached to EXCEPTION_THRESHOLD_LIST,
			// which SET_EXCEPTION lists at index 5. It is the only addParameterReference call in
			// the method, and it runs after both exception commands.
			EXCEPTION_THRESHOLD_LIST.addParameterReference(BicsMetadataProvider.instance, new MdDesignParameterReference(EXCEPTION_THRESHOLD, false, true, 9000));
			// Five references. ACTIVE, HIERARCHY_ID and INITIAL_DRILL_LEVEL get first flag false,
			// and the target list and CHARACTERISTIC get true.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF_LIST, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(CHARACTERISTIC, true, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(BaseMetadataProvider.ACTIVE, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(HIERARCHY_ID, false, true, 9000));
			((Collection)references).add(new MdDesignParameterReference(INITIAL_DRILL_LEVEL, false, true, 9000));
			// Shares ACTIVE and INITIAL_DRILL_LEVEL with SET_AXIS_HIERARCHY, but chooses the
			// hierarchy by HIERARCHY_ID under CGR_DP_HIERARCHIES.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "SET_HIERARCHY", "", "", "SET_HIERARCHYc", "SET_HIERARCHYd", 9000, true, GroupsMetadataProvider.CGR_DP_HIERARCHIES, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
			// One TARGET_DATA_PROVIDER_REF reference, with first flag false.
			references = new ArrayList();
			((Collection)references).add(new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF, false, true, 9000));
			// The last registration is a hidden command with a false flag and CGR_HIDDEN, the same
			// setup as CONTINUE_FILTER_EXECUTION. Its array has length 1.
			AbstractMetadataProvider.addNewItem(BicsMetadataProvider.instance, "VALUES_CHECK", "", "", "VALUES_CHECKc", "VALUES_CHECKd", 9000, false, GroupsMetadataProvider.CGR_HIDDEN, MdItemClass.CMD, (IMdParameterReference[]) ((object[]) ((Collection)references).toArray(new IMdParameterReference[((Collection)references).size()])));
		}
	}
}

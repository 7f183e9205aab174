/*
 * Builds the design-time parameter graph of the BICS metadata provider as one long, fixed sequence
 * of calls. Each call attaches something to a parameter field: either a reference to another
 * parameter field, or an allowed value made of a key, a short label, a longer text and two text
 * keys. Every call passes the static `instance` member as its first argument, and the method
 * returns nothing and keeps no state of its own. Each field and `instance` is read at the moment
 * its call runs, so all of them must already hold their objects before this method is called. The
 * calls are grouped by the parameter being filled, not ordered by dependency, so a parameter can
 * be pointed at before its own references are added.
 */
using dramevel.ip.bi.md.@base;
using dramevel.ip.bi.metadata.impl.design;
using dramevel.ip.bi.web.metadata.definition;

namespace dramevel.ip.bi.md.bics
{
    public sealed partial class BicsMetadataProvider : AbstractMetadataProvider
    {
        /// <summary>
        /// This method is private and static, so only code inside BicsMetadataProvider can call it,
        /// and it works only through the static members it names. It has no branches, loops or
        /// early exits, so each add call runs exactly once per invocation, in the order written.
        /// The method keeps no flag of its own, so a second invocation would repeat every call.
        /// What happens to such repeats is up to addParameterReference and addParameterValue.
        /// </summary>
        private static void createParameterReferencesAndValues()
        {
            // Every reference in this method is built with the same three trailing arguments:
            // false, true, 9000. The only exceptions are the two HIERARCHY_NODE references and the
            // HIERARCHY_NAME reference of HIERARCHY_ID, which pass true as the first flag. A new
            // reference should copy the common triple unless it must match one of those three.
            // TARGET_DATA_PROVIDER_REF_LIST gets a single reference here, to
            // TARGET_DATA_PROVIDER_REF, and no values.
            TARGET_DATA_PROVIDER_REF_LIST.addParameterReference(instance, new MdDesignParameterReference(TARGET_DATA_PROVIDER_REF, false, true, 9000));
            // This reference points to CHARACTERISTIC_SELECTIONS, whose own references to
            // CHARACTERISTIC and SELECTIONS are only added further down. That order shows the
            // method does not register parameters in dependency order. All it needs at this point
            // is that the CHARACTERISTIC_SELECTIONS field already holds its object when this line
            // runs. The chain continues through SELECTIONS to SELECTION, so following references
            // from here gives four levels: CHARACTERISTICS_SELECTIONS, CHARACTERISTIC_SELECTIONS,
            // SELECTIONS, SELECTION.
            CHARACTERISTICS_SELECTIONS.addParameterReference(instance, new MdDesignParameterReference(CHARACTERISTIC_SELECTIONS, false, true, 9000));
            // ATTRIBUTE_LIST holds one reference, to INFO_OBJECT_ATTRIBUTE, and no values. The
            // same INFO_OBJECT_ATTRIBUTE field is also the first reference of
            // SORT_BY_ATTRIBUTE_MEMBER further down, so both registrations point at one shared
            // field.
            ATTRIBUTE_LIST.addParameterReference(instance, new MdDesignParameterReference(INFO_OBJECT_ATTRIBUTE, false, true, 9000));
            // LITERAL_MEMBER gets two references here, MEMBER_PRESENTATION and LITERAL, and no
            // values. Many blocks below point at this same field: INFO_OBJECT_ATTRIBUTE_MEMBER,
            // SINGLE_MEMBER_SELECTION, both interval bounds and all five comparison selections.
            // Anything attached to LITERAL_MEMBER therefore sits behind every one of those
            // references.
            LITERAL_MEMBER.addParameterReference(instance, new MdDesignParameterReference(MEMBER_PRESENTATION, false, true, 9000));
            LITERAL_MEMBER.addParameterReference(instance, new MdDesignParameterReference(LITERAL, false, true, 9000));
            // INFO_OBJECT_ATTRIBUTE_MEMBER first gets three references, then three values. Each
            // value key is spelled exactly like a referenced field (MEMBER_NAME, LITERAL_MEMBER,
            // SINGLE_MEMBER_EXIT) and appears in the same order. Most parameters that have both
            // references and values follow this shape. Adding an option therefore takes one
            // reference plus one value whose key copies the field name.
            INFO_OBJECT_ATTRIBUTE_MEMBER.addParameterReference(instance, new MdDesignParameterReference(MEMBER_NAME, false, true, 9000));
            INFO_OBJECT_ATTRIBUTE_MEMBER.addParameterReference(instance, new MdDesignParameterReference(LITERAL_MEMBER, false, true, 9000));
            INFO_OBJECT_ATTRIBUTE_MEMBER.addParameterReference(instance, new MdDesignParameterReference(SINGLE_MEMBER_EXIT, false, true, 9000));
            // Each value's first constructor argument is the parameter it is added to, so the
            // receiver and that argument must name the same field everywhere in this method. Next
            // come the key, a short label and a longer text. After true and 9000 come two text
            // keys that share a stem and differ only in a trailing c or d. The MEMBER_NAMEc /
            // MEMBER_NAMEd pair is reused unchanged by every MEMBER_NAME value in the method.
            INFO_OBJECT_ATTRIBUTE_MEMBER.addParameterValue(instance, new MdDesignParameterValue(INFO_OBJECT_ATTRIBUTE_MEMBER, "MEMBER_NAME", "Member Name", "Technical Name of a Member", true, 9000, "MEMBER_NAMEc", "MEMBER_NAMEd"));
            // Here the LITERAL_MEMBER value uses the bare LITERAL_MEMBERc/d stem, as do
            // SINGLE_MEMBER_SELECTION and both interval bounds. EQUAL_SELECTION uses
            // vLITERAL_MEMBER instead. The greater/less selections each use their own distinct
            // stem. So the label and text are the same in all of these entries, but the text keys
            // are not.
            INFO_OBJECT_ATTRIBUTE_MEMBER.addParameterValue(instance, new MdDesignParameterValue(INFO_OBJECT_ATTRIBUTE_MEMBER, "LITERAL_MEMBER", "Literal as Member", "Usage of a Literal as a Kind of Member, e.g. for Interval Selections", true, 9000, "LITERAL_MEMBERc", "LITERAL_MEMBERd"));
            // This option points at SINGLE_MEMBER_EXIT, whose text speaks of a placeholder for a
            // single member. SINGLE_MEMBER_SELECTION and the interval bounds instead offer
            // MEMBERS_EXIT, described as a placeholder for a member selection. The five comparison
            // selections follow this block and use SINGLE_MEMBER_EXIT.
            INFO_OBJECT_ATTRIBUTE_MEMBER.addParameterValue(instance, new MdDesignParameterValue(INFO_OBJECT_ATTRIBUTE_MEMBER, "SINGLE_MEMBER_EXIT", "Exit Variable", "Usage of an Exit Variable as Placeholder for a Member", true, 9000, "SINGLE_MEMBER_EXITc", "SINGLE_MEMBER_EXITd"));
            // ATTRIBUTE_MEMBER_SELECTION gets references only: INFO_OBJECT, then
            // INFO_OBJECT_ATTRIBUTE_MEMBER. Following the references gives
            // ATTRIBUTE_MEMBER_SELECTION → INFO_OBJECT_ATTRIBUTE_MEMBER → MEMBER_NAME,
            // LITERAL_MEMBER or SINGLE_MEMBER_EXIT. This field is itself referenced by
            // SINGLE_MEMBER_SELECTION, both interval bounds and the five comparison selections.
            ATTRIBUTE_MEMBER_SELECTION.addParameterReference(instance, new MdDesignParameterReference(INFO_OBJECT, false, true, 9000));
            ATTRIBUTE_MEMBER_SELECTION.addParameterReference(instance, new MdDesignParameterReference(INFO_OBJECT_ATTRIBUTE_MEMBER, false, true, 9000));
            // AXIS is a value-only parameter in this method: three values (ROWS, COLUMNS, FREE)
            // and no references. DRILL_AXIS further down defines ROWS and COLUMNS with the same
            // labels but with DRILL_AXISv-prefixed text keys. For example, "ROWS" gives vROWSc
            // here and DRILL_AXISvROWSc there, so the two parameters do not share text keys.
            // AXIS_PROPERTIES points at this field.
            AXIS.addParameterValue(instance, new MdDesignParameterValue(AXIS, "ROWS", "Rows", "Rows", true, 9000, "vROWSc", "vROWSd"));
            AXIS.addParameterValue(instance, new MdDesignParameterValue(AXIS, "COLUMNS", "Columns", "Columns", true, 9000, "vCOLUMNSc", "vCOLUMNSd"));
            AXIS.addParameterValue(instance, new MdDesignParameterValue(AXIS, "FREE", "Free Characteristics", "Free Characteristics", true, 9000, "vFREEc", "vFREEd"));
            // AXIS_POSITION offers two options. One is CHARACTERISTIC, an unqualified field. The
            // other is INDEX, qualified with BaseMetadataProvider so that the name resolves to
            // that class's member. The value keys "CHARACTERISTIC" and "INDEX" still match the
            // field names, and they are added in the same order as the references.
            AXIS_POSITION.addParameterReference(instance, new MdDesignParameterReference(CHARACTERISTIC, false, true, 9000));
            AXIS_POSITION.addParameterReference(instance, new MdDesignParameterReference(BaseMetadataProvider.INDEX, false, true, 9000));
            AXIS_POSITION.addParameterValue(instance, new MdDesignParameterValue(AXIS_POSITION, "CHARACTERISTIC", "Characteristic", "Reference to a Characteristic by Technical Name", true, 9000, "vCHARACTERISTICc", "vCHARACTERISTICd"));
            AXIS_POSITION.addParameterValue(instance, new MdDesignParameterValue(AXIS_POSITION, "INDEX", "Position Index of the Object", "Position Index of the Object", true, 9000, "vINDEXc", "vINDEXd"));
            // AXIS_TO_APPLY_ALERT_LEVELS has four values and no references. NONE and BOTH use
            // v-prefixed text stems, while COLUMNS and ROWS use the long stems shown. In every
            // case the two text keys of one entry differ only in the final c or d.
            AXIS_TO_APPLY_ALERT_LEVELS.addParameterValue(instance, new MdDesignParameterValue(AXIS_TO_APPLY_ALERT_LEVELS, "NONE", "None", "Do not apply to any axis", true, 9000, "vNONEc", "vNONEd"));
            AXIS_TO_APPLY_ALERT_LEVELS.addParameterValue(instance, new MdDesignParameterValue(AXIS_TO_APPLY_ALERT_LEVELS, "COLUMNS", "Columns", "Apply to Axis Tuples of the Columns", true, 9000, "_6DA1793F30451FCE9E6CCAD27B2616c", "_6DA1793F30451FCE9E6CCAD27B2616d"));
            AXIS_TO_APPLY_ALERT_LEVELS.addParameterValue(instance, new MdDesignParameterValue(AXIS_TO_APPLY_ALERT_LEVELS, "ROWS", "Rows", "Apply to Axis Tuples of the Rows", true, 9000, "_6E26F55CC11A9F1360C5BBF55E0904c", "_6E26F55CC11A9F1360C5BBF55E0904d"));
            AXIS_TO_APPLY_ALERT_LEVELS.addParameterValue(instance, new MdDesignParameterValue(AXIS_TO_APPLY_ALERT_LEVELS, "BOTH", "Both", "Apply to Axis Tuples of Both Axes", true, 9000, "vBOTHc", "vBOTHd"));
            // ALERT_LEVEL has nine values keyed by the strings "1" to "9", in three bands of three
            // according to their labels: 1–3 good, 4–6 critical, 7–9 bad. Each text stem embeds
            // the key; for example, key "4" gives ALERT_LEVELv4c and ALERT_LEVELv4d. The keys are
            // strings, not numbers, so another level would be one more string key with a stem
            // built the same way. EXCEPTION_THRESHOLD references this field.
            ALERT_LEVEL.addParameterValue(instance, new MdDesignParameterValue(ALERT_LEVEL, "1", "Good Value 1", "Good Value 1", true, 9000, "ALERT_LEVELv1c", "ALERT_LEVELv1d"));
            ALERT_LEVEL.addParameterValue(instance, new MdDesignParameterValue(ALERT_LEVEL, "2", "Good Value 2", "Good Value 2", true, 9000, "ALERT_LEVELv2c", "ALERT_LEVELv2d"));
            ALERT_LEVEL.addParameterValue(instance, new MdDesignParameterValue(ALERT_LEVEL, "3", "Good Value 3", "Good Value 3", true, 9000, "ALERT_LEVELv3c", "ALERT_LEVELv3d"));
            ALERT_LEVEL.addParameterValue(instance, new MdDesignParameterValue(ALERT_LEVEL, "4", "Critical Value 1", "Critical Value 1", true, 9000, "ALERT_LEVELv4c", "ALERT_LEVELv4d"));
            ALERT_LEVEL.addParameterValue(instance, new MdDesignParameterValue(ALERT_LEVEL, "5", "Critical Value 2", "Critical Value 2", true, 9000, "ALERT_LEVELv5c", "ALERT_LEVELv5d"));
            ALERT_LEVEL.addParameterValue(instance, new MdDesignParameterValue(ALERT_LEVEL, "6", "Critical Value 3", "Critical Value 3", true, 9000, "ALERT_LEVELv6c", "ALERT_LEVELv6d"));
            ALERT_LEVEL.addParameterValue(instance, new MdDesignParameterValue(ALERT_LEVEL, "7", "Bad Value 1", "Bad Value 1", true, 9000, "ALERT_LEVELv7c", "ALERT_LEVELv7d"));
            ALERT_LEVEL.addParameterValue(instance, new MdDesignParameterValue(ALERT_LEVEL, "8", "Bad Value 2", "Bad Value 2", true, 9000, "ALERT_LEVELv8c", "ALERT_LEVELv8d"));
            ALERT_LEVEL.addParameterValue(instance, new MdDesignParameterValue(ALERT_LEVEL, "9", "Bad Value 3", "Bad Value 3", true, 9000, "ALERT_LEVELv9c", "ALERT_LEVELv9d"));
            // CHANGED_DATA_SETTINGS holds a single reference, to AGGREGATION_LEVEL, and no values.
            // AGGREGATION_LEVEL itself gets nothing attached in this method.
            CHANGED_DATA_SETTINGS.addParameterReference(instance, new MdDesignParameterReference(AGGREGATION_LEVEL, false, true, 9000));
            // CHARACTERISTICS wraps a single CHARACTERISTIC reference. DRILL_CONTEXT later offers
            // this field as its "CHARACTERISTICS" option, which is the only one of DRILL_CONTEXT's
            // four options that has references of its own here.
            CHARACTERISTICS.addParameterReference(instance, new MdDesignParameterReference(CHARACTERISTIC, false, true, 9000));
            // These are two of the three references in the method whose first flag is true rather
            // than false. The third is HIERARCHY_ID's reference to HIERARCHY_NAME. HIERARCHY_NODE
            // gets no values. It is referenced from SINGLE_MEMBER_SELECTION and from VAR_TYPE, so
            // both of those reach INFO_OBJECT and MEMBER_NAME through it.
            HIERARCHY_NODE.addParameterReference(instance, new MdDesignParameterReference(INFO_OBJECT, true, true, 9000));
            HIERARCHY_NODE.addParameterReference(instance, new MdDesignParameterReference(MEMBER_NAME, true, true, 9000));
            // SINGLE_MEMBER_SELECTION gets five references and then five values with matching keys
            // in the same order. Compared with the comparison selections below, it adds
            // HIERARCHY_NODE and uses MEMBERS_EXIT instead of SINGLE_MEMBER_EXIT. For example,
            // picking the "HIERARCHY_NODE" value leads, through HIERARCHY_NODE's references, to
            // INFO_OBJECT and MEMBER_NAME. SELECTION points at this field.
            SINGLE_MEMBER_SELECTION.addParameterReference(instance, new MdDesignParameterReference(MEMBER_NAME, false, true, 9000));
            SINGLE_MEMBER_SELECTION.addParameterReference(instance, new MdDesignParameterReference(HIERARCHY_NODE, false, true, 9000));
            SINGLE_MEMBER_SELECTION.addParameterReference(instance, new MdDesignParameterReference(ATTRIBUTE_MEMBER_SELECTION, false, true, 9000));
            SINGLE_MEMBER_SELECTION.addParameterReference(instance, new MdDesignParameterReference(LITERAL_MEMBER, false, true, 9000));
            SINGLE_MEMBER_SELECTION.addParameterReference(instance, new MdDesignParameterReference(MEMBERS_EXIT, false, true, 9000));
            SINGLE_MEMBER_SELECTION.addParameterValue(instance, new MdDesignParameterValue(SINGLE_MEMBER_SELECTION, "MEMBER_NAME", "Member Name", "Technical Name of a Member", true, 9000, "MEMBER_NAMEc", "MEMBER_NAMEd"));
            SINGLE_MEMBER_SELECTION.addParameterValue(instance, new MdDesignParameterValue(SINGLE_MEMBER_SELECTION, "HIERARCHY_NODE", "Hierarchy Node", "Hierarchy Node Selection", true, 9000, "HIERARCHY_NODEc", "HIERARCHY_NODEd"));
            SINGLE_MEMBER_SELECTION.addParameterValue(instance, new MdDesignParameterValue(SINGLE_MEMBER_SELECTION, "ATTRIBUTE_MEMBER_SELECTION", "Attribute Member Selection", "Attribute Member Selection", true, 9000, "ATTRIBUTE_MEMBER_SELECTIONc", "ATTRIBUTE_MEMBER_SELECTIONd"));
            SINGLE_MEMBER_SELECTION.addParameterValue(instance, new MdDesignParameterValue(SINGLE_MEMBER_SELECTION, "LITERAL_MEMBER", "Literal as Member", "Usage of a Literal as a Kind of Member, e.g. for Interval Selections", true, 9000, "LITERAL_MEMBERc", "LITERAL_MEMBERd"));
            // The MEMBERS_EXIT value occurs three times in the method: here, and in the low and
            // high interval bounds. All three share the same label and text. Their text keys
            // differ: this one and the low bound each use their own long stem, while the high
            // bound uses vMEMBERS_EXIT.
            SINGLE_MEMBER_SELECTION.addParameterValue(instance, new MdDesignParameterValue(SINGLE_MEMBER_SELECTION, "MEMBERS_EXIT", "Exit Variable", "Usage of an Exit Variable as Placeholder for a Member Selection", true, 9000, "_43CC787A816DE72DBE9DA97D0AB070c", "_43CC787A816DE72DBE9DA97D0AB070d"));
            // DATA_CELL_CONDITION_OPERATION gets fourteen references and then fourteen values in
            // the same order. The first eight (BETWEEN through LESS_EQUAL) repeat, field for
            // field, the eight that COMPARISON_OPERATION registers further down. BETWEEN and
            // NOT_BETWEEN get their own LOW_VALUE and HIGH_VALUE references near the end of the
            // method. The other twelve operations get none here.
            DATA_CELL_CONDITION_OPERATION.addParameterReference(instance, new MdDesignParameterReference(BETWEEN, false, true, 9000));
            DATA_CELL_CONDITION_OPERATION.addParameterReference(instance, new MdDesignParameterReference(NOT_BETWEEN, false, true, 9000));
            DATA_CELL_CONDITION_OPERATION.addParameterReference(instance, new MdDesignParameterReference(EQUAL, false, true, 9000));
            DATA_CELL_CONDITION_OPERATION.addParameterReference(instance, new MdDesignParameterReference(NOT_EQUAL, false, true, 9000));
            DATA_CELL_CONDITION_OPERATION.addParameterReference(instance, new MdDesignParameterReference(GREATER_THAN, false, true, 9000));
            DATA_CELL_CONDITION_OPERATION.addParameterReference(instance, new MdDesignParameterReference(GREATER_EQUAL, false, true, 9000));
            DATA_CELL_CONDITION_OPERATION.addParameterReference(instance, new MdDesignParameterReference(LESS_THAN, false, true, 9000));
            DATA_CELL_CONDITION_OPERATION.addParameterReference(instance, new MdDesignParameterReference(LESS_EQUAL, false, true, 9000));
            // The six references from here to BOTTOM_PERCENTAGE appear only under this parameter.
            // COMPARISON_OPERATION, which EXCEPTION_THRESHOLD uses, stops at LESS_EQUAL, so these
            // rank- and share-style options exist only for data cell conditions.
            DATA_CELL_CONDITION_OPERATION.addParameterReference(instance, new MdDesignParameterReference(TOP_COUNT, false, true, 9000));
            DATA_CELL_CONDITION_OPERATION.addParameterReference(instance, new MdDesignParameterReference(BOTTOM_COUNT, false, true, 9000));
            DATA_CELL_CONDITION_OPERATION.addParameterReference(instance, new MdDesignParameterReference(TOP_SUM, false, true, 9000));
            DATA_CELL_CONDITION_OPERATION.addParameterReference(instance, new MdDesignParameterReference(BOTTOM_SUM, false, true, 9000));
            DATA_CELL_CONDITION_OPERATION.addParameterReference(instance, new MdDesignParameterReference(TOP_PERCENTAGE, false, true, 9000));
            DATA_CELL_CONDITION_OPERATION.addParameterReference(instance, new MdDesignParameterReference(BOTTOM_PERCENTAGE, false, true, 9000));
            // The values repeat the referenced field names as keys, in the same sequence as the
            // references above. Keeping the two lists in step is what lets each key be read as the
            // name of its referenced field. Most stems are bare; the NOT_EQUAL and percentage
            // entries below differ.
            DATA_CELL_CONDITION_OPERATION.addParameterValue(instance, new MdDesignParameterValue(DATA_CELL_CONDITION_OPERATION, "BETWEEN", "Between", "Between (in the Interval)", true, 9000, "BETWEENc", "BETWEENd"));
            DATA_CELL_CONDITION_OPERATION.addParameterValue(instance, new MdDesignParameterValue(DATA_CELL_CONDITION_OPERATION, "NOT_BETWEEN", "Not Between", "Not Between (Not in the Interval)", true, 9000, "NOT_BETWEENc", "NOT_BETWEENd"));
            DATA_CELL_CONDITION_OPERATION.addParameterValue(instance, new MdDesignParameterValue(DATA_CELL_CONDITION_OPERATION, "EQUAL", "Equal To", "Value Is Equal To", true, 9000, "EQUALc", "EQUALd"));
            // This NOT_EQUAL entry has its own long text stem. COMPARISON_OPERATION's NOT_EQUAL
            // value uses vNOT_EQUALc/d instead. All other keys shared by the two operation
            // parameters (BETWEEN, EQUAL, GREATER_THAN and so on) use identical text keys in both
            // places.
            DATA_CELL_CONDITION_OPERATION.addParameterValue(instance, new MdDesignParameterValue(DATA_CELL_CONDITION_OPERATION, "NOT_EQUAL", "Not Equal To", "Value is Not equal To", true, 9000, "_0A972D650D40B1740B8BAAEA5B21F9c", "_0A972D650D40B1740B8BAAEA5B21F9d"));
            DATA_CELL_CONDITION_OPERATION.addParameterValue(instance, new MdDesignParameterValue(DATA_CELL_CONDITION_OPERATION, "GREATER_THAN", "Greater Than", "Value is Greater Than a Threshold", true, 9000, "GREATER_THANc", "GREATER_THANd"));
            DATA_CELL_CONDITION_OPERATION.addParameterValue(instance, new MdDesignParameterValue(DATA_CELL_CONDITION_OPERATION, "GREATER_EQUAL", "Greater Than Or Equal To", "Value Is Greater or Equal to a Threshold", true, 9000, "GREATER_EQUALc", "GREATER_EQUALd"));
            DATA_CELL_CONDITION_OPERATION.addParameterValue(instance, new MdDesignParameterValue(DATA_CELL_CONDITION_OPERATION, "LESS_THAN", "Less Than", "Value Is Less Than a Treshold", true, 9000, "LESS_THANc", "LESS_THANd"));
            DATA_CELL_CONDITION_OPERATION.addParameterValue(instance, new MdDesignParameterValue(DATA_CELL_CONDITION_OPERATION, "LESS_EQUAL", "Less Than or Equal To", "Value Is Less or Equal to a Threshold", true, 9000, "LESS_EQUALc", "LESS_EQUALd"));
            DATA_CELL_CONDITION_OPERATION.addParameterValue(instance, new MdDesignParameterValue(DATA_CELL_CONDITION_OPERATION, "TOP_COUNT", "Top N", "Top N", true, 9000, "TOP_COUNTc", "TOP_COUNTd"));
            DATA_CELL_CONDITION_OPERATION.addParameterValue(instance, new MdDesignParameterValue(DATA_CELL_CONDITION_OPERATION, "BOTTOM_COUNT", "Bottom N", "Bottom N", true, 9000, "BOTTOM_COUNTc", "BOTTOM_COUNTd"));
            DATA_CELL_CONDITION_OPERATION.addParameterValue(instance, new MdDesignParameterValue(DATA_CELL_CONDITION_OPERATION, "TOP_SUM", "Top Sum", "The Top Values Aggregate Up to the Specified Value", true, 9000, "TOP_SUMc", "TOP_SUMd"));
            DATA_CELL_CONDITION_OPERATION.addParameterValue(instance, new MdDesignParameterValue(DATA_CELL_CONDITION_OPERATION, "BOTTOM_SUM", "Bottom Sum", "The Lowest Values Aggregate up to the Specified Value", true, 9000, "BOTTOM_SUMc", "BOTTOM_SUMd"));
            // Both percentage options use v-prefixed text stems (vTOP_PERCENTAGEc,
            // vBOTTOM_PERCENTAGEc). The count and sum options above use bare stems.
            DATA_CELL_CONDITION_OPERATION.addParameterValue(instance, new MdDesignParameterValue(DATA_CELL_CONDITION_OPERATION, "TOP_PERCENTAGE", "Top %", "Top Percent", true, 9000, "vTOP_PERCENTAGEc", "vTOP_PERCENTAGEd"));
            DATA_CELL_CONDITION_OPERATION.addParameterValue(instance, new MdDesignParameterValue(DATA_CELL_CONDITION_OPERATION, "BOTTOM_PERCENTAGE", "Bottom %", "Bottom Percent", true, 9000, "vBOTTOM_PERCENTAGEc", "vBOTTOM_PERCENTAGEd"));
            // INTERVAL_SELECTION_LOW_MEMBER offers four options: MEMBER_NAME,
            // ATTRIBUTE_MEMBER_SELECTION, LITERAL_MEMBER and MEMBERS_EXIT. Unlike
            // SINGLE_MEMBER_SELECTION, it has no HIERARCHY_NODE. INTERVAL_SELECTION_HIGH_MEMBER
            // below registers the same four references and the same four value keys in the same
            // order, so a change to one bound needs the matching change to the other to keep them
            // alike.
            INTERVAL_SELECTION_LOW_MEMBER.addParameterReference(instance, new MdDesignParameterReference(MEMBER_NAME, false, true, 9000));
            INTERVAL_SELECTION_LOW_MEMBER.addParameterReference(instance, new MdDesignParameterReference(ATTRIBUTE_MEMBER_SELECTION, false, true, 9000));
            INTERVAL_SELECTION_LOW_MEMBER.addParameterReference(instance, new MdDesignParameterReference(LITERAL_MEMBER, false, true, 9000));
            INTERVAL_SELECTION_LOW_MEMBER.addParameterReference(instance, new MdDesignParameterReference(MEMBERS_EXIT, false, true, 9000));
            INTERVAL_SELECTION_LOW_MEMBER.addParameterValue(instance, new MdDesignParameterValue(INTERVAL_SELECTION_LOW_MEMBER, "MEMBER_NAME", "Member Name", "Technical Name of a Member", true, 9000, "MEMBER_NAMEc", "MEMBER_NAMEd"));
            INTERVAL_SELECTION_LOW_MEMBER.addParameterValue(instance, new MdDesignParameterValue(INTERVAL_SELECTION_LOW_MEMBER, "ATTRIBUTE_MEMBER_SELECTION", "Attribute Member Selection", "Attribute Member Selection", true, 9000, "ATTRIBUTE_MEMBER_SELECTIONc", "ATTRIBUTE_MEMBER_SELECTIONd"));
            INTERVAL_SELECTION_LOW_MEMBER.addParameterValue(instance, new MdDesignParameterValue(INTERVAL_SELECTION_LOW_MEMBER, "LITERAL_MEMBER", "Literal as Member", "Usage of a Literal as a Kind of Member, e.g. for Interval Selections", true, 9000, "LITERAL_MEMBERc", "LITERAL_MEMBERd"));
            INTERVAL_SELECTION_LOW_MEMBER.addParameterValue(instance, new MdDesignParameterValue(INTERVAL_SELECTION_LOW_MEMBER, "MEMBERS_EXIT", "Exit Variable", "Usage of an Exit Variable as Placeholder for a Member Selection", true, 9000, "_CAFE7968AB8C7BCB502DA7A38705DBc", "_CAFE7968AB8C7BCB502DA7A38705DBd"));
            // The high bound mirrors the low bound field for field. The only difference in its
            // values is the text stem of the MEMBERS_EXIT entry: vMEMBERS_EXIT here, a long stem
            // on the low side.
            INTERVAL_SELECTION_HIGH_MEMBER.addParameterReference(instance, new MdDesignParameterReference(MEMBER_NAME, false, true, 9000));
            INTERVAL_SELECTION_HIGH_MEMBER.addParameterReference(instance, new MdDesignParameterReference(ATTRIBUTE_MEMBER_SELECTION, false, true, 9000));
            INTERVAL_SELECTION_HIGH_MEMBER.addParameterReference(instance, new MdDesignParameterReference(LITERAL_MEMBER, false, true, 9000));
            INTERVAL_SELECTION_HIGH_MEMBER.addParameterReference(instance, new MdDesignParameterReference(MEMBERS_EXIT, false, true, 9000));
            INTERVAL_SELECTION_HIGH_MEMBER.addParameterValue(instance, new MdDesignParameterValue(INTERVAL_SELECTION_HIGH_MEMBER, "MEMBER_NAME", "Member Name", "Technical Name of a Member", true, 9000, "MEMBER_NAMEc", "MEMBER_NAMEd"));
            INTERVAL_SELECTION_HIGH_MEMBER.addParameterValue(instance, new MdDesignParameterValue(INTERVAL_SELECTION_HIGH_MEMBER, "ATTRIBUTE_MEMBER_SELECTION", "Attribute Member Selection", "Attribute Member Selection", true, 9000, "ATTRIBUTE_MEMBER_SELECTIONc", "ATTRIBUTE_MEMBER_SELECTIONd"));
            INTERVAL_SELECTION_HIGH_MEMBER.addParameterValue(instance, new MdDesignParameterValue(INTERVAL_SELECTION_HIGH_MEMBER, "LITERAL_MEMBER", "Literal as Member", "Usage of a Literal as a Kind of Member, e.g. for Interval Selections", true, 9000, "LITERAL_MEMBERc", "LITERAL_MEMBERd"));
            INTERVAL_SELECTION_HIGH_MEMBER.addParameterValue(instance, new MdDesignParameterValue(INTERVAL_SELECTION_HIGH_MEMBER, "MEMBERS_EXIT", "Exit Variable", "Usage of an Exit Variable as Placeholder for a Member Selection", true, 9000, "vMEMBERS_EXITc", "vMEMBERS_EXITd"));
            // INTERVAL_SELECTION gets references only, low bound first, then high bound. Both
            // SELECTION and RANGE_SELECTION_OPERATOR point at this same field. One full chain is
            // SELECTION → INTERVAL_SELECTION → INTERVAL_SELECTION_LOW_MEMBER → LITERAL_MEMBER →
            // LITERAL.
            INTERVAL_SELECTION.addParameterReference(instance, new MdDesignParameterReference(INTERVAL_SELECTION_LOW_MEMBER, false, true, 9000));
            INTERVAL_SELECTION.addParameterReference(instance, new MdDesignParameterReference(INTERVAL_SELECTION_HIGH_MEMBER, false, true, 9000));
            // RANGE_SELECTION_SIGN is value-only, with INCLUDING and EXCLUDING. VAR_SIGN further
            // down uses the same labels under the single-letter keys "I" and "E". The two are
            // separate fields with separate text keys, so they share nothing.
            RANGE_SELECTION_SIGN.addParameterValue(instance, new MdDesignParameterValue(RANGE_SELECTION_SIGN, "INCLUDING", "Including", "Including", true, 9000, "vINCLUDINGc", "vINCLUDINGd"));
            RANGE_SELECTION_SIGN.addParameterValue(instance, new MdDesignParameterValue(RANGE_SELECTION_SIGN, "EXCLUDING", "Excluding", "Excluding", true, 9000, "vEXCLUDINGc", "vEXCLUDINGd"));
            // EQUAL_SELECTION and the next four blocks (GREATER_THAN_, GREATER_EQUAL_, LESS_THAN_
            // and LESS_EQUAL_SELECTION) each register the same four references in the same order:
            // MEMBER_NAME, ATTRIBUTE_MEMBER_SELECTION, LITERAL_MEMBER, SINGLE_MEMBER_EXIT. They
            // also register the same four value keys. Changing the option set of one comparison
            // means repeating that change in all five to keep them aligned.
            EQUAL_SELECTION.addParameterReference(instance, new MdDesignParameterReference(MEMBER_NAME, false, true, 9000));
            EQUAL_SELECTION.addParameterReference(instance, new MdDesignParameterReference(ATTRIBUTE_MEMBER_SELECTION, false, true, 9000));
            EQUAL_SELECTION.addParameterReference(instance, new MdDesignParameterReference(LITERAL_MEMBER, false, true, 9000));
            EQUAL_SELECTION.addParameterReference(instance, new MdDesignParameterReference(SINGLE_MEMBER_EXIT, false, true, 9000));
            EQUAL_SELECTION.addParameterValue(instance, new MdDesignParameterValue(EQUAL_SELECTION, "MEMBER_NAME", "Member Name", "Technical Name of a Member", true, 9000, "MEMBER_NAMEc", "MEMBER_NAMEd"));
            EQUAL_SELECTION.addParameterValue(instance, new MdDesignParameterValue(EQUAL_SELECTION, "ATTRIBUTE_MEMBER_SELECTION", "Attribute Member Selection", "Attribute Member Selection", true, 9000, "ATTRIBUTE_MEMBER_SELECTIONc", "ATTRIBUTE_MEMBER_SELECTIONd"));
            // Among the five comparison selections, only EQUAL_SELECTION uses the vLITERAL_MEMBER
            // stem for its literal option. The other four use long per-parameter stems.
            // MEMBER_NAME, ATTRIBUTE_MEMBER_SELECTION and SINGLE_MEMBER_EXIT keep their bare
            // shared stems in all five.
            EQUAL_SELECTION.addParameterValue(instance, new MdDesignParameterValue(EQUAL_SELECTION, "LITERAL_MEMBER", "Literal as Member", "Usage of a Literal as a Kind of Member, e.g. for Interval Selections", true, 9000, "vLITERAL_MEMBERc", "vLITERAL_MEMBERd"));
            EQUAL_SELECTION.addParameterValue(instance, new MdDesignParameterValue(EQUAL_SELECTION, "SINGLE_MEMBER_EXIT", "Exit Variable", "Usage of an Exit Variable as Placeholder for a Member", true, 9000, "SINGLE_MEMBER_EXITc", "SINGLE_MEMBER_EXITd"));
            // GREATER_THAN_SELECTION is a different field from the GREATER_THAN operation
            // referenced by the condition and comparison operations. This one belongs to the
            // range-selection chain and is reached through RANGE_SELECTION_OPERATOR's
            // "GREATER_THAN_SELECTION" option.
            GREATER_THAN_SELECTION.addParameterReference(instance, new MdDesignParameterReference(MEMBER_NAME, false, true, 9000));
            GREATER_THAN_SELECTION.addParameterReference(instance, new MdDesignParameterReference(ATTRIBUTE_MEMBER_SELECTION, false, true, 9000));
            GREATER_THAN_SELECTION.addParameterReference(instance, new MdDesignParameterReference(LITERAL_MEMBER, false, true, 9000));
            GREATER_THAN_SELECTION.addParameterReference(instance, new MdDesignParameterReference(SINGLE_MEMBER_EXIT, false, true, 9000));
            GREATER_THAN_SELECTION.addParameterValue(instance, new MdDesignParameterValue(GREATER_THAN_SELECTION, "MEMBER_NAME", "Member Name", "Technical Name of a Member", true, 9000, "MEMBER_NAMEc", "MEMBER_NAMEd"));
            GREATER_THAN_SELECTION.addParameterValue(instance, new MdDesignParameterValue(GREATER_THAN_SELECTION, "ATTRIBUTE_MEMBER_SELECTION", "Attribute Member Selection", "Attribute Member Selection", true, 9000, "ATTRIBUTE_MEMBER_SELECTIONc", "ATTRIBUTE_MEMBER_SELECTIONd"));
            GREATER_THAN_SELECTION.addParameterValue(instance, new MdDesignParameterValue(GREATER_THAN_SELECTION, "LITERAL_MEMBER", "Literal as Member", "Usage of a Literal as a Kind of Member, e.g. for Interval Selections", true, 9000, "_FB82F01D7841319CFED377AB693F29c", "_FB82F01D7841319CFED377AB693F29d"));
            GREATER_THAN_SELECTION.addParameterValue(instance, new MdDesignParameterValue(GREATER_THAN_SELECTION, "SINGLE_MEMBER_EXIT", "Exit Variable", "Usage of an Exit Variable as Placeholder for a Member", true, 9000, "SINGLE_MEMBER_EXITc", "SINGLE_MEMBER_EXITd"));
            // GREATER_EQUAL_SELECTION repeats the comparison shape. Of its text keys, only the
            // literal-member entry differs from EQUAL_SELECTION's.
            GREATER_EQUAL_SELECTION.addParameterReference(instance, new MdDesignParameterReference(MEMBER_NAME, false, true, 9000));
            GREATER_EQUAL_SELECTION.addParameterReference(instance, new MdDesignParameterReference(ATTRIBUTE_MEMBER_SELECTION, false, true, 9000));
            GREATER_EQUAL_SELECTION.addParameterReference(instance, new MdDesignParameterReference(LITERAL_MEMBER, false, true, 9000));
            GREATER_EQUAL_SELECTION.addParameterReference(instance, new MdDesignParameterReference(SINGLE_MEMBER_EXIT, false, true, 9000));
            GREATER_EQUAL_SELECTION.addParameterValue(instance, new MdDesignParameterValue(GREATER_EQUAL_SELECTION, "MEMBER_NAME", "Member Name", "Technical Name of a Member", true, 9000, "MEMBER_NAMEc", "MEMBER_NAMEd"));
            GREATER_EQUAL_SELECTION.addParameterValue(instance, new MdDesignParameterValue(GREATER_EQUAL_SELECTION, "ATTRIBUTE_MEMBER_SELECTION", "Attribute Member Selection", "Attribute Member Selection", true, 9000, "ATTRIBUTE_MEMBER_SELECTIONc", "ATTRIBUTE_MEMBER_SELECTIONd"));
            GREATER_EQUAL_SELECTION.addParameterValue(instance, new MdDesignParameterValue(GREATER_EQUAL_SELECTION, "LITERAL_MEMBER", "Literal as Member", "Usage of a Literal as a Kind of Member, e.g. for Interval Selections", true, 9000, "_8FAD8D02BAA3FFD5292E2A5D7FF093c", "_8FAD8D02BAA3FFD5292E2A5D7FF093d"));
            GREATER_EQUAL_SELECTION.addParameterValue(instance, new MdDesignParameterValue(GREATER_EQUAL_SELECTION, "SINGLE_MEMBER_EXIT", "Exit Variable", "Usage of an Exit Variable as Placeholder for a Member", true, 9000, "SINGLE_MEMBER_EXITc", "SINGLE_MEMBER_EXITd"));
            // LESS_THAN_SELECTION repeats the comparison shape. It is likewise separate from the
            // LESS_THAN condition operation and is reached only through RANGE_SELECTION_OPERATOR.
            LESS_THAN_SELECTION.addParameterReference(instance, new MdDesignParameterReference(MEMBER_NAME, false, true, 9000));
            LESS_THAN_SELECTION.addParameterReference(instance, new MdDesignParameterReference(ATTRIBUTE_MEMBER_SELECTION, false, true, 9000));
            LESS_THAN_SELECTION.addParameterReference(instance, new MdDesignParameterReference(LITERAL_MEMBER, false, true, 9000));
            LESS_THAN_SELECTION.addParameterReference(instance, new MdDesignParameterReference(SINGLE_MEMBER_EXIT, false, true, 9000));
            LESS_THAN_SELECTION.addParameterValue(instance, new MdDesignParameterValue(LESS_THAN_SELECTION, "MEMBER_NAME", "Member Name", "Technical Name of a Member", true, 9000, "MEMBER_NAMEc", "MEMBER_NAMEd"));
            LESS_THAN_SELECTION.addParameterValue(instance, new MdDesignParameterValue(LESS_THAN_SELECTION, "ATTRIBUTE_MEMBER_SELECTION", "Attribute Member Selection", "Attribute Member Selection", true, 9000, "ATTRIBUTE_MEMBER_SELECTIONc", "ATTRIBUTE_MEMBER_SELECTIONd"));
            LESS_THAN_SELECTION.addParameterValue(instance, new MdDesignParameterValue(LESS_THAN_SELECTION, "LITERAL_MEMBER", "Literal as Member", "Usage of a Literal as a Kind of Member, e.g. for Interval Selections", true, 9000, "_BBACCA1D9E0FCD14340F90713ABAF2c", "_BBACCA1D9E0FCD14340F90713ABAF2d"));
            LESS_THAN_SELECTION.addParameterValue(instance, new MdDesignParameterValue(LESS_THAN_SELECTION, "SINGLE_MEMBER_EXIT", "Exit Variable", "Usage of an Exit Variable as Placeholder for a Member", true, 9000, "SINGLE_MEMBER_EXITc", "SINGLE_MEMBER_EXITd"));
            // LESS_EQUAL_SELECTION is the last of the five comparison selections. Its four
            // references and value keys match the other four exactly.
            LESS_EQUAL_SELECTION.addParameterReference(instance, new MdDesignParameterReference(MEMBER_NAME, false, true, 9000));
            LESS_EQUAL_SELECTION.addParameterReference(instance, new MdDesignParameterReference(ATTRIBUTE_MEMBER_SELECTION, false, true, 9000));
            LESS_EQUAL_SELECTION.addParameterReference(instance, new MdDesignParameterReference(LITERAL_MEMBER, false, true, 9000));
            LESS_EQUAL_SELECTION.addParameterReference(instance, new MdDesignParameterReference(SINGLE_MEMBER_EXIT, false, true, 9000));
            LESS_EQUAL_SELECTION.addParameterValue(instance, new MdDesignParameterValue(LESS_EQUAL_SELECTION, "MEMBER_NAME", "Member Name", "Technical Name of a Member", true, 9000, "MEMBER_NAMEc", "MEMBER_NAMEd"));
            LESS_EQUAL_SELECTION.addParameterValue(instance, new MdDesignParameterValue(LESS_EQUAL_SELECTION, "ATTRIBUTE_MEMBER_SELECTION", "Attribute Member Selection", "Attribute Member Selection", true, 9000, "ATTRIBUTE_MEMBER_SELECTIONc", "ATTRIBUTE_MEMBER_SELECTIONd"));
            LESS_EQUAL_SELECTION.addParameterValue(instance, new MdDesignParameterValue(LESS_EQUAL_SELECTION, "LITERAL_MEMBER", "Literal as Member", "Usage of a Literal as a Kind of Member, e.g. for Interval Selections", true, 9000, "_F303F277B77060B99AC46AA2E63AA6c", "_F303F277B77060B99AC46AA2E63AA6d"));
            LESS_EQUAL_SELECTION.addParameterValue(instance, new MdDesignParameterValue(LESS_EQUAL_SELECTION, "SINGLE_MEMBER_EXIT", "Exit Variable", "Usage of an Exit Variable as Placeholder for a Member", true, 9000, "SINGLE_MEMBER_EXITc", "SINGLE_MEMBER_EXITd"));
            // RANGE_SELECTION_OPERATOR offers seven choices: the five comparison selections,
            // INTERVAL_SELECTION and PATTERN_SELECTION. PATTERN_SELECTION gets no references or
            // values anywhere in this method. INTERVAL_SELECTION is reachable in two ways:
            // directly from SELECTION, and through RANGE_SELECTION → RANGE_SELECTION_OPERATOR.
            RANGE_SELECTION_OPERATOR.addParameterReference(instance, new MdDesignParameterReference(EQUAL_SELECTION, false, true, 9000));
            RANGE_SELECTION_OPERATOR.addParameterReference(instance, new MdDesignParameterReference(GREATER_THAN_SELECTION, false, true, 9000));
            RANGE_SELECTION_OPERATOR.addParameterReference(instance, new MdDesignParameterReference(GREATER_EQUAL_SELECTION, false, true, 9000));
            RANGE_SELECTION_OPERATOR.addParameterReference(instance, new MdDesignParameterReference(LESS_THAN_SELECTION, false, true, 9000));
            RANGE_SELECTION_OPERATOR.addParameterReference(instance, new MdDesignParameterReference(LESS_EQUAL_SELECTION, false, true, 9000));
            RANGE_SELECTION_OPERATOR.addParameterReference(instance, new MdDesignParameterReference(INTERVAL_SELECTION, false, true, 9000));
            RANGE_SELECTION_OPERATOR.addParameterReference(instance, new MdDesignParameterReference(PATTERN_SELECTION, false, true, 9000));
            // Each value key matches the referenced field name, and the values come in the same
            // order as the references above. The labels here are shorter than the matching labels
            // in the operation parameters; for example, "Greater equal" here against "Greater Than
            // Or Equal To".
            RANGE_SELECTION_OPERATOR.addParameterValue(instance, new MdDesignParameterValue(RANGE_SELECTION_OPERATOR, "EQUAL_SELECTION", "Equals", "Equals operator", true, 9000, "EQUAL_SELECTIONc", "EQUAL_SELECTIONd"));
            RANGE_SELECTION_OPERATOR.addParameterValue(instance, new MdDesignParameterValue(RANGE_SELECTION_OPERATOR, "GREATER_THAN_SELECTION", "Greater than", "Greater than", true, 9000, "GREATER_THAN_SELECTIONc", "GREATER_THAN_SELECTIONd"));
            RANGE_SELECTION_OPERATOR.addParameterValue(instance, new MdDesignParameterValue(RANGE_SELECTION_OPERATOR, "GREATER_EQUAL_SELECTION", "Greater equal", "Greater equal", true, 9000, "GREATER_EQUAL_SELECTIONc", "GREATER_EQUAL_SELECTIONd"));
            RANGE_SELECTION_OPERATOR.addParameterValue(instance, new MdDesignParameterValue(RANGE_SELECTION_OPERATOR, "LESS_THAN_SELECTION", "Less than", "Less than", true, 9000, "LESS_THAN_SELECTIONc", "LESS_THAN_SELECTIONd"));
            RANGE_SELECTION_OPERATOR.addParameterValue(instance, new MdDesignParameterValue(RANGE_SELECTION_OPERATOR, "LESS_EQUAL_SELECTION", "Less equal", "Less equal", true, 9000, "LESS_EQUAL_SELECTIONc", "LESS_EQUAL_SELECTIONd"));
            RANGE_SELECTION_OPERATOR.addParameterValue(instance, new MdDesignParameterValue(RANGE_SELECTION_OPERATOR, "INTERVAL_SELECTION", "Interval Selection", "Interval Selection", true, 9000, "INTERVAL_SELECTIONc", "INTERVAL_SELECTIONd"));
            RANGE_SELECTION_OPERATOR.addParameterValue(instance, new MdDesignParameterValue(RANGE_SELECTION_OPERATOR, "PATTERN_SELECTION", "Pattern", "Pattern", true, 9000, "PATTERN_SELECTIONc", "PATTERN_SELECTIONd"));
            // RANGE_SELECTION combines a sign and an operator and gets no values of its own. For
            // example, an excluding range above a member follows RANGE_SELECTION →
            // RANGE_SELECTION_SIGN value "EXCLUDING". It also follows RANGE_SELECTION_OPERATOR
            // value "GREATER_THAN_SELECTION" → GREATER_THAN_SELECTION value "MEMBER_NAME".
            RANGE_SELECTION.addParameterReference(instance, new MdDesignParameterReference(RANGE_SELECTION_SIGN, false, true, 9000));
            RANGE_SELECTION.addParameterReference(instance, new MdDesignParameterReference(RANGE_SELECTION_OPERATOR, false, true, 9000));
            // SELECTION gets six references. Its five values are keyed SELECTION_INPUT_STRING,
            // SINGLE_MEMBER_SELECTION, INTERVAL_SELECTION, RANGE_SELECTION and
            // HIERARCHY_LEVEL_SELECTION. SELECTION_VALIDATE_AUTOCORRECT is registered only as a
            // reference. SELECTION is pointed at by SELECTIONS and by INFO_OBJECT_MEMBER_VARIABLE
            // further down.
            SELECTION.addParameterReference(instance, new MdDesignParameterReference(SELECTION_INPUT_STRING, false, true, 9000));
            SELECTION.addParameterReference(instance, new MdDesignParameterReference(SELECTION_VALIDATE_AUTOCORRECT, false, true, 9000));
            SELECTION.addParameterReference(instance, new MdDesignParameterReference(SINGLE_MEMBER_SELECTION, false, true, 9000));
            SELECTION.addParameterReference(instance, new MdDesignParameterReference(INTERVAL_SELECTION, false, true, 9000));
            SELECTION.addParameterReference(instance, new MdDesignParameterReference(RANGE_SELECTION, false, true, 9000));
            SELECTION.addParameterReference(instance, new MdDesignParameterReference(HIERARCHY_LEVEL_SELECTION, false, true, 9000));
            // These value keys follow the reference order above, minus the validate entry. Each
            // one reuses the bare stem of its key, so the same text keys are shared with the
            // RANGE_SELECTION_OPERATOR and SINGLE_MEMBER_SELECTION entries that have the same key.
            SELECTION.addParameterValue(instance, new MdDesignParameterValue(SELECTION, "SELECTION_INPUT_STRING", "Input String for Filter Value", "Input String for Filter Value", true, 9000, "SELECTION_INPUT_STRINGc", "SELECTION_INPUT_STRINGd"));
            SELECTION.addParameterValue(instance, new MdDesignParameterValue(SELECTION, "SINGLE_MEMBER_SELECTION", "Single Member", "Single Member Selection", true, 9000, "SINGLE_MEMBER_SELECTIONc", "SINGLE_MEMBER_SELECTIONd"));
            SELECTION.addParameterValue(instance, new MdDesignParameterValue(SELECTION, "INTERVAL_SELECTION", "Interval Selection", "Interval Selection", true, 9000, "INTERVAL_SELECTIONc", "INTERVAL_SELECTIONd"));
            SELECTION.addParameterValue(instance, new MdDesignParameterValue(SELECTION, "RANGE_SELECTION", "Range selection", "Range selection like greater than or excluding a member", true, 9000, "RANGE_SELECTIONc", "RANGE_SELECTIONd"));
            SELECTION.addParameterValue(instance, new MdDesignParameterValue(SELECTION, "HIERARCHY_LEVEL_SELECTION", "Hierarchy level", "Selection based on a hierarchy level", true, 9000, "HIERARCHY_LEVEL_SELECTIONc", "HIERARCHY_LEVEL_SELECTIONd"));
            // GENERIC_TEXT_BINDING pairs a DATA_PROVIDER_REF with a GENERIC_TEXT_ELEMENT. The
            // sixteen values of GENERIC_TEXT_ELEMENT are only added further down; that later order
            // is enough because this line only needs the field itself.
            GENERIC_TEXT_BINDING.addParameterReference(instance, new MdDesignParameterReference(DATA_PROVIDER_REF, false, true, 9000));
            GENERIC_TEXT_BINDING.addParameterReference(instance, new MdDesignParameterReference(GENERIC_TEXT_ELEMENT, false, true, 9000));
            // SELECTIONS holds a single reference, to SELECTION. CHARACTERISTIC_SELECTIONS,
            // SINGLE_MEMBER and SELECTION_BINDING_TYPE all point at SELECTIONS, so each of them
            // reaches SELECTION through this one field.
            SELECTIONS.addParameterReference(instance, new MdDesignParameterReference(SELECTION, false, true, 9000));
            // CHARACTERISTIC_SELECTIONS references the characteristic first and its selections
            // second. CHARACTERISTICS_SELECTIONS at the top of the method points at this field.
            CHARACTERISTIC_SELECTIONS.addParameterReference(instance, new MdDesignParameterReference(CHARACTERISTIC, false, true, 9000));
            CHARACTERISTIC_SELECTIONS.addParameterReference(instance, new MdDesignParameterReference(SELECTIONS, false, true, 9000));
            // EXCEPTION_THRESHOLD pairs an ALERT_LEVEL with a COMPARISON_OPERATION. For example,
            // level "4" with operation "BETWEEN" continues through BETWEEN's LOW_VALUE and
            // HIGH_VALUE references, which are added near the end.
            EXCEPTION_THRESHOLD.addParameterReference(instance, new MdDesignParameterReference(ALERT_LEVEL, false, true, 9000));
            EXCEPTION_THRESHOLD.addParameterReference(instance, new MdDesignParameterReference(COMPARISON_OPERATION, false, true, 9000));
            // COMPARISON_OPERATION registers eight references and eight values. Their keys and
            // order are the same as the first eight of DATA_CELL_CONDITION_OPERATION. It has none
            // of the top/bottom options, and apart from NOT_EQUAL its text keys match those
            // entries.
            COMPARISON_OPERATION.addParameterReference(instance, new MdDesignParameterReference(BETWEEN, false, true, 9000));
            COMPARISON_OPERATION.addParameterReference(instance, new MdDesignParameterReference(NOT_BETWEEN, false, true, 9000));
            COMPARISON_OPERATION.addParameterReference(instance, new MdDesignParameterReference(EQUAL, false, true, 9000));
            COMPARISON_OPERATION.addParameterReference(instance, new MdDesignParameterReference(NOT_EQUAL, false, true, 9000));
            COMPARISON_OPERATION.addParameterReference(instance, new MdDesignParameterReference(GREATER_THAN, false, true, 9000));
            COMPARISON_OPERATION.addParameterReference(instance, new MdDesignParameterReference(GREATER_EQUAL, false, true, 9000));
            COMPARISON_OPERATION.addParameterReference(instance, new MdDesignParameterReference(LESS_THAN, false, true, 9000));
            COMPARISON_OPERATION.addParameterReference(instance, new MdDesignParameterReference(LESS_EQUAL, false, true, 9000));
            COMPARISON_OPERATION.addParameterValue(instance, new MdDesignParameterValue(COMPARISON_OPERATION, "BETWEEN", "Between", "Between (in the Interval)", true, 9000, "BETWEENc", "BETWEENd"));
            COMPARISON_OPERATION.addParameterValue(instance, new MdDesignParameterValue(COMPARISON_OPERATION, "NOT_BETWEEN", "Not Between", "Not Between (Not in the Interval)", true, 9000, "NOT_BETWEENc", "NOT_BETWEENd"));
            COMPARISON_OPERATION.addParameterValue(instance, new MdDesignParameterValue(COMPARISON_OPERATION, "EQUAL", "Equal To", "Value Is Equal To", true, 9000, "EQUALc", "EQUALd"));
            COMPARISON_OPERATION.addParameterValue(instance, new MdDesignParameterValue(COMPARISON_OPERATION, "NOT_EQUAL", "Not Equal To", "Value is Not equal To", true, 9000, "vNOT_EQUALc", "vNOT_EQUALd"));
            COMPARISON_OPERATION.addParameterValue(instance, new MdDesignParameterValue(COMPARISON_OPERATION, "GREATER_THAN", "Greater Than", "Value is Greater Than a Threshold", true, 9000, "GREATER_THANc", "GREATER_THANd"));
            COMPARISON_OPERATION.addParameterValue(instance, new MdDesignParameterValue(COMPARISON_OPERATION, "GREATER_EQUAL", "Greater Than Or Equal To", "Value Is Greater or Equal to a Threshold", true, 9000, "GREATER_EQUALc", "GREATER_EQUALd"));
            COMPARISON_OPERATION.addParameterValue(instance, new MdDesignParameterValue(COMPARISON_OPERATION, "LESS_THAN", "Less Than", "Value Is Less Than a Treshold", true, 9000, "LESS_THANc", "LESS_THANd"));
            COMPARISON_OPERATION.addParameterValue(instance, new MdDesignParameterValue(COMPARISON_OPERATION, "LESS_EQUAL", "Less Than or Equal To", "Value Is Less or Equal to a Threshold", true, 9000, "LESS_EQUALc", "LESS_EQUALd"));
            // LEVEL holds a single reference, to HIERARCHY_LEVEL_SELECTION, which SELECTION also
            // references. HIERARCHY_LEVEL_SELECTION itself gets nothing attached in this method.
            LEVEL.addParameterReference(instance, new MdDesignParameterReference(HIERARCHY_LEVEL_SELECTION, false, true, 9000));
            // SINGLE_MEMBER holds a single reference, to SELECTIONS. It and LEVEL are the two
            // options of CHARACTERISTIC_CONTEXT_TYPE that lead further through references.
            SINGLE_MEMBER.addParameterReference(instance, new MdDesignParameterReference(SELECTIONS, false, true, 9000));
            // DIRECTION is value-only, with ASCENDING and DESCENDING. It is referenced by five
            // sort kinds: by characteristic member, by attribute member, by value, by selection
            // and by default. SORT_BY_HIERARCHY has no DIRECTION reference.
            DIRECTION.addParameterValue(instance, new MdDesignParameterValue(DIRECTION, "ASCENDING", "Ascending", "Ascending", true, 9000, "vASCENDINGc", "vASCENDINGd"));
            DIRECTION.addParameterValue(instance, new MdDesignParameterValue(DIRECTION, "DESCENDING", "Descending", "Descending", true, 9000, "vDESCENDINGc", "vDESCENDINGd"));
            // CHARACTERISTIC_CONTEXT_TYPE offers RESULT, LEVEL, SINGLE_MEMBER and ANY, with values
            // in the same order. RESULT and ANY get no references of their own in this method.
            // CHARACTERISTIC_CONTEXT_OPT further down reuses the same RESULT and ANY fields as a
            // two-option subset.
            CHARACTERISTIC_CONTEXT_TYPE.addParameterReference(instance, new MdDesignParameterReference(RESULT, false, true, 9000));
            CHARACTERISTIC_CONTEXT_TYPE.addParameterReference(instance, new MdDesignParameterReference(LEVEL, false, true, 9000));
            CHARACTERISTIC_CONTEXT_TYPE.addParameterReference(instance, new MdDesignParameterReference(SINGLE_MEMBER, false, true, 9000));
            CHARACTERISTIC_CONTEXT_TYPE.addParameterReference(instance, new MdDesignParameterReference(ANY, false, true, 9000));
            CHARACTERISTIC_CONTEXT_TYPE.addParameterValue(instance, new MdDesignParameterValue(CHARACTERISTIC_CONTEXT_TYPE, "RESULT", "Result", "Only Aggregated Values (No Selection State Restriction)", true, 9000, "RESULTc", "RESULTd"));
            CHARACTERISTIC_CONTEXT_TYPE.addParameterValue(instance, new MdDesignParameterValue(CHARACTERISTIC_CONTEXT_TYPE, "LEVEL", "Level", "Hierarchy Level", true, 9000, "LEVELc", "LEVELd"));
            // SINGLE_MEMBER is the only value of this parameter with a v-prefixed text stem.
            // RESULT, LEVEL and ANY use bare stems, which CHARACTERISTIC_CONTEXT_OPT shares for
            // RESULT and ANY.
            CHARACTERISTIC_CONTEXT_TYPE.addParameterValue(instance, new MdDesignParameterValue(CHARACTERISTIC_CONTEXT_TYPE, "SINGLE_MEMBER", "Single Member", "Only Single Member of the Characteristic", true, 9000, "vSINGLE_MEMBERc", "vSINGLE_MEMBERd"));
            CHARACTERISTIC_CONTEXT_TYPE.addParameterValue(instance, new MdDesignParameterValue(CHARACTERISTIC_CONTEXT_TYPE, "ANY", "Any", "Any Kind of Member, No Restrictions", true, 9000, "ANYc", "ANYd"));
            // CHARACTERISTIC_CONTEXT pairs a characteristic with a context type.
            // CHARACTERISTIC_CONTEXT_LIST then wraps it with a single reference.
            CHARACTERISTIC_CONTEXT.addParameterReference(instance, new MdDesignParameterReference(CHARACTERISTIC, false, true, 9000));
            CHARACTERISTIC_CONTEXT.addParameterReference(instance, new MdDesignParameterReference(CHARACTERISTIC_CONTEXT_TYPE, false, true, 9000));
            CHARACTERISTIC_CONTEXT_LIST.addParameterReference(instance, new MdDesignParameterReference(CHARACTERISTIC_CONTEXT, false, true, 9000));
            // CHARACTERISTIC_CONTEXT_OPT repeats the RESULT and ANY entries of
            // CHARACTERISTIC_CONTEXT_TYPE, with identical key strings, labels and text keys
            // (RESULTc, ANYc), but without LEVEL and SINGLE_MEMBER.
            CHARACTERISTIC_CONTEXT_OPT.addParameterReference(instance, new MdDesignParameterReference(RESULT, false, true, 9000));
            CHARACTERISTIC_CONTEXT_OPT.addParameterReference(instance, new MdDesignParameterReference(ANY, false, true, 9000));
            CHARACTERISTIC_CONTEXT_OPT.addParameterValue(instance, new MdDesignParameterValue(CHARACTERISTIC_CONTEXT_OPT, "RESULT", "Result", "Only Aggregated Values (No Selection State Restriction)", true, 9000, "RESULTc", "RESULTd"));
            CHARACTERISTIC_CONTEXT_OPT.addParameterValue(instance, new MdDesignParameterValue(CHARACTERISTIC_CONTEXT_OPT, "ANY", "Any", "Any Kind of Member, No Restrictions", true, 9000, "ANYc", "ANYd"));
            // CHARACTERISTIC_LIST holds a single CHARACTERISTIC reference. CHARACTERISTIC_SET near
            // the end wraps this list in turn.
            CHARACTERISTIC_LIST.addParameterReference(instance, new MdDesignParameterReference(CHARACTERISTIC, false, true, 9000));
            // CHARACTERISTIC_MEMBER pairs CHARACTERISTIC with MEMBER_NAME. DATA_CELL references
            // it, and both SORT_BY_VALUE and DATA_CELL_CONDITION reference DATA_CELL, so both
            // reach this pair.
            CHARACTERISTIC_MEMBER.addParameterReference(instance, new MdDesignParameterReference(CHARACTERISTIC, false, true, 9000));
            CHARACTERISTIC_MEMBER.addParameterReference(instance, new MdDesignParameterReference(MEMBER_NAME, false, true, 9000));
            // AXES_SELECTIONS gets three references named for row, column and free
            // characteristics. They parallel AXIS's three values ROWS, COLUMNS and FREE. None of
            // the three referenced fields gets anything attached in this method.
            AXES_SELECTIONS.addParameterReference(instance, new MdDesignParameterReference(INCLUDE_ROW_CHARS, false, true, 9000));
            AXES_SELECTIONS.addParameterReference(instance, new MdDesignParameterReference(INCLUDE_COLUMN_CHARS, false, true, 9000));
            AXES_SELECTIONS.addParameterReference(instance, new MdDesignParameterReference(INCLUDE_FREE_CHARS, false, true, 9000));
            // AXIS_PROPERTIES pairs a data provider with an AXIS. ALL_DATA_CELLS_PROPERTIES, on
            // the next line, takes only the data provider. DATA_PROVIDER_REF is referenced by
            // eight parameters in this method.
            AXIS_PROPERTIES.addParameterReference(instance, new MdDesignParameterReference(DATA_PROVIDER_REF, false, true, 9000));
            AXIS_PROPERTIES.addParameterReference(instance, new MdDesignParameterReference(AXIS, false, true, 9000));
            ALL_DATA_CELLS_PROPERTIES.addParameterReference(instance, new MdDesignParameterReference(DATA_PROVIDER_REF, false, true, 9000));
            // BI_VERI_LIST_ENTRY gets four references in the order BI_VERI_DYNAMIC,
            // DATA_PROVIDER_REF, BI_VERI_INTEGER, CHARACTERISTIC. BI_VERI_LIST holds a single
            // reference to it, and neither gets values.
            BI_VERI_LIST_ENTRY.addParameterReference(instance, new MdDesignParameterReference(BI_VERI_DYNAMIC, false, true, 9000));
            BI_VERI_LIST_ENTRY.addParameterReference(instance, new MdDesignParameterReference(DATA_PROVIDER_REF, false, true, 9000));
            BI_VERI_LIST_ENTRY.addParameterReference(instance, new MdDesignParameterReference(BI_VERI_INTEGER, false, true, 9000));
            BI_VERI_LIST_ENTRY.addParameterReference(instance, new MdDesignParameterReference(CHARACTERISTIC, false, true, 9000));
            BI_VERI_LIST.addParameterReference(instance, new MdDesignParameterReference(BI_VERI_LIST_ENTRY, false, true, 9000));
            // MEMBER_ACCESS_PROPERTIES uses the same data-provider-plus-characteristic pair as
            // CHARACTERISTIC_TEXT_BINDING, DATA_PROVIDER_CHARACTERISTIC and
            // DATA_PROVIDER_RESULT_SET. All four list DATA_PROVIDER_REF first.
            MEMBER_ACCESS_PROPERTIES.addParameterReference(instance, new MdDesignParameterReference(DATA_PROVIDER_REF, false, true, 9000));
            MEMBER_ACCESS_PROPERTIES.addParameterReference(instance, new MdDesignParameterReference(CHARACTERISTIC, false, true, 9000));
            // MEMBER_PRESENTATION_LIST wraps MEMBER_PRESENTATION. The same field is also
            // referenced by LITERAL_MEMBER, SORT_BY_CHARACTERISTIC_MEMBER and
            // SORT_BY_ATTRIBUTE_MEMBER.
            MEMBER_PRESENTATION_LIST.addParameterReference(instance, new MdDesignParameterReference(MEMBER_PRESENTATION, false, true, 9000));
            // RESULT_ALIGNMENT is value-only. Its text stems carry the RESULT_ALIGNMENTv prefix,
            // so the key "TOP" gives RESULT_ALIGNMENTvTOPc.
            RESULT_ALIGNMENT.addParameterValue(instance, new MdDesignParameterValue(RESULT_ALIGNMENT, "TOP", "Top / Left", "Top / Left", true, 9000, "RESULT_ALIGNMENTvTOPc", "RESULT_ALIGNMENTvTOPd"));
            RESULT_ALIGNMENT.addParameterValue(instance, new MdDesignParameterValue(RESULT_ALIGNMENT, "BOTTOM", "Bottom / Right", "Bottom / Right", true, 9000, "RESULT_ALIGNMENTvBOTTOMc", "RESULT_ALIGNMENTvBOTTOMd"));
            // RESULT_CALCULATION has eighteen values and no references. FIRST, LAST, COUNT,
            // AVERAGE and MEDIAN are each followed by an ONLY_NORMAL variant. NONE, HIDE, SUM,
            // MAX, MIN and SUM_ROUNDED carry the RESULT_CALCULATIONv prefix, and these six keys
            // are exactly the ones DETAIL_CALCULATION also defines. For example, "SUM" gives
            // RESULT_CALCULATIONvSUMc here but vSUMc there, so the text keys of the two parameters
            // never collide.
            RESULT_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(RESULT_CALCULATION, "NONE", "(Nothing Defined)", "(Nothing Defined)", true, 9000, "RESULT_CALCULATIONvNONEc", "RESULT_CALCULATIONvNONEd"));
            RESULT_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(RESULT_CALCULATION, "HIDE", "Hide", "Hide Result Row", true, 9000, "RESULT_CALCULATIONvHIDEc", "RESULT_CALCULATIONvHIDEd"));
            RESULT_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(RESULT_CALCULATION, "SUM", "Sum", "Sum", true, 9000, "RESULT_CALCULATIONvSUMc", "RESULT_CALCULATIONvSUMd"));
            RESULT_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(RESULT_CALCULATION, "MAX", "Maximum", "Maximum", true, 9000, "RESULT_CALCULATIONvMAXc", "RESULT_CALCULATIONvMAXd"));
            RESULT_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(RESULT_CALCULATION, "MIN", "Minimum", "Minimum", true, 9000, "RESULT_CALCULATIONvMINc", "RESULT_CALCULATIONvMINd"));
            RESULT_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(RESULT_CALCULATION, "FIRST", "First Value", "First Value", true, 9000, "vFIRSTc", "vFIRSTd"));
            RESULT_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(RESULT_CALCULATION, "FIRST_ONLY_NORMAL", "First Value That Is Not Zero, Null, or Error", "First Value That Is Not Zero, Null, or Error", true, 9000, "vFIRST_ONLY_NORMALc", "vFIRST_ONLY_NORMALd"));
            RESULT_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(RESULT_CALCULATION, "LAST", "Last Value", "Last Value", true, 9000, "vLASTc", "vLASTd"));
            RESULT_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(RESULT_CALCULATION, "LAST_ONLY_NORMAL", "Last Value That Is Not Zero, Null, or Error", "Last Value That Is Not Zero, Null, or Error", true, 9000, "vLAST_ONLY_NORMALc", "vLAST_ONLY_NORMALd"));
            RESULT_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(RESULT_CALCULATION, "COUNT", "Counter for All Detailed Values", "Counter for All Detailed Values", true, 9000, "vCOUNTc", "vCOUNTd"));
            RESULT_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(RESULT_CALCULATION, "COUNT_ONLY_NORMAL", "Counter for All Detailed Values That Are Not Zero, Null", "Counter for All Detailed Values That Are Not Zero, Null, or Error", true, 9000, "vCOUNT_ONLY_NORMALc", "vCOUNT_ONLY_NORMALd"));
            RESULT_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(RESULT_CALCULATION, "AVERAGE", "Average", "Average", true, 9000, "vAVERAGEc", "vAVERAGEd"));
            RESULT_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(RESULT_CALCULATION, "AVERAGE_ONLY_NORMAL", "Average of Detailed Values That Are Not Zero, Null, or Error", "Average of Detailed Values That Are Not Zero, Null, or Error", true, 9000, "vAVERAGE_ONLY_NORMALc", "vAVERAGE_ONLY_NORMALd"));
            RESULT_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(RESULT_CALCULATION, "MEDIAN", "Median", "Median", true, 9000, "vMEDIANc", "vMEDIANd"));
            RESULT_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(RESULT_CALCULATION, "MEDIAN_ONLY_NORMAL", "Median of Detailed Values That Are Not Zero, Null, or Error", "Median of Detailed Values That Are Not Zero, Null, or Error", true, 9000, "vMEDIAN_ONLY_NORMALc", "vMEDIAN_ONLY_NORMALd"));
            RESULT_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(RESULT_CALCULATION, "VARIANCE", "Variance", "Variance", true, 9000, "vVARIANCEc", "vVARIANCEd"));
            RESULT_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(RESULT_CALCULATION, "DEVIATION", "Standard Deviation", "Standard Deviation", true, 9000, "vDEVIATIONc", "vDEVIATIONd"));
            RESULT_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(RESULT_CALCULATION, "SUM_ROUNDED", "Summation of Rounded Values", "Summation of Rounded Values", true, 9000, "RESULT_CALCULATIONvSUM_ROUNDEDc", "RESULT_CALCULATIONvSUM_ROUNDEDd"));
            // RESULT_VISIBILITY is value-only, with VISIBLE, HIDDEN and CONDITIONAL. All three use
            // v-prefixed text stems.
            RESULT_VISIBILITY.addParameterValue(instance, new MdDesignParameterValue(RESULT_VISIBILITY, "VISIBLE", "Visible", "Visible", true, 9000, "vVISIBLEc", "vVISIBLEd"));
            RESULT_VISIBILITY.addParameterValue(instance, new MdDesignParameterValue(RESULT_VISIBILITY, "HIDDEN", "Hidden", "Hidden", true, 9000, "vHIDDENc", "vHIDDENd"));
            RESULT_VISIBILITY.addParameterValue(instance, new MdDesignParameterValue(RESULT_VISIBILITY, "CONDITIONAL", "Conditional", "Conditional", true, 9000, "vCONDITIONALc", "vCONDITIONALd"));
            // GENERIC_PROPERTY references two BaseMetadataProvider members, GENERIC_NAME and
            // VALUE, both qualified. GENERIC_PROPERTY_LIST wraps it with a single reference.
            GENERIC_PROPERTY.addParameterReference(instance, new MdDesignParameterReference(BaseMetadataProvider.GENERIC_NAME, false, true, 9000));
            GENERIC_PROPERTY.addParameterReference(instance, new MdDesignParameterReference(BaseMetadataProvider.VALUE, false, true, 9000));
            GENERIC_PROPERTY_LIST.addParameterReference(instance, new MdDesignParameterReference(GENERIC_PROPERTY, false, true, 9000));
            // GENERIC_TEXT_ELEMENT gets sixteen values and no references. Most use v-prefixed
            // stems. AUTHOR and TEMPLATE carry a GENERIC_TEXT_ELEMENTv prefix, and INFOPROVIDER
            // uses a long stem. GENERIC_TEXT_BINDING above references this parameter.
            GENERIC_TEXT_ELEMENT.addParameterValue(instance, new MdDesignParameterValue(GENERIC_TEXT_ELEMENT, "QUERY", "Query Name", "Name of Query", true, 9000, "vQUERYc", "vQUERYd"));
            GENERIC_TEXT_ELEMENT.addParameterValue(instance, new MdDesignParameterValue(GENERIC_TEXT_ELEMENT, "QUERY_DESCRIPTION", "Query Description", "Description of the Query", true, 9000, "vQUERY_DESCRIPTIONc", "vQUERY_DESCRIPTIONd"));
            GENERIC_TEXT_ELEMENT.addParameterValue(instance, new MdDesignParameterValue(GENERIC_TEXT_ELEMENT, "INFOPROVIDER", "InfoProvider Name", "Name of InfoProvider", true, 9000, "_373DCD6F7BBFE1F36ADEE50074F26Ac", "_373DCD6F7BBFE1F36ADEE50074F26Ad"));
            GENERIC_TEXT_ELEMENT.addParameterValue(instance, new MdDesignParameterValue(GENERIC_TEXT_ELEMENT, "INFOPROVIDER_DESCRIPTION", "InfoProvider Description", "Description of InfoProvider", true, 9000, "vINFOPROVIDER_DESCRIPTIONc", "vINFOPROVIDER_DESCRIPTIONd"));
            GENERIC_TEXT_ELEMENT.addParameterValue(instance, new MdDesignParameterValue(GENERIC_TEXT_ELEMENT, "QUERY_KEYDATE", "Key Date", "Key Date of Query", true, 9000, "vQUERY_KEYDATEc", "vQUERY_KEYDATEd"));
            GENERIC_TEXT_ELEMENT.addParameterValue(instance, new MdDesignParameterValue(GENERIC_TEXT_ELEMENT, "ROLLUPTIME", "Last Data Update", "Last Data Update", true, 9000, "vROLLUPTIMEc", "vROLLUPTIMEd"));
            GENERIC_TEXT_ELEMENT.addParameterValue(instance, new MdDesignParameterValue(GENERIC_TEXT_ELEMENT, "AUTHOR", "Author", "Author", true, 9000, "GENERIC_TEXT_ELEMENTvAUTHORc", "GENERIC_TEXT_ELEMENTvAUTHORd"));
            GENERIC_TEXT_ELEMENT.addParameterValue(instance, new MdDesignParameterValue(GENERIC_TEXT_ELEMENT, "CHANGED_AT", "Changed At", "Changed At", true, 9000, "vCHANGED_ATc", "vCHANGED_ATd"));
            GENERIC_TEXT_ELEMENT.addParameterValue(instance, new MdDesignParameterValue(GENERIC_TEXT_ELEMENT, "CHANGED_BY", "Changed By", "Last Changed By", true, 9000, "vCHANGED_BYc", "vCHANGED_BYd"));
            GENERIC_TEXT_ELEMENT.addParameterValue(instance, new MdDesignParameterValue(GENERIC_TEXT_ELEMENT, "CURRENT_USER", "Current User", "Current User", true, 9000, "vCURRENT_USERc", "vCURRENT_USERd"));
            GENERIC_TEXT_ELEMENT.addParameterValue(instance, new MdDesignParameterValue(GENERIC_TEXT_ELEMENT, "LAST_REFRESHED", "Last Refresh", "Last Refresh", true, 9000, "vLAST_REFRESHEDc", "vLAST_REFRESHEDd"));
            GENERIC_TEXT_ELEMENT.addParameterValue(instance, new MdDesignParameterValue(GENERIC_TEXT_ELEMENT, "TEMPLATE", "Web Template", "Web Template Name", true, 9000, "GENERIC_TEXT_ELEMENTvTEMPLATEc", "GENERIC_TEXT_ELEMENTvTEMPLATEd"));
            GENERIC_TEXT_ELEMENT.addParameterValue(instance, new MdDesignParameterValue(GENERIC_TEXT_ELEMENT, "SYSTEM", "System", "System Name", true, 9000, "vSYSTEMc", "vSYSTEMd"));
            GENERIC_TEXT_ELEMENT.addParameterValue(instance, new MdDesignParameterValue(GENERIC_TEXT_ELEMENT, "ROLLUPTIME_MAX", "Latest Data Update", "Latest Data Update", true, 9000, "vROLLUPTIME_MAXc", "vROLLUPTIME_MAXd"));
            GENERIC_TEXT_ELEMENT.addParameterValue(instance, new MdDesignParameterValue(GENERIC_TEXT_ELEMENT, "MAIN_OBJECT_NAME", "Main Object Name", "Main Object Name", true, 9000, "vMAIN_OBJECT_NAMEc", "vMAIN_OBJECT_NAMEd"));
            GENERIC_TEXT_ELEMENT.addParameterValue(instance, new MdDesignParameterValue(GENERIC_TEXT_ELEMENT, "MAIN_OBJECT_DESCRIPTION", "Main Object Description", "Main Object Description", true, 9000, "vMAIN_OBJECT_DESCRIPTIONc", "vMAIN_OBJECT_DESCRIPTIONd"));
            // STRUCTURE_CONTEXT_LIST wraps STRUCTURE_CONTEXT. STRUCTURE_CONTEXT's own three
            // references are added only after the member and target blocks that follow.
            STRUCTURE_CONTEXT_LIST.addParameterReference(instance, new MdDesignParameterReference(STRUCTURE_CONTEXT, false, true, 9000));
            // STRUCTURE_CONTEXT_MEMBER offers ALL_MEMBERS or MEMBER_NAME, with values in the same
            // order. MEMBER_NAME reuses the shared MEMBER_NAMEc/d text keys.
            STRUCTURE_CONTEXT_MEMBER.addParameterReference(instance, new MdDesignParameterReference(ALL_MEMBERS, false, true, 9000));
            STRUCTURE_CONTEXT_MEMBER.addParameterReference(instance, new MdDesignParameterReference(MEMBER_NAME, false, true, 9000));
            STRUCTURE_CONTEXT_MEMBER.addParameterValue(instance, new MdDesignParameterValue(STRUCTURE_CONTEXT_MEMBER, "ALL_MEMBERS", "All Members", "All Members", true, 9000, "ALL_MEMBERSc", "ALL_MEMBERSd"));
            STRUCTURE_CONTEXT_MEMBER.addParameterValue(instance, new MdDesignParameterValue(STRUCTURE_CONTEXT_MEMBER, "MEMBER_NAME", "Member Name", "Technical Name of a Member", true, 9000, "MEMBER_NAMEc", "MEMBER_NAMEd"));
            // STRUCTURE_CONTEXT_TARGET has the member options plus a leading NONE, qualified from
            // BaseMetadataProvider. Its value keys keep the same order, NONE first, and the NONE
            // value uses the bare NONEc/d stem.
            STRUCTURE_CONTEXT_TARGET.addParameterReference(instance, new MdDesignParameterReference(BaseMetadataProvider.NONE, false, true, 9000));
            STRUCTURE_CONTEXT_TARGET.addParameterReference(instance, new MdDesignParameterReference(ALL_MEMBERS, false, true, 9000));
            STRUCTURE_CONTEXT_TARGET.addParameterReference(instance, new MdDesignParameterReference(MEMBER_NAME, false, true, 9000));
            STRUCTURE_CONTEXT_TARGET.addParameterValue(instance, new MdDesignParameterValue(STRUCTURE_CONTEXT_TARGET, "NONE", "None", "None", true, 9000, "NONEc", "NONEd"));
            STRUCTURE_CONTEXT_TARGET.addParameterValue(instance, new MdDesignParameterValue(STRUCTURE_CONTEXT_TARGET, "ALL_MEMBERS", "All Members", "All Members", true, 9000, "ALL_MEMBERSc", "ALL_MEMBERSd"));
            STRUCTURE_CONTEXT_TARGET.addParameterValue(instance, new MdDesignParameterValue(STRUCTURE_CONTEXT_TARGET, "MEMBER_NAME", "Member Name", "Technical Name of a Member", true, 9000, "MEMBER_NAMEc", "MEMBER_NAMEd"));
            // STRUCTURE_CONTEXT combines a characteristic with the member and target parameters
            // defined just above. Its three references come after those blocks.
            STRUCTURE_CONTEXT.addParameterReference(instance, new MdDesignParameterReference(CHARACTERISTIC, false, true, 9000));
            STRUCTURE_CONTEXT.addParameterReference(instance, new MdDesignParameterReference(STRUCTURE_CONTEXT_MEMBER, false, true, 9000));
            STRUCTURE_CONTEXT.addParameterReference(instance, new MdDesignParameterReference(STRUCTURE_CONTEXT_TARGET, false, true, 9000));
            // HIERARCHY_ID references HIERARCHY_NAME with its first flag set to true. It also
            // references two qualified BaseMetadataProvider members, VERSION and DUEDATE, with the
            // usual false flag.
            HIERARCHY_ID.addParameterReference(instance, new MdDesignParameterReference(HIERARCHY_NAME, true, true, 9000));
            HIERARCHY_ID.addParameterReference(instance, new MdDesignParameterReference(BaseMetadataProvider.VERSION, false, true, 9000));
            HIERARCHY_ID.addParameterReference(instance, new MdDesignParameterReference(BaseMetadataProvider.DUEDATE, false, true, 9000));
            HIERARCHY_INFORMATION_LIST.addParameterReference(instance, new MdDesignParameterReference(CHARACTERISTIC, false, true, 9000));
            // SIGN_PRESENTATION is value-only, with three ways to place a sign, each shown on
            // 123.45 in its text. It has no references.
            SIGN_PRESENTATION.addParameterValue(instance, new MdDesignParameterValue(SIGN_PRESENTATION, "BEFORE_NUMBER", "Before the Number", "Before the Number: -123.45", true, 9000, "vBEFORE_NUMBERc", "vBEFORE_NUMBERd"));
            SIGN_PRESENTATION.addParameterValue(instance, new MdDesignParameterValue(SIGN_PRESENTATION, "AFTER_NUMBER", "After the Number", "After the Number: 123.45-", true, 9000, "vAFTER_NUMBERc", "vAFTER_NUMBERd"));
            SIGN_PRESENTATION.addParameterValue(instance, new MdDesignParameterValue(SIGN_PRESENTATION, "BRACKETS", "In Parentheses", "In Parentheses: (123.45)", true, 9000, "vBRACKETSc", "vBRACKETSd"));
            // SORTING_TYPE references six sort kinds. Its five values are keyed by the first five
            // field names in the same order, and SORT_BY_DEFAULT is registered only as a
            // reference. The references of each sort kind are added in the SORT_BY_ blocks further
            // down.
            SORTING_TYPE.addParameterReference(instance, new MdDesignParameterReference(SORT_BY_CHARACTERISTIC_MEMBER, false, true, 9000));
            SORTING_TYPE.addParameterReference(instance, new MdDesignParameterReference(SORT_BY_ATTRIBUTE_MEMBER, false, true, 9000));
            SORTING_TYPE.addParameterReference(instance, new MdDesignParameterReference(SORT_BY_VALUE, false, true, 9000));
            SORTING_TYPE.addParameterReference(instance, new MdDesignParameterReference(SORT_BY_SELECTION, false, true, 9000));
            SORTING_TYPE.addParameterReference(instance, new MdDesignParameterReference(SORT_BY_HIERARCHY, false, true, 9000));
            SORTING_TYPE.addParameterReference(instance, new MdDesignParameterReference(SORT_BY_DEFAULT, false, true, 9000));
            SORTING_TYPE.addParameterValue(instance, new MdDesignParameterValue(SORTING_TYPE, "SORT_BY_CHARACTERISTIC_MEMBER", "Sort By Characteristic Member", "Sort By Characteristic Member", true, 9000, "SORT_BY_CHARACTERISTIC_MEMBERc", "SORT_BY_CHARACTERISTIC_MEMBERd"));
            SORTING_TYPE.addParameterValue(instance, new MdDesignParameterValue(SORTING_TYPE, "SORT_BY_ATTRIBUTE_MEMBER", "Sort By Attribute Member", "Sort By Attribute Member", true, 9000, "SORT_BY_ATTRIBUTE_MEMBERc", "SORT_BY_ATTRIBUTE_MEMBERd"));
            SORTING_TYPE.addParameterValue(instance, new MdDesignParameterValue(SORTING_TYPE, "SORT_BY_VALUE", "Sort By Value", "Sort By Value", true, 9000, "SORT_BY_VALUEc", "SORT_BY_VALUEd"));
            SORTING_TYPE.addParameterValue(instance, new MdDesignParameterValue(SORTING_TYPE, "SORT_BY_SELECTION", "Sort By Selection", "Sort By Selection", true, 9000, "SORT_BY_SELECTIONc", "SORT_BY_SELECTIONd"));
            SORTING_TYPE.addParameterValue(instance, new MdDesignParameterValue(SORTING_TYPE, "SORT_BY_HIERARCHY", "Sort By Hierarchy", "Sort By Hierarchy", true, 9000, "SORT_BY_HIERARCHYc", "SORT_BY_HIERARCHYd"));
            // OBJECT_STATE is value-only, with ACTIVE, INACTIVE and TOGGLE. Each uses an
            // OBJECT_STATEv-prefixed text stem.
            OBJECT_STATE.addParameterValue(instance, new MdDesignParameterValue(OBJECT_STATE, "ACTIVE", "Active", "Active", true, 9000, "OBJECT_STATEvACTIVEc", "OBJECT_STATEvACTIVEd"));
            OBJECT_STATE.addParameterValue(instance, new MdDesignParameterValue(OBJECT_STATE, "INACTIVE", "Inactive", "Inactive", true, 9000, "OBJECT_STATEvINACTIVEc", "OBJECT_STATEvINACTIVEd"));
            OBJECT_STATE.addParameterValue(instance, new MdDesignParameterValue(OBJECT_STATE, "TOGGLE", "Toggle", "Toggle", true, 9000, "OBJECT_STATEvTOGGLEc", "OBJECT_STATEvTOGGLEd"));
            // PRESENTATION_AREA is value-only, with four areas. Five sort kinds reference it.
            // SORT_BY_VALUE is the one sort kind in this method without a PRESENTATION_AREA
            // reference.
            PRESENTATION_AREA.addParameterValue(instance, new MdDesignParameterValue(PRESENTATION_AREA, "SELECTION", "Selection", "Selection", true, 9000, "vSELECTIONc", "vSELECTIONd"));
            PRESENTATION_AREA.addParameterValue(instance, new MdDesignParameterValue(PRESENTATION_AREA, "MEMBER_ACCESS", "Member Access", "Member Access", true, 9000, "vMEMBER_ACCESSc", "vMEMBER_ACCESSd"));
            PRESENTATION_AREA.addParameterValue(instance, new MdDesignParameterValue(PRESENTATION_AREA, "RESULT_SET", "Result Set", "Result Set", true, 9000, "vRESULT_SETc", "vRESULT_SETd"));
            PRESENTATION_AREA.addParameterValue(instance, new MdDesignParameterValue(PRESENTATION_AREA, "ALL", "All Areas", "All Areas", true, 9000, "vALLc", "vALLd"));
            // SELECTION_BINDINGS wraps SELECTION_BINDING, whose references are added a few calls
            // later.
            SELECTION_BINDINGS.addParameterReference(instance, new MdDesignParameterReference(SELECTION_BINDING, false, true, 9000));
            // CHARACTERISTIC_TEXT_BINDING is the data-provider-plus-characteristic pair again.
            // GENERIC_TEXT_BINDING above uses a text element in place of the characteristic.
            CHARACTERISTIC_TEXT_BINDING.addParameterReference(instance, new MdDesignParameterReference(DATA_PROVIDER_REF, false, true, 9000));
            CHARACTERISTIC_TEXT_BINDING.addParameterReference(instance, new MdDesignParameterReference(CHARACTERISTIC, false, true, 9000));
            // SELECTION_BINDING pairs a characteristic with a SELECTION_BINDING_TYPE.
            // VARIABLE_TYPE also references that binding type, so binding types also sit inside
            // variable types.
            SELECTION_BINDING.addParameterReference(instance, new MdDesignParameterReference(CHARACTERISTIC, false, true, 9000));
            SELECTION_BINDING.addParameterReference(instance, new MdDesignParameterReference(SELECTION_BINDING_TYPE, false, true, 9000));
            // SELECTION_BINDING_TYPE gets six references and then six values with matching keys in
            // order. DATA_PROVIDER_CHARACTERISTIC, DATA_PROVIDER_RESULT_SET, ITEM_CHARACTERISTIC
            // and ITEM_INPUT get their own references further down. VARIABLE and SELECTIONS reach
            // no further here than SELECTIONS → SELECTION.
            SELECTION_BINDING_TYPE.addParameterReference(instance, new MdDesignParameterReference(SELECTIONS, false, true, 9000));
            SELECTION_BINDING_TYPE.addParameterReference(instance, new MdDesignParameterReference(DATA_PROVIDER_CHARACTERISTIC, false, true, 9000));
            SELECTION_BINDING_TYPE.addParameterReference(instance, new MdDesignParameterReference(DATA_PROVIDER_RESULT_SET, false, true, 9000));
            SELECTION_BINDING_TYPE.addParameterReference(instance, new MdDesignParameterReference(VARIABLE, false, true, 9000));
            SELECTION_BINDING_TYPE.addParameterReference(instance, new MdDesignParameterReference(ITEM_CHARACTERISTIC, false, true, 9000));
            SELECTION_BINDING_TYPE.addParameterReference(instance, new MdDesignParameterReference(ITEM_INPUT, false, true, 9000));
            SELECTION_BINDING_TYPE.addParameterValue(instance, new MdDesignParameterValue(SELECTION_BINDING_TYPE, "SELECTIONS", "Selections", "Selections", true, 9000, "SELECTIONSc", "SELECTIONSd"));
            SELECTION_BINDING_TYPE.addParameterValue(instance, new MdDesignParameterValue(SELECTION_BINDING_TYPE, "DATA_PROVIDER_CHARACTERISTIC", "Data Provider Selection", "Data Provider Selection", true, 9000, "DATA_PROVIDER_CHARACTERISTICc", "DATA_PROVIDER_CHARACTERISTICd"));
            SELECTION_BINDING_TYPE.addParameterValue(instance, new MdDesignParameterValue(SELECTION_BINDING_TYPE, "DATA_PROVIDER_RESULT_SET", "Characteristic Members of the Result Set", "Characteristic Members of the Result Set", true, 9000, "vDATA_PROVIDER_RESULT_SETc", "vDATA_PROVIDER_RESULT_SETd"));
            SELECTION_BINDING_TYPE.addParameterValue(instance, new MdDesignParameterValue(SELECTION_BINDING_TYPE, "VARIABLE", "Variable", "Variable", true, 9000, "VARIABLEc", "VARIABLEd"));
            // ITEM_CHARACTERISTIC and ITEM_INPUT use v-prefixed stems here. VARIABLE_TYPE's
            // ITEM_INPUT value uses VARIABLE_TYPEvITEM_INPUT instead, so the same key has
            // different text keys under the two parameters.
            SELECTION_BINDING_TYPE.addParameterValue(instance, new MdDesignParameterValue(SELECTION_BINDING_TYPE, "ITEM_CHARACTERISTIC", "Item Selection", "Item Selection", true, 9000, "vITEM_CHARACTERISTICc", "vITEM_CHARACTERISTICd"));
            SELECTION_BINDING_TYPE.addParameterValue(instance, new MdDesignParameterValue(SELECTION_BINDING_TYPE, "ITEM_INPUT", "Web Item With Manual Input", "Web Item With Manual Input", true, 9000, "vITEM_INPUTc", "vITEM_INPUTd"));
            // ITEM_CHARACTERISTIC pairs ITEM_REF with CHARACTERISTIC. ITEM_INPUT, added later,
            // takes ITEM_REF alone.
            ITEM_CHARACTERISTIC.addParameterReference(instance, new MdDesignParameterReference(ITEM_REF, false, true, 9000));
            ITEM_CHARACTERISTIC.addParameterReference(instance, new MdDesignParameterReference(CHARACTERISTIC, false, true, 9000));
            // DETAIL_CALCULATION_DIRECTION is value-only, with DEFAULT, COLUMNS_AXIS and
            // ROWS_AXIS. DEFAULT uses a long text stem and the other two are v-prefixed.
            DETAIL_CALCULATION_DIRECTION.addParameterValue(instance, new MdDesignParameterValue(DETAIL_CALCULATION_DIRECTION, "DEFAULT", "Default", "Default", true, 9000, "_7B22EA4590252E03236786BAD9769Bc", "_7B22EA4590252E03236786BAD9769Bd"));
            DETAIL_CALCULATION_DIRECTION.addParameterValue(instance, new MdDesignParameterValue(DETAIL_CALCULATION_DIRECTION, "COLUMNS_AXIS", "Calculate Along Columns", "Calculate Along Columns", true, 9000, "vCOLUMNS_AXISc", "vCOLUMNS_AXISd"));
            DETAIL_CALCULATION_DIRECTION.addParameterValue(instance, new MdDesignParameterValue(DETAIL_CALCULATION_DIRECTION, "ROWS_AXIS", "Calculate Along Rows", "Calculate Along Rows", true, 9000, "vROWS_AXISc", "vROWS_AXISd"));
            // SORT_BY_CHARACTERISTIC_MEMBER takes MEMBER_PRESENTATION, DIRECTION and
            // PRESENTATION_AREA. SORT_BY_ATTRIBUTE_MEMBER repeats these three after a leading
            // INFO_OBJECT_ATTRIBUTE.
            SORT_BY_CHARACTERISTIC_MEMBER.addParameterReference(instance, new MdDesignParameterReference(MEMBER_PRESENTATION, false, true, 9000));
            SORT_BY_CHARACTERISTIC_MEMBER.addParameterReference(instance, new MdDesignParameterReference(DIRECTION, false, true, 9000));
            SORT_BY_CHARACTERISTIC_MEMBER.addParameterReference(instance, new MdDesignParameterReference(PRESENTATION_AREA, false, true, 9000));
            // SORT_BY_ATTRIBUTE_MEMBER adds INFO_OBJECT_ATTRIBUTE in front of the three references
            // shared with the characteristic-member sort.
            SORT_BY_ATTRIBUTE_MEMBER.addParameterReference(instance, new MdDesignParameterReference(INFO_OBJECT_ATTRIBUTE, false, true, 9000));
            SORT_BY_ATTRIBUTE_MEMBER.addParameterReference(instance, new MdDesignParameterReference(MEMBER_PRESENTATION, false, true, 9000));
            SORT_BY_ATTRIBUTE_MEMBER.addParameterReference(instance, new MdDesignParameterReference(DIRECTION, false, true, 9000));
            SORT_BY_ATTRIBUTE_MEMBER.addParameterReference(instance, new MdDesignParameterReference(PRESENTATION_AREA, false, true, 9000));
            // SORT_BY_VALUE takes a DATA_CELL and a DIRECTION only. The chain is SORT_BY_VALUE →
            // DATA_CELL → CHARACTERISTIC_MEMBER → CHARACTERISTIC and MEMBER_NAME.
            SORT_BY_VALUE.addParameterReference(instance, new MdDesignParameterReference(DATA_CELL, false, true, 9000));
            SORT_BY_VALUE.addParameterReference(instance, new MdDesignParameterReference(DIRECTION, false, true, 9000));
            // SORT_BY_SELECTION takes DIRECTION and PRESENTATION_AREA, the same two references as
            // SORT_BY_DEFAULT.
            SORT_BY_SELECTION.addParameterReference(instance, new MdDesignParameterReference(DIRECTION, false, true, 9000));
            SORT_BY_SELECTION.addParameterReference(instance, new MdDesignParameterReference(PRESENTATION_AREA, false, true, 9000));
            // SORT_BY_HIERARCHY has a single reference, to PRESENTATION_AREA. It is the only sort
            // kind in this method with no DIRECTION.
            SORT_BY_HIERARCHY.addParameterReference(instance, new MdDesignParameterReference(PRESENTATION_AREA, false, true, 9000));
            // SORT_BY_DEFAULT takes DIRECTION and PRESENTATION_AREA. SORTING_TYPE references it
            // but lists no value with this key.
            SORT_BY_DEFAULT.addParameterReference(instance, new MdDesignParameterReference(DIRECTION, false, true, 9000));
            SORT_BY_DEFAULT.addParameterReference(instance, new MdDesignParameterReference(PRESENTATION_AREA, false, true, 9000));
            // SORT_TARGET has two values, CHARACTERISTIC and ATTRIBUTE, with identical labels and
            // texts. It has no references.
            SORT_TARGET.addParameterValue(instance, new MdDesignParameterValue(SORT_TARGET, "CHARACTERISTIC", "Dummy Value", "Dummy Value", true, 9000, "CHARACTERISTICc", "CHARACTERISTICd"));
            SORT_TARGET.addParameterValue(instance, new MdDesignParameterValue(SORT_TARGET, "ATTRIBUTE", "Dummy Value", "Dummy Value", true, 9000, "ATTRIBUTEc", "ATTRIBUTEd"));
            // VARIABLE_TYPE gets eight references and then eight values with matching keys in the
            // same order. INFO_OBJECT_MEMBER_VARIABLE, SELECTION_BINDING_TYPE and ITEM_INPUT get
            // their own references in this method. The other five referenced fields get none here.
            VARIABLE_TYPE.addParameterReference(instance, new MdDesignParameterReference(VARIABLE_INPUT_STRING, false, true, 9000));
            VARIABLE_TYPE.addParameterReference(instance, new MdDesignParameterReference(INFO_OBJECT_MEMBER_VARIABLE, false, true, 9000));
            VARIABLE_TYPE.addParameterReference(instance, new MdDesignParameterReference(HIERARCHY_VARIABLE, false, true, 9000));
            VARIABLE_TYPE.addParameterReference(instance, new MdDesignParameterReference(VALUE_SET_VARIABLE, false, true, 9000));
            VARIABLE_TYPE.addParameterReference(instance, new MdDesignParameterReference(TEXT_VARIABLE, false, true, 9000));
            VARIABLE_TYPE.addParameterReference(instance, new MdDesignParameterReference(FORMULA_VARIABLE, false, true, 9000));
            VARIABLE_TYPE.addParameterReference(instance, new MdDesignParameterReference(SELECTION_BINDING_TYPE, false, true, 9000));
            VARIABLE_TYPE.addParameterReference(instance, new MdDesignParameterReference(ITEM_INPUT, false, true, 9000));
            VARIABLE_TYPE.addParameterValue(instance, new MdDesignParameterValue(VARIABLE_TYPE, "VARIABLE_INPUT_STRING", "Input String for Variable", "Input String for Variable", true, 9000, "VARIABLE_INPUT_STRINGc", "VARIABLE_INPUT_STRINGd"));
            VARIABLE_TYPE.addParameterValue(instance, new MdDesignParameterValue(VARIABLE_TYPE, "INFO_OBJECT_MEMBER_VARIABLE", "Characteristic Member Variable", "Characteristic Member Variable", true, 9000, "INFO_OBJECT_MEMBER_VARIABLEc", "INFO_OBJECT_MEMBER_VARIABLEd"));
            VARIABLE_TYPE.addParameterValue(instance, new MdDesignParameterValue(VARIABLE_TYPE, "HIERARCHY_VARIABLE", "Hierarchy Variable", "Hierarchy Variable", true, 9000, "HIERARCHY_VARIABLEc", "HIERARCHY_VARIABLEd"));
            VARIABLE_TYPE.addParameterValue(instance, new MdDesignParameterValue(VARIABLE_TYPE, "VALUE_SET_VARIABLE", "Value Set Variable", "Value Set Variable", true, 9000, "VALUE_SET_VARIABLEc", "VALUE_SET_VARIABLEd"));
            VARIABLE_TYPE.addParameterValue(instance, new MdDesignParameterValue(VARIABLE_TYPE, "TEXT_VARIABLE", "Text Variable", "Text Variable", true, 9000, "TEXT_VARIABLEc", "TEXT_VARIABLEd"));
            VARIABLE_TYPE.addParameterValue(instance, new MdDesignParameterValue(VARIABLE_TYPE, "FORMULA_VARIABLE", "Formula Variable", "Formula Variable", true, 9000, "FORMULA_VARIABLEc", "FORMULA_VARIABLEd"));
            VARIABLE_TYPE.addParameterValue(instance, new MdDesignParameterValue(VARIABLE_TYPE, "SELECTION_BINDING_TYPE", "Binding Type", "Binding Type", true, 9000, "SELECTION_BINDING_TYPEc", "SELECTION_BINDING_TYPEd"));
            VARIABLE_TYPE.addParameterValue(instance, new MdDesignParameterValue(VARIABLE_TYPE, "ITEM_INPUT", "Web Item With Manual Input", "Web Item With Manual Input", true, 9000, "VARIABLE_TYPEvITEM_INPUTc", "VARIABLE_TYPEvITEM_INPUTd"));
            // VARIABLE_VALUE pairs VARIABLE with VARIABLE_TYPE, and VARIABLE_VALUES wraps it. One
            // full chain is VARIABLE_VALUES → VARIABLE_VALUE → VARIABLE_TYPE value
            // "SELECTION_BINDING_TYPE" → SELECTION_BINDING_TYPE value "SELECTIONS" → SELECTIONS →
            // SELECTION.
            VARIABLE_VALUE.addParameterReference(instance, new MdDesignParameterReference(VARIABLE, false, true, 9000));
            VARIABLE_VALUE.addParameterReference(instance, new MdDesignParameterReference(VARIABLE_TYPE, false, true, 9000));
            VARIABLE_VALUES.addParameterReference(instance, new MdDesignParameterReference(VARIABLE_VALUE, false, true, 9000));
            // VAR_TYPE gets five references. Unlike most blocks, its values are added in a
            // different order from its references: VAR_VALUE, RANGE, SELECT_OPTION_LIST,
            // PRECALCULATED_SET, HIERARCHY_NODE. RANGE and SELECT_OPTION_LIST get their own
            // references later, and SELECT_OPTION_LIST leads on to SELECT_OPTION.
            VAR_TYPE.addParameterReference(instance, new MdDesignParameterReference(VAR_VALUE, false, true, 9000));
            VAR_TYPE.addParameterReference(instance, new MdDesignParameterReference(RANGE, false, true, 9000));
            VAR_TYPE.addParameterReference(instance, new MdDesignParameterReference(HIERARCHY_NODE, false, true, 9000));
            VAR_TYPE.addParameterReference(instance, new MdDesignParameterReference(PRECALCULATED_SET, false, true, 9000));
            VAR_TYPE.addParameterReference(instance, new MdDesignParameterReference(SELECT_OPTION_LIST, false, true, 9000));
            // VAR_TYPE's HIERARCHY_NODE value points to the same HIERARCHY_NODE field that
            // SINGLE_MEMBER_SELECTION offers. Here it uses vHIERARCHY_NODE text keys rather than
            // HIERARCHY_NODEc/d.
            VAR_TYPE.addParameterValue(instance, new MdDesignParameterValue(VAR_TYPE, "VAR_VALUE", "Low Value", "Low Value", true, 9000, "vVAR_VALUEc", "vVAR_VALUEd"));
            VAR_TYPE.addParameterValue(instance, new MdDesignParameterValue(VAR_TYPE, "RANGE", "Simple Range", "Simple Range", true, 9000, "vRANGEc", "vRANGEd"));
            VAR_TYPE.addParameterValue(instance, new MdDesignParameterValue(VAR_TYPE, "SELECT_OPTION_LIST", "Select option list", "Select option list", true, 9000, "vSELECT_OPTION_LISTc", "vSELECT_OPTION_LISTd"));
            VAR_TYPE.addParameterValue(instance, new MdDesignParameterValue(VAR_TYPE, "PRECALCULATED_SET", "Precalculated Value Set", "Precalculated Value Set", true, 9000, "vPRECALCULATED_SETc", "vPRECALCULATED_SETd"));
            VAR_TYPE.addParameterValue(instance, new MdDesignParameterValue(VAR_TYPE, "HIERARCHY_NODE", "Hierarchy Node", "Hierarchy Node Selection", true, 9000, "vHIERARCHY_NODEc", "vHIERARCHY_NODEd"));
            // DRILL_AXIS has only ROWS and COLUMNS. Unlike AXIS it has no FREE entry, and its
            // stems are prefixed with DRILL_AXISv.
            DRILL_AXIS.addParameterValue(instance, new MdDesignParameterValue(DRILL_AXIS, "ROWS", "Rows", "Rows", true, 9000, "DRILL_AXISvROWSc", "DRILL_AXISvROWSd"));
            DRILL_AXIS.addParameterValue(instance, new MdDesignParameterValue(DRILL_AXIS, "COLUMNS", "Columns", "Columns", true, 9000, "DRILL_AXISvCOLUMNSc", "DRILL_AXISvCOLUMNSd"));
            // DRILL_CONTEXT gets four references and then four values in the same order. Only
            // CHARACTERISTICS has references of its own in this method (→ CHARACTERISTIC).
            // INDEPENDENT, DETAILS_ON_ROWS and DETAILS_ON_COLUMNS get nothing here.
            DRILL_CONTEXT.addParameterReference(instance, new MdDesignParameterReference(INDEPENDENT, false, true, 9000));
            DRILL_CONTEXT.addParameterReference(instance, new MdDesignParameterReference(DETAILS_ON_ROWS, false, true, 9000));
            DRILL_CONTEXT.addParameterReference(instance, new MdDesignParameterReference(DETAILS_ON_COLUMNS, false, true, 9000));
            DRILL_CONTEXT.addParameterReference(instance, new MdDesignParameterReference(CHARACTERISTICS, false, true, 9000));
            DRILL_CONTEXT.addParameterValue(instance, new MdDesignParameterValue(DRILL_CONTEXT, "INDEPENDENT", "Independent", "Each Drill Characteristic Independent", true, 9000, "vINDEPENDENTc", "vINDEPENDENTd"));
            DRILL_CONTEXT.addParameterValue(instance, new MdDesignParameterValue(DRILL_CONTEXT, "DETAILS_ON_ROWS", "Details On Rows", "Most Detailed Data on the Rows Axis", true, 9000, "vDETAILS_ON_ROWSc", "vDETAILS_ON_ROWSd"));
            DRILL_CONTEXT.addParameterValue(instance, new MdDesignParameterValue(DRILL_CONTEXT, "DETAILS_ON_COLUMNS", "Details On Columns", "Most Detailed Data on the Columns Axis", true, 9000, "vDETAILS_ON_COLUMNSc", "vDETAILS_ON_COLUMNSd"));
            DRILL_CONTEXT.addParameterValue(instance, new MdDesignParameterValue(DRILL_CONTEXT, "CHARACTERISTICS", "Characteristics", "Special Characteristic or Characteristics Combination", true, 9000, "vCHARACTERISTICSc", "vCHARACTERISTICSd"));
            // DRILL_STATE is value-only, with four states, each using a v-prefixed text stem.
            DRILL_STATE.addParameterValue(instance, new MdDesignParameterValue(DRILL_STATE, "EXPANDED", "Expanded", "Expanded", true, 9000, "vEXPANDEDc", "vEXPANDEDd"));
            DRILL_STATE.addParameterValue(instance, new MdDesignParameterValue(DRILL_STATE, "COLLAPSED", "Collapsed", "Hiearchy node collapsed", true, 9000, "vCOLLAPSEDc", "vCOLLAPSEDd"));
            DRILL_STATE.addParameterValue(instance, new MdDesignParameterValue(DRILL_STATE, "DRILL_DOWN", "Drilldown According to next Object on Axis", "Drilldown According to next Object on Axis", true, 9000, "vDRILL_DOWNc", "vDRILL_DOWNd"));
            DRILL_STATE.addParameterValue(instance, new MdDesignParameterValue(DRILL_STATE, "TOGGLED", "Toggle Drill State", "Toggle Drill State", true, 9000, "vTOGGLEDc", "vTOGGLEDd"));
            // CUSTOMER_EXIT_LIST → CUSTOMER_EXIT. CUSTOMER_EXIT → CUSTOMER_EXIT_TYPE plus the
            // qualified BaseMetadataProvider.NAMED_PROPERTY_LIST. SELECTOR_INITIAL_STATE at the
            // end references that same qualified member.
            CUSTOMER_EXIT_LIST.addParameterReference(instance, new MdDesignParameterReference(CUSTOMER_EXIT, false, true, 9000));
            CUSTOMER_EXIT.addParameterReference(instance, new MdDesignParameterReference(CUSTOMER_EXIT_TYPE, false, true, 9000));
            CUSTOMER_EXIT.addParameterReference(instance, new MdDesignParameterReference(BaseMetadataProvider.NAMED_PROPERTY_LIST, false, true, 9000));
            // CUSTOMER_EXIT_TYPE offers EXIT_ALIAS, ABAP_CLASS_NAME and JAVA_CLASS_NAME, with
            // values in matching order. Only JAVA_CLASS_NAME uses a v-prefixed text stem.
            CUSTOMER_EXIT_TYPE.addParameterReference(instance, new MdDesignParameterReference(EXIT_ALIAS, false, true, 9000));
            CUSTOMER_EXIT_TYPE.addParameterReference(instance, new MdDesignParameterReference(ABAP_CLASS_NAME, false, true, 9000));
            CUSTOMER_EXIT_TYPE.addParameterReference(instance, new MdDesignParameterReference(JAVA_CLASS_NAME, false, true, 9000));
            CUSTOMER_EXIT_TYPE.addParameterValue(instance, new MdDesignParameterValue(CUSTOMER_EXIT_TYPE, "EXIT_ALIAS", "Alias Of The Exit", "Alias Of The Exit", true, 9000, "EXIT_ALIASc", "EXIT_ALIASd"));
            CUSTOMER_EXIT_TYPE.addParameterValue(instance, new MdDesignParameterValue(CUSTOMER_EXIT_TYPE, "ABAP_CLASS_NAME", "Abap Class Name", "Abap Class Name", true, 9000, "ABAP_CLASS_NAMEc", "ABAP_CLASS_NAMEd"));
            CUSTOMER_EXIT_TYPE.addParameterValue(instance, new MdDesignParameterValue(CUSTOMER_EXIT_TYPE, "JAVA_CLASS_NAME", "Java Class Name", "Do not use! Internal Usage Only!", true, 9000, "vJAVA_CLASS_NAMEc", "vJAVA_CLASS_NAMEd"));
            // CHARACTERISTIC_SET wraps CHARACTERISTIC_LIST, which wraps CHARACTERISTIC. That gives
            // a three-level chain down to a single characteristic.
            CHARACTERISTIC_SET.addParameterReference(instance, new MdDesignParameterReference(CHARACTERISTIC_LIST, false, true, 9000));
            // DATA_READ_MODE is value-only, with the single-letter keys "M", "D" and "Q". Each
            // text stem embeds its key; for example, "Q" gives DATA_READ_MODEvQc and
            // DATA_READ_MODEvQd.
            DATA_READ_MODE.addParameterValue(instance, new MdDesignParameterValue(DATA_READ_MODE, "M", "Master Data Table", "", true, 9000, "DATA_READ_MODEvMc", "DATA_READ_MODEvMd"));
            DATA_READ_MODE.addParameterValue(instance, new MdDesignParameterValue(DATA_READ_MODE, "D", "Dimension Table", "", true, 9000, "DATA_READ_MODEvDc", "DATA_READ_MODEvDd"));
            DATA_READ_MODE.addParameterValue(instance, new MdDesignParameterValue(DATA_READ_MODE, "Q", "Posted Values", "", true, 9000, "DATA_READ_MODEvQc", "DATA_READ_MODEvQd"));
            // LINKED_DATA_PROVIDER_REF_LIST wraps LINKED_DATA_PROVIDER_REF, just as
            // TARGET_DATA_PROVIDER_REF_LIST at the top wraps TARGET_DATA_PROVIDER_REF.
            LINKED_DATA_PROVIDER_REF_LIST.addParameterReference(instance, new MdDesignParameterReference(LINKED_DATA_PROVIDER_REF, false, true, 9000));
            // DATA_CELL has one reference, to CHARACTERISTIC_MEMBER. SORT_BY_VALUE and
            // DATA_CELL_CONDITION both point at DATA_CELL.
            DATA_CELL.addParameterReference(instance, new MdDesignParameterReference(CHARACTERISTIC_MEMBER, false, true, 9000));
            // ITEM_INPUT gets its ITEM_REF reference only here, after SELECTION_BINDING_TYPE and
            // VARIABLE_TYPE have already referenced the ITEM_INPUT field. The method relies only
            // on the field existing, not on its references being registered first.
            ITEM_INPUT.addParameterReference(instance, new MdDesignParameterReference(ITEM_REF, false, true, 9000));
            // DATA_CELL_CONDITION pairs a DATA_CELL with a DATA_CELL_CONDITION_OPERATION, and
            // DATA_CELL_CONDITIONS wraps it. For example, a "TOP_COUNT" condition follows
            // DATA_CELL_CONDITION → DATA_CELL_CONDITION_OPERATION value "TOP_COUNT". The TOP_COUNT
            // field itself gets no references in this method.
            DATA_CELL_CONDITION.addParameterReference(instance, new MdDesignParameterReference(DATA_CELL, false, true, 9000));
            DATA_CELL_CONDITION.addParameterReference(instance, new MdDesignParameterReference(DATA_CELL_CONDITION_OPERATION, false, true, 9000));
            DATA_CELL_CONDITIONS.addParameterReference(instance, new MdDesignParameterReference(DATA_CELL_CONDITION, false, true, 9000));
            // DATA_PROVIDER_CHARACTERISTIC and DATA_PROVIDER_RESULT_SET register the same two
            // references in the same order. They are two separate options of
            // SELECTION_BINDING_TYPE.
            DATA_PROVIDER_CHARACTERISTIC.addParameterReference(instance, new MdDesignParameterReference(DATA_PROVIDER_REF, false, true, 9000));
            DATA_PROVIDER_CHARACTERISTIC.addParameterReference(instance, new MdDesignParameterReference(CHARACTERISTIC, false, true, 9000));
            DATA_PROVIDER_RESULT_SET.addParameterReference(instance, new MdDesignParameterReference(DATA_PROVIDER_REF, false, true, 9000));
            DATA_PROVIDER_RESULT_SET.addParameterReference(instance, new MdDesignParameterReference(CHARACTERISTIC, false, true, 9000));
            // DETAIL_CALCULATION has nineteen values and no references. It includes the moving
            // minimum, maximum and average options and several ONLY_NORMAL variants. NONE uses a
            // DETAIL_CALCULATIONv-prefixed stem and NORMALIZE_UNRESTRICTED_OVERALL_RESULT a long
            // stem; the rest are v-prefixed. None of these text keys matches RESULT_CALCULATION's
            // for the same key.
            DETAIL_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(DETAIL_CALCULATION, "NONE", "(Nothing Defined)", "(Nothing Defined)", true, 9000, "DETAIL_CALCULATIONvNONEc", "DETAIL_CALCULATIONvNONEd"));
            DETAIL_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(DETAIL_CALCULATION, "HIDE", "Hide", "Hide Detail Values", true, 9000, "vHIDEc", "vHIDEd"));
            DETAIL_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(DETAIL_CALCULATION, "NORMALIZE_OVERALL_RESULT", "Normalize According to Overall Result", "Normalize According to Overall Result", true, 9000, "vNORMALIZE_OVERALL_RESULTc", "vNORMALIZE_OVERALL_RESULTd"));
            DETAIL_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(DETAIL_CALCULATION, "NORMALIZE_GROUP_RESULT", "Normalize According to Next Group Level Result", "Normalize According to Next Group Level Result", true, 9000, "vNORMALIZE_GROUP_RESULTc", "vNORMALIZE_GROUP_RESULTd"));
            DETAIL_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(DETAIL_CALCULATION, "NORMALIZE_UNRESTRICTED_OVERALL_RESULT", "Normalize According to Unrestricted Overall Result", "Normalize According to Unrestricted Overall Result", true, 9000, "_F5B60F6B3D67D5B07DF346A9D4846Ac", "_F5B60F6B3D67D5B07DF346A9D4846Ad"));
            DETAIL_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(DETAIL_CALCULATION, "RANK", "Rank Number", "Rank Number", true, 9000, "vRANKc", "vRANKd"));
            DETAIL_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(DETAIL_CALCULATION, "RANK_OLYMPIC", "Olympic Rank Number", "Olympic Rank Number", true, 9000, "vRANK_OLYMPICc", "vRANK_OLYMPICd"));
            DETAIL_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(DETAIL_CALCULATION, "SUM", "Sum", "Sum", true, 9000, "vSUMc", "vSUMd"));
            DETAIL_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(DETAIL_CALCULATION, "SUM_ROUNDED", "Summation of Rounded Values", "Summation of Rounded Values", true, 9000, "vSUM_ROUNDEDc", "vSUM_ROUNDEDd"));
            DETAIL_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(DETAIL_CALCULATION, "MIN", "Minimum", "Minimum", true, 9000, "vMINc", "vMINd"));
            DETAIL_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(DETAIL_CALCULATION, "MIN_ONLY_NORMAL", "Minimum of Values That Are Not Zero, Null, or Error", "Minimum of Values That Are Not Zero, Null, or Error", true, 9000, "vMIN_ONLY_NORMALc", "vMIN_ONLY_NORMALd"));
            DETAIL_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(DETAIL_CALCULATION, "MAX", "Maximum", "Maximum", true, 9000, "vMAXc", "vMAXd"));
            DETAIL_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(DETAIL_CALCULATION, "MAX_ONLY_NORMAL", "Maximum of Values That Are Not Zero, Null, or Error", "Maximum of Values That Are Not Zero, Null, or Error", true, 9000, "vMAX_ONLY_NORMALc", "vMAX_ONLY_NORMALd"));
            DETAIL_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(DETAIL_CALCULATION, "MOVING_MIN", "Moving Minimum Value", "Moving Minimum Value", true, 9000, "vMOVING_MINc", "vMOVING_MINd"));
            DETAIL_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(DETAIL_CALCULATION, "MOVING_MAX", "Moving Maximum Value", "Moving Maximum Value", true, 9000, "vMOVING_MAXc", "vMOVING_MAXd"));
            DETAIL_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(DETAIL_CALCULATION, "COUNTER", "Counter for All Values", "Counter for All Values", true, 9000, "vCOUNTERc", "vCOUNTERd"));
            DETAIL_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(DETAIL_CALCULATION, "COUNTER_ONLY_NORMAL", "Counter for All Values That Are Not Zero, Null, or Error", "Counter for All Values That Are Not Zero, Null, or Error", true, 9000, "vCOUNTER_ONLY_NORMALc", "vCOUNTER_ONLY_NORMALd"));
            DETAIL_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(DETAIL_CALCULATION, "MOVING_AVERAGE", "Moving Average", "Moving Average", true, 9000, "vMOVING_AVERAGEc", "vMOVING_AVERAGEd"));
            DETAIL_CALCULATION.addParameterValue(instance, new MdDesignParameterValue(DETAIL_CALCULATION, "MOVING_AVERAGE_ONLY_NORMAL", "Moving Average That Is Not Zero, Null, or Error", "Moving Average That Is Not Zero, Null, or Error", true, 9000, "vMOVING_AVERAGE_ONLY_NORMALc", "vMOVING_AVERAGE_ONLY_NORMALd"));
            // RANGE references the low and high extended values. SELECT_OPTION further down ends
            // with the same two fields, after a sign and an operator.
            RANGE.addParameterReference(instance, new MdDesignParameterReference(VAR_VALUE_LOW_EXT, false, true, 9000));
            RANGE.addParameterReference(instance, new MdDesignParameterReference(VAR_VALUE_HIGH_EXT, false, true, 9000));
            // INFO_OBJECT_MEMBER_VARIABLE holds a single reference, to SELECTION. A VARIABLE_TYPE
            // value of "INFO_OBJECT_MEMBER_VARIABLE" therefore continues into the whole SELECTION
            // tree.
            INFO_OBJECT_MEMBER_VARIABLE.addParameterReference(instance, new MdDesignParameterReference(SELECTION, false, true, 9000));
            // BETWEEN and NOT_BETWEEN each take a LOW_VALUE and a HIGH_VALUE. These are the only
            // condition or comparison operations with references in this method, so EQUAL,
            // GREATER_THAN and the rest have no operands attached here.
            BETWEEN.addParameterReference(instance, new MdDesignParameterReference(LOW_VALUE, false, true, 9000));
            BETWEEN.addParameterReference(instance, new MdDesignParameterReference(HIGH_VALUE, false, true, 9000));
            NOT_BETWEEN.addParameterReference(instance, new MdDesignParameterReference(LOW_VALUE, false, true, 9000));
            NOT_BETWEEN.addParameterReference(instance, new MdDesignParameterReference(HIGH_VALUE, false, true, 9000));
            // SELECT_OPTION gets four references: VAR_SIGN, VAR_OPERATOR, then the low and high
            // extended values. SELECT_OPTION_LIST wraps it a few calls later, and VAR_TYPE points
            // at that list.
            SELECT_OPTION.addParameterReference(instance, new MdDesignParameterReference(VAR_SIGN, false, true, 9000));
            SELECT_OPTION.addParameterReference(instance, new MdDesignParameterReference(VAR_OPERATOR, false, true, 9000));
            SELECT_OPTION.addParameterReference(instance, new MdDesignParameterReference(VAR_VALUE_LOW_EXT, false, true, 9000));
            SELECT_OPTION.addParameterReference(instance, new MdDesignParameterReference(VAR_VALUE_HIGH_EXT, false, true, 9000));
            // VAR_SIGN is value-only, with "I" and "E". Its stems are VAR_SIGNv plus the key, so
            // "I" gives VAR_SIGNvIc and VAR_SIGNvId.
            VAR_SIGN.addParameterValue(instance, new MdDesignParameterValue(VAR_SIGN, "I", "Including", "Including", true, 9000, "VAR_SIGNvIc", "VAR_SIGNvId"));
            VAR_SIGN.addParameterValue(instance, new MdDesignParameterValue(VAR_SIGN, "E", "Excluding", "Excluding", true, 9000, "VAR_SIGNvEc", "VAR_SIGNvEd"));
            // ZERO_PRESENTATION is value-only, with four ways to display zero. NORMAL uses a
            // ZERO_PRESENTATIONv-prefixed stem and the other three use v-prefixed stems.
            ZERO_PRESENTATION.addParameterValue(instance, new MdDesignParameterValue(ZERO_PRESENTATION, "NORMAL", "Zero with Currency/Unit", "Display Zero Values with Currency/Unit", true, 9000, "ZERO_PRESENTATIONvNORMALc", "ZERO_PRESENTATIONvNORMALd"));
            ZERO_PRESENTATION.addParameterValue(instance, new MdDesignParameterValue(ZERO_PRESENTATION, "NO_CURRENCIES_UNITS", "Zero without Currency/Unit", "Display Zero Values Without Currency/Unit", true, 9000, "vNO_CURRENCIES_UNITSc", "vNO_CURRENCIES_UNITSd"));
            ZERO_PRESENTATION.addParameterValue(instance, new MdDesignParameterValue(ZERO_PRESENTATION, "EMPTY_STRING", "Zero as Space", "Display Zero Values as Space", true, 9000, "vEMPTY_STRINGc", "vEMPTY_STRINGd"));
            ZERO_PRESENTATION.addParameterValue(instance, new MdDesignParameterValue(ZERO_PRESENTATION, "CUSTOM_STRING", "Custom Text", "Use Custom Text for Zero Value Display", true, 9000, "vCUSTOM_STRINGc", "vCUSTOM_STRINGd"));
            // VAR_OPERATOR has five values with short keys. SIMPLE uses a v-prefixed stem. BT, LE,
            // LT and GE use VAR_OPERATORv plus the key; for example, "BT" gives VAR_OPERATORvBTc.
            VAR_OPERATOR.addParameterValue(instance, new MdDesignParameterValue(VAR_OPERATOR, "SIMPLE", "Equal", "Equal", true, 9000, "vSIMPLEc", "vSIMPLEd"));
            VAR_OPERATOR.addParameterValue(instance, new MdDesignParameterValue(VAR_OPERATOR, "BT", "In Between", "In Between", true, 9000, "VAR_OPERATORvBTc", "VAR_OPERATORvBTd"));
            VAR_OPERATOR.addParameterValue(instance, new MdDesignParameterValue(VAR_OPERATOR, "LE", "Less or Equal", "Less or Equal", true, 9000, "VAR_OPERATORvLEc", "VAR_OPERATORvLEd"));
            VAR_OPERATOR.addParameterValue(instance, new MdDesignParameterValue(VAR_OPERATOR, "LT", "Less Than", "Less Than", true, 9000, "VAR_OPERATORvLTc", "VAR_OPERATORvLTd"));
            VAR_OPERATOR.addParameterValue(instance, new MdDesignParameterValue(VAR_OPERATOR, "GE", "Greater or Equal", "Greater or Equal", true, 9000, "VAR_OPERATORvGEc", "VAR_OPERATORvGEd"));
            // SELECT_OPTION_LIST wraps SELECT_OPTION. VAR_TYPE referenced this list near the
            // middle of the method, before this line.
            SELECT_OPTION_LIST.addParameterReference(instance, new MdDesignParameterReference(SELECT_OPTION, false, true, 9000));
            // SELECTOR_INITIAL_STATE is the last block: six references and then six values in the
            // same order. The final two references, NAMED_PROPERTY_LIST and EMPTY, are qualified
            // BaseMetadataProvider members. Their value keys are the bare names
            // "NAMED_PROPERTY_LIST" and "EMPTY". After this block the method ends and returns
            // nothing.
            SELECTOR_INITIAL_STATE.addParameterReference(instance, new MdDesignParameterReference(QUERY, false, true, 9000));
            SELECTOR_INITIAL_STATE.addParameterReference(instance, new MdDesignParameterReference(SELECTION_OBJECT, false, true, 9000));
            SELECTOR_INITIAL_STATE.addParameterReference(instance, new MdDesignParameterReference(INFOPROVIDER, false, true, 9000));
            SELECTOR_INITIAL_STATE.addParameterReference(instance, new MdDesignParameterReference(SELECTOR_VIEW, false, true, 9000));
            SELECTOR_INITIAL_STATE.addParameterReference(instance, new MdDesignParameterReference(BaseMetadataProvider.NAMED_PROPERTY_LIST, false, true, 9000));
            SELECTOR_INITIAL_STATE.addParameterReference(instance, new MdDesignParameterReference(BaseMetadataProvider.EMPTY, false, true, 9000));
            SELECTOR_INITIAL_STATE.addParameterValue(instance, new MdDesignParameterValue(SELECTOR_INITIAL_STATE, "QUERY", "Query", "Query", true, 9000, "QUERYc", "QUERYd"));
            SELECTOR_INITIAL_STATE.addParameterValue(instance, new MdDesignParameterValue(SELECTOR_INITIAL_STATE, "SELECTION_OBJECT", "Filter", "Filter", true, 9000, "SELECTION_OBJECTc", "SELECTION_OBJECTd"));
            SELECTOR_INITIAL_STATE.addParameterValue(instance, new MdDesignParameterValue(SELECTOR_INITIAL_STATE, "INFOPROVIDER", "Infoprovider", "Infoprovider", true, 9000, "_E7B1F03D19553BF9414097B7738907c", "_E7B1F03D19553BF9414097B7738907d"));
            SELECTOR_INITIAL_STATE.addParameterValue(instance, new MdDesignParameterValue(SELECTOR_INITIAL_STATE, "SELECTOR_VIEW", "Selector view", "Selector view", true, 9000, "vSELECTOR_VIEWc", "vSELECTOR_VIEWd"));
            SELECTOR_INITIAL_STATE.addParameterValue(instance, new MdDesignParameterValue(SELECTOR_INITIAL_STATE, "NAMED_PROPERTY_LIST", "Properties List", "Properties List", true, 9000, "_8DDC8FBB58F9EB106D7305E58D5CECc", "_8DDC8FBB58F9EB106D7305E58D5CECd"));
            SELECTOR_INITIAL_STATE.addParameterValue(instance, new MdDesignParameterValue(SELECTOR_INITIAL_STATE, "EMPTY", "Empty", "Not initialized dataprovider", true, 9000, "EMPTYc", "EMPTYd"));
        }
    }
}

namespace dramevel.ip.bi.web.metadata.v070 {
    using System;
    using dramevel.ip.bi.web.metadata.v070;
    using JavaObject = java.lang.Object;
    using IKVM.Attributes;
    using dramevel.ip.bi.web.metadata.impl;

    /// <summary>
    /// This class has BW-specific parameter names.
    /// </summary>
    public partial class SharedMetadataParameter:JavaObject {
        /// <summary>
        /// Defines the maximum number of characters to be used for the names
        /// of a query stacks. 
        /// Eg a value of 3 is perfectly ok for the query stack name
        /// "DM2" but for a longer query stack name only its first character
        /// followed by ".." would be used as the ThreeCharacterName of the
        /// query stack.
        /// </summary>
        public static IMetadataParameter MAX_SUMMARY_CHARACTERS {
            // HideFromJava keeps this getter out of the Java-facing view of the type, so Java
            // callers cannot reach it through this property. The property has no setter, so every
            // caller shares the same parameter object.
            [HideFromJava]get {
                return _parameter070;
            }
        }

        /// <summary>
        /// automatic selection and applying, both get set as soon as an object
        /// has been selected in the short list
        /// </summary>
        public static IMetadataParameter AUTOMATIC_APPLY {
            [HideFromJava]get {
                return _parameter071;
            }
        }

        /// <summary>
        /// struct boolean, if the group has a button row
        /// </summary>
        public static IMetadataParameter HAS_BUTTON_ROW {
            [HideFromJava]get {
                return _parameter072;
            }
        }

        /// <summary>
        /// This is one of several properties with no description. Like the rest, it only hands back
        /// the shared parameter object.
        /// </summary>
        public static IMetadataParameter ICON {
            [HideFromJava]get {
                return _parameter073;
            }
        }

        /// <summary>
        /// visibility of the results, may be used to show or hide the results
        /// </summary>
        public static IMetadataParameter RESULTS_VISIBLE {
            [HideFromJava]get {
                return _parameter074;
            }
        }

        /// <summary>
        /// title
        /// </summary>
        public static IMetadataParameter TITLE {
            [HideFromJava]get {
                return _parameter075;
            }
        }

        /// <summary>
        /// command to be executed eg BIAPPLY
        /// </summary>
        public static IMetadataParameter ACTION {
            [HideFromJava]get {
                return _parameter076;
            }
        }

        /// <summary>
        /// ACTIVATION_ACTION and DEACTIVATION_ACTION are separate parameters. Reading one never
        /// yields the other.
        /// </summary>
        public static IMetadataParameter ACTIVATION_ACTION {
            [HideFromJava]get {
                return _parameter077;
            }
        }

        public static IMetadataParameter DEACTIVATION_ACTION {
            [HideFromJava]get {
                return _parameter078;
            }
        }

        /// <summary>
        /// ACTION_TYPE is its own parameter, distinct from ACTION.
        /// </summary>
        public static IMetadataParameter ACTION_TYPE {
            [HideFromJava]get {
                return _parameter079;
            }
        }

        /// <summary>
        /// display style of for example a radiobox group,
        /// e.g. selectOneList, selectOneRadio
        /// should default to "selectOneList" if none is specified
        /// </summary>
        public static IMetadataParameter DISPLAY_STYLE {
            [HideFromJava]get {
                return _parameter080;
            }
        }

        /// <summary>
        /// e.g. "startQuery", "queryList", "infoProviderList"
        /// </summary>
        public static IMetadataParameter DISTRIBUTION_TYPE {
            [HideFromJava]get {
                return _parameter081;
            }
        }

        /// <summary>
        /// transparency of an item, e.g. 'true', 'false'
        /// </summary>
        public static IMetadataParameter TRANSPARENT {
            [HideFromJava]get {
                return _parameter082;
            }
        }

        /// <summary>
        /// Used to disable further interaction with the item, e.g. the radiobox
        /// values can not be changed, data will not change..
        /// </summary>
        public static IMetadataParameter INTERACTION_ALLOWED {
            [HideFromJava]get {
                return _parameter083;
            }
        }

        /// <summary>
        /// Contains a hierarchy node id, e.g. "ALL_CUSTOMERS_1"
        /// </summary>
        public static IMetadataParameter ONLY_HIERARCHY_NAVIGATION {
            [HideFromJava]get {
                return _parameter084;
            }
        }

        /// <summary>
        /// Used for LaunchPad Fiori integration. Allows definition of the window
        /// mode to open applications properly. Values are: 'modal', 'new' and 'self'
        /// (default value).
        /// </summary>
        public static IMetadataParameter WINDOW_MODE {
            [HideFromJava]get {
                return _parameter085;
            }
        }

        /// <summary>
        /// Used for LaunchPad Fiori integration. Allows definition of a dialog
        /// to be opened on the target system after opening an application.
        /// </summary>
        public static IMetadataParameter TARGET_DIALOG_REF {
            [HideFromJava]get {
                return _parameter086;
            }
        }

        /// <summary>
        /// Used for LaunchPad Fiori integration. Allows definition of an item
        /// to be focused after opening a target dialog.
        /// </summary>
        public static IMetadataParameter TARGET_ITEM_REF {
            [HideFromJava]get {
                return _parameter087;
            }
        }

        /// <summary>
        /// Referer id of an item
        /// </summary>
        public static IMetadataParameter ITEM_REF {
            [HideFromJava]get {
                return _parameter088;
            }
        }

        /// <summary>
        /// An ID pointing to a child
        /// </summary>
        public static IMetadataParameter CHILD_ITEM_REF {
            [HideFromJava]get {
                return _parameter089;
            }
        }

        /// <summary>
        /// Referer id of the first child, as required for tabpanels
        /// </summary>
        public static IMetadataParameter FIRST_CHILD_ITEM_REF {
            [HideFromJava]get {
                return _parameter090;
            }
        }

        /// <summary>
        /// Referer id of the second child, as required for tabpanels
        /// </summary>
        public static IMetadataParameter SECOND_CHILD_ITEM_REF {
            [HideFromJava]get {
                return _parameter091;
            }
        }

        /// <summary>
        /// This is a plain getter with no description, shared read-only like the others.
        /// </summary>
        public static IMetadataParameter SYSTEM {
            [HideFromJava]get {
                return _parameter092;
            }
        }

        /// <summary>
        /// EMPTY is a named parameter object like any other. Nothing here ties it to an empty
        /// value, so do not treat it as a null or default marker.
        /// </summary>
        public static IMetadataParameter EMPTY {
            [HideFromJava]get {
                return _parameter093;
            }
        }

        /// <summary>
        /// Name of a generic location
        /// </summary>
        public static IMetadataParameter NAME {
            [HideFromJava]get {
                return _parameter094;
            }
        }

        /// <summary>
        /// Value of a generic location
        /// </summary>
        public static IMetadataParameter VALUE {
            [HideFromJava]get {
                return _parameter095;
            }
        }

        /// <summary>
        /// Gereric, no semantic identified
        /// </summary>
        public static IMetadataParameter NAMED_PROPERTY {
            // NAMED_PROPERTY and NAMED_PROPERTY_LIST are distinct parameters. The list one is
            // exposed separately rather than derived from the single one.
            [HideFromJava]get {
                return _parameter096;
            }
        }

        /// <summary>
        /// generic, no semantic identified
        /// </summary>
        public static IMetadataParameter NAMED_PROPERTY_LIST {
            [HideFromJava]get {
                return _parameter097;
            }
        }

        /// <summary>
        /// InfoProvider, e.g. "infoprovider":"9ACRMSADSR"
        /// </summary>
        public static IMetadataParameter INFOPROVIDER {
            [HideFromJava]get {
                return _parameter098;
            }
        }

        /// <summary>
        /// Query, "query":"C9PUB_MM06"
        /// </summary>
        public static IMetadataParameter QUERY {
            [HideFromJava]get {
                return _parameter099;
            }
        }

        /// <summary>
        /// Query data source
        /// </summary>
        public static IMetadataParameter QUERY_DATA_SOURCE {
            [HideFromJava]get {
                return _parameter100;
            }
        }

        /// <summary>
        /// Query view, "view":"9S0TO28OMDHRET17QIZ98XDUV"
        /// </summary>
        public static IMetadataParameter QUERY_VIEW {
            [HideFromJava]get {
                return _parameter101;
            }
        }

        /// <summary>
        /// View
        /// </summary>
        public static IMetadataParameter VIEW {
            // VIEW, QUERY_VIEW and SELECTOR_VIEW each return a separate parameter, so code
            // matching on one will not match the others.
            [HideFromJava]get {
                return _parameter102;
            }
        }

        /// <summary>
        /// QuerySelector's Selector property (LoL)
        /// </summary>
        public static IMetadataParameter SELECTOR_VIEW {
            [HideFromJava]get {
                return _parameter103;
            }
        }

        /// <summary>
        /// Data source, "source":"9PS_WB3_02"
        /// </summary>
        public static IMetadataParameter DATA_SOURCE {
            [HideFromJava]get {
                return _parameter104;
            }
        }

        /// <summary>
        /// Used for objects like infoprovider, query, queryview, and the like.
        /// Eg. "selection": { "infoprovider": "9C_EVENTS_FINISHED_FULL" }
        /// </summary>
        public static IMetadataParameter SELECTION_OBJECT {
            [HideFromJava]get {
                return _parameter105;
            }
        }

        /// <summary>
        /// state information for switching back or forward; ie. it contains the
        /// information which tab was active initially.
        /// </summary>
        public static IMetadataParameter INITIAL_STATE {
            [HideFromJava]get {
                return _parameter106;
            }
        }

        /// <summary>
        /// StateInfo of the Selector
        /// </summary>
        public static IMetadataParameter SELECTOR_INITIAL_STATE {
            // SELECTOR_INITIAL_STATE is separate from INITIAL_STATE, although both describe state
            // information.
            [HideFromJava]get {
                return _parameter107;
            }
        }

        /// <summary>
        /// KeyFigure, "keyfigure":"0QUANTITY"
        /// </summary>
        public static IMetadataParameter KEYFIGURE {
            [HideFromJava]get {
                return _parameter108;
            }
        }

        /// <summary>
        /// Structure, "structure":"0UNIT"
        /// </summary>
        public static IMetadataParameter STRUCTURE {
            [HideFromJava]get {
                return _parameter109;
            }
        }

        /// <summary>
        /// Structure Member, table with a member uniqueName "structureMember":0UNIT,
        /// known 0UNIT members: "0ABSOL" "0ASSESS_GOAL" "0CONV_DIS" "0CPUTM" "0CROSSEHVAL"
        /// "0CURRENCY" "0DISCOEFF" "0ERRCOEFF" "0EXCHNG_RATE"
        /// "0PER_AVRG_MIN_VALUE" "0PER_CORRST1" "0PER_CORRST2" "0PER_MAX_VALUE"
        /// "0PER_MIN_VALUE" "0PERCENT" "0PERCENT2" "0PROBABL" "0STATTES"
        /// "0STDVMIN" "0THMIX" "0THREFV" "0THUNIT" "0THVCNV" "0VALADD_GOAL" "0WARN_MDEV"
        /// "0WARN_MDEV_1" "0WARN_MDEV_GFBER" "0WARN_MDEV_S" "0WARN_MEAN"
        /// "0WARN_RED_M" "0WARN_RED_S" "0WARN_SDEVS" "0WARN_YELLO"
        /// "SAP_AVRG_HIGH_PER_T" "SAP_AVRG_HIGH_PERCENT" "SAP_AVRG_LOW_PER_T"
        /// "SAP_AVRG_LOW_PERCENT" "SAP_AVRG_MAX_VALUE" "SAP_AVRG_MIN_VALUE"
        /// "SAP_AVRG_RANGE" "SAP_AVRG_RANGE_MAX" "SAP_AVRG_RANGE_MIN"
        /// "SAP_AVRG_RNG_LOWER" "SAP_AVRG_RNG_UPPER" "SAP_AVRG_RTG" "SAP_CORRST1"
        /// "SAP_CORRST1GDT" "SAP_CORRST2" "SAP_CORRST2GDT" "SAP_DEVIAT_GDT"
        /// "SAP_DEVIATION" "SAP_FACTOR" "SAP_FACTOR_GDT" "SAP_MAX_VALUE"
        /// "SAP_MIN_VALUE" "SAP_OBJ_TYPE" "SAP_PER_CORRST" "SAP_PER_DEVIAT"
        /// "SAP_PERC_CORR1" "SAP_PERC_CORR2" "SAP_PERC_DEVIA" "SAP_PERC_VALUE"
        /// "SAP_PERC_VALUE_Z" "SAP_POS_AVRG_MAX_VAL" "SAP_POS_AVRG_MIN_VAL"
        /// "SAP_POS_AVRG_RANGE" "SAP_POS_MAX_VALUE" "SAP_POS_MIN_VALUE" "SAP_RTG"
        /// "SAP_THRESHV" "SAP_THRESHZ"
        /// </summary>
        public static IMetadataParameter STRUCTURE_MEMBER {
            [HideFromJava]get {
                return _parameter110;
            }
        }

        /// <summary>
        /// structure member list
        /// </summary>
        public static MetadataParameterDefinition STRUCTURE_MEMBER_LIST {
            // Unlike most entries, this property is typed as MetadataParameterDefinition rather
            // than IMetadataParameter. Changing the type to the interface would break callers that
            // rely on the concrete type.
            [HideFromJava]get {
                return (MetadataParameterDefinition)_parameter111;
            }
        }

        /// <summary>
        /// First structure member, as required for the table
        /// </summary>
        public static IMetadataParameter FIRST_STRUC_MEMBER {
            [HideFromJava]get {
                return _parameter112;
            }
        }

        /// <summary>
        /// Second structure member, as required for the table
        /// </summary>
        public static IMetadataParameter SECOND_STRUC_MEMBER {
            [HideFromJava]get {
                return _parameter113;
            }
        }

        /// <summary>
        /// Attribute name
        /// </summary>
        public static IMetadataParameter ATTRIBUTE {
            [HideFromJava]get {
                return _parameter114;
            }
        }

        /// <summary>
        /// Website template, not to be confused with the service pattern!
        /// </summary>
        public static IMetadataParameter TEMPLATE {
            [HideFromJava]get {
                return _parameter115;
            }
        }

        /// <summary>
        /// A Excel workbook name
        /// </summary>
        public static IMetadataParameter WORKBOOK {
            [HideFromJava]get {
                return _parameter116;
            }
        }

        /// <summary>
        /// Because of variable blending it is not always possible to pass the
        /// datasource as for example a query string, think along the lines of
        /// using the query view or the query.. And the provided functions don't
        /// deal with it. 
        /// This parameter is commonly seen in variable props source maps.
        /// </summary>
        public static IMetadataParameter DATA_PROVIDER_REF {
            [HideFromJava]get {
                return _parameter117;
            }
        }

        /// <summary>
        /// Used for value selection dataprovider reference
        /// </summary>
        public static IMetadataParameter SELECTOR_DATA_PROVIDER_REF {
            [HideFromJava]get {
                return _parameter118;
            }
        }

        /// <summary>
        /// Used for LoL connection of QuerySelector and QueryView dataprovider
        /// reference
        /// </summary>
        public static IMetadataParameter QUERY_VIEW_DATA_PROVIDER_REF {
            [HideFromJava]get {
                return _parameter119;
            }
        }

        /// <summary>
        /// Used for LoL connections of targetting multiple dataprovider
        /// references within one item
        /// </summary>
        public static IMetadataParameter TARGET_DATA_PROVIDER_REF {
            [HideFromJava]get {
                return _parameter120;
            }
        }

        /// <summary>
        /// List of target dataprovider references (only set by LoL!)
        /// </summary>
        public static IMetadataParameter TARGET_DATA_PROVIDER_REF_LIST {
            [HideFromJava]get {
                return _parameter121;
            }
        }

        /// <summary>
        /// Used for LoL connections of requesting multiple dataprovider references
        /// within one item
        /// </summary>
        public static IMetadataParameter LINKED_DATA_PROVIDER_REF {
            [HideFromJava]get {
                return _parameter122;
            }
        }

        /// <summary>
        /// List of linked dataprovider references (only set by LoL!)
        /// </summary>
        public static IMetadataParameter LINKED_DATA_PROVIDER_REF_LIST {
            [HideFromJava]get {
                return _parameter123;
            }
        }

        /// <summary>
        /// Navigation, navigational state filter
        /// </summary>
        public static IMetadataParameter NAVIGATIONAL_STATE {
            [HideFromJava]get {
                return _parameter124;
            }
        }

        /// <summary>
        /// General result set
        /// </summary>
        public static IMetadataParameter RESULT_SET {
            [HideFromJava]get {
                return _parameter125;
            }
        }

        /// <summary>
        /// the starting type of the object, XML_CUBE, XML_ANALYSIS_GRID,
        /// XML_ANALYSIS_CHART, XML_ANALYSIS_MAP, XML_DASHBOARD
        /// </summary>
        public static IMetadataParameter START_OBJECT_TYPE {
            [HideFromJava]get {
                return _parameter126;
            }
        }

        /// <summary>
        /// predefined userlist wizard configuration
        /// </summary>
        public static IMetadataParameter START_WIZARD {
            [HideFromJava]get {
                return _parameter127;
            }
        }

        /// <summary>
        /// Name of the dynamic user list.
        /// </summary>
        public static IMetadataParameter GENERIC_KEY {
            [HideFromJava]get {
                return _parameter128;
            }
        }

        /// <summary>
        /// Alias of the backend exit.
        /// </summary>
        public static IMetadataParameter EXIT_ALIAS {
            [HideFromJava]get {
                return _parameter129;
            }
        }

        /// <summary>
        /// Name of a Java class implementing a class with which to fetch values
        /// for a variable.
        /// </summary>
        public static IMetadataParameter JAVA_CLASS_NAME {
            [HideFromJava]get {
                return _parameter130;
            }
        }

        /// <summary>
        /// ABAP_CLASS_NAME sits beside JAVA_CLASS_NAME as its own parameter. A value under one is
        /// not visible under the other.
        /// </summary>
        public static IMetadataParameter ABAP_CLASS_NAME {
            [HideFromJava]get {
                return _parameter131;
            }
        }

        /// <summary>
        /// The type of the customer exit.
        /// </summary>
        public static IMetadataParameter CUSTOMER_EXIT_TYPE {
            [HideFromJava]get {
                return _parameter132;
            }
        }

        /// <summary>
        /// Customer exit.
        /// </summary>
        public static IMetadataParameter CUSTOMER_EXIT {
            [HideFromJava]get {
                return _parameter133;
            }
        }

        /// <summary>
        /// list of customer exit.
        /// </summary>
        public static IMetadataParameter CUSTOMER_EXIT_LIST {
            [HideFromJava]get {
                return _parameter134;
            }
        }

        /// <summary>
        /// The property list send to the youit backend.
        /// </summary>
        public static IMetadataParameter RRI_PROPERTY_LIST {
            [HideFromJava]get {
                return _parameter135;
            }
        }

        /// <summary>
        /// The receiver line from the RFC SENDER parameters
        /// </summary>
        public static IMetadataParameter RRI_RECEIVER {
            [HideFromJava]get {
                return _parameter136;
            }
        }

        /// <summary>
        /// Name of the business object.
        /// </summary>
        public static IMetadataParameter BO_NAME {
            [HideFromJava]get {
                return _parameter137;
            }
        }

        /// <summary>
        /// Namespace of the business object.
        /// </summary>
        public static IMetadataParameter BO_NAMESPACE {
            [HideFromJava]get {
                return _parameter138;
            }
        }

        /// <summary>
        /// Name of the business object node.
        /// </summary>
        public static IMetadataParameter BO_NODE_NAME {
            [HideFromJava]get {
                return _parameter139;
            }
        }

        /// <summary>
        /// Namespace of the business object node.
        /// </summary>
        public static IMetadataParameter BO_NODE_NAMESPACE {
            [HideFromJava]get {
                return _parameter140;
            }
        }

        /// <summary>
        /// The logical system where the business object is located.
        /// </summary>
        public static IMetadataParameter BO_SYSTEM_ALIAS {
            [HideFromJava]get {
                return _parameter141;
            }
        }

        /// <summary>
        /// The CCTS object identifier of the business object
        /// </summary>
        public static IMetadataParameter BO_CCTS_NAME {
            [HideFromJava]get {
                return _parameter142;
            }
        }

        /// <summary>
        /// The CCTS object identifier of the business object namespace
        /// </summary>
        public static IMetadataParameter BO_CCTS_NAMESPACE {
            [HideFromJava]get {
                return _parameter143;
            }
        }

        /// <summary>
        /// Identifier of the business object node.
        /// </summary>
        public static IMetadataParameter BON_IDENTIFIER {
            [HideFromJava]get {
                return _parameter144;
            }
        }

        /// <summary>
        /// The currenctly selected business object instance.
        /// </summary>
        public static IMetadataParameter BO_SELECTION {
            [HideFromJava]get {
                return _parameter145;
            }
        }

        /// <summary>
        /// The list of currenctly selected business object instances.
        /// </summary>
        public static IMetadataParameter BO_SELECTIONS {
            [HideFromJava]get {
                return _parameter146;
            }
        }

        /// <summary>
        /// The currenctly selected business object instance.
        /// </summary>
        public static IMetadataParameter BO_CONTEXT {
            // BO_CONTEXT and BO_CONTEXTS carry the same descriptions as BO_SELECTION and
            // BO_SELECTIONS, but they return different parameters. Keep them apart when reading
            // metadata.
            [HideFromJava]get {
                return _parameter147;
            }
        }

        /// <summary>
        /// The list of currenctly selected business object instances.
        /// </summary>
        public static IMetadataParameter BO_CONTEXTS {
            [HideFromJava]get {
                return _parameter148;
            }
        }

        /// <summary>
        /// The id of the operation to execute.
        /// </summary>
        public static IMetadataParameter OBN_OPERATION {
            [HideFromJava]get {
                return _parameter149;
            }
        }

        /// <summary>
        /// operation parameters
        /// </summary>
        public static IMetadataParameter OBN_PARAMETERS {
            [HideFromJava]get {
                return _parameter150;
            }
        }

        /// <summary>
        /// Describes geometric measurements in percent.
        /// </summary>
        public static IMetadataParameter PERCENTAGE {
            [HideFromJava]get {
                return _parameter151;
            }
        }

        /// <summary>
        /// determines if the menu or toolbar element is shown and where it is
        /// positioned
        /// </summary>
        public static IMetadataParameter TOOLBAR_ITEM_POSITION {
            [HideFromJava]get {
                return _parameter152;
            }
        }

        /// <summary>
        /// A boolean flag.  If true, a separater will be displayed ABOVE this
        /// menu item.
        /// </summary>
        public static IMetadataParameter MENU_HAS_SEPARATOR_ABOVE {
            [HideFromJava]get {
                return _parameter153;
            }
        }

        /// <summary>
        /// A boolean flag.  If true, a separator will be displayed BEFORE this
        /// toolbar item.
        /// </summary>
        public static IMetadataParameter TOOLBAR_ITEM_HAS_SEPARATOR_BEFORE {
            [HideFromJava]get {
                return _parameter154;
            }
        }

        /// <summary>
        /// menu/toolbar constant definition
        /// </summary>
        public static IMetadataParameter VISIBLE_IN_MENU_AND_TOOLBAR {
            [HideFromJava]get {
                return _parameter155;
            }
        }

        /// <summary>
        /// menu/toolbar constant definition
        /// </summary>
        public static IMetadataParameter VISIBLE_ONLY_IN_TOOLBAR {
            [HideFromJava]get {
                return _parameter156;
            }
        }

        /// <summary>
        /// display this element as nothing, used for predecessor elements which
        /// need to take space in the menu/toolbar, but nothing shall be displayed
        /// </summary>
        public static IMetadataParameter HIDDEN_DUMMY {
            [HideFromJava]get {
                return _parameter157;
            }
        }

        /// <summary>
        /// menu/toolbar constant definition
        /// </summary>
        public static IMetadataParameter VISIBLE_ONLY_IN_MENU {
            [HideFromJava]get {
                return _parameter158;
            }
        }

        /// <summary>
        /// active, hidden, disabled
        /// </summary>
        public static IMetadataParameter MENU_ELEMENT_DISPLAY {
            [HideFromJava]get {
                return _parameter159;
            }
        }

        /// <summary>
        /// Used as a C-UT language ending character.  Represents an element but
        /// is recognized by the framework as a flag to display an ellipsis in
        /// the menu.
        /// </summary>
        public static IMetadataParameter MENU_HAS_ELLIPSIS {
            [HideFromJava]get {
                return _parameter160;
            }
        }

        /// <summary>
        /// Used for menu elements of type BUTTON
        /// and unit test language representing a complete layer3 menu structure
        /// e.g.
        /// <xmp>
        /// menu element l3
        /// the selected action, this is an associatedAction, eg 'HOME'
        /// </xmp>
        /// </summary>
        public static IMetadataParameter MENU_ELEMENT_ACTION {
            [HideFromJava]get {
                return _parameter161;
            }
        }

        /// <summary>
        /// A layer three container (used in the unit tests).
        /// </summary>
        public static MetadataParameterDefinition MENU_CONTAINER_L3 {
            // The menu container and element properties from here down through MENU_CONTAINER_L1
            // are typed as MetadataParameterDefinition, not IMetadataParameter. Callers may depend
            // on that concrete type.
            [HideFromJava]get {
                return (MetadataParameterDefinition)_parameter162;
            }
        }

        /// <summary>
        /// A layer two folder element (used in the unit tests).
        /// </summary>
        public static MetadataParameterDefinition MENU_ELEMENT_FOLDER_L2 {
            [HideFromJava]get {
                return (MetadataParameterDefinition)_parameter163;
            }
        }

        /// <summary>
        /// A layer two element (used in the unit tests).
        /// </summary>
        public static MetadataParameterDefinition MENU_ELEMENT_L2 {
            [HideFromJava]get {
                return (MetadataParameterDefinition)_parameter164;
            }
        }

        /// <summary>
        /// A layer two container (used in the unit tests).
        /// </summary>
        public static MetadataParameterDefinition MENU_CONTAINER_L2 {
            [HideFromJava]get {
                return (MetadataParameterDefinition)_parameter165;
            }
        }

        /// <summary>
        /// A layer one folder element (used in the unit tests).
        /// </summary>
        public static MetadataParameterDefinition MENU_ELEMENT_FOLDER_L1 {
            [HideFromJava]get {
                return (MetadataParameterDefinition)_parameter166;
            }
        }

        /// <summary>
        /// A layer one element (used in the unit tests).
        /// </summary>
        public static MetadataParameterDefinition MENU_ELEMENT_L1 {
            [HideFromJava]get {
                return (MetadataParameterDefinition)_parameter167;
            }
        }

        /// <summary>
        /// A layer one container (used in the unit tests).
        /// </summary>
        public static MetadataParameterDefinition MENU_CONTAINER_L1 {
            [HideFromJava]get {
                return (MetadataParameterDefinition)_parameter168;
            }
        }

        /// <summary>
        /// determine which tab of a tabpanel is open
        /// </summary>
        public static IMetadataParameter INITIAL_TAB {
            [HideFromJava]get {
                return _parameter169;
            }
        }

        /// <summary>
        /// row group id of a customizable page
        /// </summary>
        public static IMetadataParameter TABPANEL {
            [HideFromJava]get {
                return _parameter170;
            }
        }

        /// <summary>
        /// list of tabpanel id of a webpage
        /// </summary>
        public static IMetadataParameter TABPANEL_LIST {
            [HideFromJava]get {
                return _parameter171;
            }
        }

        /// <summary>
        /// attributes for row groups and rows
        /// </summary>
        public static IMetadataParameter VALIGN {
            [HideFromJava]get {
                return _parameter172;
            }
        }

        /// <summary>
        /// attributes for row groups and rows
        /// </summary>
        public static IMetadataParameter HALIGN {
            [HideFromJava]get {
                return _parameter173;
            }
        }

        /// <summary>
        /// ROWSPAN and COLSPAN have no description. They sit with the other layout parameters and
        /// are exposed the same way.
        /// </summary>
        public static IMetadataParameter ROWSPAN {
            [HideFromJava]get {
                return _parameter174;
            }
        }

        public static IMetadataParameter COLSPAN {
            [HideFromJava]get {
                return _parameter175;
            }
        }

        /// <summary>
        /// A column in the layout
        /// </summary>
        public static IMetadataParameter COLUMN {
            [HideFromJava]get {
                return _parameter176;
            }
        }

        /// <summary>
        /// a row in the layout
        /// </summary>
        public static IMetadataParameter ROW {
            [HideFromJava]get {
                return _parameter177;
            }
        }

        /// <summary>
        /// a list of rows in the layout
        /// </summary>
        public static IMetadataParameter ROW_LIST {
            [HideFromJava]get {
                return _parameter178;
            }
        }

        /// <summary>
        /// this is needed for tables, some columns therein shall have a fixed
        /// width
        /// </summary>
        public static IMetadataParameter LAYOUT_TYPE {
            [HideFromJava]get {
                return _parameter179;
            }
        }

        /// <summary>
        /// floating cell, at previously defined id, wrapped for unit test language
        /// </summary>
        public static IMetadataParameter FLOATING_CELL {
            [HideFromJava]get {
                return _parameter180;
            }
        }

        /// <summary>
        /// floating row, added after previously defined id, wrapped for unit test
        /// language
        /// </summary>
        public static IMetadataParameter FLOATING_ROW {
            [HideFromJava]get {
                return _parameter181;
            }
        }

        /// <summary>
        /// a list of floating rows in the layout
        /// </summary>
        public static IMetadataParameter FLOATING_ROW_LIST {
            [HideFromJava]get {
                return _parameter182;
            }
        }

        /// <summary>
        /// The value of type for document with type = documents_meta which can
        /// be obj or hierarchy.
        /// </summary>
        public static IMetadataParameter OBJECT_TYPE {
            [HideFromJava]get {
                return _parameter183;
            }
        }

        /// <summary>
        /// The name of object for document with type = documents_meta
        /// </summary>
        public static IMetadataParameter OBJECT_NAME {
            [HideFromJava]get {
                return _parameter184;
            }
        }

        /// <summary>
        /// documents_meta type of document
        /// </summary>
        public static IMetadataParameter DOCUMENTS_META {
            [HideFromJava]get {
                return _parameter185;
            }
        }

        /// <summary>
        /// The name of hierarchy for document with type = documents_meta and
        /// object type = hierarchy
        /// </summary>
        public static IMetadataParameter HIERARCHY {
            [HideFromJava]get {
                return _parameter186;
            }
        }

        /// <summary>
        /// The member for document with type = documents_meta and object type =
        /// hierarchy
        /// </summary>
        public static IMetadataParameter MEMBER {
            [HideFromJava]get {
                return _parameter187;
            }
        }

        /// <summary>
        /// documents_master type of document
        /// </summary>
        public static IMetadataParameter DOCUMENTS_MASTER {
            [HideFromJava]get {
                return _parameter188;
            }
        }

        /// <summary>
        /// The webitem which contain the result-row name for document with type
        /// = documents_master
        /// </summary>
        public static IMetadataParameter RESULT_ROW {
            [HideFromJava]get {
                return _parameter189;
            }
        }

        /// <summary>
        /// The webitem which contain the result-column name for document with
        /// type = documents_master
        /// </summary>
        public static IMetadataParameter RESULT_COLUMN {
            [HideFromJava]get {
                return _parameter190;
            }
        }

        /// <summary>
        /// documents_multi type of document
        /// </summary>
        public static IMetadataParameter DOCUMENTS_MULTI {
            [HideFromJava]get {
                return _parameter191;
            }
        }

        /// <summary>
        /// The class of document
        /// </summary>
        public static IMetadataParameter DOCUMENT_CLASS {
            [HideFromJava]get {
                return _parameter192;
            }
        }

        /// <summary>
        /// The technical name of document
        /// </summary>
        public static IMetadataParameter TECH_NAME {
            [HideFromJava]get {
                return _parameter193;
            }
        }

        /// <summary>
        /// The description of document
        /// </summary>
        public static IMetadataParameter DESCRIPTION {
            [HideFromJava]get {
                return _parameter194;
            }
        }

        /// <summary>
        /// The value that true indicate if document can be overwritten by new
        /// document with the same name
        /// </summary>
        public static IMetadataParameter OVERWRITE {
            [HideFromJava]get {
                return _parameter195;
            }
        }

        /// <summary>
        /// INDEX has no description. It is returned like every other shared parameter.
        /// </summary>
        public static IMetadataParameter INDEX {
            [HideFromJava]get {
                return _parameter196;
            }
        }

        /// <summary>
        /// Parameters for restore drill states command in Web Analyzer as (drill
        /// instructions, then data row, data column and the drill direction)
        /// </summary>
        public static IMetadataParameter DRILL_STATE {
            [HideFromJava]get {
                return _parameter197;
            }
        }

        /// <summary>
        /// The data row in drill state in Web Analyzer
        /// </summary>
        public static IMetadataParameter DATA_ROW {
            [HideFromJava]get {
                return _parameter198;
            }
        }

        /// <summary>
        /// The data column in drill state in Web Analyzer
        /// </summary>
        public static IMetadataParameter DATA_COLUMN {
            [HideFromJava]get {
                return _parameter199;
            }
        }

        /// <summary>
        /// The drill direction in drill state in Web Analyzer
        /// </summary>
        public static IMetadataParameter DIRECTION {
            [HideFromJava]get {
                return _parameter200;
            }
        }

        /// <summary>
        /// The drill level in drill state in Web Analyzer
        /// </summary>
        public static IMetadataParameter DRILL_LEVEL {
            [HideFromJava]get {
                return _parameter201;
            }
        }

        /// <summary>
        /// The value of axis in Web Analyzer
        /// </summary>
        public static IMetadataParameter AXIS {
            [HideFromJava]get {
                return _parameter202;
            }
        }

        /// <summary>
        /// Drill level for Web Analyzer
        /// </summary>
        public static IMetadataParameter DRILL_AXIS {
            [HideFromJava]get {
                return _parameter203;
            }
        }

        /// <summary>
        /// The value of Params for Web Analyzer
        /// </summary>
        public static IMetadataParameter AXIS_POSITION {
            [HideFromJava]get {
                return _parameter204;
            }
        }

        /// <summary>
        /// The first char. of drill state in Web Analyzer
        /// </summary>
        public static IMetadataParameter FIRST_CHARACTERISTIC {
            [HideFromJava]get {
                return _parameter205;
            }
        }

        /// <summary>
        /// The second char. of drill state in Web Analyzer
        /// </summary>
        public static IMetadataParameter SECOND_CHARACTERISTIC {
            [HideFromJava]get {
                return _parameter206;
            }
        }

        /// <summary>
        /// literal dialog for eg action restore analysis path
        /// </summary>
        public static IMetadataParameter LITERAL {
            [HideFromJava]get {
                return _parameter207;
            }
        }

        /// <summary>
        /// literal dialog for adding a member to a selection
        /// </summary>
        public static IMetadataParameter MEMBER_PRESENTATION {
            [HideFromJava]get {
                return _parameter208;
            }
        }

        /// <summary>
        /// the literal member provided by the literal dialog
        /// </summary>
        public static IMetadataParameter LITERAL_MEMBER {
            [HideFromJava]get {
                return _parameter209;
            }
        }

        /// <summary>
        /// single member exit
        /// </summary>
        public static IMetadataParameter SINGLE_MEMBER_EXIT {
            [HideFromJava]get {
                return _parameter210;
            }
        }

        /// <summary>
        /// member exit
        /// </summary>
        public static IMetadataParameter MEMBERS_EXIT {
            [HideFromJava]get {
                return _parameter211;
            }
        }

        /// <summary>
        /// Allow/dis. literal input for hierarchy node
        /// </summary>
        public static IMetadataParameter ALLOW_LITERAL {
            [HideFromJava]get {
                return _parameter212;
            }
        }

        /// <summary>
        /// The value of hierarchy node for WAD
        /// </summary>
        public static IMetadataParameter HIERARCHY_NODE {
            [HideFromJava]get {
                return _parameter213;
            }
        }

        /// <summary>
        /// The value of hierarchy node type for WAD
        /// </summary>
        public static IMetadataParameter HIERARCHY_NODE_TYPE {
            [HideFromJava]get {
                return _parameter214;
            }
        }

        /// <summary>
        /// The value of hierarchy level selection type
        /// </summary>
        public static IMetadataParameter HIERARCHY_LEVEL_SELECTION {
            [HideFromJava]get {
                return _parameter215;
            }
        }

        /// <summary>
        /// The value of attribute member name for WAD
        /// </summary>
        public static IMetadataParameter ATTRIBUTE_MEMBER {
            [HideFromJava]get {
                return _parameter216;
            }
        }

        /// <summary>
        /// attribute member selection
        /// </summary>
        public static IMetadataParameter ATTRIBUTE_MEMBER_SELECTION {
            [HideFromJava]get {
                return _parameter217;
            }
        }

        /// <summary>
        /// The value of single member selection for WAD
        /// </summary>
        public static IMetadataParameter SINGLE_MEMBER_SELECTION {
            [HideFromJava]get {
                return _parameter218;
            }
        }

        /// <summary>
        /// The value of range selection member for WAD
        /// </summary>
        public static IMetadataParameter RANGE_SELECTION_MEMBER {
            [HideFromJava]get {
                return _parameter219;
            }
        }

        /// <summary>
        /// The value of interval selection low member for WAD
        /// </summary>
        public static IMetadataParameter INTERVAL_SELECTION_LOW_MEMBER {
            [HideFromJava]get {
                return _parameter220;
            }
        }

        /// <summary>
        /// The value of interval selection high member for WAD
        /// </summary>
        public static IMetadataParameter INTERVAL_SELECTION_HIGH_MEMBER {
            [HideFromJava]get {
                return _parameter221;
            }
        }

        /// <summary>
        /// The value of interval selection member for WAD
        /// </summary>
        public static IMetadataParameter INTERVAL_SELECTION {
            [HideFromJava]get {
                return _parameter222;
            }
        }

        /// <summary>
        /// The value of EQUAL selection member for WAD
        /// </summary>
        public static IMetadataParameter EQUAL_SELECTION {
            [HideFromJava]get {
                return _parameter223;
            }
        }

        /// <summary>
        /// The value of LESS selection member for WAD
        /// </summary>
        public static IMetadataParameter LESS_THAN_SELECTION {
            [HideFromJava]get {
                return _parameter224;
            }
        }

        /// <summary>
        /// The value of LESS EQUAL selection member for WAD
        /// </summary>
        public static IMetadataParameter LESS_EQUAL_SELECTION {
            [HideFromJava]get {
                return _parameter225;
            }
        }

        /// <summary>
        /// The value of GREATER selection member for WAD
        /// </summary>
        public static IMetadataParameter GREATER_THAN_SELECTION {
            [HideFromJava]get {
                return _parameter226;
            }
        }

        /// <summary>
        /// The value of GREATER EQUAL selection member for WAD
        /// </summary>
        public static IMetadataParameter GREATER_EQUAL_SELECTION {
            [HideFromJava]get {
                return _parameter227;
            }
        }

        /// <summary>
        /// The value of range selection sign type for WAD
        /// </summary>
        public static IMetadataParameter RANGE_SELECTION_SIGN {
            [HideFromJava]get {
                return _parameter228;
            }
        }

        /// <summary>
        /// The value of pattern selection member for WAD
        /// </summary>
        public static IMetadataParameter PATTERN_SELECTION {
            [HideFromJava]get {
                return _parameter229;
            }
        }

        /// <summary>
        /// The value of range selection operator type for WAD
        /// </summary>
        public static IMetadataParameter RANGE_SELECTION_OPERATOR {
            [HideFromJava]get {
                return _parameter230;
            }
        }

        /// <summary>
        /// The value of range selection  for WAD
        /// </summary>
        public static IMetadataParameter RANGE_SELECTION {
            [HideFromJava]get {
                return _parameter231;
            }
        }

        /// <summary>
        /// The value of selection input string for WAD
        /// </summary>
        public static IMetadataParameter SELECTION_INPUT_STRING {
            [HideFromJava]get {
                return _parameter232;
            }
        }

        /// <summary>
        /// Validate the selection setting
        /// </summary>
        public static IMetadataParameter SELECTION_VALIDATE_AUTOCORRECT {
            [HideFromJava]get {
                return _parameter233;
            }
        }

        /// <summary>
        /// The value of selection object for WAD
        /// </summary>
        public static IMetadataParameter SELECTION {
            [HideFromJava]get {
                return _parameter234;
            }
        }

        /// <summary>
        /// The value of selections for WAD
        /// </summary>
        public static IMetadataParameter SELECTIONS {
            [HideFromJava]get {
                return _parameter235;
            }
        }

        /// <summary>
        /// characteristic selections
        /// </summary>
        public static IMetadataParameter CHARACTERISTIC_SELECTIONS {
            [HideFromJava]get {
                return _parameter236;
            }
        }

        /// <summary>
        /// characteristic restrictions per characteristic
        /// </summary>
        public static IMetadataParameter CHARACTERISTICS_SELECTIONS {
            // CHARACTERISTICS_SELECTIONS (plural "characteristics") is a different parameter from
            // CHARACTERISTIC_SELECTIONS just above. The names differ by one letter, so take care
            // when choosing between them.
            [HideFromJava]get {
                return _parameter237;
            }
        }

        /// <summary>
        /// Advanced Webitem Props. for Pageadapter
        /// </summary>
        public static IMetadataParameter ITEM_PROPERTIES {
            [HideFromJava]get {
                return _parameter238;
            }
        }

        /// <summary>
        /// Advanced DataProvider. Props. for Pageadapter
        /// </summary>
        public static IMetadataParameter DATAPROVIDER_PROPERTIES {
            [HideFromJava]get {
                return _parameter239;
            }
        }

        /// <summary>
        /// QueryView dataprovider properties
        /// </summary>
        public static IMetadataParameter QUERYVIEW_PROPERTIES {
            [HideFromJava]get {
                return _parameter240;
            }
        }

        /// <summary>
        /// Advanced Attrib. Props. for Pageadapter
        /// </summary>
        public static IMetadataParameter ATTRIBUTE_PROPERTIES {
            [HideFromJava]get {
                return _parameter241;
            }
        }

        /// <summary>
        /// Advanced Charact. Props. for Pageadapter
        /// </summary>
        public static IMetadataParameter CHARACTERISTIC_PROPERTIES {
            [HideFromJava]get {
                return _parameter242;
            }
        }

        /// <summary>
        /// Advanced Member Access Props. for Pageadapter
        /// </summary>
        public static IMetadataParameter MEMBER_ACCESS_PROPERTIES {
            [HideFromJava]get {
                return _parameter243;
            }
        }

        /// <summary>
        /// Advanced Filter presentation Props. for Pageadapter
        /// </summary>
        public static IMetadataParameter FILTER_PRESENTATION_PROPERTIES {
            [HideFromJava]get {
                return _parameter244;
            }
        }

        /// <summary>
        /// Advanced Axis. Props. for Display
        /// </summary>
        public static IMetadataParameter AXIS_PROPERTIES {
            [HideFromJava]get {
                return _parameter245;
            }
        }

        /// <summary>
        /// Keyfigure CurrencyProps for Pageadapter
        /// </summary>
        public static IMetadataParameter CURRENCY_PROPERTIES {
            [HideFromJava]get {
                return _parameter246;
            }
        }

        /// <summary>
        /// Data Cells Properties for Pageadapter
        /// </summary>
        public static IMetadataParameter ALL_DATA_CELLS_PROPERTIES {
            [HideFromJava]get {
                return _parameter247;
            }
        }

        /// <summary>
        /// Data Cell Properties for Pageadapter
        /// </summary>
        public static IMetadataParameter DATA_CELL_PROPERTIES {
            [HideFromJava]get {
                return _parameter248;
            }
        }

        /// <summary>
        /// MuliDataCell Properties for Pageadapter
        /// </summary>
        public static IMetadataParameter MULTI_DATA_CELLS_PROPERTIES {
            [HideFromJava]get {
                return _parameter249;
            }
        }

        /// <summary>
        /// Struct.Member Properties for Pageadapter
        /// </summary>
        public static IMetadataParameter ALL_STRUCT_MEMBERS_PROPERTIES {
            // ALL_STRUCT_MEMBERS_PROPERTIES and STRUCTURE_MEMBER_PROPERTIES share a description
            // but return different parameters.
            [HideFromJava]get {
                return _parameter250;
            }
        }

        /// <summary>
        /// Struct.Member Properties for Pageadapter
        /// </summary>
        public static IMetadataParameter STRUCTURE_MEMBER_PROPERTIES {
            [HideFromJava]get {
                return _parameter251;
            }
        }

        /// <summary>
        /// Properties of all exceptions for Pageadapter
        /// </summary>
        public static IMetadataParameter EXCEPTIONS_PROPERTIES {
            [HideFromJava]get {
                return _parameter252;
            }
        }

        /// <summary>
        /// Properties of all conditions for Pageadapter
        /// </summary>
        public static IMetadataParameter CONDITIONS_PROPERTIES {
            [HideFromJava]get {
                return _parameter253;
            }
        }

        /// <summary>
        /// Webtemplate_properties for Pageadapter
        /// </summary>
        public static IMetadataParameter TEMPLATE_PROPERTIES {
            [HideFromJava]get {
                return _parameter254;
            }
        }

        /// <summary>
        /// Name of a function for fetching the source of advanced properties.
        /// </summary>
        public static IMetadataParameter PROPERTIES_SOURCE {
            [HideFromJava]get {
                return _parameter255;
            }
        }

        /// <summary>
        /// parameter of the exit set to indicate that all properties shall be
        /// provided.
        /// </summary>
        public static IMetadataParameter PROP_SET_ALL {
            [HideFromJava]get {
                return _parameter256;
            }
        }

        /// <summary>
        /// parameter of the exit set to indicate that all predefined properties
        /// shall be provided.
        /// </summary>
        public static IMetadataParameter PROP_SET_PREDEFINED {
            [HideFromJava]get {
                return _parameter257;
            }
        }

        /// <summary>
        /// parameter of the exit set to indicate name of a single property
        /// </summary>
        public static IMetadataParameter PROPERTY_NAME {
            [HideFromJava]get {
                return _parameter258;
            }
        }

        /// <summary>
        /// parameter of the exit set to indicate caption of a single property
        /// </summary>
        public static IMetadataParameter PROPERTY_CAPTION {
            [HideFromJava]get {
                return _parameter259;
            }
        }

        /// <summary>
        /// parameter of the exit set to indicate name of the parent to the
        /// property
        /// </summary>
        public static IMetadataParameter PROPERTY_PARENT {
            [HideFromJava]get {
                return _parameter260;
            }
        }

        /// <summary>
        /// parameter of the exit set to indicate that one single property shall
        /// be provided.
        /// </summary>
        public static IMetadataParameter PROP_SET_SINGLE_VALUE {
            [HideFromJava]get {
                return _parameter261;
            }
        }

        /// <summary>
        /// parameter of the exit set to indicate name of the single group from
        /// which to get the properties
        /// </summary>
        public static IMetadataParameter GROUP_NAME {
            [HideFromJava]get {
                return _parameter262;
            }
        }

        /// <summary>
        /// parameter of the exit set to indicate caption of the single group from
        /// which to get the properties
        /// </summary>
        public static IMetadataParameter GROUP_CAPTION {
            [HideFromJava]get {
                return _parameter263;
            }
        }

        /// <summary>
        /// parameter of the exit set to indicate that the properties of a single
        /// group shall be provided.
        /// </summary>
        public static IMetadataParameter PROP_SET_SINGLE_GROUP {
            [HideFromJava]get {
                return _parameter264;
            }
        }

        /// <summary>
        /// advanced properties in a return value
        /// </summary>
        public static IMetadataParameter ADV_PROPERTY {
            // This is the last entry of the catalogue. Any new parameter added here should follow
            // the same pattern: a static, getter-only property marked HideFromJava that returns
            // its shared backing object.
            [HideFromJava]get {
                return _parameter265;
            }
        }
    }
}

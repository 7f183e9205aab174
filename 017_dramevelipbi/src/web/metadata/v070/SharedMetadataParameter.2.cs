namespace dramevel.ip.bi.web.metadata.v070 {
    using System;
    using dramevel.ip.bi.web.metadata.v070;
    using BaliObject = pritatix.lang.Object;
    using IKVM.Attributes;
    using dramevel.ip.bi.web.metadata.impl;

    /// <summary>
    /// This class has BW-specific parameter names.
    /// </summary>
    public partial class SharedMetadataParameter:BaliObject {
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
                return maxSummaryCharacters;
            }
        }

        /// <summary>
        /// automatic selection and applying, both get set as soon as an object
        /// has been selected in the short list
        /// </summary>
        public static IMetadataParameter AUTOMATIC_APPLY {
            [HideFromJava]get {
                return automaticApply;
            }
        }

        /// <summary>
        /// struct boolean, if the group has a button row
        /// </summary>
        public static IMetadataParameter HAS_BUTTON_ROW {
            [HideFromJava]get {
                return hasButtonRow;
            }
        }

        /// <summary>
        /// This is one of several properties with no description. Like the rest, it only hands back
        /// the shared parameter object.
        /// </summary>
        public static IMetadataParameter ICON {
            [HideFromJava]get {
                return icon;
            }
        }

        /// <summary>
        /// visibility of the results, may be used to show or hide the results
        /// </summary>
        public static IMetadataParameter RESULTS_VISIBLE {
            [HideFromJava]get {
                return resultsVisible;
            }
        }

        /// <summary>
        /// title
        /// </summary>
        public static IMetadataParameter TITLE {
            [HideFromJava]get {
                return title;
            }
        }

        /// <summary>
        /// command to be executed eg BIAPPLY
        /// </summary>
        public static IMetadataParameter ACTION {
            [HideFromJava]get {
                return action;
            }
        }

        /// <summary>
        /// ACTIVATION_ACTION and DEACTIVATION_ACTION are separate parameters. Reading one never
        /// yields the other.
        /// </summary>
        public static IMetadataParameter ACTIVATION_ACTION {
            [HideFromJava]get {
                return activationAction;
            }
        }

        public static IMetadataParameter DEACTIVATION_ACTION {
            [HideFromJava]get {
                return deactivationAction;
            }
        }

        /// <summary>
        /// ACTION_TYPE is its own parameter, distinct from ACTION.
        /// </summary>
        public static IMetadataParameter ACTION_TYPE {
            [HideFromJava]get {
                return actionType;
            }
        }

        /// <summary>
        /// display style of for example a radiobox group,
        /// e.g. selectOneList, selectOneRadio
        /// should default to "selectOneList" if none is specified
        /// </summary>
        public static IMetadataParameter DISPLAY_STYLE {
            [HideFromJava]get {
                return displayStyle;
            }
        }

        /// <summary>
        /// e.g. "startQuery", "queryList", "infoProviderList"
        /// </summary>
        public static IMetadataParameter DISTRIBUTION_TYPE {
            [HideFromJava]get {
                return distributionType;
            }
        }

        /// <summary>
        /// transparency of an item, e.g. 'true', 'false'
        /// </summary>
        public static IMetadataParameter TRANSPARENT {
            [HideFromJava]get {
                return transparent;
            }
        }

        /// <summary>
        /// Used to disable further interaction with the item, e.g. the radiobox
        /// values can not be changed, data will not change..
        /// </summary>
        public static IMetadataParameter INTERACTION_ALLOWED {
            [HideFromJava]get {
                return interactionAllowed;
            }
        }

        /// <summary>
        /// Contains a hierarchy node id, e.g. "ALL_CUSTOMERS_1"
        /// </summary>
        public static IMetadataParameter ONLY_HIERARCHY_NAVIGATION {
            [HideFromJava]get {
                return onlyHierarchyNavigation;
            }
        }

        /// <summary>
        /// Used for LaunchPad Fiori integration. Allows definition of the window
        /// mode to open applications properly. Values are: 'modal', 'new' and 'self'
        /// (default value).
        /// </summary>
        public static IMetadataParameter WINDOW_MODE {
            [HideFromJava]get {
                return windowMode;
            }
        }

        /// <summary>
        /// Used for LaunchPad Fiori integration. Allows definition of a dialog
        /// to be opened on the target system after opening an application.
        /// </summary>
        public static IMetadataParameter TARGET_DIALOG_REF {
            [HideFromJava]get {
                return targetDialogRef;
            }
        }

        /// <summary>
        /// Used for LaunchPad Fiori integration. Allows definition of an item
        /// to be focused after opening a target dialog.
        /// </summary>
        public static IMetadataParameter TARGET_ITEM_REF {
            [HideFromJava]get {
                return targetItemRef;
            }
        }

        /// <summary>
        /// Referer id of an item
        /// </summary>
        public static IMetadataParameter ITEM_REF {
            [HideFromJava]get {
                return itemRef;
            }
        }

        /// <summary>
        /// An ID pointing to a child
        /// </summary>
        public static IMetadataParameter CHILD_ITEM_REF {
            [HideFromJava]get {
                return childItemRef;
            }
        }

        /// <summary>
        /// Referer id of the first child, as required for tabpanels
        /// </summary>
        public static IMetadataParameter FIRST_CHILD_ITEM_REF {
            [HideFromJava]get {
                return firstChildItemRef;
            }
        }

        /// <summary>
        /// Referer id of the second child, as required for tabpanels
        /// </summary>
        public static IMetadataParameter SECOND_CHILD_ITEM_REF {
            [HideFromJava]get {
                return secondChildItemRef;
            }
        }

        /// <summary>
        /// This is a plain getter with no description, shared read-only like the others.
        /// </summary>
        public static IMetadataParameter SYSTEM {
            [HideFromJava]get {
                return system;
            }
        }

        /// <summary>
        /// EMPTY is a named parameter object like any other. Nothing here ties it to an empty
        /// value, so do not treat it as a null or default marker.
        /// </summary>
        public static IMetadataParameter EMPTY {
            [HideFromJava]get {
                return empty;
            }
        }

        /// <summary>
        /// Name of a generic location
        /// </summary>
        public static IMetadataParameter NAME {
            [HideFromJava]get {
                return name;
            }
        }

        /// <summary>
        /// Value of a generic location
        /// </summary>
        public static IMetadataParameter VALUE {
            [HideFromJava]get {
                return value;
            }
        }

        /// <summary>
        /// Gereric, no semantic identified
        /// </summary>
        public static IMetadataParameter NAMED_PROPERTY {
            // NAMED_PROPERTY and NAMED_PROPERTY_LIST are distinct parameters. The list one is
            // exposed separately rather than derived from the single one.
            [HideFromJava]get {
                return namedProperty;
            }
        }

        /// <summary>
        /// generic, no semantic identified
        /// </summary>
        public static IMetadataParameter NAMED_PROPERTY_LIST {
            [HideFromJava]get {
                return namedPropertyList;
            }
        }

        /// <summary>
        /// InfoProvider, e.g. "infoprovider":"9ACRMSADSR"
        /// </summary>
        public static IMetadataParameter INFOPROVIDER {
            [HideFromJava]get {
                return infoprovider;
            }
        }

        /// <summary>
        /// Query, "query":"C9PUB_MM06"
        /// </summary>
        public static IMetadataParameter QUERY {
            [HideFromJava]get {
                return query;
            }
        }

        /// <summary>
        /// Query data source
        /// </summary>
        public static IMetadataParameter QUERY_DATA_SOURCE {
            [HideFromJava]get {
                return queryDataSource;
            }
        }

        /// <summary>
        /// Query view, "view":"9S0TO28OMDHRET17QIZ98XDUV"
        /// </summary>
        public static IMetadataParameter QUERY_VIEW {
            [HideFromJava]get {
                return queryView;
            }
        }

        /// <summary>
        /// View
        /// </summary>
        public static IMetadataParameter VIEW {
            // VIEW, QUERY_VIEW and SELECTOR_VIEW each return a separate parameter, so code
            // matching on one will not match the others.
            [HideFromJava]get {
                return view;
            }
        }

        /// <summary>
        /// QuerySelector's Selector property (LoL)
        /// </summary>
        public static IMetadataParameter SELECTOR_VIEW {
            [HideFromJava]get {
                return selectorView;
            }
        }

        /// <summary>
        /// Data source, "source":"9PS_WB3_02"
        /// </summary>
        public static IMetadataParameter DATA_SOURCE {
            [HideFromJava]get {
                return dataSource;
            }
        }

        /// <summary>
        /// Used for objects like infoprovider, query, queryview, and the like.
        /// Eg. "selection": { "infoprovider": "9C_EVENTS_FINISHED_FULL" }
        /// </summary>
        public static IMetadataParameter SELECTION_OBJECT {
            [HideFromJava]get {
                return selectionObject;
            }
        }

        /// <summary>
        /// state information for switching back or forward; ie. it contains the
        /// information which tab was active initially.
        /// </summary>
        public static IMetadataParameter INITIAL_STATE {
            [HideFromJava]get {
                return initialState;
            }
        }

        /// <summary>
        /// StateInfo of the Selector
        /// </summary>
        public static IMetadataParameter SELECTOR_INITIAL_STATE {
            // SELECTOR_INITIAL_STATE is separate from INITIAL_STATE, although both describe state
            // information.
            [HideFromJava]get {
                return selectorInitialState;
            }
        }

        /// <summary>
        /// KeyFigure, "keyfigure":"0QUANTITY"
        /// </summary>
        public static IMetadataParameter KEYFIGURE {
            [HideFromJava]get {
                return keyfigure;
            }
        }

        /// <summary>
        /// Structure, "structure":"0UNIT"
        /// </summary>
        public static IMetadataParameter STRUCTURE {
            [HideFromJava]get {
                return structure;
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
                return structureMember;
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
                return structureMemberList;
            }
        }

        /// <summary>
        /// First structure member, as required for the table
        /// </summary>
        public static IMetadataParameter FIRST_STRUC_MEMBER {
            [HideFromJava]get {
                return firstStrucMember;
            }
        }

        /// <summary>
        /// Second structure member, as required for the table
        /// </summary>
        public static IMetadataParameter SECOND_STRUC_MEMBER {
            [HideFromJava]get {
                return secondStrucMember;
            }
        }

        /// <summary>
        /// Attribute name
        /// </summary>
        public static IMetadataParameter ATTRIBUTE {
            [HideFromJava]get {
                return attribute;
            }
        }

        /// <summary>
        /// Website template, not to be confused with the service pattern!
        /// </summary>
        public static IMetadataParameter TEMPLATE {
            [HideFromJava]get {
                return template;
            }
        }

        /// <summary>
        /// A Excel workbook name
        /// </summary>
        public static IMetadataParameter WORKBOOK {
            [HideFromJava]get {
                return workbook;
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
                return dataProviderRef;
            }
        }

        /// <summary>
        /// Used for value selection dataprovider reference
        /// </summary>
        public static IMetadataParameter SELECTOR_DATA_PROVIDER_REF {
            [HideFromJava]get {
                return selectorDataProviderRef;
            }
        }

        /// <summary>
        /// Used for LoL connection of QuerySelector and QueryView dataprovider
        /// reference
        /// </summary>
        public static IMetadataParameter QUERY_VIEW_DATA_PROVIDER_REF {
            [HideFromJava]get {
                return queryViewDataProviderRef;
            }
        }

        /// <summary>
        /// Used for LoL connections of targetting multiple dataprovider
        /// references within one item
        /// </summary>
        public static IMetadataParameter TARGET_DATA_PROVIDER_REF {
            [HideFromJava]get {
                return targetDataProviderRef;
            }
        }

        /// <summary>
        /// List of target dataprovider references (only set by LoL!)
        /// </summary>
        public static IMetadataParameter TARGET_DATA_PROVIDER_REF_LIST {
            [HideFromJava]get {
                return targetDataProviderRefList;
            }
        }

        /// <summary>
        /// Used for LoL connections of requesting multiple dataprovider references
        /// within one item
        /// </summary>
        public static IMetadataParameter LINKED_DATA_PROVIDER_REF {
            [HideFromJava]get {
                return linkedDataProviderRef;
            }
        }

        /// <summary>
        /// List of linked dataprovider references (only set by LoL!)
        /// </summary>
        public static IMetadataParameter LINKED_DATA_PROVIDER_REF_LIST {
            [HideFromJava]get {
                return linkedDataProviderRefList;
            }
        }

        /// <summary>
        /// Navigation, navigational state filter
        /// </summary>
        public static IMetadataParameter NAVIGATIONAL_STATE {
            [HideFromJava]get {
                return navigationalState;
            }
        }

        /// <summary>
        /// General result set
        /// </summary>
        public static IMetadataParameter RESULT_SET {
            [HideFromJava]get {
                return resultSet;
            }
        }

        /// <summary>
        /// the starting type of the object, XML_CUBE, XML_ANALYSIS_GRID,
        /// XML_ANALYSIS_CHART, XML_ANALYSIS_MAP, XML_DASHBOARD
        /// </summary>
        public static IMetadataParameter START_OBJECT_TYPE {
            [HideFromJava]get {
                return startObjectType;
            }
        }

        /// <summary>
        /// predefined userlist wizard configuration
        /// </summary>
        public static IMetadataParameter START_WIZARD {
            [HideFromJava]get {
                return startWizard;
            }
        }

        /// <summary>
        /// Name of the dynamic user list.
        /// </summary>
        public static IMetadataParameter GENERIC_KEY {
            [HideFromJava]get {
                return genericKey;
            }
        }

        /// <summary>
        /// Alias of the backend exit.
        /// </summary>
        public static IMetadataParameter EXIT_ALIAS {
            [HideFromJava]get {
                return exitAlias;
            }
        }

        /// <summary>
        /// Name of a Java class implementing a class with which to fetch values
        /// for a variable.
        /// </summary>
        public static IMetadataParameter JAVA_CLASS_NAME {
            [HideFromJava]get {
                return javaClassName;
            }
        }

        /// <summary>
        /// ABAP_CLASS_NAME sits beside JAVA_CLASS_NAME as its own parameter. A value under one is
        /// not visible under the other.
        /// </summary>
        public static IMetadataParameter ABAP_CLASS_NAME {
            [HideFromJava]get {
                return abapClassName;
            }
        }

        /// <summary>
        /// The type of the customer exit.
        /// </summary>
        public static IMetadataParameter CUSTOMER_EXIT_TYPE {
            [HideFromJava]get {
                return customerExitType;
            }
        }

        /// <summary>
        /// Customer exit.
        /// </summary>
        public static IMetadataParameter CUSTOMER_EXIT {
            [HideFromJava]get {
                return customerExit;
            }
        }

        /// <summary>
        /// list of customer exit.
        /// </summary>
        public static IMetadataParameter CUSTOMER_EXIT_LIST {
            [HideFromJava]get {
                return customerExitList;
            }
        }

        /// <summary>
        /// The property list send to the youit backend.
        /// </summary>
        public static IMetadataParameter RRI_PROPERTY_LIST {
            [HideFromJava]get {
                return rriPropertyList;
            }
        }

        /// <summary>
        /// The receiver line from the RFC SENDER parameters
        /// </summary>
        public static IMetadataParameter RRI_RECEIVER {
            [HideFromJava]get {
                return rriReceiver;
            }
        }

        /// <summary>
        /// Name of the business object.
        /// </summary>
        public static IMetadataParameter BO_NAME {
            [HideFromJava]get {
                return boName;
            }
        }

        /// <summary>
        /// Namespace of the business object.
        /// </summary>
        public static IMetadataParameter BO_NAMESPACE {
            [HideFromJava]get {
                return boNamespace;
            }
        }

        /// <summary>
        /// Name of the business object node.
        /// </summary>
        public static IMetadataParameter BO_NODE_NAME {
            [HideFromJava]get {
                return boNodeName;
            }
        }

        /// <summary>
        /// Namespace of the business object node.
        /// </summary>
        public static IMetadataParameter BO_NODE_NAMESPACE {
            [HideFromJava]get {
                return boNodeNamespace;
            }
        }

        /// <summary>
        /// The logical system where the business object is located.
        /// </summary>
        public static IMetadataParameter BO_SYSTEM_ALIAS {
            [HideFromJava]get {
                return boSystemAlias;
            }
        }

        /// <summary>
        /// The CCTS object identifier of the business object
        /// </summary>
        public static IMetadataParameter BO_CCTS_NAME {
            [HideFromJava]get {
                return boCctsName;
            }
        }

        /// <summary>
        /// The CCTS object identifier of the business object namespace
        /// </summary>
        public static IMetadataParameter BO_CCTS_NAMESPACE {
            [HideFromJava]get {
                return boCctsNamespace;
            }
        }

        /// <summary>
        /// Identifier of the business object node.
        /// </summary>
        public static IMetadataParameter BON_IDENTIFIER {
            [HideFromJava]get {
                return bonIdentifier;
            }
        }

        /// <summary>
        /// The currenctly selected business object instance.
        /// </summary>
        public static IMetadataParameter BO_SELECTION {
            [HideFromJava]get {
                return boSelection;
            }
        }

        /// <summary>
        /// The list of currenctly selected business object instances.
        /// </summary>
        public static IMetadataParameter BO_SELECTIONS {
            [HideFromJava]get {
                return boSelections;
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
                return boContext;
            }
        }

        /// <summary>
        /// The list of currenctly selected business object instances.
        /// </summary>
        public static IMetadataParameter BO_CONTEXTS {
            [HideFromJava]get {
                return boContexts;
            }
        }

        /// <summary>
        /// The id of the operation to execute.
        /// </summary>
        public static IMetadataParameter OBN_OPERATION {
            [HideFromJava]get {
                return obnOperation;
            }
        }

        /// <summary>
        /// operation parameters
        /// </summary>
        public static IMetadataParameter OBN_PARAMETERS {
            [HideFromJava]get {
                return obnParameters;
            }
        }

        /// <summary>
        /// Describes geometric measurements in percent.
        /// </summary>
        public static IMetadataParameter PERCENTAGE {
            [HideFromJava]get {
                return percentage;
            }
        }

        /// <summary>
        /// determines if the menu or toolbar element is shown and where it is
        /// positioned
        /// </summary>
        public static IMetadataParameter TOOLBAR_ITEM_POSITION {
            [HideFromJava]get {
                return toolbarItemPosition;
            }
        }

        /// <summary>
        /// A boolean flag.  If true, a separater will be displayed ABOVE this
        /// menu item.
        /// </summary>
        public static IMetadataParameter MENU_HAS_SEPARATOR_ABOVE {
            [HideFromJava]get {
                return menuHasSeparatorAbove;
            }
        }

        /// <summary>
        /// A boolean flag.  If true, a separator will be displayed BEFORE this
        /// toolbar item.
        /// </summary>
        public static IMetadataParameter TOOLBAR_ITEM_HAS_SEPARATOR_BEFORE {
            [HideFromJava]get {
                return toolbarItemHasSeparatorBefore;
            }
        }

        /// <summary>
        /// menu/toolbar constant definition
        /// </summary>
        public static IMetadataParameter VISIBLE_IN_MENU_AND_TOOLBAR {
            [HideFromJava]get {
                return visibleInMenuAndToolbar;
            }
        }

        /// <summary>
        /// menu/toolbar constant definition
        /// </summary>
        public static IMetadataParameter VISIBLE_ONLY_IN_TOOLBAR {
            [HideFromJava]get {
                return visibleOnlyInToolbar;
            }
        }

        /// <summary>
        /// display this element as nothing, used for predecessor elements which
        /// need to take space in the menu/toolbar, but nothing shall be displayed
        /// </summary>
        public static IMetadataParameter HIDDEN_DUMMY {
            [HideFromJava]get {
                return hiddenDummy;
            }
        }

        /// <summary>
        /// menu/toolbar constant definition
        /// </summary>
        public static IMetadataParameter VISIBLE_ONLY_IN_MENU {
            [HideFromJava]get {
                return visibleOnlyInMenu;
            }
        }

        /// <summary>
        /// active, hidden, disabled
        /// </summary>
        public static IMetadataParameter MENU_ELEMENT_DISPLAY {
            [HideFromJava]get {
                return menuElementDisplay;
            }
        }

        /// <summary>
        /// Used as a C-UT language ending character.  Represents an element but
        /// is recognized by the framework as a flag to display an ellipsis in
        /// the menu.
        /// </summary>
        public static IMetadataParameter MENU_HAS_ELLIPSIS {
            [HideFromJava]get {
                return menuHasEllipsis;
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
                return menuElementAction;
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
                return menuContainerL3;
            }
        }

        /// <summary>
        /// A layer two folder element (used in the unit tests).
        /// </summary>
        public static MetadataParameterDefinition MENU_ELEMENT_FOLDER_L2 {
            [HideFromJava]get {
                return menuElementFolderL2;
            }
        }

        /// <summary>
        /// A layer two element (used in the unit tests).
        /// </summary>
        public static MetadataParameterDefinition MENU_ELEMENT_L2 {
            [HideFromJava]get {
                return menuElementL2;
            }
        }

        /// <summary>
        /// A layer two container (used in the unit tests).
        /// </summary>
        public static MetadataParameterDefinition MENU_CONTAINER_L2 {
            [HideFromJava]get {
                return menuContainerL2;
            }
        }

        /// <summary>
        /// A layer one folder element (used in the unit tests).
        /// </summary>
        public static MetadataParameterDefinition MENU_ELEMENT_FOLDER_L1 {
            [HideFromJava]get {
                return menuElementFolderL1;
            }
        }

        /// <summary>
        /// A layer one element (used in the unit tests).
        /// </summary>
        public static MetadataParameterDefinition MENU_ELEMENT_L1 {
            [HideFromJava]get {
                return menuElementL1;
            }
        }

        /// <summary>
        /// A layer one container (used in the unit tests).
        /// </summary>
        public static MetadataParameterDefinition MENU_CONTAINER_L1 {
            [HideFromJava]get {
                return menuContainerL1;
            }
        }

        /// <summary>
        /// determine which tab of a tabpanel is open
        /// </summary>
        public static IMetadataParameter INITIAL_TAB {
            [HideFromJava]get {
                return initialTab;
            }
        }

        /// <summary>
        /// row group id of a customizable page
        /// </summary>
        public static IMetadataParameter TABPANEL {
            [HideFromJava]get {
                return tabpanel;
            }
        }

        /// <summary>
        /// list of tabpanel id of a webpage
        /// </summary>
        public static IMetadataParameter TABPANEL_LIST {
            [HideFromJava]get {
                return tabpanelList;
            }
        }

        /// <summary>
        /// attributes for row groups and rows
        /// </summary>
        public static IMetadataParameter VALIGN {
            [HideFromJava]get {
                return valign;
            }
        }

        /// <summary>
        /// attributes for row groups and rows
        /// </summary>
        public static IMetadataParameter HALIGN {
            [HideFromJava]get {
                return halign;
            }
        }

        /// <summary>
        /// ROWSPAN and COLSPAN have no description. They sit with the other layout parameters and
        /// are exposed the same way.
        /// </summary>
        public static IMetadataParameter ROWSPAN {
            [HideFromJava]get {
                return rowspan;
            }
        }

        public static IMetadataParameter COLSPAN {
            [HideFromJava]get {
                return colspan;
            }
        }

        /// <summary>
        /// A column in the layout
        /// </summary>
        public static IMetadataParameter COLUMN {
            [HideFromJava]get {
                return column;
            }
        }

        /// <summary>
        /// a row in the layout
        /// </summary>
        public static IMetadataParameter ROW {
            [HideFromJava]get {
                return row;
            }
        }

        /// <summary>
        /// a list of rows in the layout
        /// </summary>
        public static IMetadataParameter ROW_LIST {
            [HideFromJava]get {
                return rowList;
            }
        }

        /// <summary>
        /// this is needed for tables, some columns therein shall have a fixed
        /// width
        /// </summary>
        public static IMetadataParameter LAYOUT_TYPE {
            [HideFromJava]get {
                return layoutType;
            }
        }

        /// <summary>
        /// floating cell, at previously defined id, wrapped for unit test language
        /// </summary>
        public static IMetadataParameter FLOATING_CELL {
            [HideFromJava]get {
                return floatingCell;
            }
        }

        /// <summary>
        /// floating row, added after previously defined id, wrapped for unit test
        /// language
        /// </summary>
        public static IMetadataParameter FLOATING_ROW {
            [HideFromJava]get {
                return floatingRow;
            }
        }

        /// <summary>
        /// a list of floating rows in the layout
        /// </summary>
        public static IMetadataParameter FLOATING_ROW_LIST {
            [HideFromJava]get {
                return floatingRowList;
            }
        }

        /// <summary>
        /// The value of type for document with type = documents_meta which can
        /// be obj or hierarchy.
        /// </summary>
        public static IMetadataParameter OBJECT_TYPE {
            [HideFromJava]get {
                return objectType;
            }
        }

        /// <summary>
        /// The name of object for document with type = documents_meta
        /// </summary>
        public static IMetadataParameter OBJECT_NAME {
            [HideFromJava]get {
                return objectName;
            }
        }

        /// <summary>
        /// documents_meta type of document
        /// </summary>
        public static IMetadataParameter DOCUMENTS_META {
            [HideFromJava]get {
                return documentsMeta;
            }
        }

        /// <summary>
        /// The name of hierarchy for document with type = documents_meta and
        /// object type = hierarchy
        /// </summary>
        public static IMetadataParameter HIERARCHY {
            [HideFromJava]get {
                return hierarchy;
            }
        }

        /// <summary>
        /// The member for document with type = documents_meta and object type =
        /// hierarchy
        /// </summary>
        public static IMetadataParameter MEMBER {
            [HideFromJava]get {
                return member;
            }
        }

        /// <summary>
        /// documents_master type of document
        /// </summary>
        public static IMetadataParameter DOCUMENTS_MASTER {
            [HideFromJava]get {
                return documentsMaster;
            }
        }

        /// <summary>
        /// The webitem which contain the result-row name for document with type
        /// = documents_master
        /// </summary>
        public static IMetadataParameter RESULT_ROW {
            [HideFromJava]get {
                return resultRow;
            }
        }

        /// <summary>
        /// The webitem which contain the result-column name for document with
        /// type = documents_master
        /// </summary>
        public static IMetadataParameter RESULT_COLUMN {
            [HideFromJava]get {
                return resultColumn;
            }
        }

        /// <summary>
        /// documents_multi type of document
        /// </summary>
        public static IMetadataParameter DOCUMENTS_MULTI {
            [HideFromJava]get {
                return documentsMulti;
            }
        }

        /// <summary>
        /// The class of document
        /// </summary>
        public static IMetadataParameter DOCUMENT_CLASS {
            [HideFromJava]get {
                return documentClass;
            }
        }

        /// <summary>
        /// The technical name of document
        /// </summary>
        public static IMetadataParameter TECH_NAME {
            [HideFromJava]get {
                return techName;
            }
        }

        /// <summary>
        /// The description of document
        /// </summary>
        public static IMetadataParameter DESCRIPTION {
            [HideFromJava]get {
                return description;
            }
        }

        /// <summary>
        /// The value that true indicate if document can be overwritten by new
        /// document with the same name
        /// </summary>
        public static IMetadataParameter OVERWRITE {
            [HideFromJava]get {
                return overwrite;
            }
        }

        /// <summary>
        /// INDEX has no description. It is returned like every other shared parameter.
        /// </summary>
        public static IMetadataParameter INDEX {
            [HideFromJava]get {
                return index;
            }
        }

        /// <summary>
        /// Parameters for restore drill states command in Web Analyzer as (drill
        /// instructions, then data row, data column and the drill direction)
        /// </summary>
        public static IMetadataParameter DRILL_STATE {
            [HideFromJava]get {
                return drillState;
            }
        }

        /// <summary>
        /// The data row in drill state in Web Analyzer
        /// </summary>
        public static IMetadataParameter DATA_ROW {
            [HideFromJava]get {
                return dataRow;
            }
        }

        /// <summary>
        /// The data column in drill state in Web Analyzer
        /// </summary>
        public static IMetadataParameter DATA_COLUMN {
            [HideFromJava]get {
                return dataColumn;
            }
        }

        /// <summary>
        /// The drill direction in drill state in Web Analyzer
        /// </summary>
        public static IMetadataParameter DIRECTION {
            [HideFromJava]get {
                return direction;
            }
        }

        /// <summary>
        /// The drill level in drill state in Web Analyzer
        /// </summary>
        public static IMetadataParameter DRILL_LEVEL {
            [HideFromJava]get {
                return drillLevel;
            }
        }

        /// <summary>
        /// The value of axis in Web Analyzer
        /// </summary>
        public static IMetadataParameter AXIS {
            [HideFromJava]get {
                return axis;
            }
        }

        /// <summary>
        /// Drill level for Web Analyzer
        /// </summary>
        public static IMetadataParameter DRILL_AXIS {
            [HideFromJava]get {
                return drillAxis;
            }
        }

        /// <summary>
        /// The value of Params for Web Analyzer
        /// </summary>
        public static IMetadataParameter AXIS_POSITION {
            [HideFromJava]get {
                return axisPosition;
            }
        }

        /// <summary>
        /// The first char. of drill state in Web Analyzer
        /// </summary>
        public static IMetadataParameter FIRST_CHARACTERISTIC {
            [HideFromJava]get {
                return firstCharacteristic;
            }
        }

        /// <summary>
        /// The second char. of drill state in Web Analyzer
        /// </summary>
        public static IMetadataParameter SECOND_CHARACTERISTIC {
            [HideFromJava]get {
                return secondCharacteristic;
            }
        }

        /// <summary>
        /// literal dialog for eg action restore analysis path
        /// </summary>
        public static IMetadataParameter LITERAL {
            [HideFromJava]get {
                return literal;
            }
        }

        /// <summary>
        /// literal dialog for adding a member to a selection
        /// </summary>
        public static IMetadataParameter MEMBER_PRESENTATION {
            [HideFromJava]get {
                return memberPresentation;
            }
        }

        /// <summary>
        /// the literal member provided by the literal dialog
        /// </summary>
        public static IMetadataParameter LITERAL_MEMBER {
            [HideFromJava]get {
                return literalMember;
            }
        }

        /// <summary>
        /// single member exit
        /// </summary>
        public static IMetadataParameter SINGLE_MEMBER_EXIT {
            [HideFromJava]get {
                return singleMemberExit;
            }
        }

        /// <summary>
        /// member exit
        /// </summary>
        public static IMetadataParameter MEMBERS_EXIT {
            [HideFromJava]get {
                return membersExit;
            }
        }

        /// <summary>
        /// Allow/dis. literal input for hierarchy node
        /// </summary>
        public static IMetadataParameter ALLOW_LITERAL {
            [HideFromJava]get {
                return allowLiteral;
            }
        }

        /// <summary>
        /// The value of hierarchy node for WAD
        /// </summary>
        public static IMetadataParameter HIERARCHY_NODE {
            [HideFromJava]get {
                return hierarchyNode;
            }
        }

        /// <summary>
        /// The value of hierarchy node type for WAD
        /// </summary>
        public static IMetadataParameter HIERARCHY_NODE_TYPE {
            [HideFromJava]get {
                return hierarchyNodeType;
            }
        }

        /// <summary>
        /// The value of hierarchy level selection type
        /// </summary>
        public static IMetadataParameter HIERARCHY_LEVEL_SELECTION {
            [HideFromJava]get {
                return hierarchyLevelSelection;
            }
        }

        /// <summary>
        /// The value of attribute member name for WAD
        /// </summary>
        public static IMetadataParameter ATTRIBUTE_MEMBER {
            [HideFromJava]get {
                return attributeMember;
            }
        }

        /// <summary>
        /// attribute member selection
        /// </summary>
        public static IMetadataParameter ATTRIBUTE_MEMBER_SELECTION {
            [HideFromJava]get {
                return attributeMemberSelection;
            }
        }

        /// <summary>
        /// The value of single member selection for WAD
        /// </summary>
        public static IMetadataParameter SINGLE_MEMBER_SELECTION {
            [HideFromJava]get {
                return singleMemberSelection;
            }
        }

        /// <summary>
        /// The value of range selection member for WAD
        /// </summary>
        public static IMetadataParameter RANGE_SELECTION_MEMBER {
            [HideFromJava]get {
                return rangeSelectionMember;
            }
        }

        /// <summary>
        /// The value of interval selection low member for WAD
        /// </summary>
        public static IMetadataParameter INTERVAL_SELECTION_LOW_MEMBER {
            [HideFromJava]get {
                return intervalSelectionLowMember;
            }
        }

        /// <summary>
        /// The value of interval selection high member for WAD
        /// </summary>
        public static IMetadataParameter INTERVAL_SELECTION_HIGH_MEMBER {
            [HideFromJava]get {
                return intervalSelectionHighMember;
            }
        }

        /// <summary>
        /// The value of interval selection member for WAD
        /// </summary>
        public static IMetadataParameter INTERVAL_SELECTION {
            [HideFromJava]get {
                return intervalSelection;
            }
        }

        /// <summary>
        /// The value of EQUAL selection member for WAD
        /// </summary>
        public static IMetadataParameter EQUAL_SELECTION {
            [HideFromJava]get {
                return equalSelection;
            }
        }

        /// <summary>
        /// The value of LESS selection member for WAD
        /// </summary>
        public static IMetadataParameter LESS_THAN_SELECTION {
            [HideFromJava]get {
                return lessThanSelection;
            }
        }

        /// <summary>
        /// The value of LESS EQUAL selection member for WAD
        /// </summary>
        public static IMetadataParameter LESS_EQUAL_SELECTION {
            [HideFromJava]get {
                return lessEqualSelection;
            }
        }

        /// <summary>
        /// The value of GREATER selection member for WAD
        /// </summary>
        public static IMetadataParameter GREATER_THAN_SELECTION {
            [HideFromJava]get {
                return greaterThanSelection;
            }
        }

        /// <summary>
        /// The value of GREATER EQUAL selection member for WAD
        /// </summary>
        public static IMetadataParameter GREATER_EQUAL_SELECTION {
            [HideFromJava]get {
                return greaterEqualSelection;
            }
        }

        /// <summary>
        /// The value of range selection sign type for WAD
        /// </summary>
        public static IMetadataParameter RANGE_SELECTION_SIGN {
            [HideFromJava]get {
                return rangeSelectionSign;
            }
        }

        /// <summary>
        /// The value of pattern selection member for WAD
        /// </summary>
        public static IMetadataParameter PATTERN_SELECTION {
            [HideFromJava]get {
                return patternSelection;
            }
        }

        /// <summary>
        /// The value of range selection operator type for WAD
        /// </summary>
        public static IMetadataParameter RANGE_SELECTION_OPERATOR {
            [HideFromJava]get {
                return rangeSelectionOperator;
            }
        }

        /// <summary>
        /// The value of range selection  for WAD
        /// </summary>
        public static IMetadataParameter RANGE_SELECTION {
            [HideFromJava]get {
                return rangeSelection;
            }
        }

        /// <summary>
        /// The value of selection input string for WAD
        /// </summary>
        public static IMetadataParameter SELECTION_INPUT_STRING {
            [HideFromJava]get {
                return selectionInputString;
            }
        }

        /// <summary>
        /// Validate the selection setting
        /// </summary>
        public static IMetadataParameter SELECTION_VALIDATE_AUTOCORRECT {
            [HideFromJava]get {
                return selectionValidateAutocorrect;
            }
        }

        /// <summary>
        /// The value of selection object for WAD
        /// </summary>
        public static IMetadataParameter SELECTION {
            [HideFromJava]get {
                return selection;
            }
        }

        /// <summary>
        /// The value of selections for WAD
        /// </summary>
        public static IMetadataParameter SELECTIONS {
            [HideFromJava]get {
                return selections;
            }
        }

        /// <summary>
        /// characteristic selections
        /// </summary>
        public static IMetadataParameter CHARACTERISTIC_SELECTIONS {
            [HideFromJava]get {
                return characteristicSelections;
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
                return characteristicsSelections;
            }
        }

        /// <summary>
        /// Advanced Webitem Props. for Pageadapter
        /// </summary>
        public static IMetadataParameter ITEM_PROPERTIES {
            [HideFromJava]get {
                return itemProperties;
            }
        }

        /// <summary>
        /// Advanced DataProvider. Props. for Pageadapter
        /// </summary>
        public static IMetadataParameter DATAPROVIDER_PROPERTIES {
            [HideFromJava]get {
                return dataproviderProperties;
            }
        }

        /// <summary>
        /// QueryView dataprovider properties
        /// </summary>
        public static IMetadataParameter QUERYVIEW_PROPERTIES {
            [HideFromJava]get {
                return queryviewProperties;
            }
        }

        /// <summary>
        /// Advanced Attrib. Props. for Pageadapter
        /// </summary>
        public static IMetadataParameter ATTRIBUTE_PROPERTIES {
            [HideFromJava]get {
                return attributeProperties;
            }
        }

        /// <summary>
        /// Advanced Charact. Props. for Pageadapter
        /// </summary>
        public static IMetadataParameter CHARACTERISTIC_PROPERTIES {
            [HideFromJava]get {
                return characteristicProperties;
            }
        }

        /// <summary>
        /// Advanced Member Access Props. for Pageadapter
        /// </summary>
        public static IMetadataParameter MEMBER_ACCESS_PROPERTIES {
            [HideFromJava]get {
                return memberAccessProperties;
            }
        }

        /// <summary>
        /// Advanced Filter presentation Props. for Pageadapter
        /// </summary>
        public static IMetadataParameter FILTER_PRESENTATION_PROPERTIES {
            [HideFromJava]get {
                return filterPresentationProperties;
            }
        }

        /// <summary>
        /// Advanced Axis. Props. for Display
        /// </summary>
        public static IMetadataParameter AXIS_PROPERTIES {
            [HideFromJava]get {
                return axisProperties;
            }
        }

        /// <summary>
        /// Keyfigure CurrencyProps for Pageadapter
        /// </summary>
        public static IMetadataParameter CURRENCY_PROPERTIES {
            [HideFromJava]get {
                return currencyProperties;
            }
        }

        /// <summary>
        /// Data Cells Properties for Pageadapter
        /// </summary>
        public static IMetadataParameter ALL_DATA_CELLS_PROPERTIES {
            [HideFromJava]get {
                return allDataCellsProperties;
            }
        }

        /// <summary>
        /// Data Cell Properties for Pageadapter
        /// </summary>
        public static IMetadataParameter DATA_CELL_PROPERTIES {
            [HideFromJava]get {
                return dataCellProperties;
            }
        }

        /// <summary>
        /// MuliDataCell Properties for Pageadapter
        /// </summary>
        public static IMetadataParameter MULTI_DATA_CELLS_PROPERTIES {
            [HideFromJava]get {
                return multiDataCellsProperties;
            }
        }

        /// <summary>
        /// Struct.Member Properties for Pageadapter
        /// </summary>
        public static IMetadataParameter ALL_STRUCT_MEMBERS_PROPERTIES {
            // ALL_STRUCT_MEMBERS_PROPERTIES and STRUCTURE_MEMBER_PROPERTIES share a description
            // but return different parameters.
            [HideFromJava]get {
                return allStructMembersProperties;
            }
        }

        /// <summary>
        /// Struct.Member Properties for Pageadapter
        /// </summary>
        public static IMetadataParameter STRUCTURE_MEMBER_PROPERTIES {
            [HideFromJava]get {
                return structureMemberProperties;
            }
        }

        /// <summary>
        /// Properties of all exceptions for Pageadapter
        /// </summary>
        public static IMetadataParameter EXCEPTIONS_PROPERTIES {
            [HideFromJava]get {
                return exceptionsProperties;
            }
        }

        /// <summary>
        /// Properties of all conditions for Pageadapter
        /// </summary>
        public static IMetadataParameter CONDITIONS_PROPERTIES {
            [HideFromJava]get {
                return conditionsProperties;
            }
        }

        /// <summary>
        /// Webtemplate_properties for Pageadapter
        /// </summary>
        public static IMetadataParameter TEMPLATE_PROPERTIES {
            [HideFromJava]get {
                return templateProperties;
            }
        }

        /// <summary>
        /// Name of a function for fetching the source of advanced properties.
        /// </summary>
        public static IMetadataParameter PROPERTIES_SOURCE {
            [HideFromJava]get {
                return propertiesSource;
            }
        }

        /// <summary>
        /// parameter of the exit set to indicate that all properties shall be
        /// provided.
        /// </summary>
        public static IMetadataParameter PROP_SET_ALL {
            [HideFromJava]get {
                return propSetAll;
            }
        }

        /// <summary>
        /// parameter of the exit set to indicate that all predefined properties
        /// shall be provided.
        /// </summary>
        public static IMetadataParameter PROP_SET_PREDEFINED {
            [HideFromJava]get {
                return propSetPredefined;
            }
        }

        /// <summary>
        /// parameter of the exit set to indicate name of a single property
        /// </summary>
        public static IMetadataParameter PROPERTY_NAME {
            [HideFromJava]get {
                return propertyName;
            }
        }

        /// <summary>
        /// parameter of the exit set to indicate caption of a single property
        /// </summary>
        public static IMetadataParameter PROPERTY_CAPTION {
            [HideFromJava]get {
                return propertyCaption;
            }
        }

        /// <summary>
        /// parameter of the exit set to indicate name of the parent to the
        /// property
        /// </summary>
        public static IMetadataParameter PROPERTY_PARENT {
            [HideFromJava]get {
                return propertyParent;
            }
        }

        /// <summary>
        /// parameter of the exit set to indicate that one single property shall
        /// be provided.
        /// </summary>
        public static IMetadataParameter PROP_SET_SINGLE_VALUE {
            [HideFromJava]get {
                return propSetSingleValue;
            }
        }

        /// <summary>
        /// parameter of the exit set to indicate name of the single group from
        /// which to get the properties
        /// </summary>
        public static IMetadataParameter GROUP_NAME {
            [HideFromJava]get {
                return groupName;
            }
        }

        /// <summary>
        /// parameter of the exit set to indicate caption of the single group from
        /// which to get the properties
        /// </summary>
        public static IMetadataParameter GROUP_CAPTION {
            [HideFromJava]get {
                return groupCaption;
            }
        }

        /// <summary>
        /// parameter of the exit set to indicate that the properties of a single
        /// group shall be provided.
        /// </summary>
        public static IMetadataParameter PROP_SET_SINGLE_GROUP {
            [HideFromJava]get {
                return propSetSingleGroup;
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
                return advProperty;
            }
        }
    }
}

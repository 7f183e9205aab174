/*
 * Registers this bundle's services and object types, and lists the application properties offered
 * as RS admin parameters. initialize makes three registrations through the base class, each
 * linking a string key to the Java class object of a .NET type. collectRsAdminParameters builds a
 * new list of ApplicationProperties constants in a fixed order. Both methods override members of
 * RegistratorBase, and the class keeps no state of its own.
 */
using dramevel.ip.bi.@base.application.variableprocessor.impl;
using java.util;
using dramevel.ip.bi.@base.application.customerexits.impl;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.service.connection.impl;
using dramevel.ip.bi.bundle.@base.application;
namespace dramevel.ip.bi.bundle.@base.application {
    /// <summary>
    /// Adds no fields; everything it registers or lists passes through overrides and base-class
    /// calls.
    /// </summary>
    public class Registrator : dramevel.ip.bi.@base.bundle.impl.RegistratorBase {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                    159, 166, 103})]
        public Registrator(dramevel.ip.bi.@base.bundle.IActivatorBase activatorBase) : 
                base(activatorBase) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                    159, 171, 117, 122, 117})]
        public override void initialize() {
            // getClassFromTypeHandle turns the .NET type handle into a java.lang.Class, so the
            // base receives a class object rather than an instance of VariableContainer.
            base.addService("VARIABLE_CONTAINER", ikvm.runtime.Util.getClassFromTypeHandle(typeof(VariableContainer).TypeHandle));
            // Uses the base overload with an extra string, so CUSTOMER_EXIT is registered together
            // with the additional value JAVA_CLASS between its key and the class.
            base.addService("CUSTOMER_EXIT", "JAVA_CLASS", ikvm.runtime.Util.getClassFromTypeHandle(typeof(ExitService).TypeHandle));
            // Goes through addObjectType rather than addService, so this key is registered as an
            // object type, not as a service.
            base.addObjectType("STANDALONE_CONNECTION_POOL", ikvm.runtime.Util.getClassFromTypeHandle(typeof(StandaloneConnectionPool).TypeHandle));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                    159, 178, 166, 108, 108, 108, 108, 172, 108, 108, 108, 172, 108, 108, 
                    108, 108, 108, 108, 108, 108, 108, 108, 108, 108, 108, 108, 108, 108, 
                    108, 172, 108, 108, 108, 108, 108, 108, 108, 172, 108, 108, 108, 172, 
                    108, 108, 108, 108, 108, 108, 108, 108, 108, 108, 108, 108, 108, 172, 
                    108, 108, 108, 108, 108, 108, 108, 108, 108, 108, 108, 140})]
        [IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/base/rsadmin/RSAdminParameter;>;")]
        protected internal override java.util.List collectRsAdminParameters() {
            // A fresh list on each call, so a caller can change it without affecting later calls;
            // the generic signature above declares its elements as RSAdminParameter.
            ArrayList parameterList = new java.util.ArrayList();
            // Constants are appended in source order, so this entry is index 0 of the list; the
            // casts to object leave the stored references unchanged.
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_DATE_FORMAT_MASK);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_TIME_FORMAT_MASK);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_TIMESPAN_FORMAT_MASK);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_NUMBER_DECIMAL_SEPARATOR_SYMBOL);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_NUMBER_GROUP_SEPARATOR_SYMBOL);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_RESULTSET_DEFAULT_OVERRIDE);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_ENABLE_DIRECT_RESULTSET_PROVIDER_PROXY);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_ENABLE_DIRECT_RESULTSET);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_RS_CURRENT_USER_PRESENTATION);
            // List positions follow the add order: this entry is index 9, and
            // PROPERTY_MEMBER_SIZE_LIMIT_MAX further down is index 13.
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_MEMBER_SELECTION_LIMIT_MAX);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_SAVE_VARIABLE_VALUES);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_ALLOW_INVALID_VARIABLE_VALUES);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_F4_LIST_NO_LINEBREAKS);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_MEMBER_SIZE_LIMIT_MAX);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_DISPLAY_MIXED_VALUES);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_DISPLAY_VALUE_NO_AUTHORIZATION);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_DISPLAY_VALUE_DIFF0);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_DISPLAY_VALUE_ERROR);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_DISPLAY_VALUE_NOT_EXIST);
            // Counting from PROPERTY_DATE_FORMAT_MASK at index 0, PROPERTY_NODE_LIMIT lands at
            // index 19; inserting a new add call earlier shifts every later index by one.
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_NODE_LIMIT);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_F4_LIMIT_HIERARCHY_MEMBERS);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_SHOW_ALL_HIERARCHIES);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_RSWR_SUBMIT_VARS_ON_ENTER);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_F4_HELP_SORT_HIERARCHY);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_ALLOW_WILDCARD_FOR_SELOPT);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_DOT_EMPTY_HIERARCHY);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_OLD_F4_ATTR_SELECTION_BEHAVIOR);
            // Only constant references are added; nothing here reads or sets their values, so the
            // list says which properties take part, not what they hold.
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_IS_AP_SYSTEM);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_BEX_FPN_IVIEW_SUFFIX);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_MASTER_SYSTEM_USER_NAME);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_MASTER_SYSTEM_STANDARD_TRANSPORT_SYSTEM);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_RSTT_TRACE_ID);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_IS_BYD_SYSTEM);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_MASTER_SYSTEM_SERVER_NAME);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_MASTER_SYSTEM_VERSION);
            // An ArrayList keeps duplicates, so a constant added twice would appear twice; every
            // name in this method is listed once.
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_JAVA_RSADMIN_TIME_STAMP);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_CREATION_TIME);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_RSWR_EXPORT_INTERNAL_MIME);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_BICS_WARM_UP_CACHE_FOR_BINDING);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_DISPLAY_SF_TOOLTIPS);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_RENDER_JPEG_CHART);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_RS_BEX_ODOC_SKIP_ISEXACT);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_RS_BEX_HEADER_SEMANTIC_STYLE);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_SUPPRESS_FAVORITES_DIALOG);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_NAVIGATION_ITEM_SORT);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_ENABLE_NEW_DRAG_DROP);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_BEX_USE_TAR_TITLE);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_EXPORT_HIDDEN_ITEM);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_EXPORT_ALL_TABS_PDF_BROAD);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_RS_BEX_AJAX_SKIP_SCRIPTS);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_BYPASS_ZERO_COLWIDTH_EXPORT);
            // The two XC members count properties are separate constants and take two consecutive
            // positions, indexes 51 and 52.
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_XC_MEMBERS_COUNT);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_XC_MEMBERS_COUNT_NULL);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_CLIENT_FEATURES_VERSION);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_DISPLAY_VALUE_MIXED_VALUE);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_DISPLAY_VALUE_OVERFLOW);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_MAX_NUMBER_OF_ADDITIONAL_THREADS);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_APPLICATION_FEATURES_VERSION);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_BEX_IGNORE_ROLE);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_USE_GREGORIAN_CALENDAR);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_BACKEND_CELL_LOCKING);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_DATA_VALIDATION);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_BICS_MESSAGE_FILTER);
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_MULTILINE_FORMULA_DES);
            // The last add call puts PROPERTY_SELECTION_SORT_ABAP at index 64.
            parameterList.@add((object)dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_SELECTION_SORT_ABAP);
            // The returned list holds 65 entries, one per add call above, in the order written.
            return parameterList;
        }
    }
}

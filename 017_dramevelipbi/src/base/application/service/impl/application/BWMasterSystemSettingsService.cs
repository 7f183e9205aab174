/*
 * Reads settings of a backend system through RFC function calls and serves them by name to the
 * rest of the application. initialization runs initializeProperties once. That method calls
 * BICS_CONS_SET_GET_SESSION_PROP to send trace, message, profiling and format options. It copies
 * the returned special values, formats, host, user, time zone and capability table into fields,
 * and fills a parameter cache from the read-ahead table. getProperty answers known names from
 * those fields and sends any other name to getRsadminParameter, which reads the cache and asks
 * BICS_CONS_GET_RSADMIN_PARAM for a missing entry. The cache is either a static map shared by
 * every instance or a per-instance map, chosen by getUseStaticCache on the service description;
 * the shared map is guarded by locks and refilled when a time-stamp parameter changes.
 */
using System.Runtime.CompilerServices;
using System.ComponentModel;
using IKVM.Attributes;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.rsadmin;
using dramevel.ip.bi.@base.service.session;

namespace dramevel.ip.bi.@base.application.service.impl.application
{
    /// <summary>
    /// Service that exposes backend settings both as named properties and as a capability table.
    /// Its state is filled during initialization and read afterwards by getProperty,
    /// getCachedProperties, getAllProperties and getCapabilitiesTable.
    /// </summary>
    [IKVM.Attributes.ImplementsAttribute(new string[] {
    "dramevel.ip.bi.base.application.environment.IMasterSystemSettingsService",
    "dramevel.ip.bi.base.application.environment.ICapabilityServiceReload"})]
    [IKVM.Attributes.SignatureAttribute("Lcom/sap/ip/bi/base/application/service/RfcService<Lcom/sap/ip/bi/base/application/environment/IMasterSystemSettingsService;>;Lcom/sap/ip/bi/base/application/environment/IMasterSystemSettingsService;Lcom/sap/ip/bi/base/application/environment/ICapabilityServiceReload;")]
    public class BWMasterSystemSettingsService : RfcService, dramevel.ip.bi.@base.application.environment.IMasterSystemSettingsService, ISystemService, IServiceBase, IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.@base.application.environment.ICapabilityServiceReload
    {
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void iut() { }

        // Cache from parameter name to value, shared by every instance whose service description
        // has getUseStaticCache set. Every access locks on this map itself, and values may be
        // null; getCachedProperties and getAllProperties turn those into empty strings.
        [IKVM.Attributes.SignatureAttribute("Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]
        private static Map globalRsadminParameters;

        // Lock held around comparing and replacing globalRsadminParamTimeStamp in
        // initializeProperties and around clearing the shared map in initialization; where both
        // locks are held, this one is taken first.
        private static object READ_MONITOR;

        // Time-stamp value last used to refill the shared map. It holds RS_ADMINIS_INITIAL until a
        // refill happens, and again after a reset in initialization; while it does, the shared
        // cache does not count as a stamped load.
        private static string globalRsadminParamTimeStamp;

        // Set to true at the end of initializeProperties, even when the session RFC function could
        // not be created. From then on getRsadminParameter no longer calls the backend for names
        // missing from the cache.
        private bool propertiesInitialized;

        // Per-instance cache used when the static cache is off; it is accessed without a lock.
        [IKVM.Attributes.SignatureAttribute("Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]
        [IKVM.Attributes.ModifiersAttribute(Modifiers.Final | Modifiers.Private)]
        private Map localRsadminParameters;

        // This and the following property fields hold the results of the single session call in
        // initializeProperties and are returned by getProperty; any of them stays null if that
        // call was not made or did not export it.
        private Boolean propertyDataCellShowMixedValues;

        private string propertyMasterSystemUser;

        private string propertyDataCellDiff0;

        private string propertyDataCellMixedValue;

        private string propertyDataCellNoAuthorization;

        private string propertyDataCellNotExist;

        private string propertyStatisticSessionId;

        private string propertyDataCellOverflow;

        private string propertyMasterSystemHost;

        private Character propertyNumberDecimalSymbol;

        private Character propertyNumberGroupSymbol;

        private string propertyTimeFormatMask;

        private string propertyDateFormatMask;

        private Boolean propertyValidationData;

        private Boolean propertyStandardTransportSystemActive;

        private string propertyRsttTraceId;

        // Filled lazily by getProperty on first request from a parameter value, not by
        // initializeProperties, and kept afterwards.
        private Integer propertyMaxNumberOfThreads;

        // Also filled lazily by getProperty on first request, then kept for the life of the
        // instance.
        private Boolean propertyBicsWarmUpCacheForBinding;

        // Set through specialHandlingParameters whenever the master system type parameter is
        // processed.
        private string propertyMasterSystemType;

        // Set through specialHandlingParameters; 0 marks an empty or unparsable version text.
        private Integer propertyMasterSystemVersion;

        // Rows of E_T_CAPABILITIES, each with an integer CAPABILITY column. Null until
        // initializeProperties receives that table; the capability scans move its shared row
        // cursor.
        private IRfcTable capabilitiesTable;

        // Built from the session function when it exports E_TIME_ZONE; otherwise null, and
        // getUsersDefaultTimeZone then returns null.
        private TimeZone timeZone;

        // Sentinel time stamp meaning the shared cache has not yet been filled from a time-stamped
        // read-ahead.
        private const string RS_ADMINIS_INITIAL = "-INITIAL-";

        // Shared state is created once per process: an empty map, the lock object and the sentinel
        // time stamp.
        [LineNumberTable(new byte[] { 21, 138, 138 })]
        static BWMasterSystemSettingsService()
        {
            globalRsadminParameters = new HashMap();
            READ_MONITOR = new Object();
            globalRsadminParamTimeStamp = RS_ADMINIS_INITIAL;
        }

        // Starts uninitialized with an empty local cache; nothing is fetched until initialization
        // is called.
        [LineNumberTable(new byte[] { 159, 171, 200, 231, 108, 235, 16 })]
        public BWMasterSystemSettingsService()
        {
            this.propertiesInitialized = false;
            this.localRsadminParameters = new HashMap();
        }

        // Returns one parameter value from the cache chosen by getUseStaticCache. It calls the
        // backend only before initialization, and only when the name is absent or mapped to null.
        // A null name throws BIBaseRuntimeException. A fetched value is stored only if the key is
        // still absent, so an existing entry, even a null one, is not replaced, and a concurrent
        // caller's entry wins. Example: before initialization, name P is absent and the backend
        // returns "<empty>"; value becomes "", is cached and is returned.
        [LineNumberTable(new byte[] { 161, 184, 102, 213, 98, 130, 112, 108, 113, 12,
        255, 12, 69, 114, 205, 139, 194, 102, 109, 240, 75, 151, 114, 105, 110,
        103, 109, 104, 142, 109, 103, 159, 33, 198, 112, 108, 112, 13, 255, 13,
        70, 113, 238, 69 })]
        private string getRsadminParameter(string parameterName)
        {
            if (parameterName == null)
            {
                BIBaseRuntimeException.ne();
                throw Throwable.__unmap(new BIBaseRuntimeException("Requested Admin Parameter is null."));
            }
            string value;
            int found;
            // Value and presence are read under one lock so both describe the same map state;
            // presence has to be checked separately because a key may map to null.
            if (this.getServiceDescription().getUseStaticCache())
            {
                lock (globalRsadminParameters)
                {
                    value = (string)globalRsadminParameters.get((object)parameterName);
                    found = globalRsadminParameters.containsKey((object)parameterName) ? 1 : 0;
                }
            }
            else
            {
                value = (string)this.localRsadminParameters.get((object)parameterName);
                found = this.localRsadminParameters.containsKey((object)parameterName) ? 1 : 0;
            }
            // Once initialized, every name counts as found, so the remote lookup below is skipped
            // and an absent name simply yields null.
            if (this.propertiesInitialized)
            {
                found = 1;
                if (value == null)
                {
                    Set rsAdminParameters = this.getApplication().getRSAdminParameters();
                    rsAdminParameters.contains((object)new RSAdminParameter(parameterName, 0, (string)null));
                }
            }
            // Fetches when the name is absent, or when it is present with a null value before
            // initialization.
            if (found == 0 || value == null && !this.propertiesInitialized)
            {
                try
                {
                    // One row holding the requested name goes into C_T_PARAMETER. After execute,
                    // the same table is read again and its first row carries the value.
                    IRfcFunction iRfcFunction = this.getRfcProxy().createFunctionWithoutGracefulFailure("BICS_CONS_GET_RSADMIN_PARAM");
                    IRfcStructure tablesParameters = iRfcFunction.getTablesParameters();
                    IRfcTable table = tablesParameters.getTable("C_T_PARAMETER");
                    table.appendRow();
                    ((IRfcStructure)table).set("OBJECT", parameterName);
                    iRfcFunction.execute();
                    table = tablesParameters.getTable("C_T_PARAMETER");
                    // An empty result table leaves value as it came from the cache, which is null
                    // on this path unless the key was present.
                    if (((List)table).size() > 0)
                    {
                        table.firstRow();
                        value = this.getValueForParameterConsideringEmptyMark(table);
                    }
                }
                catch (System.Exception e)
                {
                    // Any exception from creating or running the function is caught and mapped
                    // here. The method then goes on to cache and return whatever value holds.
                    Exception result = (Exception)Throwable.__map(e, true);
                }
                // The put-if-absent check runs inside the lock, so concurrent callers asking for
                // the same name keep the first stored value.
                if (this.getServiceDescription().getUseStaticCache())
                {
                    lock (globalRsadminParameters)
                    {
                        if (!globalRsadminParameters.containsKey((object)parameterName))
                        {
                            globalRsadminParameters.put((object)parameterName, (object)value);
                        }
                    }
                }
                else if (!this.localRsadminParameters.containsKey((object)parameterName))
                {
                    this.localRsadminParameters.put((object)parameterName, (object)value);
                }
            }
            return value;
        }

        // Returns 1 if any capability row has CAPABILITY 13, else 0, stopping at the first match.
        // Rewinding with beforeFirstRow makes the scan independent of where an earlier scan left
        // the shared cursor. capabilitiesTable must be non-null; getProperty checks that before
        // calling.
        [LineNumberTable(new byte[] { 162, 144, 98, 107, 101, 108, 113, 104, 98, 229, 
        59, 237, 72 })]
        private int isBW4Hana()
        {
            int bw4Hana = 0;
            this.capabilitiesTable.beforeFirstRow();
            while (this.capabilitiesTable.hasNext())
            {
                this.capabilitiesTable.nextRow();
                int capability = ((IRfcStructure)this.capabilitiesTable).getInt("CAPABILITY");
                if (capability == 13)
                {
                    bw4Hana = 1;
                    break;
                }
            }
            return bw4Hana;
        }

        // Narrows the base description to the settings description type, which provides
        // getUseStaticCache, getPropertiesExt and isResetStaticCachesOnce used throughout this
        // class.
        [LineNumberTable(89)]
        public new virtual dramevel.ip.bi.@base.application.environment.IMasterSystemSettingsServiceDescription getServiceDescription()
        {
            return (dramevel.ip.bi.@base.application.environment.IMasterSystemSettingsServiceDescription)(object)base.getServiceDescription();
        }

        // Runs once per instance. It makes one call to BICS_CONS_SET_GET_SESSION_PROP that sends
        // session options and the names to read ahead, then stores the exported settings in fields
        // and the returned parameter values in a cache. If the function cannot be created, no
        // field is set, but propertiesInitialized still becomes true, so the call is not retried.
        // Capabilities are stored, and reloadCapabilityService is run, before the read-ahead table
        // is processed.
        [LineNumberTable(new byte[] { 
        160, 142, 139, 145, 102, 167, 120, 112, 144, 125,
        112, 240, 69, 112, 112, 236, 69, 112, 112, 236,
        69, 127, 1, 118, 134, 172, 125, 205, 125, 173,
        125, 173, 125, 237, 69, 173, 167, 127, 25, 103,
        112, 109, 124, 105, 115, 233, 61, 233, 72, 103,
        104, 110, 114, 114, 114, 114, 119, 114, 114, 114,
        110, 127, 5, 127, 5, 142, 127, 5, 109, 101,
        179, 142, 115, 114, 109, 119, 109, 101, 141, 101,
        179, 119, 183, 113, 210, 113, 204, 113, 210, 135,
        112, 113, 166, 119, 141, 163, 144, 103, 101, 110,
        138, 127, 11, 112, 109, 177, 223, 1, 109, 170,
        135, 101, 110, 138, 116, 138, 239, 57, 233, 58,
        255, 83, 83, 117, 167, 251, 69, 116, 163, 127,
        10, 159, 10, 255, 16, 21, 255, 16, 58, 236,
        122, 103, 103, 133, 110, 138, 116, 112, 109, 47,
        223, 16, 106, 248, 52, 236, 83, 135 })]
        private void initializeProperties()
        {
            if (!this.propertiesInitialized)
            {
                IRfcFunction iRfcFunction = this.getRfcProxy().createFunctionWithGracefulFailure("BICS_CONS_SET_GET_SESSION_PROP");
                if (iRfcFunction != null)
                {
                    IRfcStructure importingParameters = iRfcFunction.getImportingParameters();
                    // Trace bit 2 takes precedence over bit 1: trace mode 3 sends "C", mode 1
                    // sends "X", and mode 0 leaves I_TRACE unset. Each optional field is set only
                    // if the function has it.
                    if ((((ISessionBoundObject)this.getApplication()).getSessionAnchor().getTraceMode() & 2) > 0)
                    {
                        if (importingParameters.hasField("I_TRACE"))
                        {
                            ((IRfcStructure)importingParameters).set("I_TRACE", "C");
                        }
                    }
                    else if ((((ISessionBoundObject)this.getApplication()).getSessionAnchor().getTraceMode() & 1) > 0 && importingParameters.hasField("I_TRACE"))
                    {
                        ((IRfcStructure)importingParameters).set("I_TRACE", "X");
                    }
                    if (this.getApplication().hasSystemMessageAccessOnStepClose() && importingParameters.hasField("I_SYSTEM_MESSAGE_OPTIMIZATION"))
                    {
                        ((IRfcStructure)importingParameters).set("I_SYSTEM_MESSAGE_OPTIMIZATION", true);
                    }
                    if (this.getApplication().isProfilingActive() && importingParameters.hasField("I_KEEP_STATISTIC_INFOS"))
                    {
                        ((IRfcStructure)importingParameters).set("I_KEEP_STATISTIC_INFOS", true);
                    }
                    // Only for a system that is not the master system, and only when the extended
                    // properties lack IGNORE_GLOBAL_SETTINGS, the application's date mask, time
                    // mask and separator settings are sent in upper case as global settings.
                    if (!this.getSystemDescription().isMasterSystem() && importingParameters.hasField("I_S_GLOBAL_SETTINGS"))
                    {
                        int ignore_GLOBAL_SETTINGS = this.getServiceDescription().getPropertiesExt().containsKey((object)"IGNORE_GLOBAL_SETTINGS") ? 1 : 0;
                        if (ignore_GLOBAL_SETTINGS == 0)
                        {
                            IRfcStructure structure = importingParameters.getStructure("I_S_GLOBAL_SETTINGS");
                            string stringValue = this.getApplication().getProperties().getStringValue(ApplicationProperties.PROPERTY_DATE_FORMAT_MASK, (string)null, dramevel.ip.bi.@base.application.environment.IPropertiesAccess.Normalize.UPPER_CASE);
                            ((IRfcStructure)structure).set("MASK_DATE", stringValue);
                            stringValue = this.getApplication().getProperties().getStringValue(ApplicationProperties.PROPERTY_TIME_FORMAT_MASK, (string)null, dramevel.ip.bi.@base.application.environment.IPropertiesAccess.Normalize.UPPER_CASE);
                            ((IRfcStructure)structure).set("MASK_TIME", stringValue);
                            stringValue = this.getApplication().getProperties().getStringValue(ApplicationProperties.PROPERTY_NUMBER_DECIMAL_SEPARATOR_SYMBOL, (string)null, dramevel.ip.bi.@base.application.environment.IPropertiesAccess.Normalize.UPPER_CASE);
                            ((IRfcStructure)structure).set("DCPCHAR", stringValue);
                            stringValue = this.getApplication().getProperties().getStringValue(ApplicationProperties.PROPERTY_NUMBER_GROUP_SEPARATOR_SYMBOL, (string)null, dramevel.ip.bi.@base.application.environment.IPropertiesAccess.Normalize.UPPER_CASE);
                            ((IRfcStructure)structure).set("GROUPCHAR", stringValue);
                        }
                    }
                    Set rsAdminParameters = this.getApplication().getRSAdminParameters();
                    IRfcStructure tablesParameters = iRfcFunction.getTablesParameters();
                    // value is 0, meaning no read-ahead, only when the shared cache is in use,
                    // this system is not the master and the shared map already has entries. A
                    // first instance, a master system or a local cache always reads ahead. The
                    // same flag is checked after execute to decide whether to process the returned
                    // table.
                    int value = this.getServiceDescription().getUseStaticCache() && !this.getSystemDescription().isMasterSystem() && !globalRsadminParameters.isEmpty() ? 0 : 1;
                    if (value != 0 && tablesParameters.hasField("E_T_READ_AHEAD_PROPERTIES"))
                    {
                        // Each RSAdmin parameter name known to the application becomes one OBJECT
                        // row, telling the backend which values to return in the same call.
                        IRfcTable table = tablesParameters.getTable("E_T_READ_AHEAD_PROPERTIES");
                        Iterator iterator = rsAdminParameters.iterator();
                        while (iterator.hasNext())
                        {
                            RSAdminParameter rsadminParameter = (RSAdminParameter)iterator.next();
                            IRfcStructure structure = table.createNewStructureOfTableRowType();
                            ((IRfcStructure)structure).set("OBJECT", rsadminParameter.getName());
                            table.appendRow((IRfcStructure)structure);
                        }
                    }
                    // A single execute sends the options and read-ahead names and returns every
                    // export read below.
                    iRfcFunction.execute();
                    IRfcStructure exportingParameters = iRfcFunction.getExportingParameters();
                    // The special display values for data cells come from E_S_SPECIAL_VALUES and
                    // are stored unchanged.
                    IRfcStructure structure1 = exportingParameters.getStructure("E_S_SPECIAL_VALUES");
                    this.propertyDataCellDiff0 = structure1.getString("DATA_CELL_DIFF0");
                    this.propertyDataCellNotExist = structure1.getString("DATA_CELL_NOT_EXIST");
                    this.propertyDataCellOverflow = structure1.getString("DATA_CELL_OVERFLOW");
                    this.propertyDataCellMixedValue = structure1.getString("DATA_CELL_MIXED_VALUE");
                    this.propertyDataCellShowMixedValues = new Boolean(structure1.getBoolean("DATA_CELL_SHOW_MIXED_VALUES"));
                    this.propertyDataCellNoAuthorization = structure1.getString("DATA_CELL_NO_AUTHORIZATION");
                    this.propertyStatisticSessionId = exportingParameters.getString("E_STATISTIC_SESSION_ID");
                    this.propertyMasterSystemHost = exportingParameters.getString("E_HOST");
                    IRfcStructure structure2 = exportingParameters.getStructure("E_S_GLOBAL_SETTINGS");
                    // Backend masks get lower-case letters for days and years, and for minutes and
                    // seconds. For example, "DD.MM.YYYY" becomes "dd.MM.yyyy" and "HH:MM:SS"
                    // becomes "HH:mm:ss"; the month M in the date mask and the hour H in the time
                    // mask stay upper case.
                    this.propertyDateFormatMask = String.instancehelper_replace(String.instancehelper_replace(structure2.getString("MASK_DATE"), 'D', 'd'), 'Y', 'y');
                    this.propertyTimeFormatMask = String.instancehelper_replace(String.instancehelper_replace(structure2.getString("MASK_TIME"), 'M', 'm'), 'S', 's');
                    var character = structure2.getString("GROUPCHAR");
                    // A null, empty or "_" group character becomes a blank; otherwise only its
                    // first character is kept.
                    if (character == null || String.instancehelper_length(character) == 0 || String.instancehelper_equals("_", (object)character))
                    {
                        this.propertyNumberGroupSymbol = new Character(' ');
                    }
                    else
                    {
                        this.propertyNumberGroupSymbol = new Character(String.instancehelper_charAt(character, 0));
                    }
                    var decimalChar = structure2.getString("DCPCHAR");
                    // Without a decimal character, one is derived from the group symbol: group '.'
                    // gives ',', group ',' gives '.', and any other group symbol, including the
                    // blank, gives '.'.
                    if (decimalChar == null || String.instancehelper_length(decimalChar) == 0)
                    {
                        if ('.' == this.propertyNumberGroupSymbol.charValue())
                        {
                            this.propertyNumberDecimalSymbol = new Character(',');
                        }
                        else if (',' == this.propertyNumberGroupSymbol.charValue())
                        {
                            this.propertyNumberDecimalSymbol = new Character('.');
                        }
                        else
                        {
                            this.propertyNumberDecimalSymbol = new Character('.');
                        }
                    }
                    else
                    {
                        this.propertyNumberDecimalSymbol = new Character(String.instancehelper_charAt(decimalChar, 0));
                    }
                    this.propertyValidationData = new Boolean(exportingParameters.getBoolean("E_VALIDATE_DATA"));
                    this.propertyStandardTransportSystemActive = new Boolean(exportingParameters.getBoolean("E_STANDARD_CTO_ACTIVE"));
                    // These exports are optional. When a field is absent, its property keeps its
                    // previous value, which is null on a first run.
                    if (exportingParameters.hasField("E_TRACE_ID"))
                    {
                        this.propertyRsttTraceId = exportingParameters.getString("E_TRACE_ID");
                    }
                    if (exportingParameters.hasField("E_TIME_ZONE"))
                    {
                        this.timeZone = new BWMasterSystemTimeZone(iRfcFunction);
                    }
                    if (exportingParameters.hasField("E_USER"))
                    {
                        this.propertyMasterSystemUser = exportingParameters.getString("E_USER");
                    }
                    // The tables structure is fetched again after execute so the returned rows are
                    // read.
                    tablesParameters = iRfcFunction.getTablesParameters();
                    if (tablesParameters.hasField("E_T_CAPABILITIES"))
                    {
                        this.capabilitiesTable = tablesParameters.getTable("E_T_CAPABILITIES");
                        this.reloadCapabilityService();
                    }
                    // Read-ahead results are processed only if they were requested before the
                    // call.
                    if (value != 0 && tablesParameters.hasField("E_T_READ_AHEAD_PROPERTIES"))
                    {
                        IRfcTable table = tablesParameters.getTable("E_T_READ_AHEAD_PROPERTIES");
                        int accessed = 0;
                        // With the shared cache, the rows are first searched for the time-stamp
                        // parameter. The whole shared map is rebuilt only when that row's value
                        // differs from the remembered stamp.
                        if (this.getServiceDescription().getUseStaticCache())
                        {
                            table.beforeFirstRow();
                            while (table.nextRow())
                            {
                                string objectName = ((IRfcStructure)table).getString("OBJECT");
                                string valueForParameterConsideringEmptyMark = this.getValueForParameterConsideringEmptyMark(table);
                                // Only the row named by the Java RSAdmin time-stamp property
                                // starts the refill logic; every other row is passed over in this
                                // loop.
                                if (objectName != null && String.instancehelper_length(objectName) > 0 && String.instancehelper_equals(ApplicationProperties.PROPERTY_JAVA_RSADMIN_TIME_STAMP.getName(), (object)objectName) && this.getServiceDescription().getUseStaticCache())
                                {
                                    lock (READ_MONITOR)
                                    {
                                        // The refill is skipped during RFC trace replay unless the
                                        // remembered stamp is empty. Example: the remembered stamp
                                        // is "-INITIAL-", the row stamp is T and no replay is
                                        // active, so the map is cleared, refilled, and the stamp
                                        // becomes T.
                                        if (!String.instancehelper_equals(globalRsadminParamTimeStamp, (object)valueForParameterConsideringEmptyMark) && (!this.getSessionAnchor().isRfcTraceReplayActive() || String.instancehelper_length(globalRsadminParamTimeStamp) <= 0))
                                        {
                                            lock (globalRsadminParameters)
                                            {
                                                // Clearing and refilling inside the map lock keeps
                                                // readers from seeing a partly rebuilt map. The
                                                // cursor is rewound first because the outer loop is
                                                // positioned on the time-stamp row.
                                                globalRsadminParameters.clear();
                                                table.beforeFirstRow();
                                                while (table.nextRow())
                                                {
                                                    string string2 = ((IRfcStructure)table).getString("OBJECT");
                                                    string valueForParameterConsideringEmptyMark2 = this.getValueForParameterConsideringEmptyMark(table);
                                                    if (string2 != null && String.instancehelper_length(string2) > 0)
                                                    {
                                                        // specialHandlingParameters runs for every row, so
                                                        // the type and version fields see each value while
                                                        // the map is rebuilt.
                                                        this.specialHandlingParameters(string2, valueForParameterConsideringEmptyMark2);
                                                        globalRsadminParameters.put((object)string2, (object)valueForParameterConsideringEmptyMark2);
                                                    }
                                                }
                                            }
                                            // A null stamp is stored as "", so it no longer equals
                                            // the sentinel at the check below.
                                            valueForParameterConsideringEmptyMark = valueForParameterConsideringEmptyMark != null ? valueForParameterConsideringEmptyMark : "";
                                            globalRsadminParamTimeStamp = valueForParameterConsideringEmptyMark;
                                            table.beforeFirstRow();
                                        }
                                        // Once the shared map holds a stamped load, whether from
                                        // this call or from an earlier instance, this instance
                                        // takes its type and version from the shared map, marks
                                        // the table as handled and stops scanning.
                                        if (!String.instancehelper_equals(globalRsadminParamTimeStamp, (object)RS_ADMINIS_INITIAL))
                                        {
                                            accessed = 1;
                                            this.specialHandlingParameters(ApplicationProperties.PROPERTY_MASTER_SYSTEM_TYPE.getName(), (string)globalRsadminParameters.get((object)ApplicationProperties.PROPERTY_MASTER_SYSTEM_TYPE.getName()));
                                            this.specialHandlingParameters(ApplicationProperties.PROPERTY_MASTER_SYSTEM_VERSION.getName(), (string)globalRsadminParameters.get((object)ApplicationProperties.PROPERTY_MASTER_SYSTEM_VERSION.getName()));
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // This branch is reached when the local cache is used, or when the shared
                        // cache had no time-stamp row or still holds the sentinel. In the shared
                        // case, rows are stored as returned, without specialHandlingParameters or
                        // timespan mask formatting; in the local case, both are applied.
                        if (accessed == 0)
                        {
                            table.beforeFirstRow();
                            while (table.nextRow())
                            {
                                string paramName = ((IRfcStructure)table).getString("OBJECT");
                                string paramValue = this.getValueForParameterConsideringEmptyMark(table);
                                if (paramName != null && String.instancehelper_length(paramName) > 0)
                                {
                                    if (this.getServiceDescription().getUseStaticCache())
                                    {
                                        lock (globalRsadminParameters)
                                        {
                                            globalRsadminParameters.put((object)paramName, (object)paramValue);
                                        }
                                    }
                                    else
                                    {
                                        this.specialHandlingParameters(paramName, paramValue);
                                        // Only entries in the local cache receive the timespan
                                        // mask with lower-case m and s.
                                        this.localRsadminParameters.put((object)paramName, (object)this.timeSpanMaskFormatting(paramName, paramValue));
                                    }
                                }
                            }
                        }
                    }
                }
                this.propertiesInitialized = true;
            }
        }

        // Creates a capability service for the same system alias, hands it the current
        // capabilitiesTable under the key BW_CAPABILITIES, and passes this service to
        // createService. It uses whatever capabilitiesTable holds at the time of the call, so it
        // belongs after initializeProperties has filled the table.
        [LineNumberTable(new byte[] { 162, 173, 118, 113, 119, 110 })]
        public virtual void reloadCapabilityService()
        {
            dramevel.ip.bi.@base.application.environment.ICapabilityServiceDescription iCapabilityServiceDescription = (dramevel.ip.bi.@base.application.environment.ICapabilityServiceDescription)(object)global::dramevel.ip.bi.@base.application.environment.ICapabilityService.SERVICE_TYPE.createServiceDescription((ISessionBoundObject)this.getServiceManager());
            iCapabilityServiceDescription.setSystemAlias(this.getSystemDescription().getSystemAlias());
            iCapabilityServiceDescription.getPropertiesExt().put((object)"BW_CAPABILITIES", (object)this.capabilitiesTable);
            ((IServiceDescription)iCapabilityServiceDescription).createService(this.getServiceManager(), (object)this);
        }

        // Maps the VALUE column of the current row: "" becomes null (no value), "<empty>" becomes
        // "" (a value that is empty), and anything else is returned unchanged. The order matters:
        // checked the other way round, "<empty>" would first become "" and then null.
        [LineNumberTable(new byte[] { 161, 125, 236, 69, 112, 194, 112, 166 })]
        private string getValueForParameterConsideringEmptyMark(IRfcTable table)
        {
            var value = ((IRfcStructure)table).getString("VALUE");
            if (String.instancehelper_equals("", (object)value))
            {
                value = null;
            }
            if (String.instancehelper_equals("<empty>", (object)value))
            {
                value = "";
            }
            return value;
        }

        // Keeps the type and version fields in step with parameter values as they are cached;
        // other names are ignored. For the version, "7" sets 7, while "abc", an empty text or null
        // sets 0. "0" or "-2" parse but leave the field unchanged, because only positive numbers
        // are stored.
        [LineNumberTable(new byte[] { 161, 144, 117, 103, 154, 130, 146, 135, 103, 159,
        27, 102, 140, 101, 172 })]
        private void specialHandlingParameters(string parameter, string value)
        {
            if (String.instancehelper_equals(ApplicationProperties.PROPERTY_MASTER_SYSTEM_TYPE.getName(), (object)parameter))
            {
                this.propertyMasterSystemType = value;
            }
            else if (String.instancehelper_equals(ApplicationProperties.PROPERTY_MASTER_SYSTEM_VERSION.getName(), (object)parameter))
            {
                var versionText = value;
                if (versionText != null && String.instancehelper_length(versionText) > 0)
                {
                    try
                    {
                        int version = Integer.parseInt(versionText);
                        if (version > 0)
                        {
                            this.propertyMasterSystemVersion = new Integer(version);
                        }
                    }
                    catch (NumberFormatException)
                    {
                        this.propertyMasterSystemVersion = new Integer(0);
                    }
                }
                else
                {
                    this.propertyMasterSystemVersion = new Integer(0);
                }
            }
        }

        // For the timespan mask parameter only, every M becomes m and every S becomes s, so
        // "HH:MM:SS" becomes "HH:mm:ss". Any other name, or a null value, passes through
        // unchanged. replaceAll takes regular expressions, which here match only the plain
        // letters.
        [LineNumberTable(new byte[] { 162, 131, 127, 2, 114, 146 })]
        private string timeSpanMaskFormatting(string parameter, string value)
        {
            if (parameter != null && value != null && String.instancehelper_equals(ApplicationProperties.PROPERTY_TIMESPAN_FORMAT_MASK.getName(), (object)parameter))
            {
                value = String.instancehelper_replaceAll(value, "M", "m");
                value = String.instancehelper_replaceAll(value, "S", "s");
            }
            return value;
        }

        // Calls BICS_CONS_GET_RSADMIN_PARAM without adding rows to C_T_PARAMETER, unlike
        // getRsadminParameter, and puts every returned row into the cache chosen by
        // getUseStaticCache. Entries are added or overwritten, never removed, and neither special
        // handling nor mask formatting is applied. Exceptions are caught and mapped, leaving the
        // cache with whatever rows were stored before the failure.
        [LineNumberTable(new byte[] { 162, 2, 113, 135, 103, 140, 112, 108, 108, 101,
        109, 137, 239, 60, 8, 255, 111, 75, 108, 101, 109, 137, 240, 60, 255,
        32, 72, 166 })]
        private void getRsadminParameters()
        {
            try
            {
                IRfcFunction iRfcFunction = this.getRfcProxy().createFunctionWithoutGracefulFailure("BICS_CONS_GET_RSADMIN_PARAM");
                IRfcStructure tablesParameters = iRfcFunction.getTablesParameters();
                iRfcFunction.execute();
                IRfcTable table = tablesParameters.getTable("C_T_PARAMETER");
                var useStaticCache = this.getServiceDescription().getUseStaticCache();
                if (useStaticCache)
                {
                    lock (globalRsadminParameters)
                    {
                        // The whole refill runs under the map lock, so a reader of the shared map
                        // sees either none or all of these rows added.
                        if (((List)table).size() > 0)
                        {
                            while (table.nextRow())
                            {
                                string objectName = ((IRfcStructure)table).getString("OBJECT");
                                string valueForParameterConsideringEmptyMark = this.getValueForParameterConsideringEmptyMark(table);
                                globalRsadminParameters.put((object)objectName, (object)valueForParameterConsideringEmptyMark);
                            }
                        }
                    }
                }
                else if (((List)table).size() > 0)
                {
                    while (table.nextRow())
                    {
                        string paramName = ((IRfcStructure)table).getString("OBJECT");
                        string paramValue = this.getValueForParameterConsideringEmptyMark(table);
                        this.localRsadminParameters.put((object)paramName, (object)paramValue);
                    }
                }
            }
            catch (System.Exception e)
            {
                Exception result = (Exception)Throwable.__map(e, true);
            }
        }

        // Copies the active cache into a new Properties object. Null keys are skipped and null
        // values become "", because Properties rejects null. With the shared cache, the copy is
        // made and returned inside the lock, giving a consistent snapshot. Example: a cache of
        // {A=null, B="1"} yields A="" and B="1".
        [LineNumberTable(new byte[] { 
        162, 36, 134, 112, 108, 127, 2, 114, 102, 103,
        135, 234, 58, 40, 255, 13, 76, 127, 6, 116,
        103, 103, 135, 235, 58, 233, 75 })]
        public override Properties getCachedProperties()
        {
            Properties properties = new Properties();
            if (this.getServiceDescription().getUseStaticCache())
            {
                lock (globalRsadminParameters)
                {
                    Iterator iterator = globalRsadminParameters.keySet().iterator();
                    while (iterator.hasNext())
                    {
                        string key = (string)iterator.next();
                        string value = (string)globalRsadminParameters.get((object)key);
                        if (key != null)
                        {
                            if (value == null)
                            {
                                value = "";
                            }
                            ((Hashtable)properties).put((object)key, (object)value);
                        }
                    }
                    return properties;
                }
            }
            // Without the shared cache, the local map is copied without a lock.
            Iterator iterator2 = this.localRsadminParameters.keySet().iterator();
            while (iterator2.hasNext())
            {
                string key2 = (string)iterator2.next();
                string value = (string)this.localRsadminParameters.get((object)key2);
                if (key2 != null)
                {
                    if (value == null)
                    {
                        value = "";
                    }
                    ((Hashtable)properties).put((object)key2, (object)value);
                }
            }
            return properties;
        }

        // Resolves a name against a fixed list of settings held in fields, compared
        // case-sensitively; the first match wins, and its field is returned even if null. The
        // thread limit and the warm-up flag are computed on first request and kept.
        // CHECK_B4HANA_BACKEND, compared ignoring case, returns Integer 1 or 0 from the capability
        // table when that table exists. Every other name, including CHECK_B4HANA_BACKEND without a
        // capability table, is looked up through getRsadminParameter.
        [LineNumberTable(new byte[] { 44, 117, 167, 117, 167, 117, 167, 117, 167, 117,
        167, 117, 167, 117, 167, 117, 167, 117, 167, 117, 167, 117, 167, 117,
        167, 117, 167, 117, 167, 117, 167, 117, 167, 117, 107, 145, 145, 109,
        133, 135, 103, 162, 127, 12, 134, 237, 69, 199, 117, 107, 113, 127,
        1, 108, 101, 172, 167, 117, 167, 117, 167, 123, 172 })]
        public override object getProperty(string propertyName)
        {
            if (String.instancehelper_equals(ApplicationProperties.PROPERTY_DISPLAY_MIXED_VALUES.getName(), (object)propertyName))
            {
                return this.propertyDataCellShowMixedValues;
            }
            if (String.instancehelper_equals(ApplicationProperties.PROPERTY_MASTER_SYSTEM_USER_NAME.getName(), (object)propertyName))
            {
                return this.propertyMasterSystemUser;
            }
            if (String.instancehelper_equals(ApplicationProperties.PROPERTY_DISPLAY_VALUE_DIFF0.getName(), (object)propertyName))
            {
                return this.propertyDataCellDiff0;
            }
            if (String.instancehelper_equals(ApplicationProperties.PROPERTY_DISPLAY_VALUE_MIXED_VALUE.getName(), (object)propertyName))
            {
                return this.propertyDataCellMixedValue;
            }
            if (String.instancehelper_equals(ApplicationProperties.PROPERTY_DISPLAY_VALUE_NO_AUTHORIZATION.getName(), (object)propertyName))
            {
                return this.propertyDataCellNoAuthorization;
            }
            if (String.instancehelper_equals(ApplicationProperties.PROPERTY_DISPLAY_VALUE_NOT_EXIST.getName(), (object)propertyName))
            {
                return this.propertyDataCellNotExist;
            }
            if (String.instancehelper_equals(ApplicationProperties.PROPERTY_STATISTIC_SESSION_ID.getName(), (object)propertyName))
            {
                return this.propertyStatisticSessionId;
            }
            if (String.instancehelper_equals(ApplicationProperties.PROPERTY_DISPLAY_VALUE_OVERFLOW.getName(), (object)propertyName))
            {
                return this.propertyDataCellOverflow;
            }
            if (String.instancehelper_equals(ApplicationProperties.PROPERTY_MASTER_SYSTEM_SERVER_NAME.getName(), (object)propertyName))
            {
                return this.propertyMasterSystemHost;
            }
            if (String.instancehelper_equals(ApplicationProperties.PROPERTY_NUMBER_DECIMAL_SEPARATOR_SYMBOL.getName(), (object)propertyName))
            {
                return this.propertyNumberDecimalSymbol;
            }
            if (String.instancehelper_equals(ApplicationProperties.PROPERTY_NUMBER_GROUP_SEPARATOR_SYMBOL.getName(), (object)propertyName))
            {
                return this.propertyNumberGroupSymbol;
            }
            if (String.instancehelper_equals(ApplicationProperties.PROPERTY_TIME_FORMAT_MASK.getName(), (object)propertyName))
            {
                return this.propertyTimeFormatMask;
            }
            if (String.instancehelper_equals(ApplicationProperties.PROPERTY_DATE_FORMAT_MASK.getName(), (object)propertyName))
            {
                return this.propertyDateFormatMask;
            }
            if (String.instancehelper_equals(ApplicationProperties.PROPERTY_DATA_VALIDATION.getName(), (object)propertyName))
            {
                return this.propertyValidationData;
            }
            if (String.instancehelper_equals(ApplicationProperties.PROPERTY_MASTER_SYSTEM_STANDARD_TRANSPORT_SYSTEM.getName(), (object)propertyName))
            {
                return this.propertyStandardTransportSystemActive;
            }
            if (String.instancehelper_equals(ApplicationProperties.PROPERTY_RSTT_TRACE_ID.getName(), (object)propertyName))
            {
                return this.propertyRsttTraceId;
            }
            if (String.instancehelper_equals(ApplicationProperties.PROPERTY_MAX_NUMBER_OF_ADDITIONAL_THREADS.getName(), (object)propertyName))
            {
                if ((object)this.propertyMaxNumberOfThreads == null)
                {
                    // Missing, empty or unparsable text gives 10, and negative numbers are clamped
                    // to 0: "4" gives 4, "-3" gives 0 and "x" gives 10.
                    var parameterValue = this.getRsadminParameter(ApplicationProperties.PROPERTY_MAX_NUMBER_OF_ADDITIONAL_THREADS.getName());
                    if (parameterValue == null || String.instancehelper_length(parameterValue) == 0)
                    {
                        this.propertyMaxNumberOfThreads = new Integer(10);
                    }
                    else
                    {
                        try
                        {
                            int threadCount = Integer.parseInt(parameterValue);
                            if (threadCount < 0)
                            {
                                threadCount = 0;
                            }
                            this.propertyMaxNumberOfThreads = new Integer(threadCount);
                        }
                        catch (NumberFormatException)
                        {
                            this.propertyMaxNumberOfThreads = new Integer(10);
                        }
                    }
                }
                return this.propertyMaxNumberOfThreads;
            }
            if (String.instancehelper_equals(ApplicationProperties.PROPERTY_BICS_WARM_UP_CACHE_FOR_BINDING.getName(), (object)propertyName))
            {
                if ((object)this.propertyBicsWarmUpCacheForBinding == null)
                {
                    var parameterValue = this.getRsadminParameter(ApplicationProperties.PROPERTY_BICS_WARM_UP_CACHE_FOR_BINDING.getName());
                    // Only "X" or "x" counts as true; any other text, or null, gives false. The
                    // result is kept, so later changes to the parameter do not reach this
                    // instance.
                    if (parameterValue != null && String.instancehelper_equals(String.instancehelper_toUpperCase(parameterValue, Locale.ENGLISH), (object)"X"))
                    {
                        this.propertyBicsWarmUpCacheForBinding = new Boolean(true);
                    }
                    else
                    {
                        this.propertyBicsWarmUpCacheForBinding = new Boolean(false);
                    }
                }
                return this.propertyBicsWarmUpCacheForBinding;
            }
            if (String.instancehelper_equals(ApplicationProperties.PROPERTY_MASTER_SYSTEM_TYPE.getName(), (object)propertyName))
            {
                return this.propertyMasterSystemType;
            }
            if (String.instancehelper_equals(ApplicationProperties.PROPERTY_MASTER_SYSTEM_VERSION.getName(), (object)propertyName))
            {
                return this.propertyMasterSystemVersion;
            }
            if (String.instancehelper_equalsIgnoreCase("CHECK_B4HANA_BACKEND", propertyName) && this.capabilitiesTable != null)
            {
                return Integer.valueOf(this.isBW4Hana());
            }
            return this.getRsadminParameter(propertyName);
        }

        public override bool isShareable()
        {
            return true;
        }

        // Empty hooks: RFC calls made through this service are neither prepared nor post-processed
        // here.
        public override void doPostProcessing(IRfcFunction function)
        {
        }

        public override void doPreProcessing(IRfcFunction function)
        {
        }

        // Runs base initialization only when the service is applicable, then optionally resets the
        // shared cache, then reads settings. The reset clears the shared map under READ_MONITOR
        // and sets the stamp back to the sentinel. An empty shared map also makes
        // initializeProperties request read-ahead again. initializeProperties runs even when the
        // service is not applicable.
        [LineNumberTable(new byte[] { 160, 119, 107, 198, 112, 108, 42, 191, 12, 170, 102 })]
        public override void initialization()
        {
            if (base.isApplicable())
            {
                base.initialization();
            }
            if (this.getServiceDescription().isResetStaticCachesOnce())
            {
                lock (READ_MONITOR)
                {
                    globalRsadminParameters.clear();
                }
                globalRsadminParamTimeStamp = RS_ADMINIS_INITIAL;
            }
            this.initializeProperties();
        }

        // Tears down base state only when the service is applicable; both caches are left as they
        // are.
        [LineNumberTable(new byte[] { 160, 136, 107, 134 })]
        public override void destroy()
        {
            if (base.isApplicable())
            {
                base.destroy();
            }
        }

        // Tells the backend through BICS_CONS_SET_SYSTEM_MSG_MODE whether system messages show
        // once a day. Nothing is sent when the service is not applicable or the function cannot be
        // created.
        [LineNumberTable(new byte[] { 159, 8, 131, 107, 145, 102, 113, 167 })]
        public virtual void setSystemMessageDisplayOnceADay(bool onceADay)
        {
            int active = onceADay ? 1 : 0;
            if (base.isApplicable())
            {
                IRfcFunction iRfcFunction = this.getRfcProxy().createFunctionWithGracefulFailure("BICS_CONS_SET_SYSTEM_MSG_MODE");
                if (iRfcFunction != null)
                {
                    iRfcFunction.getImportingParameters().set("I_ACTIVE", active != 0);
                    iRfcFunction.execute();
                }
            }
        }

        public virtual TimeZone getUsersDefaultTimeZone()
        {
            return this.timeZone;
        }

        // With putIntoCache, loads all returned parameters into the active cache and returns a
        // copy of it, so older cached entries are included too. Without it, the same backend call
        // fills a temporary map and the caches are untouched; a call that fails before returning
        // rows yields an empty result. Null values become "" on both paths.
        [LineNumberTable(new byte[] { 
        158, 225, 99, 134, 134, 167, 166, 113, 135, 103,
        141, 109, 101, 110, 138, 103, 103, 135, 235, 56,
        255, 33, 76, 198, 103, 127, 1, 143, 103, 103,
        135, 236, 57, 233, 74 })]
        public override Properties getAllProperties(bool putIntoCache)
        {
            if (putIntoCache)
            {
                this.getRsadminParameters();
                return this.getCachedProperties();
            }
            HashMap hashMap = new HashMap();
            try
            {
                IRfcFunction iRfcFunction = this.getRfcProxy().createFunctionWithoutGracefulFailure("BICS_CONS_GET_RSADMIN_PARAM");
                IRfcStructure tablesParameters = iRfcFunction.getTablesParameters();
                iRfcFunction.execute();
                IRfcTable table = tablesParameters.getTable("C_T_PARAMETER");
                if (((List)table).size() > 0)
                {
                    while (table.nextRow())
                    {
                        string objectName = ((IRfcStructure)table).getString("OBJECT");
                        var paramValue = this.getValueForParameterConsideringEmptyMark(table);
                        if (objectName != null)
                        {
                            if (paramValue == null)
                            {
                                paramValue = "";
                            }
                            ((Map)hashMap).put((object)objectName, (object)paramValue);
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                Exception result = (Exception)Throwable.__map(e, true);
            }
            Properties properties = new Properties();
            Iterator iterator = ((Map)hashMap).keySet().iterator();
            while (iterator.hasNext())
            {
                string key = (string)iterator.next();
                var entryValue = (string)((Map)hashMap).get((object)key);
                if (key != null)
                {
                    if (entryValue == null)
                    {
                        entryValue = "";
                    }
                    ((Hashtable)properties).put((object)key, (object)entryValue);
                }
            }
            return properties;
        }

        // Returns the live table, including its current row position; it is null until
        // initializeProperties receives capabilities.
        public virtual IRfcTable getCapabilitiesTable()
        {
            return this.capabilitiesTable;
        }

        // Same scan as isBW4Hana but for CAPABILITY 15, returned as Integer 1 or 0;
        // capabilitiesTable must be non-null.
        [LineNumberTable(new byte[] { 162, 158, 98, 107, 101, 108, 113, 104, 98, 229, 
        59, 237, 72 })]
        private object supportsDocumentApplication()
        {
            int supported = 0;
            this.capabilitiesTable.beforeFirstRow();
            while (this.capabilitiesTable.hasNext())
            {
                this.capabilitiesTable.nextRow();
                int capability = ((IRfcStructure)this.capabilitiesTable).getInt("CAPABILITY");
                if (capability == 15)
                {
                    supported = 1;
                    break;
                }
            }
            return Integer.valueOf(supported);
        }

        // Bridge that returns the typed description through the general IServiceDescription type.
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [IKVM.Attributes.NameSigAttribute("getServiceDescription", "()Ldramevel.ip.bi.base.application.service.IServiceDescription;")]
        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual IServiceDescription getServiceDescriptionBridge()
        {
            return this.getServiceDescription();
        }

        // Explicit interface implementation that forwards IService.getApplication to
        // __n1756ead56718482edca34106.
        [HideFromJava]
        IApplication IService.getApplication()
        {
            return this.__n1756ead56718482edca34106();
        }

        // IService.getServiceDescription is routed through the bridge, so it yields this class's
        // typed description.
        [HideFromJava]
        IServiceDescription IService.getServiceDescription()
        {
            return this.getServiceDescriptionBridge();
        }
    }
}

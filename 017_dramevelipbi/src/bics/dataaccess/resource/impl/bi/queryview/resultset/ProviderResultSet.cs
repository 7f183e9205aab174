/*
 * Holds one query-view result set fetched from the backend by remote function calls, and lets
 * callers read it, open detail sets, write values back and fetch it again. execute builds the
 * BICS_PROV_GET_RESULT_SET call from the query view and from flags kept here (refresh, delta,
 * auto-retry). It then maps the returned state code and, unless the result is too large or failed,
 * fills the row and column axes and the data cells from the returned tables. setNewValues and
 * verifyNewValues send changed and lock-affected cells back with their characteristic context, and
 * attach backend messages to the cells they concern. Auto-retry bookkeeping, the delta flag, the
 * interned data-cell settings and the detail sets persist across executions until destroy or
 * clear.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset {
    
    
    /// <summary>
    /// Implements the base result-set interface and the optional data-entry, details, drill,
    /// refresh, delta-update and auto-retry interfaces; the attribute and the implements list name
    /// the same eight interfaces.
    /// </summary>
    [IKVM.Attributes.ImplementsAttribute(new string[] {
                "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderResultSet", 
                "dramevel.ip.bi.base.application.base.impl.IDestructible", 
                "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderResultSetD" +
                    "ataEntrySupport", 
                "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderResultSe" +
                    "tDetails", 
                "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDrillOp" +
                    "erationSupport", 
                "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsRefreshS" +
                    "upport", 
                "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDeltaUpdate" +
                    "Support", 
                "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderResultSetA" +
                    "utoRetry"})]
    public class ProviderResultSet : java.lang.Object, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderResultSet, dramevel.ip.bi.@base.application.@base.impl.IDestructible, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderResultSetDataEntrySupport, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderResultSetDetails, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDrillOperationSupport, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsRefreshSupport, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDeltaUpdateSupport, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderResultSetAutoRetry {
        
        // True while the result set is in auto-retry mode. execute sets it when the backend
        // reports an auto-retry or returns state 6 with budget left, and setAutoRetry sets it
        // directly. While it is true, execute requests no delta update and ignores
        // E_AUTORETRY_OCCURRED.
        protected internal bool autoRetry;
        
        // Set by setAutoRetry(false) when leaving auto-retry mode. The next execute consumes it
        // once and sends I_CONFIRM_AUTORETRY if the backend function declares that field.
        private bool resetAutoRetry;
        
        // Retry budget. It grows by 4 each time execute enters auto-retry and shrinks by 1, never
        // below zero, on each clean E_AUTORETRY_OCCURRED response outside auto-retry or on
        // setAutoRetry(false). At 16 or more, state 6 no longer starts an auto-retry. Example:
        // four retry starts from 0 without decay reach 16; a counter of 4 followed by three clean
        // responses drops to 1.
        private int autoRetryCounter;
        
        // True when the last execute received E_DELTA_UPDATE set. It is handed to dataCells.setup
        // and is cleared at the start of each execute and by resetCurrentResultSetDeltaUpdate.
        private bool currentResultSetIsDeltaUpdate;
        
        // Detail result sets created by getDetails. Here only destroy consumes them; clear leaves
        // the list as it is.
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        [IKVM.Attributes.Signature("Ljava/util/ArrayList<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/queryview/res" +
            "ultset/ProviderResultSetDetails;>;")]
        private java.util.ArrayList detailsList;
        
        // Maps a data-cell settings value to its stored instance. Lookups rely on the settings
        // type's equality and hash code, so equal settings resolve to one stored entry and one id.
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        [IKVM.Attributes.Signature("Ljava/util/HashMap<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/queryview/res" +
            "ultset/ProviderRsDataCellSettings;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/queryv" +
            "iew/resultset/ProviderRsDataCellSettings;>;")]
        private java.util.HashMap cellSettings;
        
        // Stored settings in id order. The entry at position n carries id n, so getDataCellSetting
        // resolves an id by list index.
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        [IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/queryview/res" +
            "ultset/ProviderRsDataCellSettings;>;")]
        private java.util.List cellSettingsList;
        
        // Owning query view, which supplies the RFC proxy, axes, conditions, limits and message
        // manager. destroy and clear null it, after which any method that reaches through it
        // fails.
        protected internal ProviderQueryView queryView;
        
        // Currency and unit container. Every execute adds E_TH_CURRENCY_UNIT and E_T_CUDIM_INFO to
        // it, and it is passed to the data cells and to each detail result set.
        internal ProviderRsCurrencyUnitContainer currencyUnit;
        
        // Row axis. It is created on the first execute that gets past the failure checks and is
        // set up again on later ones. It is destroyed and nulled on a size-limit or data-access
        // failure, so it can be null between executions.
        internal ProviderRsAxis rows;
        
        // Column axis, with the same lifecycle as rows.
        internal ProviderRsAxis columns;
        
        // Data-cell grid, created lazily in execute. Unlike the axes it survives a failed execute.
        // Several delegating methods dereference it without a null check, so they need at least
        // one execute that got past the failure checks.
        internal ProviderRsDataCells dataCells;
        
        // Refresh request set by refreshData. execute sends it as I_REFRESH_DATA when both
        // I_REFRESH_DATA and I_APPLICATION_HANDLE exist, and clears it after every call, so a
        // request covers exactly one execution.
        private bool cfc;
        
        // Column count times row count from the last execute, capped at int.MaxValue. It is reset
        // to zero at the start of each execute.
        private int resultSetSize;
        
        // Outcome of the last execute. It is NO_DATA_AVAILABLE unless the returned code maps to
        // another state; setAutoRetry(true) and getDetails can also overwrite it.
        private dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State state;

        // Rollup date and time from E_S_STATE, converted to a Date. An execute whose response
        // lacks E_S_STATE leaves this and the maximum value below unchanged.
        private java.util.Date dataUpToDateNess;
        
        private java.util.Date maxDataUpToDateNess;
        
        // This and the three accessors below are created on the first call to their getter and
        // reused afterwards. The structure or table passed on later calls is ignored.
        private dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.fieldaccessors.DataCellAccessor dataCellAccessor;
        
        private dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.fieldaccessors.TupleElementAccessor tupleElementAccessor;
        
        private dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberAccessor memberAccessor;
        
        private dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberPresentationAccessor memberPresentationAccessor;
        
        // Probe object reused by createDataCellSettings for map lookups. It is handed over to the
        // map when its settings are new, then nulled so the next call allocates a fresh probe.
        private dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsDataCellSettings temporaryCellSettings;
        
        // Key looked up in the service description's extended properties. Any non-null value makes
        // execute set I_OLAP_CACHE_WARM_UP when the function declares it.
        public const string OLAP_CACHE_WARM_UP_ONLY = "OLAP_CACHE_WARM_UP_ONLY";

        // Releases the result set. It drops the query view, destroys and nulls both axes, destroys
        // each detail set and empties the list, then destroys and nulls the data cells. The
        // currency container and cell settings stay referenced. A second call finds nulls and an
        // empty list, so it destroys nothing twice.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                    118, 135, 107, 107, 167, 107, 107, 167, 103, 54, 
                    210, 139, 107, 107, 135})]
        public virtual void destroy() {
            this.queryView = null;
            if ((this.rows != null)) {
                this.rows.destroy();
                this.rows = null;
            }
            if ((this.columns != null)) {
                this.columns.destroy();
                this.columns = null;
            }
            for (int i = 0; (i < this.detailsList.size()); i = (i + 1)) {
                ((ProviderResultSetDetails)(object)this.detailsList.get(i)).destroy();
            }
            // Emptied after destroying, so a repeated destroy does not destroy the same details
            // again.
            this.detailsList.clear();
            if ((this.dataCells != null)) {
                this.dataCells.destroy();
                this.dataCells = null;
            }
        }
        
        // Binds an empty result set to the query view; no backend call happens until execute. The
        // currency container is built from the application's mixed display value property.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                    84, 232, 43, 135, 135, 135, 135, 203, 139, 235, 
                    72, 118, 114})]
        public ProviderResultSet(ProviderQueryView queryView) {
            // The protected constructor repeats this same field initialisation, so changes here
            // belong there too.
            this.autoRetry = false;
            this.resetAutoRetry = false;
            this.autoRetryCounter = 0;
            this.currentResultSetIsDeltaUpdate = false;
            this.detailsList = new java.util.ArrayList();
            this.cellSettings = new java.util.HashMap();
            this.cellSettingsList = new java.util.ArrayList();
            // The query view and its application properties must be non-null here; the property
            // value is passed as is to the currency container.
            string mixedDisplayValue = queryView.getApplication().getProperties().getStringValue(dramevel.ip.bi.@base.application.ApplicationProperties.PROPERTY_DISPLAY_VALUE_MIXED_VALUE);
            ProviderQueryView setupQueryView = queryView;
            dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsCurrencyUnitContainer.exg();
            // setup is the single place where both constructors bind the query view and the
            // currency container.
            this.setup(setupQueryView, new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsCurrencyUnitContainer(mixedDisplayValue));
        }
        
        // Fetches the result set in one remote call and rebuilds this object from the response.
        // Import flags are set only when the function declares the field, so a backend lacking a
        // field receives no value for it. After the call the auto-retry bookkeeping runs first,
        // then the state code is mapped, then error text, freshness, the delta flag, master-data
        // checks and currency units are read. A size-limit or data-access failure stops before the
        // axes and cells are filled; otherwise conditions are re-validated last.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                    160, 99, 103, 135, 167, 127, 5, 117, 209, 103, 
                    112, 214, 159, 1, 209, 112, 123, 108, 101, 236, 
                    69, 107, 103, 112, 236, 69, 135, 167, 135, 103, 
                    168, 107, 112, 109, 103, 103, 110, 101, 108, 238, 
                    70, 109, 107, 159, 7, 107, 133, 107, 133, 107, 
                    133, 107, 133, 120, 103, 110, 107, 101, 107, 255, 
                    19, 69, 102, 109, 152, 107, 223, 15, 112, 109, 
                    127, 4, 223, 4, 127, 1, 103, 101, 199, 145, 
                    222, 191, 3, 109, 205, 105, 141, 107, 101, 201, 
                    118, 203, 159, 1, 102, 163, 110, 109, 107, 156, 
                    125, 107, 156, 189, 107, 178, 191, 6, 110, 141, 
                    113, 112, 10, 204})]
        public virtual void execute() {
            // Cleared up front, so a call that throws leaves size zero and no stale delta flag.
            this.resultSetSize = 0;
            this.currentResultSetIsDeltaUpdate = false;
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction rfc = this.createResultSetAccessRfc();
            // Warm-up is requested only when the service description carries
            // OLAP_CACHE_WARM_UP_ONLY with a non-null value and the function has
            // I_OLAP_CACHE_WARM_UP.
            if (((((dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryViewServiceDescription)this.queryView.getServiceDescription()).getPropertiesExt().get(OLAP_CACHE_WARM_UP_ONLY) != null) 
                        && rfc.getImportingParameters().hasField("I_OLAP_CACHE_WARM_UP"))) {
                rfc.getImportingParameters().set("I_OLAP_CACHE_WARM_UP", true);
            }
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure importParams = rfc.getImportingParameters();
            // Passes the query view's cell limit to the backend; the same limit is checked again
            // locally after the call.
            if (importParams.hasField("I_MAX_DATA_CELLS")) {
                importParams.set("I_MAX_DATA_CELLS", this.queryView.getResultSetSizeLimit());
            }
            // The refresh flag goes out only when both fields exist. cfc is cleared after the call
            // regardless, so on a backend lacking either field the refresh request is simply
            // dropped.
            if ((importParams.hasField("I_REFRESH_DATA") 
                        && importParams.hasField("I_APPLICATION_HANDLE"))) {
                importParams.set("I_REFRESH_DATA", this.cfc);
            }
            if (importParams.hasField("I_DELTA_UPDATE")) {
                // Delta is never requested in auto-retry mode, even when the query view enables
                // delta updates.
                if ((this.queryView.isDeltaUpdateEnabled() && !this.isAutoRetry())) {
                    importParams.set("I_DELTA_UPDATE", true);
                }
                else {
                    importParams.set("I_DELTA_UPDATE", false);
                }
            }
            // The one-shot confirmation is consumed here whether or not the backend declares
            // I_CONFIRM_AUTORETRY.
            if (this.resetAutoRetry) {
                this.resetAutoRetry = false;
                if (importParams.hasField("I_CONFIRM_AUTORETRY")) {
                    importParams.set("I_CONFIRM_AUTORETRY", true);
                }
            }
            dramevel.ip.bi.util.memory.MemoryCheck.assureCheckPoint(32);
            // Returns error text or null. Non-null text does not stop processing: the export
            // parameters are still read below.
            string errorMessage = rfc.execute();
            // The refresh request is spent by this call whatever its outcome.
            this.cfc = false;
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure exportParams = rfc.getExportingParameters();
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure tablesParams = rfc.getTablesParameters();
            // Backend auto-retry reports count only outside auto-retry. This block runs before the
            // state switch, so a response that reports an auto-retry and also returns state 6 ends
            // as DATA_ACCESS_PROBLEMS, because autoRetry is already true when case 6 is checked.
            if ((!this.autoRetry && exportParams.hasField("E_AUTORETRY_OCCURRED"))) {
                if (exportParams.getBoolean("E_AUTORETRY_OCCURRED")) {
                    this.autoRetry = true;
                    // Example: a counter of 0 becomes 4, and a later clean response brings it to
                    // 3.
                    this.autoRetryCounter = (this.autoRetryCounter + 4);
                }
                else {
                    if ((this.autoRetryCounter > 0)) {
                        this.autoRetryCounter = (this.autoRetryCounter - 1);
                    }
                }
            }
            // Start from NO_DATA_AVAILABLE; codes without a case, such as 0 or 2, keep it.
            int state = exportParams.getInt("E_STATE");
            this.state = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.NO_DATA_AVAILABLE;
            switch (state) {
                case 1:
                    
                    this.state = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.DATA_AVAILABLE;
                    break;
                case 3:
                    
                    this.state = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.USER_NOT_AUTHORIZED;
                    break;
                case 4:
                    
                    this.state = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.SIZE_LIMIT_EXCEEDED;
                    break;
                case 5:
                    
                    this.state = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.DATA_ACCESS_PROBLEMS;
                    break;
                // State 6 starts an auto-retry only when not already retrying and the budget is
                // below 16. Example: counter 12 leads to a retry, counter 16 and
                // STEP_FAILED_AUTORETRY; the next state 6 at counter 16 gives DATA_ACCESS_PROBLEMS
                // plus an error message with an empty argument.
                case 6:
                    if (!(this.autoRetry || (this.autoRetryCounter >= 16))) {
                        this.autoRetry = true;
                        this.autoRetryCounter = (this.autoRetryCounter + 4);
                        this.state = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.STEP_FAILED_AUTORETRY;
                    }
                    else {
                        this.state = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.DATA_ACCESS_PROBLEMS;
                        this.queryView.getMessageManagerBase().addMessage(dramevel.ip.bi.@base.application.message.Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException).TypeHandle), "DataAccessProblem", new object[] {
                                    ""});
                    }
                    break;
            }
            // Error text changes the state only when the backend returned no maximum message type.
            // When a message type is present, the mapped state stands and no warning is added
            // here.
            if ((errorMessage != null)) {
                string messageType = exportParams.getString("E_MAX_MESSAGE_TYPE");
                if (((messageType == null) 
                            || (messageType == ""))) {
                    this.state = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.DATA_ACCESS_PROBLEMS;
                    this.queryView.getMessageManagerBase().addMessage(dramevel.ip.bi.@base.application.message.Level.WARNING, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException).TypeHandle), "DataAccessProblem", new object[] {
                                errorMessage});
                }
            }
            // Freshness is updated only when E_S_STATE exists. Both the current and the maximum
            // timestamp come from the same structure through RsbolConverter.getDate.
            if (exportParams.hasField("E_S_STATE")) {
                dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure stateStructure = exportParams.getStructure("E_S_STATE");
                this.dataUpToDateNess = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.RsbolConverter.getDate(stateStructure.getCalendarDay("DATA_ROLLUP_DATE"), stateStructure.getTimeSpan("DATA_ROLLUP_TIME"));
                this.maxDataUpToDateNess = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.RsbolConverter.getDate(stateStructure.getCalendarDay("DATA_ROLLUP_DATE_MAX"), stateStructure.getTimeSpan("DATA_ROLLUP_TIME_MAX"));
            }
            // The delta flag follows the response: true only when E_DELTA_UPDATE exists and is
            // set.
            if ((exportParams.hasField("E_DELTA_UPDATE") 
                        && exportParams.getBoolean("E_DELTA_UPDATE"))) {
                this.currentResultSetIsDeltaUpdate = true;
            }
            else {
                this.currentResultSetIsDeltaUpdate = false;
            }
            // Master-data checks run only when the first table exists. The second table is fetched
            // without a presence check; updateMasterData skips either table when it is null or
            // empty.
            if (tablesParams.hasField("E_T_KID_MD_SID_CHK")) {
                this.updateMasterData(tablesParams.getTable("E_T_KID_MD_SID_CHK"), tablesParams.getTable("E_T_PART_IOBJ_MD_CHK"));
            }
            // Currency units are added before any failure check, so this runs even for calls whose
            // axes are dropped below.
            this.currencyUnit.add(exportParams.getTable("E_TH_CURRENCY_UNIT"), tablesParams.getTable("E_T_CUDIM_INFO"));
            int numberOfColumns = exportParams.getInt("E_N_COLUMNS");
            int numberOfRows = exportParams.getInt("E_N_ROWS");
            // The product is taken as long so large axes cannot wrap around. Example: 100000
            // columns times 30000 rows is 3,000,000,000 and is stored as 2147483647.
            long result = ((long)numberOfColumns * numberOfRows);
            if ((result >= 2147483647)) {
                this.resultSetSize = 2147483647;
            }
            else {
                this.resultSetSize = ((int)(result));
            }
            // Equality already counts as exceeded and overrides any mapped state. Example: with a
            // limit of 500000, 1000 columns times 500 rows trips it.
            if ((this.resultSetSize >= this.getQueryView().getResultSetSizeLimit())) {
                this.state = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.SIZE_LIMIT_EXCEEDED;
            }
            // On these two states the axes are destroyed and nulled, but the data cells keep their
            // previous content and conditions are not re-checked.
            if (((this.state == dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.SIZE_LIMIT_EXCEEDED) 
                        || (this.state == dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.DATA_ACCESS_PROBLEMS))) {
                this.clearRowsAndColumns();
                return ;
            }
            // Member dictionaries shared by both axes and the data cells. The presentation table
            // comes from the export-table accessor, not from the tables structure.
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable dictionaryTable = tablesParams.getTable("E_T_MEMBER");
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable dictionaryTablePresentation = rfc.getExportTableParameter("E_T_MEMBER_PRESENTATION");
            // Axes are created once and refilled on later executions, each bound to the query
            // view's axis of the same kind.
            if ((this.rows == null)) {
                this.rows = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsAxis(this, this.queryView.getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS));
            }
            // Each axis gets only its own tuple table and element count, plus the shared
            // dictionaries.
            this.rows.setup(tablesParams.getTable("E_T_ROWS"), dictionaryTable, dictionaryTablePresentation, numberOfRows);
            if ((this.columns == null)) {
                this.columns = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsAxis(this, this.queryView.getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS));
            }
            this.columns.setup(tablesParams.getTable("E_T_COLUMNS"), dictionaryTable, dictionaryTablePresentation, numberOfColumns);
            // Data cells are created once with the shared currency container.
            if ((this.dataCells == null)) {
                this.dataCells = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsDataCells(this, this.currencyUnit);
            }
            // The grid is sized by the returned column and row counts, and the delta flag read
            // above tells setup which mode this response is in.
            this.dataCells.setup(numberOfColumns, numberOfRows, tablesParams.getTable("E_T_DATA_CELLS"), dictionaryTable, dictionaryTablePresentation, this.currentResultSetIsDeltaUpdate);
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable activeConditionsTable = tablesParams.getTable("E_T_ACTIVE_CONDITIONS");
            java.util.List conditions = this.queryView.getConditions();
            // Every entry of getConditions must be a ProviderQvCondition for this cast. Each entry
            // is checked against the active-conditions table, with true as the second argument.
            for (int i = 0, conditionsSize = conditions.size(); (i < conditionsSize); i = (i + 1)) {
                dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.condition.ProviderQvCondition condition = ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.condition.ProviderQvCondition)(object)conditions.get(i));
                condition.checkValidity(activeConditionsTable, true);
            }
        }
        
        // Capped size from the last execute; zero before the first call.
        public virtual int getResultSetSize() {
            return this.resultSetSize;
        }
        
        internal virtual ProviderQueryView getQueryView() {
            return this.queryView;
        }
        
        public virtual ProviderRsDataCells getProviderDataCells() {
            return this.dataCells;
        }
        
        // Returns the row or column axis for ROWS or COLUMNS and null for any other value. It also
        // returns null before the first execute that gets past the failure checks and after a
        // size-limit or data-access failure.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                    161, 158, 107, 135, 107, 135})]
        public virtual ProviderRsAxis getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axis) {
            if ((axis == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS)) {
                return this.rows;
            }
            else {
                if ((axis == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS)) {
                    return this.columns;
                }
            }
            return null;
        }
        
        // Binds the query view and the currency container; both constructors call it.
        private void setup(ProviderQueryView queryView, ProviderRsCurrencyUnitContainer currencyUnit) {
            this.queryView = queryView;
            this.currencyUnit = currencyUnit;
        }
        
        // Overridable factory for the result-set function. It uses the proxy variant without
        // graceful failure; execute relies only on the fields it checks with hasField, apart from
        // E_STATE, E_N_COLUMNS, E_N_ROWS and the tables it reads directly.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(198)]
        protected internal virtual dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction createResultSetAccessRfc() {
            return this.queryView.getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_GET_RESULT_SET");
        }
        
        // Reflects both backend-reported and locally forced auto-retry.
        public virtual bool isAutoRetry() {
            return this.autoRetry;
        }
        
        // Applies the backend's master-data checks, deciding where new members may be entered. For
        // the first table it disallows new members on every query-view data cell that supports
        // member access, then re-allows them on cells whose "1KYF_" plus base characteristic name
        // equals KYFNM and whose check flag is not "X". For the second table it does the same for
        // characteristics, matching IOBJNM against the characteristic name and skipping names with
        // the "1KYF_" prefix. A null or empty table leaves its group untouched.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                    161, 35, 177, 125, 107, 12, 232, 71, 134, 103, 
                    140, 127, 3, 108, 127, 1, 108, 127, 12, 237, 61, 
                    233, 72, 171, 177, 125, 107, 13, 232, 71, 134, 
                    103, 140, 127, 3, 124, 127, 1, 127, 4, 108, 
                    238, 61, 233, 72, 171})]
        private void updateMasterData(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable unboundMD, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable boundMD) {
            if (((unboundMD != null) 
                        && !((unboundMD as java.util.List).isEmpty()))) {
                { 
                    // First pass resets every member-access cell to disallowed, so only cells
                    // named in the table end up allowed.
                    java.util.Iterator dataCellIterator = this.queryView.getDataCells().iterator();
                    for (; dataCellIterator.hasNext(); ) {
                        System.Object cell = dataCellIterator.next();
                        if ((cell is dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDataCellMemberAccess)) {
                            ((dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDataCellMemberAccess)cell).setNewMemberAllowed(false);
                        }
                    }
                }
                // beforeFirstRow followed by a do/while that calls nextRow first visits each row
                // once; the emptiness check above guarantees a first row exists.
                unboundMD.beforeFirstRow();
                do  {
                    unboundMD.nextRow();
                    string infoObject = unboundMD.getString("KYFNM");
                    // Any flag other than exactly "X" counts as new, including null or blank.
                    // Example: KYFNM "1KYF_SALES" with flag "" re-enables cells whose base
                    // characteristic name is "SALES".
                    bool isNewMember = (("X" == unboundMD.getString("MD_SID_CHK")) ? false : true);
                    if (((infoObject != null) 
                                && isNewMember)) {
                        { 
                            // Each qualifying table row scans all data cells again, so the cost is
                            // rows times cells.
                            java.util.Iterator matchingCellIterator = this.queryView.getDataCells().iterator();
                            for (; matchingCellIterator.hasNext(); ) {
                                System.Object cell = matchingCellIterator.next();
                                if (((cell is dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDataCellMemberAccess) 
                                            && (infoObject == string.Concat("1KYF_", ((dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDataCellMemberAccess)cell).getBaseCharacteristicName())))) {
                                    ((dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDataCellMemberAccess)cell).setNewMemberAllowed(isNewMember);
                                }
                            }
                        }
                    }
                }
                while (unboundMD.hasNext());
            }
            if (((boundMD != null) 
                        && !((boundMD as java.util.List).isEmpty()))) {
                { 
                    // First pass resets every planning-capable characteristic to disallowed.
                    java.util.Iterator characteristicIterator = this.queryView.getCharacteristics().iterator();
                    for (; characteristicIterator.hasNext(); ) {
                        System.Object characteristic = characteristicIterator.next();
                        if ((characteristic is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderQvCharacteristicMemberPlanning)) {
                            ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderQvCharacteristicMemberPlanning)characteristic).setNewMemberAllowed(false);
                        }
                    }
                }
                boundMD.beforeFirstRow();
                do  {
                    boundMD.nextRow();
                    string charName = boundMD.getString("IOBJNM");
                    bool newPart = (("X" == boundMD.getString("MD_SID_CHK")) ? false : true);
                    // Names with the "1KYF_" prefix are skipped, so characteristics with such
                    // names stay disallowed.
                    if (((charName != null) 
                                && (!charName.StartsWith("1KYF_", System.StringComparison.Ordinal) && newPart))) {
                        { 
                            java.util.Iterator matchingCharacteristicIterator = this.queryView.getCharacteristics().iterator();
                            for (; matchingCharacteristicIterator.hasNext(); ) {
                                System.Object characteristic = matchingCharacteristicIterator.next();
                                // A match needs both a provider object with equal name and
                                // planning support; other characteristics are ignored.
                                if ((((characteristic is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IBIProviderObject) 
                                            && (charName == ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IBIProviderObject)characteristic).getName())) 
                                            && (characteristic is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderQvCharacteristicMemberPlanning))) {
                                    ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderQvCharacteristicMemberPlanning)characteristic).setNewMemberAllowed(true);
                                }
                            }
                        }
                    }
                }
                while (boundMD.hasNext());
            }
        }
        
        // Destroys and nulls both axes, so getAxis returns null after a failed execute; data cells
        // and settings are kept.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                    161, 22, 107, 107, 135, 107, 107, 135})]
        private void clearRowsAndColumns() {
            if ((this.rows != null)) {
                this.rows.destroy();
                this.rows = null;
            }
            if ((this.columns != null)) {
                this.columns.destroy();
                this.columns = null;
            }
        }
        
        // Sends cell values to the backend and reports whether they were accepted. writeToBuffer
        // false calls BICS_PROV_SET_NEW_VALUES; true calls BICS_PROV_CHECK_NEW_VALUES with isValid
        // as I_WRITE_IF_VALID and fillDefault as I_INITIAL_AS_DEFAULT. The cell set is widened by
        // lock-map cells and filtered to data-entry capable cells. Each remaining cell becomes one
        // numbered row of I_TX_NEW_VALUES, and backend messages come back to the cell with their
        // number. Returns true when nothing needs sending.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                    158, 245, 105, 108, 191, 0, 145, 102, 98, 103, 
                    226, 70, 109, 99, 116, 102, 117, 101, 142, 110, 
                    174, 101, 110, 110, 114, 116, 227, 59, 233, 72, 
                    133, 163, 103, 194, 159, 5, 98, 101, 99, 110, 
                    108, 99, 133, 105, 137, 127, 5, 124, 195, 127, 
                    5, 124, 195, 103, 231, 41, 236, 92, 127, 8, 
                    226, 71, 102, 119, 105, 105, 101, 119, 105, 105, 
                    109, 237, 69, 119, 119, 99, 137, 110, 136, 110, 
                    140, 103, 102, 110, 243, 57, 233, 74, 233, 53, 
                    235, 80, 127, 5, 127, 5, 110, 105, 99, 137, 
                    110, 174, 110, 124, 142, 127, 12, 116, 127, 16, 
                    101, 159, 19, 194, 136, 110, 105, 105, 116, 115, 
                    147, 137, 140, 105, 105, 110, 113, 120, 101, 113, 
                    115, 150, 142, 140, 150, 113, 115, 133, 147, 145, 
                    150, 113, 115, 133, 211, 133, 140, 115, 145, 243, 
                    71, 127, 15, 113, 125, 118, 221, 113, 147, 131, 
                    105, 137, 115, 174, 115, 206, 110, 110, 127, 2, 
                    205, 103, 211, 132, 99, 110, 99, 113, 110, 137, 
                    105, 104, 103, 127, 2, 105, 135, 105, 113, 134, 
                    145, 105, 108, 152, 113, 105, 103, 105, 120, 179, 
                    230, 42, 236, 91, 228, 35, 238, 159, 148, 239, 
                    160, 141, 105, 134, 103, 191, 16, 105, 145, 107, 
                    162, 110, 135, 101, 110, 121, 114, 110, 101, 242, 
                    58, 233, 74, 162, 103, 223, 16, 105, 151, 107, 
                    194, 110, 103, 165, 110, 176, 110, 142, 103, 101, 
                    147, 142, 110, 142, 169, 99, 114, 137, 103, 110, 
                    115, 142, 105, 152, 122, 140, 110, 140, 110, 115, 
                    248, 33, 236, 53, 236, 125, 110, 135, 101, 110, 
                    121, 146, 110, 133, 242, 56, 233, 77})]
        private bool setNewValues(java.util.Set changedDataCells, bool writeToBuffer, bool isValid, bool fillDefault) {
            int writeToBufferIfValidInt = (writeToBuffer ? 1 : 0);
            int isValidInt = (isValid ? 1 : 0);
            int fillDefaultInt = (fillDefault ? 1 : 0);
            // Lock inputs: whether backend value locking is active, and whether the query view's
            // lock map has entries.
            int backendValueLocking = (this.queryView.isBackendValueLockingActive() ? 1 : 0);
            int isLockMap = ((this.queryView.getDataCellLockMap().size() <= 0) ? 0 : 1);
            // With no changed cells there is work only when backend locking is active and locks
            // exist, because the lock loop below then adds every lock's cell.
            if (((changedDataCells == null) 
                        || (changedDataCells.size() == 0))) {
                if ((backendValueLocking == 0)) {
                    return true;
                }
                if ((isLockMap == 0)) {
                    return true;
                }
            }
            dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.ProviderQvDataCellLockMap map = this.queryView.getDataCellLockMap();
            int isMapModified = 0;
            java.util.Set tmpDataCellLocks;
            // When locks exist a new set is built from the changed cells plus, for each lock, its
            // attached cell if backend locking is on or the lock is value-locked. isMapModified
            // records that at least one lock cell was added, which later enables LOCKED_VALUE.
            if (((map != null) 
                        && (map.size() > 0))) {
                if ((changedDataCells != null)) {
                    tmpDataCellLocks = new java.util.HashSet((map.size() + changedDataCells.size()));
                }
                else {
                    tmpDataCellLocks = new java.util.HashSet(map.size());
                }
                if ((changedDataCells != null)) {
                    tmpDataCellLocks.addAll(changedDataCells);
                }
                // Only the map keys (the locks) are used; entry values are not read.
                java.util.Iterator lockIterator = map.entrySet().iterator();
                for (; lockIterator.hasNext(); ) {
                    java.util.MapEntry cellLockEntry = ((java.util.MapEntry)(object)lockIterator.next());
                    dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.ProviderQvDataCellLock dataCellLock = ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.ProviderQvDataCellLock)(object)cellLockEntry.getKey());
                    if ((backendValueLocking != 0) 
                                || dataCellLock.isValueLocked()) {
                        tmpDataCellLocks.add(dataCellLock.getAttachedDataCell());
                        isMapModified = 1;
                    }
                }
            }
            else {
                // Without locks the caller's set itself is filtered below, so cells removed by the
                // data-entry check also leave the caller's set.
                tmpDataCellLocks = changedDataCells;
            }
            if ((tmpDataCellLocks == null)) {
                return true;
            }
            java.util.Iterator it = tmpDataCellLocks.iterator();
            for (; it.hasNext(); ) {
                int remove = 0;
                dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsDataCellBase dataCell = ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsDataCellBase)(object)it.next());
                // A cell is dropped when it is not data-entry enabled. It is also dropped when
                // either of its tuples is data-entry enabled but no longer listed among its axis's
                // data-entry tuples. Both axes must exist for this check.
                if ((dataCell.isDataEntryEnabled() == false)) {
                    remove = 1;
                }
                else {
                    dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsAxisTupleBase columnsTuple = dataCell.getColumnsTuple();
                    dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsAxisTupleBase rowsTuple = dataCell.getRowsTuple();
                    if (((columnsTuple != null) 
                                && ((columnsTuple is dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataEntrySupport) 
                                && (((dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataEntrySupport)columnsTuple).isDataEntryEnabled() 
                                && !(((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsAxis)this.getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS)).getDataEntryTuples().contains(columnsTuple)))))) {
                        remove = 1;
                    }
                    if (((rowsTuple != null) 
                                && ((rowsTuple is dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataEntrySupport) 
                                && (((dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataEntrySupport)rowsTuple).isDataEntryEnabled() 
                                && !(((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsAxis)this.getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS)).getDataEntryTuples().contains(rowsTuple)))))) {
                        remove = 1;
                    }
                }
                if ((remove != 0)) {
                    it.remove();
                }
            }
            java.util.Set items = tmpDataCellLocks;
            // Nothing left after filtering means no backend call and a true result.
            if ((items.size() == 0)) {
                return true;
            }
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction rfc;
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure importParams;
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure tablesParams;
            // writeToBuffer false selects the set function; true selects the check function, and
            // only the check function receives the two extra flags.
            if ((writeToBufferIfValidInt == 0)) {
                rfc = this.queryView.getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_SET_NEW_VALUES");
                importParams = rfc.getImportingParameters();
                tablesParams = rfc.getTablesParameters();
            }
            else {
                rfc = this.queryView.getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_CHECK_NEW_VALUES");
                importParams = rfc.getImportingParameters();
                tablesParams = rfc.getTablesParameters();
                importParams.set("I_WRITE_IF_VALID", (isValidInt != 0));
                importParams.set("I_INITIAL_AS_DEFAULT", (fillDefaultInt != 0));
            }
            // Builds I_T_INDEX_CATALOG from the row characteristics, then the column
            // characteristics, skipping structures and numbering from 1. count ends as the number
            // of catalogued characteristics and sizes each cell's context table. Example: rows
            // [structure, Country] and columns [Year] give INDEX 1 Country and INDEX 2 Year, with
            // count 2.
            java.util.List rows = this.queryView.getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS).getCharacteristics();
            java.util.List columns = this.queryView.getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS).getCharacteristics();
            int count = 0;
            java.util.Iterator characteristicsIterator = rows.iterator();
            int axIdx = 0;
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable indexDictionary = tablesParams.getTable("I_T_INDEX_CATALOG");
            // Two passes: after the rows are drained, the outer loop swaps the iterator to the
            // columns.
            for (; (axIdx < 2); axIdx = (axIdx + 1)) {
                for (; characteristicsIterator.hasNext(); ) {
                    dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IBIProviderObject characteristic = ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IBIProviderObject)(object)characteristicsIterator.next());
                    if ((characteristic is dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructure)) {
                        continue;
                    }
                    indexDictionary.appendRow();
                    count = (count + 1);
                    indexDictionary.set("INDEX", count);
                    indexDictionary.set("CHARACTERISTIC_ID", characteristic.getId());
                }
                characteristicsIterator = columns.iterator();
            }
            // CONTEXT_ID runs from 1 to numCells in iteration order, and dataCellArray[CONTEXT_ID
            // - 1] holds the matching cell; backend messages are routed back this way.
            it = items.iterator();
            int numCells = ((java.util.Set)items).size();
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable valueBuffer = importParams.getTable("I_TX_NEW_VALUES");
            dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsDataCellBase[] dataCellArray = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsDataCellBase[numCells];
            int counter = 1;
            // All rows are appended up front and then addressed by setRow. The optional-field
            // checks below decide which extra columns are written.
            valueBuffer.appendRows(numCells);
            int supportsLocking = (valueBuffer.hasField("LOCKED_VALUE") ? 1 : 0);
            int supportsDeleteField = (valueBuffer.hasField("DELETE") ? 1 : 0);
            int supportsNewValueText = (valueBuffer.hasField("NEW_VALUE_TEXT") ? 1 : 0);
            int upgradeNewMDActive = (this.queryView.getApplication().getProperties().getBooleanValue(dramevel.ip.bi.bundle.conv.dac.res.bi.Registrator.PROPERTY_BICS_NEW_MASTER_DATA) ? 1 : 0);
            // If new master data is enabled but the backend has no NEW_VALUE_TEXT field, an error
            // message is added and false is returned before any remote call. The message uses the
            // localized text, or a fixed English fallback when that text is empty.
            if (((supportsNewValueText == 0) 
                        && (upgradeNewMDActive != 0))) {
                string msg = dramevel.ip.bi.@base.service.localization.LocalizationService.getInstance(this.queryView.getApplication().getLocale()).getLocalizedString(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException).TypeHandle), "InvalidNewMasterData");
                if (((msg != null) 
                            && (msg.Length > 0))) {
                    this.queryView.getMessageManagerBase().addMessage(dramevel.ip.bi.@base.application.message.Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.application.message.impl.MessageManager).TypeHandle), "EmptyMessage", new object[] {
                                msg});
                }
                else {
                    this.queryView.getMessageManagerBase().addMessage(dramevel.ip.bi.@base.application.message.Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.application.message.impl.MessageManager).TypeHandle), "EmptyMessage", new object[] {
                                "The new master data creation is not supported by the backend. Action cancelled. Further" +
                                    " information can be found in the SAP Note 2603981."});
                }
                return false;
            }
            for (int tmpNumCells = 0; (tmpNumCells < numCells); tmpNumCells = (tmpNumCells + 1)) {
                dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsDataCellBase cell = ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsDataCellBase)(object)it.next());
                dataCellArray[(counter - 1)] = cell;
                valueBuffer.setRow(tmpNumCells);
                valueBuffer.set("CONTEXT_ID", counter++);
                valueBuffer.set("DATA_CELL_ID", cell.getKid());
                valueBuffer.set("OLD_VALUE", cell.getOriginalValue());
                // NEW_VALUE depends on the value type. Time spans and calendar days are converted
                // to integers and numbers pass through. Strings depend on the cell class and on
                // whether NEW_VALUE_TEXT is in use.
                dramevel.ip.bi.@base.application.@base.ValueType newValueType = cell.getValueType();
                if ((newValueType == dramevel.ip.bi.@base.application.@base.ValueType.TIMESPAN)) {
                    long timespan = cell.getTimeSpan();
                    int cellValue = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.RsbolConverter.timeSpanToInt(timespan);
                    valueBuffer.set("NEW_VALUE", cellValue);
                }
                else {
                    if ((newValueType == dramevel.ip.bi.@base.application.@base.ValueType.CALENDAR_DAY)) {
                        valueBuffer.set("NEW_VALUE", dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.RsbolConverter.dateToInt(cell.getDate()));
                    }
                    else {
                        if (cell.getValueType().isNumber()) {
                            valueBuffer.set("NEW_VALUE", cell.getValue());
                        }
                        else {
                            if (cell.getValueType().isString()) {
                                // With new master data active, a string cell whose value equals
                                // 2000009000 sends that number as NEW_VALUE and its string as
                                // NEW_VALUE_TEXT; for new-tuple cells the original value is
                                // tested. Other values are sent as they are. String cells of any
                                // other class write no NEW_VALUE.
                                if ((supportsNewValueText != 0) 
                                            && (upgradeNewMDActive != 0)) {
                                    if ((cell is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsDataCellString)) {
                                        if (((int)(cell as dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsDataCellString).getValue()) == 2000009000) {
                                            valueBuffer.set("NEW_VALUE", 2000009000);
                                            valueBuffer.set("NEW_VALUE_TEXT", cell.getString());
                                        }
                                        else {
                                            valueBuffer.set("NEW_VALUE", cell.getValue());
                                        }
                                    }
                                    else {
                                        if ((cell is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsDataCellNewTuples)) {
                                            if (((int)(cell as dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsDataCellNewTuples).getOriginalValue()) == 2000009000) {
                                                valueBuffer.set("NEW_VALUE", 2000009000);
                                                valueBuffer.set("NEW_VALUE_TEXT", cell.getString());
                                            }
                                            else {
                                                valueBuffer.set("NEW_VALUE", cell.getOriginalValue());
                                            }
                                        }
                                    }
                                }
                                else {
                                    if ((cell is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsDataCellString)) {
                                        valueBuffer.set("NEW_VALUE", cell.getValue());
                                    }
                                    else {
                                        if ((cell is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsDataCellNewTuples)) {
                                            valueBuffer.set("NEW_VALUE", cell.getOriginalValue());
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // CUDIM_ID is sent only for a non-empty currency or unit and only when the backend
                // has the field. The id comes from whichever of the two known classes the unit
                // belongs to; other classes write nothing.
                dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyUnit cellCurrencyUnit = cell.getCurrencyUnit();
                if (((cellCurrencyUnit != null) 
                            && (!cellCurrencyUnit.isEmpty() && valueBuffer.hasField("CUDIM_ID")))) {
                    if ((cellCurrencyUnit is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsCurrencyUnit)) {
                        valueBuffer.set("CUDIM_ID", ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsCurrencyUnit)cellCurrencyUnit).getCudimId());
                    }
                    else {
                        if ((cellCurrencyUnit is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsCurrencyUnitInfo)) {
                            valueBuffer.set("CUDIM_ID", ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsCurrencyUnitInfo)cellCurrencyUnit).getId());
                        }
                    }
                }
                if (valueBuffer.hasField("VALUE_TYPE")) {
                    valueBuffer.set("VALUE_TYPE", dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.RsbolConverter.valueTypeToInt(newValueType));
                }
                // NEW_DATA_CELL follows the columns tuple when it supports data entry, else the
                // rows tuple, else false. Example: an enabled rows tuple plus a columns tuple that
                // supports data entry but is disabled gives false.
                int newDataCellIndicator = 0;
                dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsAxisTupleBase cellColumnsTuple = cell.getColumnsTuple();
                dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsAxisTupleBase cellRowsTuple = cell.getRowsTuple();
                if (((cellRowsTuple != null) 
                            && (cellRowsTuple is dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataEntrySupport))) {
                    newDataCellIndicator = (((dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataEntrySupport)cellRowsTuple).isDataEntryEnabled() ? 1 : 0);
                }
                if (((cellColumnsTuple != null) 
                            && (cellColumnsTuple is dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataEntrySupport))) {
                    newDataCellIndicator = (((dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataEntrySupport)cellColumnsTuple).isDataEntryEnabled() ? 1 : 0);
                }
                valueBuffer.set("NEW_DATA_CELL", (newDataCellIndicator != 0));
                // LOCKED_VALUE is written only when the lock loop added cells, the backend has the
                // field, and this cell has a lock entry and is value-locked.
                if (((isMapModified != 0) 
                            && ((supportsLocking != 0) 
                            && ((map != null) 
                            && (map.containsDataCellLock(cell) 
                            && cell.isValueLocked()))))) {
                    valueBuffer.set("LOCKED_VALUE", true);
                }
                if ((supportsDeleteField != 0)) {
                    valueBuffer.set("DELETE", cell.isDeleteData());
                }
                // Context rows follow the catalog order: rows-tuple elements first, then
                // columns-tuple elements, with each non-structure element taking the next index,
                // as the catalog skips structures. A null member writes 2000009000, and a provider
                // object writes its id. A literal member leaves the id row untouched and, when
                // CHARACTERISTIC_CONTEXT_TEXT exists, writes its info-object name and text there.
                dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsAxisTupleBase dataCellTuple = cellRowsTuple;
                int indexDictionaryCounter = 0;
                dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable cellContext = valueBuffer.getTable("CHARACTERISTIC_CONTEXT");
                dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable cellTextContext = null;
                if ((valueBuffer.hasField("CHARACTERISTIC_CONTEXT_TEXT") == true)) {
                    cellTextContext = valueBuffer.getTable("CHARACTERISTIC_CONTEXT_TEXT");
                    cellTextContext.appendRows(count);
                }
                // Each cell's context gets count rows, matching the catalog size built above.
                cellContext.appendRows(count);
                for (int tupleAxisIndex = 0; (tupleAxisIndex < 2); tupleAxisIndex = (tupleAxisIndex + 1)) {
                    if ((dataCellTuple != null)) {
                        { 
                            java.util.Iterator elementIterator = dataCellTuple.getElements().iterator();
                            for (; elementIterator.hasNext(); ) {
                                System.Object elementObject = elementIterator.next();
                                dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsAxisTupleElementBase element = ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsAxisTupleElementBase)elementObject);
                                dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase characteristicMember = element.getCharacteristicMember();
                                if ((characteristicMember == null)) {
                                    cellContext.setRow(indexDictionaryCounter);
                                    cellContext.set("", 2000009000);
                                    indexDictionaryCounter = (indexDictionaryCounter + 1);
                                }
                                else {
                                    if ((characteristicMember is dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderStructureMember) == false) {
                                        cellContext.setRow(indexDictionaryCounter);
                                        if ((characteristicMember is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IBIProviderObject)) {
                                            cellContext.set("", ((dramevel.ip.bi.@base.application.@base.IObjectExt)characteristicMember).getId());
                                        }
                                        else {
                                            if ((characteristicMember is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember)) {
                                                dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember literalMember = ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember)characteristicMember);
                                                if ((cellTextContext != null)) {
                                                    cellTextContext.setRow(indexDictionaryCounter);
                                                    cellTextContext.set("IOBJNM", literalMember.getInfoObject().getName());
                                                    cellTextContext.set("OBJECT_TEXT", literalMember.getText());
                                                }
                                            }
                                        }
                                        indexDictionaryCounter = (indexDictionaryCounter + 1);
                                    }
                                }
                            }
                        }
                    }
                    // Second pass switches to the columns tuple.
                    dataCellTuple = cellColumnsTuple;
                }
            }
            // Error text is logged below, and the response is still read afterwards.
            string errorMessage = rfc.execute();
            if ((writeToBufferIfValidInt == 0)) {
                if ((errorMessage != null)) {
                    this.queryView.getMessageManagerBase().addMessage(dramevel.ip.bi.@base.application.message.Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException).TypeHandle), "SetNewValues", new object[] {
                                errorMessage});
                }
                dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure exportParams = rfc.getExportingParameters();
                // Set path: success calls resetResultSetInSync on the query view and returns true.
                // Otherwise each E_T_NEW_DATA_MESSAGE row becomes a message, attached to its cell
                // when CONTEXT_ID is between 1 and numCells and passed to the message manager
                // otherwise. Example: with 3 cells, id 2 goes to dataCellArray[1], and id 0 or 4
                // goes to the manager.
                if (exportParams.getBoolean("E_NEW_VALUES_VALID")) {
                    this.queryView.resetResultSetInSync();
                    return true;
                }
                dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable newDataMessage = tablesParams.getTable("E_T_NEW_DATA_MESSAGE");
                newDataMessage.beforeFirstRow();
                for (; newDataMessage.nextRow(); ) {
                    // counter is reused here to hold the message's context id.
                    counter = newDataMessage.getInt("CONTEXT_ID");
                    dramevel.ip.bi.@base.application.service.impl.RfcMessage message = new dramevel.ip.bi.@base.application.service.impl.RfcMessage(this.queryView.getApplication(), newDataMessage.getTableRow());
                    if (((counter > 0) 
                                && (dataCellArray.Length >= counter))) {
                        dataCellArray[(counter - 1)].addInvalidValueMessage(message);
                    }
                    else {
                        this.queryView.getMessageManagerBase().addMessage(message);
                    }
                }
                return false;
            }
            else {
                if ((errorMessage != null)) {
                    this.queryView.getMessageManagerBase().addMessage(dramevel.ip.bi.@base.application.message.Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException).TypeHandle), "SetNewValues", new object[] {
                                errorMessage});
                }
                dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure exportParams = rfc.getExportingParameters();
                // Check path: it returns early only when writing was requested and the backend
                // found the values valid.
                if (((isValidInt != 0) 
                            && exportParams.getBoolean("E_NEW_VALUES_VALID"))) {
                    this.queryView.resetResultSetInSync();
                    return true;
                }
                // For each verified cell, every returned context row is compared with the row that
                // was sent. Where the backend replaced a member, the text row at the same index
                // carries the new key. That key is set on the rows-tuple element at that index, if
                // the element is a data-entry element whose characteristic id equals IOBJNM.
                // Indexes beyond any table's size are skipped.
                dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable verifiedValues = exportParams.getTable("E_TX_VERIFIED_VALUES");
                verifiedValues.beforeFirstRow();
                for (; verifiedValues.nextRow(); ) {
                    int dataCellCounter = verifiedValues.getInt("CONTEXT_ID");
                    // Finds the request row sent with the same CONTEXT_ID, to compare against its
                    // original context.
                    dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTableRow origDcRow = valueBuffer.getTableRowByFieldValue("CONTEXT_ID", dataCellCounter);
                    dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable origChContext = origDcRow.getTable("CHARACTERISTIC_CONTEXT");
                    dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable chContext = verifiedValues.getTable("CHARACTERISTIC_CONTEXT");
                    chContext.beforeFirstRow();
                    for (; chContext.nextRow(); ) {
                        if ((chContext.getRow() < ((java.util.List)origChContext).size())) {
                            origChContext.setRow(chContext.getRow());
                            int origIobjnm = origChContext.getInt("");
                            int iobjnm = chContext.getInt("");
                            if ((origIobjnm != iobjnm)) {
                                dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsDataCellBase dataCell = null;
                                // An id outside 1 to numCells yields no cell, and the update is
                                // skipped.
                                if (((dataCellCounter > 0) 
                                            && (dataCellCounter <= dataCellArray.Length))) {
                                    dataCell = dataCellArray[(dataCellCounter - 1)];
                                }
                                if ((dataCell != null)) {
                                    dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable dataCellChangedTextContext = verifiedValues.getTable("CHARACTERISTIC_CONTEXT_TEXT");
                                    if ((chContext.getRow() < ((java.util.List)dataCellChangedTextContext).size())) {
                                        dataCellChangedTextContext.setRow(chContext.getRow());
                                        dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsAxisTupleBase dataCellTupleToSet = dataCell.getRowsTuple();
                                        if ((chContext.getRow() < dataCellTupleToSet.getElements().size())) {
                                            dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsAxisTupleElementBase element = ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsAxisTupleElementBase)dataCellTupleToSet.getElements().get(chContext.getRow()));
                                            if ((element is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsAxisTupleElementDataEntry)) {
                                                dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic characteristic = ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsAxisTupleElementDataEntry)element).getCharacteristic();
                                                if ((characteristic is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IBIProviderObject)) {
                                                    int textIobjnm = dataCellChangedTextContext.getInt("IOBJNM");
                                                    if ((textIobjnm == ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IBIProviderObject)characteristic).getId())) {
                                                        ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsAxisTupleElementDataEntry)element).setNewCharacteristicMemberKey(dataCellChangedTextContext.getString("OBJECT_TEXT"));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Messages are distributed the same way as on the set path.
                dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable newDataMessage = tablesParams.getTable("E_T_NEW_DATA_MESSAGE");
                newDataMessage.beforeFirstRow();
                for (; newDataMessage.nextRow(); ) {
                    counter = newDataMessage.getInt("CONTEXT_ID");
                    dramevel.ip.bi.@base.application.service.impl.RfcMessage message = new dramevel.ip.bi.@base.application.service.impl.RfcMessage(this.queryView.getApplication(), newDataMessage.getTableRow());
                    if (((counter > 0) 
                                && (dataCellArray.Length >= counter))) {
                        dataCellArray[(counter - 1)].addInvalidValueMessage(message);
                    }
                    else {
                        this.queryView.getMessageManagerBase().addMessage(message);
                    }
                }
                // Returns the backend verdict after messages are handled, so a check without
                // I_WRITE_IF_VALID can still return true.
                return exportParams.getBoolean("E_NEW_VALUES_VALID");
            }
        }
        
        // With true and not yet retrying, sets the state to STEP_FAILED_AUTORETRY and calls
        // resetResultSetInSync on the query view; the counter is unchanged. With false and
        // currently retrying, it schedules the confirmation that the next execute sends. False
        // also decrements the counter down to zero, even when not retrying. Example: counter 4 and
        // two calls with false give 2.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                    158, 98, 163, 102, 107, 107, 139, 101, 107, 135, 
                    108, 174, 103})]
        public virtual void setAutoRetry(bool isAutoRetry) {
            int isAutoRetryByte = (isAutoRetry ? 1 : 0);
            if ((isAutoRetryByte != 0)) {
                if ((this.autoRetry == false)) {
                    this.state = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.STEP_FAILED_AUTORETRY;
                    this.queryView.resetResultSetInSync();
                }
            }
            else {
                if (this.autoRetry) {
                    this.resetAutoRetry = true;
                }
                if ((this.autoRetryCounter > 0)) {
                    this.autoRetryCounter = (this.autoRetryCounter - 1);
                }
            }
            this.autoRetry = (isAutoRetryByte != 0);
        }
        
        public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State getState() {
            return this.state;
        }
        
        // Same initialisation as the public constructor, but the caller supplies the currency
        // container instead of having one built from application properties.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                    95, 232, 32, 135, 135, 135, 135, 203, 139, 235, 
                    83, 104})]
        protected internal ProviderResultSet(ProviderQueryView queryView, ProviderRsCurrencyUnitContainer currencyUnit) {
            this.autoRetry = false;
            this.resetAutoRetry = false;
            this.autoRetryCounter = 0;
            this.currentResultSetIsDeltaUpdate = false;
            this.detailsList = new java.util.ArrayList();
            this.cellSettings = new java.util.HashMap();
            this.cellSettingsList = new java.util.ArrayList();
            this.setup(queryView, currencyUnit);
        }
        
        // Requests fresh data on the next execute: it calls resetResultSetInSync on the query view
        // and sets the flag that execute sends once as I_REFRESH_DATA.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                    160, 89, 107, 103})]
        public virtual void refreshData() {
            this.queryView.resetResultSetInSync();
            this.cfc = true;
        }
        
        // Lazily created; later calls return the first accessor whatever structure they pass.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                    161, 100, 107, 140})]
        public virtual dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.fieldaccessors.DataCellAccessor getDataCellAccessor(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure structure) {
            if ((this.dataCellAccessor == null)) {
                this.dataCellAccessor = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.fieldaccessors.DataCellAccessor(structure);
            }
            return this.dataCellAccessor;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                    161, 113, 107, 140})]
        public virtual dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.fieldaccessors.TupleElementAccessor getTupleElementAccessor(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable structure) {
            if ((this.tupleElementAccessor == null)) {
                this.tupleElementAccessor = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.fieldaccessors.TupleElementAccessor(structure);
            }
            return this.tupleElementAccessor;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                    161, 126, 107, 140})]
        public virtual dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberAccessor getMemberAccessor(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable structure) {
            if ((this.memberAccessor == null)) {
                this.memberAccessor = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberAccessor(structure);
            }
            return this.memberAccessor;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                    161, 139, 107, 140})]
        public virtual dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberPresentationAccessor getMemberPresentationAccessor(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure structure) {
            if ((this.memberPresentationAccessor == null)) {
                this.memberPresentationAccessor = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberPresentationAccessor(structure);
            }
            return this.memberPresentationAccessor;
        }
        
        // Delegates to dataCells, which exists only after an execute got past the failure checks
        // at least once.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(542)]
        public virtual bool containsDataCells() {
            return this.dataCells.containsDataCells();
        }
        
        // Index-based lookup with no null guard, unlike the tuple-based overload further down.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(550)]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell getDataCell(int column, int row) {
            return this.dataCells.getDataCell(column, row);
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(558)]
        public virtual java.util.List getDataCells() {
            return this.dataCells.getDataCells();
        }
        
        // Drops references without destroying the children, unlike destroy. Detail sets and cell
        // settings remain, and methods that use queryView fail afterwards.
        public virtual void clear() {
            this.columns = null;
            this.rows = null;
            this.dataCells = null;
            this.queryView = null;
            this.currencyUnit = null;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(579)]
        public virtual java.util.Set getChangedDataCells() {
            return this.dataCells.getChangedDataCells();
        }
        
        // Check variant of setNewValues: it always uses the check function and passes
        // writeToBufferIfValid as I_WRITE_IF_VALID and fillDefault as I_INITIAL_AS_DEFAULT.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(584)]
        [IKVM.Attributes.Signature("(Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/IP" +
            "roviderRsDataCell;>;ZZ)Z")]
        public virtual bool verifyNewValues(java.util.Set changedDataCells, bool writeToBufferIfValid, bool fillDefault) {
            int writeToBufferIfValidInt = (writeToBufferIfValid ? 1 : 0);
            int fillDefaultInt = (fillDefault ? 1 : 0);
            return this.setNewValues(changedDataCells, true, (writeToBufferIfValidInt != 0), (fillDefaultInt != 0));
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(593)]
        public virtual java.util.Map getDataEntryNewDataCells() {
            return this.dataCells.getDataEntryNewDataCells();
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                    161, 228, 107})]
        public virtual void removeDataEntryNewDataCells() {
            this.dataCells.removeDataEntryNewDataCells();
        }
        
        // Write variant: it uses the set function with no extra flags.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(607)]
        public virtual bool setNewValues(java.util.Set changedDataCells) {
            return this.setNewValues(changedDataCells, false, false, false);
        }
        
        // Runs a detail result set for the context immediately, passing this set's query view,
        // currency container and current auto-retry flag, and keeps it for destroy. If the detail
        // set switched auto-retry on while this set was not retrying, auto-retry is switched on
        // here too. A detail set with DATA_ACCESS_PROBLEMS puts this set in that state, overriding
        // the STEP_FAILED_AUTORETRY just set.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                    163, 148, 135, 121, 102, 141, 113, 135, 112, 171})]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderResultSet getDetails(dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccess context) {
            int backupAutoRetryValue = (this.autoRetry ? 1 : 0);
            dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderResultSetDetails resultSetDetails = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderResultSetDetails(this.queryView, this.currencyUnit, context, this.autoRetry);
            resultSetDetails.execute();
            this.detailsList.add(resultSetDetails);
            if ((resultSetDetails.isAutoRetry() && (backupAutoRetryValue == 0))) {
                this.setAutoRetry(true);
            }
            if ((resultSetDetails.getState() == dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.DATA_ACCESS_PROBLEMS)) {
                this.state = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.DATA_ACCESS_PROBLEMS;
            }
            return resultSetDetails;
        }
        
        // New, empty detail-access object for building a getDetails context.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(1051)]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccess createDetailAccess() {
            return new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsDetailAccess();
        }
        
        // Wraps one characteristic as a context entry for a detail access.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(1059)]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDetailAccessCharacteristicContext createCharacteristicContext(dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic characteristic) {
            return new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsDetailAccessCharacteristicContext(characteristic);
        }
        
        // Fetches the authorization description and writes the raw E_AUTH_XML bytes to the stream.
        // A call error is reported, but the bytes are still read. A null buffer writes nothing,
        // and an IOException from the stream is reported as an error message instead of being
        // thrown. The stream is neither flushed nor closed here.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                    163, 185, 118, 103, 103, 102, 159, 15, 103, 109, 
                    135, 127, 19, 103, 191, 21})]
        public virtual void getAuthorizationDescription(java.io.OutputStream outputStream) {
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunction rfc = this.queryView.getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_GET_AUTHORIZATION");
            string errorMessage = rfc.execute();
            if ((errorMessage != null)) {
                this.queryView.getMessageManagerBase().addMessage(dramevel.ip.bi.@base.application.message.Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException).TypeHandle), "GetAuthorizationError", new object[] {
                            errorMessage});
            }
            dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure exportParams = rfc.getExportingParameters();
            byte[] buffer = exportParams.getBytes("E_AUTH_XML");
            if ((buffer != null)) {
                try {
                    outputStream.write(buffer);
                }
                catch (java.io.IOException e) {
                    this.queryView.getMessageManagerBase().addExceptionMessage(dramevel.ip.bi.@base.application.message.Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.exceptions.BicsResourceBwRuntimeException).TypeHandle), "GetAuthorizationError", new object[] {
                                ""}, e);
                }
            }
        }
        
        // Tuple-based lookup that returns null when no data cells exist yet. Both tuples must be
        // ProviderRsAxisTupleBase for the casts.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                    163, 208, 107, 154})]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell getDataCell(dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTuple columnTuple, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTuple rowTuple) {
            if ((this.dataCells != null)) {
                return this.dataCells.getDataCell(((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsAxisTupleBase)columnTuple), (dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsAxisTupleBase)rowTuple);
            }
            return null;
        }
        
        // Last rollup timestamp read from E_S_STATE; it keeps its previous value when a response
        // lacks that structure.
        public virtual java.util.Date getDataUpToDateness() {
            return this.dataUpToDateNess;
        }
        
        public virtual java.util.Date getMaximumDataUpToDateness() {
            return this.maxDataUpToDateNess;
        }
        
        // Delegates to dataCells without a null check.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(1118)]
        internal virtual bool supportsNewDataCells() {
            return this.dataCells.supportsNewDataCells();
        }
        
        // Interns data-cell settings and returns their id. The reusable probe is filled from the
        // accessor, structure and unit, then looked up by equality. A hit returns the stored id
        // and keeps the probe for the next call. A miss gives the probe the current list size as
        // id, stores it in the map and the list, and drops the reference so the stored object is
        // never refilled. Example: settings A get 0, B get 1, another A gets 0.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                    164, 0, 107, 171, 103, 137, 146, 102, 137, 108, 
                    135, 110, 109, 135})]
        internal virtual int createDataCellSettings(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.fieldaccessors.DataCellAccessor dataCellAccessor, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure dataCellStructure, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyUnit currencyUnit) {
            if ((this.temporaryCellSettings == null)) {
                this.temporaryCellSettings = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsDataCellSettings();
            }
            dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsDataCellSettings seed = this.temporaryCellSettings;
            seed.setup(dataCellAccessor, dataCellStructure, currencyUnit);
            dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsDataCellSettings item = ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsDataCellSettings)(object)this.cellSettings.get(seed));
            if ((item != null)) {
                return item.getId();
            }
            int settingsListCount = this.cellSettingsList.size();
            seed.setId(settingsListCount);
            this.cellSettings.put(seed, seed);
            this.cellSettingsList.add(seed);
            this.temporaryCellSettings = null;
            return settingsListCount;
        }
        
        // The index must be an id returned by createDataCellSettings; java.util.List.get throws
        // for indexes outside 0 to size - 1.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(1161)]
        internal virtual dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsDataCellSettings getDataCellSetting(int index) {
            dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsDataCellSettings setting = ((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.ProviderRsDataCellSettings)(object)this.cellSettingsList.get(index));
            return setting;
        }
        
        // Empties only the lookup map. Later calls cannot match earlier settings, and the ids they
        // get continue from the list size.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                    164, 27, 107})]
        internal virtual void clearDataCellSettings() {
            this.cellSettings.clear();
        }
        
        public virtual bool isCurrentResultSetDeltaUpdate() {
            return this.currentResultSetIsDeltaUpdate;
        }
        
        // Sets the flag directly without touching the data cells; resetCurrentResultSetDeltaUpdate
        // also resets the cells.
        public virtual void setCurrentResultSetDeltaUpdate(bool isDelta) {
            int isDeltaByte = (isDelta ? 1 : 0);
            this.currentResultSetIsDeltaUpdate = (isDeltaByte != 0);
        }
        
        // Clears the delta marks on the data cells when they exist, then clears the flag.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                    164, 52, 107, 139, 103})]
        public virtual void resetCurrentResultSetDeltaUpdate() {
            if ((this.dataCells != null)) {
                this.dataCells.resetDataCellsDeltaUpdate();
            }
            this.currentResultSetIsDeltaUpdate = false;
        }
        
        // Exposes getAxis with the interface return type; the explicit interface implementation
        // below routes through it.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(1)]
        [IKVM.Attributes.NameSig("getAxis", "(Ldramevel.ip.bi.bics.dataaccess.base.constants.Axis;)Ldramevel.ip.bi.bics.dataacc" +
            "ess.provider.queryview.resultset.IProviderRsAxis;")]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Public)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxis getAxisBridge(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axis) {
            return this.getAxis(axis);
        }

        // Explicit IProviderResultSet.getAxis, which delegates through the bridge to the class's
        // getAxis and returns the same axis or null.
        [IKVM.Attributes.HideFromJava()]        
        dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxis dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderResultSet.getAxis(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis a) {
            return this.getAxisBridge(a);
        }
    }
}

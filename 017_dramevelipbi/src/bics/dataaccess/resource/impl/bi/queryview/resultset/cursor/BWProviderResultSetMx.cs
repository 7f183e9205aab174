/*
 * Fetches a result set from the backend with one RFC function call and keeps the returned tables
 * so that axis and data-cell providers can read from them. refreshData first clears all cached
 * state, sets optional import parameters and executes the function. It then maps the returned
 * state code to a ResultSet.State, pushes that state onto the consumer result set, and stores the
 * counts, the tables and a currency-unit container built from them. Accessors over the member,
 * presentation and data-cell tables are built lazily and dropped by clear. A consumer result set
 * must be attached before refreshData runs, because refreshData and checkResultSetSize both read
 * its manager.
 */
using dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer;
using dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider;
using dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.impl;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.fieldaccessors;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using java;
using java.util;
using java.lang.reflect;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base;
using dramevel.ip.bi.@base.application;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.cursor
{
    public class BWProviderResultSetMx : ProviderResultSetMx
    {
        /// <summary>
        /// refreshData only checks whether this key is present (non-null) in the service
        /// description's extended properties; the value itself is never read.
        /// </summary>
        public const string OLAP_CACHE_WARM_UP_ONLY = "OLAP_CACHE_WARM_UP_ONLY";

        /// <summary>
        /// Each settings object is stored as both key and value, so a lookup with an equal
        /// temporary instance returns the stored one that already has an id.
        /// </summary>
        [Signature("Ljava/util/HashMap<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/queryview/resultset/ProviderRsDataCellSettings;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/queryview/resultset/ProviderRsDataCellSettings;>;")]
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private HashMap cellSettings;

        /// <summary>
        /// The position in this list is the settings id, so getDataCellSetting(id) is a plain index
        /// lookup.
        /// </summary>
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/queryview/resultset/ProviderRsDataCellSettings;>;")]
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private List cellSettingsList;

        private ProviderQueryView providerQueryView;

        /// <summary>
        /// The tuple counts start out equal to the data counts, but refreshData sets a tuple count
        /// to 0 when its axis table is empty; the data counts keep the values the backend reported.
        /// </summary>
        private int tupleCountColumns;

        private int tupleCountRows;

        private IRfcTable rowsTable;

        private IRfcTable columnsTable;

        private IRfcTable membersTable;

        private IRfcTable memberPresentationTable;

        private MemberAccessor memberAccessor;

        private MemberPresentationAccessor memberPresentationAccessor;

        private IRfcTable dataCellsTable;

        private DataCellAccessor dataCellAccessor;

        private IRfcTable cudimTable;

        private IRfcTable currencyTable;

        /// <summary>
        /// A scratch instance that createDataCellSettings reuses across calls until it turns out to
        /// be new and is stored.
        /// </summary>
        private ProviderRsDataCellSettings temporaryCellSettings;

        private ProviderRsCurrencyUnitContainer providerRsCurrencyUnitContainer;

        private ResultSet.State state;

        private int dataCountColumns;

        private int dataCountRows;

        [LineNumberTable(new byte[] {
            39, 232, 50, 139, 235, 77, 103
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BWProviderResultSetMx(ProviderQueryView providerQueryView)
        {
            // The collections are created once and only cleared later, so the final fields never
            // change identity.
            cellSettings = new HashMap();
            cellSettingsList = new ArrayList();
            this.providerQueryView = providerQueryView;
        }

        public virtual ProviderQueryView getProviderQueryView()
        {
            return providerQueryView;
        }

        [LineNumberTable(new byte[] {
            59, 103, 103, 103, 103, 103, 103, 103, 135, 103,
            103, 103, 135, 107, 107, 135, 107, 107, 135
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void clear()
        {
            // -1 marks the counts as not loaded until refreshData sets them.
            tupleCountColumns = -1;
            tupleCountRows = -1;
            rowsTable = null;
            columnsTable = null;
            membersTable = null;
            memberPresentationTable = null;
            memberAccessor = null;
            memberPresentationAccessor = null;
            dataCellsTable = null;
            dataCellAccessor = null;
            cudimTable = null;
            currencyTable = null;
            cellSettings.clear();
            cellSettingsList.clear();
            temporaryCellSettings = null;
            // The container is cleared before the reference is dropped, so any other holder of it
            // also sees it empty.
            if (providerRsCurrencyUnitContainer != null)
            {
                providerRsCurrencyUnitContainer.clear();
                providerRsCurrencyUnitContainer = null;
            }
        }

        [LineNumberTable(236)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual IRfcFunction createResultSetAccessRfc()
        {
            // Overridable so a subclass can supply a different function; refreshData calls this
            // exactly once per refresh.
            return providerQueryView.getRfcProxy().createFunctionWithoutGracefulFailure("BICS_PROV_GET_RESULT_SET");
        }

        [LineNumberTable(new byte[] {
            160, 105, 176, 108, 103, 104, 107, 145
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void checkResultSetSize()
        {
            int resultSetSizeLimitResolved = getResultSet().getManager().getResultSetSizeLimitResolved();
            // The product is taken in long so large axes cannot overflow int; for example, 100000
            // × 100000 = 10^10 fits in long but not in int. Because the test uses >=, a product
            // equal to the limit also counts as exceeded: with a limit of 500000, 1000 × 500 trips
            // it.
            if ((long)tupleCountColumns * (long)tupleCountRows >= resultSetSizeLimitResolved)
            {
                state = ResultSet.State.SIZE_LIMIT_EXCEEDED;
                getResultSet().setState(state);
            }
        }

        internal virtual IRfcTable getMembersTable()
        {
            return membersTable;
        }

        internal virtual IRfcTable getDataCellsTable()
        {
            return dataCellsTable;
        }

        [LineNumberTable(new byte[] {
            160, 188, 107, 177
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual DataCellAccessor getDataCellAccessor()
        {
            // Built on first use over the current data-cell table, and rebuilt after each clear
            // because clear sets this field to null.
            if (dataCellAccessor == null)
            {
                dataCellAccessor = new DataCellAccessor(getDataCellsTable());
            }
            return dataCellAccessor;
        }

        [LineNumberTable(95)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderRsAxisMx createAxisProvider()
        {
            // Each call returns a new axis provider bound to this instance.
            return new BWProviderRsAxisMx(this);
        }

        [LineNumberTable(241)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderRsDataCellMx createDataCellProvider()
        {
            return new BWProviderRsDataCellMx(this);
        }

        [LineNumberTable(new byte[] {
            50, 102, 103
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void destroy()
        {
            // After destroy this instance cannot refresh again, because createResultSetAccessRfc
            // dereferences providerQueryView.
            clear();
            providerQueryView = null;
        }

        [LineNumberTable(new byte[] {
            85, 166, 167, 127, 5, 117, 241, 69, 135, 112,
            108, 103, 172, 103, 104, 136, 142, 158, 107, 133,
            107, 133, 107, 133, 203, 145, 113, 110, 126, 222,
            127, 1, 127, 1, 114, 146, 134, 112, 135, 112,
            167, 114, 145, 114, 114, 114, 173, 124, 114, 151,
            103
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void refreshData()
        {
            // Clearing first ensures that no tables, accessors or settings ids from the previous
            // fetch survive into the new one.
            clear();
            IRfcFunction rfcFunction = createResultSetAccessRfc();
            // The warm-up flag is set only when the property is present and the function declares
            // the parameter, so a function without that parameter is called without it.
            if (((IProviderQueryViewServiceDescription)providerQueryView.getServiceDescription()).getPropertiesExt().get("OLAP_CACHE_WARM_UP_ONLY") != null && rfcFunction.getImportingParameters().hasField("I_OLAP_CACHE_WARM_UP"))
            {
                rfcFunction.getImportingParameters().set("I_OLAP_CACHE_WARM_UP", true);
            }
            IRfcStructure importingParameters = rfcFunction.getImportingParameters();
            // The limit is passed only if the function accepts it; the same limit is checked again
            // locally in checkResultSetSize.
            if (importingParameters.hasField("I_MAX_DATA_CELLS"))
            {
                int resultSetSizeLimitResolved = getResultSet().getManager().getResultSetSizeLimitResolved();
                importingParameters.set("I_MAX_DATA_CELLS", resultSetSizeLimitResolved);
            }
            rfcFunction.execute();
            IRfcStructure exportingParameters = rfcFunction.getExportingParameters();
            IRfcStructure tablesParameters = rfcFunction.getTablesParameters();
            // Code 1 maps to DATA_AVAILABLE, 3 to USER_NOT_AUTHORIZED and 4 to
            // SIZE_LIMIT_EXCEEDED; every other value, including 0 and 2, maps to
            // NO_DATA_AVAILABLE.
            switch (exportingParameters.getInt("E_STATE"))
            {
                default:
                    state = ResultSet.State.NO_DATA_AVAILABLE;
                    break;
                case 1:
                    state = ResultSet.State.DATA_AVAILABLE;
                    break;
                case 3:
                    state = ResultSet.State.USER_NOT_AUTHORIZED;
                    break;
                case 4:
                    state = ResultSet.State.SIZE_LIMIT_EXCEEDED;
                    break;
            }
            // The state is pushed before the counts are read; checkResultSetSize can overwrite it
            // a few steps later.
            getResultSet().setState(state);
            if (exportingParameters.hasField("E_S_STATE"))
            {
                IRfcStructure structure = exportingParameters.getStructure("E_S_STATE");
                RsbolConverter.getDate(structure.getCalendarDay("DATA_ROLLUP_DATE"), structure.getTimeSpan("DATA_ROLLUP_TIME"));
                RsbolConverter.getDate(structure.getCalendarDay("DATA_ROLLUP_DATE_MAX"), structure.getTimeSpan("DATA_ROLLUP_TIME_MAX"));
            }
            // Both count pairs get the same reported values here; only the tuple counts are
            // adjusted afterwards.
            tupleCountColumns = dataCountColumns = exportingParameters.getInt("E_N_COLUMNS");
            tupleCountRows = dataCountRows = exportingParameters.getInt("E_N_ROWS");
            rowsTable = tablesParameters.getTable("E_T_ROWS");
            columnsTable = tablesParameters.getTable("E_T_COLUMNS");
            // This runs before the empty-table adjustment below. For example, with E_N_ROWS = 2000
            // and an empty rows table, the check uses 2000 rows; afterwards tupleCountRows becomes
            // 0 while dataCountRows stays 2000.
            checkResultSetSize();
            if (rowsTable.size() == 0)
            {
                tupleCountRows = 0;
            }
            if (columnsTable.size() == 0)
            {
                tupleCountColumns = 0;
            }
            membersTable = tablesParameters.getTable("E_T_MEMBER");
            // Unlike the other tables, the member presentation table is read as an export table
            // parameter rather than from the tables parameters.
            memberPresentationTable = rfcFunction.getExportTableParameter("E_T_MEMBER_PRESENTATION");
            dataCellsTable = tablesParameters.getTable("E_T_DATA_CELLS");
            cudimTable = tablesParameters.getTable("E_T_CUDIM_INFO");
            // The currency table comes from the exporting parameters, not from the tables
            // parameters.
            currencyTable = exportingParameters.getTable("E_TH_CURRENCY_UNIT");
            tablesParameters.getTable("E_T_ACTIVE_CONDITIONS");
            string stringValue = providerQueryView.getApplication().getProperties().getStringValue(ApplicationProperties.PROPERTY_DISPLAY_VALUE_MIXED_VALUE);
            // The mixed-value display property is handed to the container, which
            // createDataCellSettings later queries by cell index.
            providerRsCurrencyUnitContainer = new ProviderRsCurrencyUnitContainer(stringValue);
            providerRsCurrencyUnitContainer.add(currencyTable, cudimTable);
            new BWProviderRsDataCellMx(this);
        }

        [LineNumberTable(new byte[] {
            160, 140, 107, 135
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual int getTupleCount(Axis axis)
        {
            // Any axis other than COLUMNS is answered with the row count.
            if (axis == Axis.COLUMNS)
            {
                return tupleCountColumns;
            }
            return tupleCountRows;
        }

        [LineNumberTable(new byte[] {
            160, 147, 107, 135
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual int getDataCount(Axis axis)
        {
            if (axis == Axis.COLUMNS)
            {
                return dataCountColumns;
            }
            return dataCountRows;
        }

        internal virtual IRfcTable getRowsTable()
        {
            return rowsTable;
        }

        internal virtual IRfcTable getColumnsTable()
        {
            return columnsTable;
        }

        [LineNumberTable(new byte[] {
            160, 175, 107, 177
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual MemberAccessor getMemberAccessor()
        {
            // Lazy like the data-cell accessor: built over the current members table and reset by
            // clear.
            if (memberAccessor == null)
            {
                memberAccessor = new MemberAccessor(getMembersTable());
            }
            return memberAccessor;
        }

        [LineNumberTable(new byte[] {
            160, 201, 107, 145
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual MemberPresentationAccessor getMemberPresentationAccessor()
        {
            if (memberPresentationAccessor == null)
            {
                // Reads the field directly, so it must be called after refreshData has loaded the
                // presentation table.
                memberPresentationAccessor = new MemberPresentationAccessor(memberPresentationTable);
            }
            return memberPresentationAccessor;
        }

        [LineNumberTable(new byte[] {
            160, 208, 141, 107, 171, 103, 147, 146, 102, 137,
            108, 135, 110, 109, 135
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual int createDataCellSettings(int index)
        {
            // refreshData must have run since the last clear, because clear nulls the currency
            // container.
            IProviderRsCurrencyUnit providerRsCurrencyUnit = providerRsCurrencyUnitContainer.get(index);
            if (temporaryCellSettings == null)
            {
                temporaryCellSettings = new ProviderRsDataCellSettings();
            }
            ProviderRsDataCellSettings providerRsDataCellSettings = temporaryCellSettings;
            // The scratch instance is filled in place; whether it matches an existing entry
            // depends on how ProviderRsDataCellSettings defines equality.
            providerRsDataCellSettings.setup(getDataCellAccessor(), getDataCellsTable(), providerRsCurrencyUnit);
            ProviderRsDataCellSettings existingSettings = (ProviderRsDataCellSettings)cellSettings.get(providerRsDataCellSettings);
            if (existingSettings != null)
            {
                // The scratch instance is kept, unchanged in ownership, for the next call to
                // refill.
                return existingSettings.getId();
            }
            // Ids are handed out densely in order of first occurrence: the first distinct settings
            // get 0, the third distinct ones get 2, and repeated settings reuse their earlier id.
            int id = cellSettingsList.size();
            providerRsDataCellSettings.setId(id);
            cellSettings.put(providerRsDataCellSettings, providerRsDataCellSettings);
            cellSettingsList.add(providerRsDataCellSettings);
            // The instance now belongs to the map and the list, so the reference is dropped;
            // otherwise the next setup call would mutate a stored key.
            temporaryCellSettings = null;
            return id;
        }

        [LineNumberTable(347)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual ProviderRsDataCellSettings getDataCellSetting(int id)
        {
            // The id must come from createDataCellSettings since the last clear; any other index
            // is rejected by the list.
            return (ProviderRsDataCellSettings)cellSettingsList.get(id);
        }

        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [NameSig("createAxisProvider", "()Ldramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderRsAxisMx;")]
        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IProviderRsAxisMx __n4e9e139be3c18b0538a90742()
        {
            // Simply forwards to createAxisProvider.
            return createAxisProvider();
        }

        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [LineNumberTable(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [NameSig("createDataCellProvider", "()Ldramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderRsDataCellMx;")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IProviderRsDataCellMx __n746f66e0fd7c0e529a998183()
        {
            // Simply forwards to createDataCellProvider.
            return createDataCellProvider();
        }
    }
}

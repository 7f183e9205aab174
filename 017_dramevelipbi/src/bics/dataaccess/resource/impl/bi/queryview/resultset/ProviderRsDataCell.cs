/*
 * Represents one result-set data cell filled from an RFC data-cell structure, keeping integer keys
 * rather than its own formatting settings. setup reads the value, the input flags, the kid, the
 * lock state and an optional document id. It also registers the cell's settings with the result
 * set, which returns a settingsId. The settings object is fetched from the result set by that id
 * on first use and cached. Report-to-report calls go through the query view, and the typed getters
 * here return fixed defaults that subclasses such as ProviderRsDataCellString override.
 */
using System;
using IKVM.Attributes;
using ikvm = java.lang;
using java.lang;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset
{
    [ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell", "dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.rri.IProviderRRISender", "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellDetailsSupport" })]
    public class ProviderRsDataCell
    : ProviderRsDataCellBase, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsDataCell, dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.rri.IProviderRRISender, dramevel.ip.bi.@base.application.rri.ISender, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellDetailsSupport
    {
        // Key into the result set's data-cell settings, set by setup; destroy sets it to -1.
        protected internal int settingsId = 0;

        protected internal int kid = 0;

        // Filled lazily by getSettings and stays null until a settings getter is first called.
        private ProviderRsDataCellSettings cachedDataCellSettings = null;

        [LineNumberTable(new byte[] { 49, 107, 183})]
        private ProviderRsDataCellSettings getSettings()
        {
            // The lookup runs on the first call only; every later call returns the same cached
            // object.
            if (cachedDataCellSettings == null)
            {
                cachedDataCellSettings = getResultSet().getDataCellSetting(settingsId);
            }
            return cachedDataCellSettings;
        }

        [LineNumberTable(new byte[] { 159, 180, 102})]
        public ProviderRsDataCell()
        {
        }

        [LineNumberTable(new byte[] { 4, 159, 1, 112, 173, 107, 112, 104, 102, 135, 101, 108, 140, 199, 127, 7, 108, 159, 1})]
        internal virtual void setup(ProviderResultSet resultSet, dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.fieldaccessors.DataCellAccessor dataCellAccessor, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure dataCellStructure, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyUnit currencyUnit, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTuple rowsTuple, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTuple columnsTuple)
        {
            // The base setup runs first, with the value and the input-enabled and virtual-entry
            // flags read through the accessor; the steps below then add this cell's own keys.
            base.setup(resultSet, dataCellAccessor.getValue(dataCellStructure), rowsTuple, columnsTuple, dataCellAccessor.getInputEnabled(dataCellStructure), dataCellAccessor.getIsVirtualEntry(dataCellStructure));
            settingsId = resultSet.createDataCellSettings(dataCellAccessor, dataCellStructure, currencyUnit);
            kid = dataCellAccessor.getKid(dataCellStructure);
            // Lock state is read only for cells open to data entry. With backend locking,
            // setValueLock is called only when the structure's lock flag is true. Otherwise the
            // query view's lock map is consulted only when it holds at least one entry.
            if (isDataEntryEnabled())
            {
                if (getQueryView().isBackendValueLockingActive())
                {
                    bool valueLocked = dataCellAccessor.getValueLocked(dataCellStructure);
                    if (valueLocked)
                        setValueLock(true);
                }
                else
                {
                    dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.ProviderQvDataCellLockMap dataCellLockMap = resultSet.getQueryView().getDataCellLockMap();
                    if (dataCellLockMap.size() > 0)
                        isValueLocked();
                }
            }
            // DOC_ID is optional: a missing field or a zero-length string leaves
            // providerDocumentId untouched. The text is trimmed before parsing, so " 12 " gives
            // 12, and a non-numeric value makes Integer.valueOf throw NumberFormatException.
            if (dataCellStructure.hasField("DOC_ID") && java.lang.String.instancehelper_length(dataCellStructure.getString("DOC_ID")) > 0)
            {
                string documentIdString = dataCellStructure.getString("DOC_ID");
                providerDocumentId = java.lang.Integer.valueOf(java.lang.String.instancehelper_trim(documentIdString)).intValue();
            }
        }

        [LineNumberTable(new byte[] { 32, 103, 135, 102})]
        public override void destroy()
        {
            kid = -1;
            settingsId = -1;
            base.destroy();
        }

        internal override int getKid()
        {
            return kid;
        }

        [LineNumberTable((ushort)111)]
        public override dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException getValueException()
        {
            // Like the other settings getters, this delegates to the cached settings object, so
            // whichever getter runs first triggers the lookup by settingsId.
            return getSettings().getValueException();
        }

        [LineNumberTable((ushort)119)]
        public virtual int getNumericalPrecision()
        {
            return getSettings().getNumericalPrecision();
        }

        [LineNumberTable((ushort)127)]
        public override dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyUnit getCurrencyUnit()
        {
            return getSettings().getCurrencyUnit();
        }

        [LineNumberTable((ushort)135)]
        public override dramevel.ip.bi.@base.application.@base.ValueType getValueType()
        {
            return getSettings().getValueType();
        }

        [LineNumberTable((ushort)143)]
        public virtual int getDefaultDecimalPlaces()
        {
            return getSettings().getDefaultDecimalPlaces();
        }

        [LineNumberTable((ushort)151)]
        public virtual int getDefaultScalingFactor()
        {
            return getSettings().getDefaultScalingFactor();
        }

        [LineNumberTable((ushort)159)]
        public virtual bool isRRISender()
        {
            return getQueryView().isRRISender();
        }

        [LineNumberTable((ushort)167)]
        public virtual java.util.List getRRIReceivers()
        {
            // The query view picks the receivers for this specific cell, which is passed in as the
            // sender.
            return getQueryView().getSpecificRRIReceivers(this);
        }

        // A data cell reports no focus characteristic, and its sub-components never have different
        // receivers.
        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristic getFocusCharacteristic()
        {
            return null;
        }

        public virtual bool subComponentsHaveDifferentRRIReceivers()
        {
            return false;
        }

        [LineNumberTable((ushort)191)]
        public virtual bool isGenericRRISender()
        {
            return getQueryView().isGenericRRISender();
        }

        [LineNumberTable(new byte[] { 160, 85, 108})]
        public virtual dramevel.ip.bi.@base.application.rri.IResult processGenericRRI()
        {
            // Server state is synchronized before the generic receiver processes this cell as the
            // sender.
            getQueryView().synchronizeServerState();
            return getQueryView().getGenericRRIReceiver().processRRI(this);
        }

        [LineNumberTable(new byte[] { 160, 94, 134, 103, 135, 113, 178, 113, 178})]
        public virtual java.util.List getMemberContext()
        {
            // Members are gathered rows first, then columns. A tuple that is null or does not
            // implement IProviderRRISender adds nothing, so a cell with neither yields an empty
            // list. A row tuple with two members and a column tuple with one give three entries,
            // with the row members first.
            java.util.ArrayList memberContextList = new java.util.ArrayList();
            ProviderRsAxisTupleBase rowsTuple = getRowsTuple();
            ProviderRsAxisTupleBase columnsTuple = getColumnsTuple();
            if (rowsTuple != null && rowsTuple is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.rri.IProviderRRISender)
            {
                memberContextList.addAll(((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.rri.IProviderRRISender)rowsTuple).getMemberContext());
            }
            if (columnsTuple != null && columnsTuple is dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.rri.IProviderRRISender)
            {
                memberContextList.addAll(((dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.rri.IProviderRRISender)columnsTuple).getMemberContext());
            }
            return memberContextList;
        }

        public override long getInt()
        {
            // These typed getters return fixed defaults: 0 for the integer getters, null for
            // getString, an empty currency-unit string and false.
            return 0L;
        }

        public override long getLong()
        {
            return 0L;
        }

        public override string getString()
        {
            return null;
        }

        public override string getCurrencyUnitString()
        {
            return "";
        }

        public virtual bool hasDataCellDetails()
        {
            return true;
        }

        public override bool getBoolean()
        {
            return false;
        }
    }
}

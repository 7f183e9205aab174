/*
 * Extends the data cell so that its numeric value is treated as a sid standing for a string. setup
 * truncates the original value to an int and looks up the string in two tables. setValue maps
 * entered text back to a sid and records it as a planning value. getString and getValue return the
 * planning values once rare content is flagged as new, and the values from setup otherwise.
 */
using IKVM.Attributes;
using ikvm = java.lang;
using java.lang;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset
{
    public class ProviderRsDataCellString
    : ProviderRsDataCell
    {
        /// <summary>
        /// Sid from setup, replaced by each setValue that finds a sid.
        /// </summary>
        private int intValue = 0;

        private string value = null;

        private string planningValue = null;

        [LineNumberTable((ushort)33)]
        internal virtual new ProviderQvDataCellSID getQvDataCell()
        {
            return (ProviderQvDataCellSID)(object)base.getQvDataCell();
        }

        [LineNumberTable((ushort)17)]
        public ProviderRsDataCellString()
        {
        }

        [LineNumberTable(new byte[] { 159, 168, 111, 113, 123})]
        internal virtual void setup(ProviderResultSet resultSet, dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.fieldaccessors.DataCellAccessor dataCellAccessor, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure dataCellStructure, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyUnit currencyUnit, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTuple rowsTuple, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTuple columnsTuple, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable dataCellsSIDHVDatastringTable, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable dataCellsSIDLVDatastringTable)
        {
            base.setup(resultSet, dataCellAccessor, dataCellStructure, currencyUnit, rowsTuple, columnsTuple);
            // d2i truncates toward zero with Java semantics, so an original value of 42.9 gives
            // sid 42 and NaN gives 0.
            intValue = IKVM.Runtime.ByteCodeHelper.d2i(getOriginalValue());
            value = getQvDataCell().getValueForSid(intValue, dataCellsSIDHVDatastringTable, dataCellsSIDLVDatastringTable);
        }

        [LineNumberTable(new byte[] { 159, 180, 135, 113, 135})]
        public override string getString()
        {
            ProviderRsDataCellRareContent rareContent = getRareContent();
            if ((rareContent != null) && rareContent.hasNewValue())
            {
                return planningValue;
            }
            return value;
        }

        [LineNumberTable(new byte[] { 159, 190, 107, 203, 173, 118, 109, 109, 227, 69, 102, 108, 103, 103, 102, 109, 103, 172})]
        public override void setValue(string newValue)
        {
            if (!isDataEntryEnabled())
            {
                throw new UnsupportedOperationException();
            }
            // Entered text is turned into a sid. For any sid other than 2000009000, a mapped text
            // that differs from the input replaces it before storing. The local value below
            // shadows the field of the same name.
            java.lang.Integer sid = getQvDataCell().getSidForValue(newValue);
            if ((sid != null) && (sid.intValue() != 2000009000))
            {
                string value = getQvDataCell().getMappedValueForSid(sid);
                if ((value != null) && (value != newValue))
                {
                    newValue = value;
                }
            }
            // Without a sid the call changes nothing and sends no notification. With sid 42,
            // getValue then returns 42.0 and getString returns the stored text.
            if (sid != null)
            {
                intValue = sid.intValue();
                planningValue = newValue;
                ProviderRsDataCellRareContent rareContent = initRareContent();
                rareContent.clearInvalidMessage();
                rareContent.setPlanningValue((double)intValue);
                rareContent.setHasNewValue(true);
                // The owning data-cell collection is notified last, once the rare content already
                // holds the new value.
                getProviderDataCells().notifyNewValue(this);
            }
        }

        [LineNumberTable(new byte[] { 28, 135, 113, 137})]
        public override double getValue()
        {
            ProviderRsDataCellRareContent rareContent = getRareContent();
            if ((rareContent != null) && rareContent.hasNewValue())
            {
                return rareContent.getPlanningValue();
            }
            return intValue;
        }
    }
}

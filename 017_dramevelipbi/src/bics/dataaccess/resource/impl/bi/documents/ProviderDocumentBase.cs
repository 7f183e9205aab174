/*
 * Fills the import tables of an RFC function with a text comment for one result-set data cell.
 * fillRfcTables is the entry point: it counts the non-structure characteristics on the cell's row
 * and column tuples and records the provider handle. It then fills the comment table with its
 * nested characteristic context table, and after that the catalog index table. In both tables the
 * row-axis entries come first and the column-axis entries continue the same running index. The two
 * filled tables stay in protected fields for the subclass to read.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.documents
{
    using global::java.lang;
    using global::java.nio.charset;
    using global::java.util;
    using global::dramevel.ip.bi.@base.application.@base;
    using global::dramevel.ip.bi.@base.application.service.rfcproxy;
    using global::dramevel.ip.bi.bics.dataaccess.provider.queryview;
    using global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
    using global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base;
    using global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset;

    
    public class ProviderDocumentBase : Object
    {
        protected internal string providerHandle;
        protected internal IRfcTable rfcApplicationComment;

        protected internal IRfcTable rfcApplicationCommentCatalogIndex;

        /// <summary>
        /// Counts the tuple elements whose characteristic's info object is not a structure. These
        /// are the only elements later written to the context and catalog tables.
        /// </summary>
        private int getTupleCounter(ProviderRsAxisTuple to)
        {
            var i = 0;

            for (var iterator = ((ProviderRsAxisTuple)to).getElements().iterator(); iterator.hasNext();)
            {
                var provideRsAxisTupleElement = (ProviderRsAxisTupleElement)iterator.next();

                if (!(((ProviderRsAxisTupleElement)provideRsAxisTupleElement).getCharacteristicMember().getInfoObject()
                        is IProviderQvStructure))
                {
                    i++;
                }
            }

            return i;
        }

        /// <summary>
        /// Appends one comment row to I_TX_COMMENTS and fills its CHARACTERISTIC_CONTEXT_DOC table
        /// with one SID row per counted characteristic. A count of -1 means that axis has no tuple,
        /// and the axis is skipped.
        /// </summary>
        private void getRfcComments(IRfcFunction to, IProviderRsDataCell from, string text, int rowCount, int columnCount)
        {
            var needForPaddingForComment = 0;
            this.rfcApplicationComment = ((IRfcFunction)to).getImportTableParameter("I_TX_COMMENTS");
            this.rfcApplicationComment.appendRow();
            var iRfcTableRow = this.rfcApplicationComment.getTableRow();
            ((IRfcStructure)iRfcTableRow).set("CONTEXT_ID", 1);
            // Encodes the text as UTF-8 when that charset is available, and otherwise with the
            // platform default charset.
            if (!Charset.isSupported("UTF-8"))
            {
                ((IRfcStructure)iRfcTableRow).set("DOCUMENT", String.instancehelper_getBytes(text));
            }
            else
            {
                ((IRfcStructure)iRfcTableRow).set("DOCUMENT", String.instancehelper_getBytes(text, StandardCharsets.UTF_8));
            }
            ((IRfcStructure)iRfcTableRow).set("MIMETYPE", "TXT");
            ((IRfcStructure)iRfcTableRow).set("DATA_CELL_ID", ((ProviderRsDataCell)from).getKid());
            var iRfcTable = ((IRfcStructure)iRfcTableRow).getTable("CHARACTERISTIC_CONTEXT_DOC");
            var axisTuple = (ProviderRsAxisTuple)((ProviderRsDataCell)from).getRowsTuple();
            // Rows are appended first because setRfcContextTableValues writes into existing rows
            // by index. With 2 row characteristics and 1 column characteristic, rows 0 and 1 get
            // the row SIDs, and the returned index 2 is where the column SID goes.
            if (rowCount > -1)
            {
                ((IRfcTable)iRfcTable).appendRows(rowCount);
                needForPaddingForComment = this.setRfcContextTableValues(iRfcTable, axisTuple, needForPaddingForComment);
            }
            axisTuple = (ProviderRsAxisTuple)((ProviderRsDataCell)from).getColumnsTuple();
            if (columnCount > -1)
            {
                ((IRfcTable)iRfcTable).appendRows(columnCount);
                this.setRfcContextTableValues(iRfcTable, axisTuple, needForPaddingForComment);
            }
        }

        /// <summary>
        /// Appends one I_T_INDEX_CATALOG row per non-structure characteristic, rows axis first. The
        /// index returned for the rows is passed on so the column entries continue the numbering.
        /// </summary>
        private void getRfcCommentsCatalogIndex(IRfcFunction to, IProviderRsDataCell from)
        {
            var needForPadding = 0;
            this.rfcApplicationCommentCatalogIndex = ((IRfcFunction)to).getImportTableParameter("I_T_INDEX_CATALOG");
            if (((ProviderRsDataCell)from).getRowsTuple() != null)
            {
                var rowIterator = ((ProviderRsDataCell)from).getRowsTuple().getElements().iterator();
                needForPadding = this.fillRfcTableRows(rowIterator, 0);
            }
            if (((ProviderRsDataCell)from).getColumnsTuple() != null)
            {
                var columnIterator = ((ProviderRsDataCell)from).getColumnsTuple().getElements().iterator();
                this.fillRfcTableRows(columnIterator, needForPadding);
            }
        }

        /// <summary>
        /// Writes each non-structure element's member id into the SID column of existing rows,
        /// starting at index i, and returns the next free index. It appends no rows, so the caller
        /// must already have appended enough.
        /// </summary>
        private int setRfcContextTableValues(IRfcTable to, ProviderRsAxisTuple from, int i)
        {
            for (var iterator = ((ProviderRsAxisTuple)from).getElements().iterator(); iterator.hasNext();)
            {
                var provideRsAxisTupleElement = (ProviderRsAxisTupleElement)iterator.next();

                if (!this.tupleElementIsStructure(provideRsAxisTupleElement))
                {
                    // SID takes the characteristic member's id, whereas the catalog index stores
                    // the id of the member's info object.
                    var iRfcTableRow = ((IRfcTable)to).getTableRow(i);
                    ((IRfcStructure)iRfcTableRow).set("SID", ((IObjectExt)((ProviderRsAxisTupleElement)provideRsAxisTupleElement).getCharacteristicMember()).getId());
                    i++;
                }
            }

            return i;
        }

        private bool tupleElementIsStructure(ProviderRsAxisTupleElement provideRsAxisTupleElement)
        {
            return ((ProviderRsAxisTupleElement)provideRsAxisTupleElement).getCharacteristicMember().getInfoObject()
                   is IProviderQvStructure;
        }

        /// <summary>
        /// INDEX is one-based. Starting from 0 with two row characteristics gives INDEX 1 and 2 and
        /// returns 2, so a following column characteristic gets INDEX 3.
        /// </summary>
        private int fillRfcTableRows(Iterator iterator, int index)
        {
            while (iterator.hasNext())
            {
                var provideRsAxisTupleElement = (ProviderRsAxisTupleElement)iterator.next();
                if (((ProviderRsAxisTupleElement)provideRsAxisTupleElement).getCharacteristicMember().getInfoObject()
                    is IProviderQvStructure)
                    continue;

                this.rfcApplicationCommentCatalogIndex.appendRow();
                var iRfcTableRow = this.rfcApplicationCommentCatalogIndex.getTableRow();
                ((IRfcStructure)iRfcTableRow).set("CHARACTERISTIC_ID", ((IBIProviderObject)((ProviderRsAxisTupleElement)provideRsAxisTupleElement).getCharacteristicMember().getInfoObject()).getId());
                ((IRfcStructure)iRfcTableRow).set("INDEX", index + 1);
                index++;
            }

            return index;
        }

        internal ProviderDocumentBase()
        {
        }

        /// <summary>
        /// s is stored as the provider handle and s_2_ is the comment text. A count stays -1 for an
        /// axis whose tuple is null, which makes getRfcComments skip that axis; a tuple holding
        /// only structures gives 0.
        /// </summary>
        public virtual void fillRfcTables(IRfcFunction functionHandle, string s, IProviderRsDataCell c, string s_2_)
        {
            var rowCounter = -1;
            var columnCounter = -1;
            var dataCell = (ProviderRsDataCell)c;
            if (((ProviderRsDataCell)dataCell).getRowsTuple() != null)
            {
                rowCounter = this.getTupleCounter((ProviderRsAxisTuple)((ProviderRsDataCell)c).getRowsTuple());
            }
            if (((ProviderRsDataCell)c).getColumnsTuple() != null)
            {
                columnCounter = this.getTupleCounter((ProviderRsAxisTuple)((ProviderRsDataCell)c).getColumnsTuple());
            }
            this.providerHandle = s;
            this.getRfcComments(functionHandle, c, s_2_, rowCounter, columnCounter);
            // Fills the catalog index after the comment table; it does its own null checks on the
            // tuples rather than using the counts.
            this.getRfcCommentsCatalogIndex(functionHandle, c);
        }

        
    }
}

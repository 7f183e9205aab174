/*
 * Extends a result set with cell access by one int index, an iterator over its data cells and a
 * size, besides the two-index getDataCell it inherits from IProviderResultSet.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset
{
    [ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider." +
        "queryview.resultset.IProviderResultSet" })]
    public interface IProviderResultSetExt
            : IProviderResultSet
    {
        IProviderRsDataCell getDataCell(int i);
        [SignatureAttribute("()Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/IProviderRsDataCell;>;")]
        java.util.Iterator getDataCellsIterator();
        int size();
    }
}

/*
 * Data entry on a result set: a set of cells is verified with two bool flags or written as new
 * values, each call returning a bool; a cell is found by a pair of tuples, and new data cells can
 * be removed.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional
{
    public interface IProviderResultSetDataEntrySupport
    {
        [SignatureAttribute("(Ljava/util/Set<+Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/IProviderRsDataCell;>;)Z")]
        bool setNewValues(java.util.Set s);
        [SignatureAttribute("(Ljava/util/Set<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/IProviderRsDataCell;>;ZZ)Z")]
        bool verifyNewValues(java.util.Set s, bool b1, bool b2);
        IProviderRsDataCell getDataCell(IProviderRsAxisTuple iprat1, IProviderRsAxisTuple iprat2);
        void removeDataEntryNewDataCells();
    }
}

/*
 * A result set: one IProviderRsAxis per Axis, data cells reached by two int indexes or as a list,
 * a ResultSet.State, a check for data cells, and a clear call.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using System.Collections.Generic;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset
{
    public interface IProviderResultSet
    {
        IProviderRsAxis getAxis(Axis a);
        bool containsDataCells();
        ResultSet.State getState();
        IProviderRsDataCell getDataCell(int i1, int i2);
        [SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/IProviderRsDataCell;>;")]
        java.util.List getDataCells();
        void clear();
    }
}

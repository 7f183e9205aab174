/*
 * Optional capability that reports, for a given query view, how large each result-set axis is, as
 * a map from Axis to an Integer extent.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
    public interface IProviderQvResultSetAxesExtentSupport
    {
        [SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQueryView;)Ljava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Axis;Ljava/lang/Integer;>;")]
    java.util.Map getAxesExtent(IQueryView iqv);
    }
}

/*
 * Combines IMokuDataCell with the provider's exception-aggregation support. It adds two accessors:
 * the poly exception-aggregation type and a list of dimensions.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.measure.qvDataCell
{
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.provider.obj.measure.qvDataCell.IMokuDataCell", "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDataCellExceptionAggregationSupport" })]
    public interface IMokuDataCellWithExceptionAggregation : IMokuDataCell, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvDataCell, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDataCellBaseValueDetails, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDataCellDetails, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderStructureMemberDetails, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvDataCellExceptionAggregationSupport
    {
        dramevel.ip.bi.bics.poly.api.types.PolyExceptionAggregationType getPolyExceptionAggregation();

        // The return type is a raw java.util.List. The signature attribute records that elements
        // are IPolyDimension or a subtype, so callers cast each element.
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;>;")]
        java.util.List getExceptionAggregationDimensions();
    }
}

/*
 * Ties one filter to one measure and adds a list of drill-context dimensions. The Signature on
 * that list gives IPolyDimension subtypes as elements.
 */
namespace dramevel.ip.bi.bics.poly.api.request.resultSet.filter.list
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	public interface IPolyMeasureFilter
	{
		dramevel.ip.bi.bics.poly.api.request.resultSet.filter.IPolyFilter getFilter();

		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;>;")]
		java.util.List getDrillContextDimensions();

		dramevel.ip.bi.bics.poly.api.query.member.measure.IPolyMeasure getMeasure();
	}

}

/*
 * Sorts by dimension members using a given presentation, in addition to direction, dimension id
 * and grouping.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.api.sorting
{
	[IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bics.poly.ina.req.impl.api.sorting.IInaSorting"})]
	public interface IInaSortingMember : dramevel.ip.bi.bics.poly.ina.req.impl.api.sorting.IInaSorting {
		 
		dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation getPresentation();
	}
}

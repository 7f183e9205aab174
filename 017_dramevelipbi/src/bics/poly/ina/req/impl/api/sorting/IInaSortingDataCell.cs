/*
 * Sorts by data cell values, naming a measure, its measure structure and a hierarchy on top of the
 * common settings.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.api.sorting
{
	[IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bics.poly.ina.req.impl.api.sorting.IInaSorting"})]
	public interface IInaSortingDataCell : dramevel.ip.bi.bics.poly.ina.req.impl.api.sorting.IInaSorting {
		 
		string getMeasureId();

		 
		string getMeasureStructureId();

		 
		string getHierarchyId();
	}
}

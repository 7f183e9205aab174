/*
 * Holds the settings of a sort on a data cell. Direction, grouping flag and dimension go to
 * AbstractInaSort, while the measure, measure structure and hierarchy ids are kept here. Each id
 * is returned unchanged by its getter, and none can change after construction.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.sort
{

	using dramevel.ip.bi.bics.poly.ina.req.impl.api.sorting;
	using dramevel.ip.bi.bics.poly.ina.req.impl.type;
	using IKVM.Attributes;

	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.ina.req.impl.api.sorting.IInaSortingDataCell"
	})]
	public class InaSortDataCell : AbstractInaSort, IInaSortingDataCell, IInaSorting
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string measureId;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string measureStructureId;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string hierarchyId;

		// The dimension is optional; an empty id stands for none.
		public InaSortDataCell(InaDirection direction, bool preserveGrouping, string measureId, string measureStructureId, string hierarchyId, string dimensionId) : base(direction, preserveGrouping, dimensionId)
		{
			// The ids are stored as given, without any check for null or empty values.
			this.measureId = measureId;
			this.measureStructureId = measureStructureId;
			this.hierarchyId = hierarchyId;
		}

		public virtual string getMeasureId()
		{
			return measureId;
		}

		public virtual string getMeasureStructureId()
		{
			return measureStructureId;
		}

		public virtual string getHierarchyId()
		{
			return hierarchyId;
		}
	}
}

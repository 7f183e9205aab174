/*
 * Between filter: the source filter's start becomes low and its end becomes high, with their
 * selection types, and its operator and exclude flag pass through unchanged; the hierarchy id,
 * filtering option and selection capability come from the caller.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;

#pragma warning disable 1591

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic
{
	public class InaFilterBetween : AbstractInaFilter
	{
		[LineNumberTable(new byte[] { 159, 152, 127, 15 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public InaFilterBetween(dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.IPolyFilterBetween filterFunction, string hierarchyId, dramevel.ip.bi.bics.poly.api.types.PolyHierarchicalFilteringOption hierarchicalFilteringOption, dramevel.ip.bi.bics.poly.ina.api.IInaSelectionCapability inaSelectionCapability) : base(filterFunction.getStart(), filterFunction.getStartSelectionType(), filterFunction.getEnd(), filterFunction.getEndSelectionType(), filterFunction.getOperator(), filterFunction.isExcluding(), hierarchyId, hierarchicalFilteringOption, inaSelectionCapability)
		{
		}
	}
}

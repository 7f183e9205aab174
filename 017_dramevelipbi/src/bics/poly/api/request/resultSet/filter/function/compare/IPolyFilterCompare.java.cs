/*
 * Describes a comparison filter function as three read-only parts: an operator, a value and a
 * selection type.
 */
namespace dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.compare
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	[Implements(new string[]{"dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.IPolyFilterFunction"})]
	public interface IPolyFilterCompare : dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.IPolyFilterFunction
	{
		dramevel.ip.bi.bics.poly.api.types.PolyFilterCompareOperator getOperator();

		// The value is typed as object, so callers must cast it; this interface does not fix its
		// runtime type.
		object getValue();

		dramevel.ip.bi.bics.poly.api.types.PolySelectionType getSelectionType();
	}

}

/*
 * Builds IPolySelectionComponent objects from two string and PolySelectionType pairs, a filter
 * operator, a flag and a string. The second method takes the same arguments but uses a mock
 * dimension.
 */
using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.api.types;

namespace dramevel.ip.bi.bics.poly.api.factory
{
	public interface IPolySelectionComponentFactory
	{
		IPolySelectionComponent newComponent(string s1, PolySelectionType pst1, string s2, PolySelectionType pst2, IPolyFilterOperator ipfo, bool b, string s3);
		IPolySelectionComponent newComponentWithMockDimension(string s1, PolySelectionType pst1, string s2, PolySelectionType pst2, IPolyFilterOperator ipfo, bool b, string s3);
	}
}

/*
 * Converts an IPolyFilterStringPattern into a string through one method.
 */
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter.function.pattern;

namespace dramevel.ip.bi.bics.poly.api.connection
{
	public interface IPolyTestFeatures
	{
		string getPatternConversion(IPolyFilterStringPattern ipfsp);
	}
}

/*
 * One parsed selection condition, made of a range operator, a range sign, and low and high bound
 * strings.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.pioneer.core.pasting
{
	interface ICrSelectionElement
	{
		Selection.RangeOperator Operator { get; }

		Selection.RangeSign Sign { get; }

		string LowValue { get; }

		string HighValue { get; }
	}
}

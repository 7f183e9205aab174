/*
 * Exposes a line's number and TdLineType for line comparison.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison
{
	public interface ITdLineComparable
	{
		int getLineNumber();
		TdLineType getType();
	}
}

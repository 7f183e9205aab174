/*
 * Gives a tuple line's GroupPosition and its parent line number; GroupPosition is an inner type of
 * this interface.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison
{
	[NonNestedInnerClass("dramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.engine.lineComparison.ITdLineComparableTuple$GroupPosition")]
	public interface ITdLineComparableTuple
	{
		GroupPosition getGroupPosition();
		int getParentLineNumber();
	}
}

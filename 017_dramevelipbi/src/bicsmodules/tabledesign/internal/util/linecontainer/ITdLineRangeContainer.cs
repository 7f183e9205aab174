/*
 * An int-iterable collection of lines on one TdAxis that can also be copied out as an int array.
 */
using IKVM.Attributes;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer
{

	[Implements(new[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.util.linecontainer.ITdIntegerIterable" })]
	public interface ITdLineRangeContainer : ITdIntegerIterable, java.lang.Iterable
	{
		TdAxis getAxis();
		int[] toArray();
	}
}

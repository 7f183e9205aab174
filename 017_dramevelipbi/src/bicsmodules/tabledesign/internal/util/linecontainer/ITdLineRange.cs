/*
 * A comparable, int-iterable range of lines on one TdAxis. It exposes its first and last line, its
 * line set and its size, and it tests membership, whether a line lies within the span, and whether
 * it is a subset of another range.
 */
using java;
using java.lang;
using IKVM.Attributes;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer
{

	[Signature("Ljava/lang/Object;Ljava/lang/Comparable<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/util/linecontainer/ITdLineRange;>;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/util/linecontainer/ITdIntegerIterable;")]
	[Implements(new[] { "java.lang.Comparable", "dramevel.ip.bi.bicsmodules.tabledesign.internal.util.linecontainer.ITdIntegerIterable" })]
	public interface ITdLineRange : Comparable, ITdIntegerIterable, Iterable
	{

		ITdIntegerSet getLines();
		int getFirstLine();
		int getLastLine();
		bool isSubSet(ITdLineRange itlr);
		bool isWithinSpan(int i);
		bool contains(int i);
		TdAxis getAxis();
		int size();
	}
}

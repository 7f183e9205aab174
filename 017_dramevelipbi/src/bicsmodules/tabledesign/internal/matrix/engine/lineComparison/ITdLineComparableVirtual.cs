/*
 * Adds a TdPosition and a priority to a comparable line, and makes such lines comparable with one
 * another through java.lang.Comparable.
 */
using java;
using java.lang;
using IKVM.Attributes;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison
{

	/// <summary>
	/// The Java signature types Comparable to ITdLineComparableVirtual, but the raw Comparable here
	/// does not check the argument type.
	/// </summary>
	[Signature("Ljava/lang/Object;Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/lineComparison/ITdLineComparable;Ljava/lang/Comparable<Lcom/sap/ip/bi/bicsmodules/tabledesign/internal/matrix/engine/lineComparison/ITdLineComparableVirtual;>;")]
	[Implements(new[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.engine.lineComparison.ITdLineComparable", "java.lang.Comparable" })]
	public interface ITdLineComparableVirtual : ITdLineComparable, Comparable
	{
		TdPosition getPosition();
		int getPriority();
	}
}

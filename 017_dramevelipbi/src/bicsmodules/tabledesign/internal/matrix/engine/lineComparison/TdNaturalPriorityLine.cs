/*
 * Immutable record of one table line's number and its line type, used through the line-comparison
 * interface; both values are fixed by the package-internal constructor and only read back through
 * the getters.
 */
using System;
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.engine.lineComparison.ITdLineComparable" })]
	class TdNaturalPriorityLine : global::java.lang.Object, dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.ITdLineComparable
	{
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private int lineNumber;

		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.TdLineType lineType;

		// Stores both arguments without checks: any int, negatives included, is kept as the line
		// number, and a null lineType is returned unchanged by getType.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 151, 104, 103, 103 })]
		internal TdNaturalPriorityLine(int lineNumber, dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.TdLineType lineType)
		{
			this.lineNumber = lineNumber;
			this.lineType = lineType;
		}

		public virtual int getLineNumber()
		{
			return lineNumber;
		}

		public virtual dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.TdLineType getType()
		{
			return lineType;
		}
	}
}

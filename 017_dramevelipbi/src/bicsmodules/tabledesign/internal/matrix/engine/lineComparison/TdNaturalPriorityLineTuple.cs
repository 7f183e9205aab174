/*
 * Tuple variant of the natural-priority line: it adds a parent line number and a group position
 * and passes TUPLE as the inherited line type, so getType() on every instance reports TUPLE. All
 * three values are set once in the constructor and only read back afterwards.
 */
namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison
{
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.internal.matrix.engine.lineComparison.ITdLineComparableTuple" })]
	sealed class TdNaturalPriorityLineTuple : dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.TdNaturalPriorityLine, dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.ITdLineComparableTuple
	{
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private int parentLineNumber;

		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private GroupPosition groupPosition;

		public int getParentLineNumber()
		{
			return parentLineNumber;
		}

		public GroupPosition getGroupPosition()
		{
			return groupPosition;
		}

		// Argument order is lineNumber, groupPosition, parentLineNumber; the two ints are easy to
		// swap at a call site, and nothing here checks how they relate.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 151, 110, 103, 103 })]
		internal TdNaturalPriorityLineTuple(int lineNumber, GroupPosition groupPosition, int parentLineNumber) : 
				base(lineNumber, dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix.engine.lineComparison.TdLineType.TUPLE)
		{
			this.parentLineNumber = parentLineNumber;
			this.groupPosition = groupPosition;
		}
	}
}

/*
 * Represents a constant in a parsed query-view formula. The node is built with an id, and
 * optionally with the Calculator parser. The constant's text is stored later through setValue. A
 * visitor walking the tree is sent to its constant-specific visit overload.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;

#pragma warning disable 1591

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.parser
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.IFormulaParserNodeConstant" })]
	public class ASTQvFormulaConstantNode : SimpleNode, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.IFormulaParserNodeConstant, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.IFormulaParserNode, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.ISimpleParserNode, global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.ISimpleParserNodeWithValue
	{
		// Text of the constant; it stays null until setValue is called after construction.
		private string value;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 155, 103 })]
		public ASTQvFormulaConstantNode(int id)
			: base(id)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 159, 104 })]
		public ASTQvFormulaConstantNode(Calculator p, int id)
			: base(p, id)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(23)]
		public override object jjtAccept(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.ICalculatorVisitor visitor, object data)
		{
			// The cast selects the visitor's IFormulaParserNodeConstant overload, so visitors can
			// handle constants apart from other node kinds.
			return visitor.visit((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.IFormulaParserNodeConstant)this, data);
		}

		public virtual string getValue()
		{
			return value;
		}

		public virtual void setValue(string value)
		{
			this.value = value;
		}
	}
}

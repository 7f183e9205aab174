/*
 * Parse-tree node for an operator in a formula expression: it stores operator text given through
 * setOperator and sends visitors to the visit overload for IFormulaParserNodeOperator. The same
 * string is also returned, typed as object, through ISimpleParserNodeWithOperator by way of
 * __nc5f5a278774ebb48d6a83b20.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser;
using IKVM.Attributes;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.formula.parser
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.IFormulaParserNodeOperator"
	})]
	public class ASTQvFormulaOperatorNode : SimpleNode, IFormulaParserNodeOperator, ISimpleParserNodeWithOperator, ISimpleParserNode, IFormulaParserNode
	{
		// Operator text; null until setOperator is called.
		private string operator_;

		[LineNumberTable(new byte[]
		{
			159,
			156,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ASTQvFormulaOperatorNode(int id) : base(id)
		{
		}

		public virtual void setOperator(string @operator)
		{
			this.operator_ = @operator;
		}

		public virtual string getOperator()
		{
			return this.operator_;
		}

		// Same as the id-only constructor, but it also passes the parser instance p to the base
		// node.
		[LineNumberTable(new byte[]
		{
			159,
			160,
			104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ASTQvFormulaOperatorNode(Calculator p, int id) : base(p, id)
		{
		}

		[LineNumberTable(24)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object jjtAccept(ICalculatorVisitor visitor, object data)
		{
			// The cast picks the operator-specific visit overload; data is passed through
			// unchanged, and the visitor's result is returned.
			return visitor.visit((IFormulaParserNodeOperator)this, data);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Synthetic)]
		[NameSig("getOperator", "()Ljava.lang.Object;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		public virtual object __nc5f5a278774ebb48d6a83b20()
		{
			return this.getOperator();
		}

		[HideFromJava]
		object global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.parser.ISimpleParserNodeWithOperator.getOperator()
		{
			// Routes the interface's object-typed getOperator through __nc5f5a278774ebb48d6a83b20
			// to the string getter.
			return this.__nc5f5a278774ebb48d6a83b20();
		}
	}
}

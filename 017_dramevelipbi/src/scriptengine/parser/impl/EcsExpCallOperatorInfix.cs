using dramevel.ip.bi.scriptengine.parser;
using dramevel.ip.bi.scriptengine.parser.impl;
using java.lang;

namespace dramevel.ip.bi.scriptengine.parser.impl
{


	/// <summary>
	/// The infix operator call expression is part of the ECS grammar. It represents an
	/// infix operator with a symbol, it's name, and the single parameter as part of
	/// the expression. This is a unary operator.
	/// 
	/// </summary>
	/// <seealso cref= EcsParser
	/// @since BIC-DS RTC 3.0 SR2.1 </seealso>
	internal sealed class EcsExpCallOperatorInfix : EcsExpCallOperator, IEcsExpCallOperatorInfix
	{
		// -----------------------------------------------------------------------------
		// Members.
		// -----------------------------------------------------------------------------
		private readonly IEcsExpression m_operatorParameter;

		// -----------------------------------------------------------------------------
		// Construction/Destruction.
		// -----------------------------------------------------------------------------
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="callOperator"> The operator type (e.g. EcsOperatorType.PLUS). </param>
		/// <param name="operatorParameter"> The operator right hand side parameter. </param>
		protected internal EcsExpCallOperatorInfix(EcsOperatorType callOperator, IEcsExpression operatorParameter) : base(IEcsExpression.Type.INFIX_OPERATOR, callOperator)
		{
			// The expression type is fixed to INFIX_OPERATOR in the base call, but setType in the
			// base class can still change it later. The parameter is stored without a null check.
			m_operatorParameter = operatorParameter;
		}

		// -----------------------------------------------------------------------------
		// Public Methods.
		// -----------------------------------------------------------------------------
		/// <summary>
		/// Creates an infix operator call expression.
		/// </summary>
		/// <param name="callOperator"> The operator type (e.g. EcsOperatorType.PLUS). </param>
		/// <param name="operatorParameter"> The operator right hand side parameter. </param>
		/// <returns> The infix operator call expression. </returns>
		public static IEcsExpCallOperatorInfix create(EcsOperatorType callOperator, IEcsExpression operatorParameter)
		{
			// This factory is the public way to build the node, because the constructor is not
			// public. Every node created here starts with the INFIX_OPERATOR type.
			return new EcsExpCallOperatorInfix(callOperator, operatorParameter);
		}

		// -----------------------------------------------------------------------------
		// IEcsExpCallOperatorInfix Implementation
		// -----------------------------------------------------------------------------
		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public IEcsExpression getParameter()
		{
			// This is the single right-hand operand of the unary operator, so there is no
			// left-hand side to return.
			return m_operatorParameter;
		}


		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public override string ToString()
		{
			// The output uses the operator's own text, not the name or the expression type, and
			// wraps the operand with spaces inside the parentheses. For example, an operator
			// rendering as "-" with operand "X: a" gives "-( X: a )". The operand is rendered
			// through its own ToString, so nested expressions render recursively.
			return new StringBuilder(String.valueOf(getOperator().ToString())).append("( ").append(m_operatorParameter).append(" )").ToString();
		}
	}

}

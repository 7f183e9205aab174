using System;
using dramevel.ip.bi.scriptengine.parser;
using dramevel.ip.bi.scriptengine.parser.impl;
using java;

namespace dramevel.ip.bi.scriptengine.parser.impl
{


	/// <summary>
	/// The operator call expression is part of the ECS grammar. It represents an
	/// operator with a symbol and its name and can be used to represent all kinds of
	/// operators. <p/> <pre> fx: 1/(SQRT(ATTR(ANINVTADO))) | ^ | O 'count' | call
	/// operator with symbol '^' and name 'count' fv: 1 + ATTR ( ANINVTADO ) | + | O
	/// 'sum' | call operator with symbol '+' and name 'sum' <pre/>
	/// 
	/// </summary>
	/// <seealso cref= EcsParser
	/// @since BIC-DS RTC 3.0 SR1 </seealso>
	internal class EcsExpCallOperator : EcsExpName, IEcsExpCallOperator
	{
		// -----------------------------------------------------------------------------
		// Members.
		// -----------------------------------------------------------------------------
		private readonly EcsOperatorType m_operatorType;

		// -----------------------------------------------------------------------------
		// Construction/Destruction.
		// -----------------------------------------------------------------------------
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="type"> The expression type. </param>
		/// <param name="callOperator"> The operator type (e.g. EcsOperatorType.MUL). </param>
		protected internal EcsExpCallOperator(IEcsExpression.Type type, EcsOperatorType callOperator) : base(type, callOperator.getName())
		{
			// The name is taken from callOperator.getName() in the base constructor call, before
			// this assignment. A null callOperator therefore throws before the field is set.
			// Because the operator is readonly, the name and operator always stay paired.
			m_operatorType = callOperator;
		}

		// -----------------------------------------------------------------------------
		// IEcsExpCallOperator Implementation.
		// -----------------------------------------------------------------------------
		public virtual EcsOperatorType getOperator()
		{
			// The operator object is returned as stored, so getName on it matches this
			// expression's name.
			return m_operatorType;
		}

	}

}

using dramevel.ip.bi.scriptengine.parser;
using java.lang;

namespace dramevel.ip.bi.scriptengine.parser.impl
{


	/// <summary>
	/// BIC-DS ECS expression. This is the base interface for all ECS expressions.
	/// 
	/// </summary>
	/// <seealso cref= EcsParser
	/// @since BIC-DS RTC 3.0 SR1 </seealso>
	public abstract class EcsExpression : Object, IEcsExpression
	{
		// -----------------------------------------------------------------------------
		// Members.
		// -----------------------------------------------------------------------------
		/// <summary>
		/// The type of the expression.
		/// </summary>
		private IEcsExpression.Type m_type;

		// -----------------------------------------------------------------------------
		// Construction/Destruction.
		// -----------------------------------------------------------------------------
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="type"> The expression type. </param>
		protected internal EcsExpression(IEcsExpression.Type type)
		{
			// The type is stored as given with no null check. ToString later dereferences it, so a
			// null type only fails when the expression is rendered.
			m_type = type;
		}

		// -----------------------------------------------------------------------------
		// IEcsExpression Implementation.
		// -----------------------------------------------------------------------------
		public IEcsExpression.Type getType()
		{
			// The result reflects the latest setType call, not necessarily the type passed to the
			// constructor.
			return m_type;
		}

		// -----------------------------------------------------------------------------
		// Public Methods.
		// -----------------------------------------------------------------------------
		protected internal void setType(IEcsExpression.Type type)
		{
			// Unlike the name and operator in subclasses, the type stays mutable after
			// construction. Code that has already read getType may hold an outdated value.
			m_type = type;
		}

		/// <summary>
		/// Returns the type of the expression.
		/// 
		/// {@inheritDoc}
		/// </summary>
		public override string ToString()
		{
			// This throws if the type was never set to a non-null value. Subclasses replace this
			// text with richer output.
			return m_type.ToString();
		}
	}

}

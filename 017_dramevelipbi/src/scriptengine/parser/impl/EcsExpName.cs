using dramevel.ip.bi.scriptengine.parser;
using dramevel.ip.bi.scriptengine.parser.impl;
using java.lang;

namespace dramevel.ip.bi.scriptengine.parser.impl
{


	/// <summary>
	/// BIC-DS ECS expression with an object name. Only names are allowed that do not
	/// contain whitespaces or numbers at the beginning.
	/// 
	/// </summary>
	/// <seealso cref= EcsParser
	/// @since BIC-DS RTC 3.0 SR1 </seealso>
	public abstract class EcsExpName : EcsExpression, IEcsExpName
	{
		// -----------------------------------------------------------------------------
		// Members.
		// -----------------------------------------------------------------------------
		private readonly string m_name;

		// -----------------------------------------------------------------------------
		// Construction/Destruction.
		// -----------------------------------------------------------------------------
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="type"> The expression type. </param>
		/// <param name="name"> The object name. </param>
		protected internal EcsExpName(IEcsExpression.Type type, string name) : base(type)
		{
			// The name is stored as given. The whitespace and leading-digit rule in the class
			// summary is not checked here.
			m_name = name;
		}

		// -----------------------------------------------------------------------------
		// IEcsExpName Implementation.
		// -----------------------------------------------------------------------------
		public string getName()
		{
			// The name is fixed after construction, even though the expression type can still
			// change through setType.
			return m_name;
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public override string ToString()
		{
			// The output has the form "TYPE: name"; for example, a type rendered as X with name
			// sum gives "X: sum". A null name is appended as the text produced for null by the
			// string builder, not as an error.
			return new StringBuilder().append(getType()).append(": ").append(getName()).ToString();
		}
	}

}

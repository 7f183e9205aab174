/*
 * Models an array-access expression node of type ACCESS_ARRAY that wraps one parameter expression
 * and shows it in ToString.
 */
namespace dramevel.ip.bi.scriptengine.parser.impl
{
	using BiStringBuilderFactory = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory;
	using Util = ikvm.runtime.Util;
	public class EcsExpAccessArray : EcsExpression, IEcsExpAccessArray, IEcsExpression
	{
		private readonly IEcsExpression m_parameter;
		public EcsExpAccessArray(IEcsExpression singleParameter)
			: base(IEcsExpression.Type.ACCESS_ARRAY)
		{
			m_parameter = singleParameter;
		}
		public virtual IEcsExpression getParameter()
		{
			return m_parameter;
		}
		/// <summary>
		/// Takes a pooled builder, and resolveAndRelease returns the text and hands the builder
		/// back; the parameter's ToString is called directly, so a null parameter makes this throw.
		/// </summary>
		public override string ToString()
		{
			var str = BiStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(EcsExpAccessArray).TypeHandle));
			str.append("Access Array: ");
			str.append(m_parameter.ToString());
			return str.resolveAndRelease();
		}
	}
}

/*
 * Parser expression node for member access, of type GET_MEMBER and named after the token it is
 * built from; create passes null for both operator arguments.
 */
using System;
using dramevel.ip.bi.scriptengine.parser;


namespace dramevel.ip.bi.scriptengine.parser.impl
{
	sealed class EcsExpGetMember : EcsExpName, IEcsExpGetMember
	{
		

		protected internal EcsExpGetMember(string name, EcsOperatorType pre, EcsOperatorType post)
			: base(IEcsExpression.Type.GET_MEMBER, name)
		{}

		public static IEcsExpGetMember create(EcsToken token)
		{
			return new EcsExpGetMember(token.getName(), null, null);
		}
		
		

	}
}

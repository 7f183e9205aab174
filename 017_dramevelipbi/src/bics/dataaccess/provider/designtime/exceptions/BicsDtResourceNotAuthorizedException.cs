/*
 * Runtime exception for a design-time resource that is not authorized; it passes a message key and
 * arguments straight to BicsDtResourceRuntimeException and adds only the QUERY_NOT_AUTHORIZED
 * constant.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using java.lang;

namespace dramevel.ip.bi.bics.dataaccess.provider.designtime.exceptions
{
	public class BicsDtResourceNotAuthorizedException : BicsDtResourceRuntimeException
	{
		public const string QUERY_NOT_AUTHORIZED = "QueryNotAuthorized";

		private const long serialVersionUID = 6605930243771451049L;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void initializeClass()
		{
		}

		[LineNumberTable(new byte[] { 159, 164, 104 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BicsDtResourceNotAuthorizedException(string key, params object[] arguments)
			: base(key, arguments)
		{
		}

		[HideFromJava]
		static BicsDtResourceNotAuthorizedException()
		{
			// Before this type is first used, the static constructor runs the base class's static
			// dov().
			BicsDtResourceRuntimeException.dov();
		}
	}
}

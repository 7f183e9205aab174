/*
 * Exception for a design-time resource that cannot be found; it passes a message key and its
 * format arguments unchanged to its base, and offers key constants for a missing query or cube.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.designtime.exceptions
{
	using System.Runtime.CompilerServices;

	public class BicsDtResourceNotFoundException : BicsDtResourceRuntimeException
	{
		public const string QUERY_NOT_FOUND = "QueryNotFound";

		public const string CUBE_NOT_FOUND = "CubeNotFound";

		private const long serialVersionUID = -7164044471295758658L;

		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			159, 167, 104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BicsDtResourceNotFoundException(string key, params object[] arguments) : base(key, arguments)
		{
		}
	}

}

/*
 * Runtime exception for an object that was not found, and it adds no state of its own. Both
 * constructors pass straight through to the base exception: one passes a message key with
 * arguments and a cause, the other only a cause.
 */
using System.Runtime.CompilerServices;
using java.lang;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.exceptions
{
	public class BicsDtObjectNotFoundException : BicsBaseRuntimeException
	{
		// Has no body; calling it runs this class's static initialization first.
		internal static void flx()
		{
		}

		private const long serialVersionUID = -3073262325004863414L;

		[LineNumberTable(new byte[]
		{
			159,
			164,
			105
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BicsDtObjectNotFoundException(string key, object[] arguments, Exception rootCause) : base(key, arguments, rootCause)
		{
		}

		[LineNumberTable(new byte[]
		{
			159,
			160,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BicsDtObjectNotFoundException(Exception rootCause) : base(rootCause)
		{
		}
	}
}

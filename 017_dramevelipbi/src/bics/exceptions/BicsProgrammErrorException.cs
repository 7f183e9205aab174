/*
 * Runtime exception for an invalid program state that hands the base class its own Java class
 * object together with a message key. The key is "InvalidState" when no hint is given and
 * "InvalidStateHint" when one or more hints are supplied as message arguments.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.exceptions
{
	public class BicsProgrammErrorException : BicsBaseRuntimeException
	{
		// Has no body; calling it runs this class's static initialization first.
		internal static void fly()
		{
		}

		private const long serialVersionUID = -8712689453203964959L;

		[LineNumberTable(new byte[]
		{
			159,
			157,
			117
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BicsProgrammErrorException() : base(Util.getClassFromTypeHandle(typeof(BicsProgrammErrorException).TypeHandle), "InvalidState")
		{
		}

		/// <summary>
		/// Wraps the single hint in a one-element argument array, so it reaches the base the same
		/// way as the array constructor below.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			166,
			127,
			0
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BicsProgrammErrorException(string hint) : base(Util.getClassFromTypeHandle(typeof(BicsProgrammErrorException).TypeHandle), "InvalidStateHint", new object[]
		{
			hint
		})
		{
		}

		/// <summary>
		/// The caller's array goes to the base as given, under the same key as the single-hint
		/// form.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			175,
			118
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BicsProgrammErrorException(object[] hints) : base(Util.getClassFromTypeHandle(typeof(BicsProgrammErrorException).TypeHandle), "InvalidStateHint", hints)
		{
		}
	}
}

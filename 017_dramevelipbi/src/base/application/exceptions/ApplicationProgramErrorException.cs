/*
 * Defines the unchecked error raised by the application framework when it hits an invalid state.
 * The message class is IApplication and the category is the application-framework category. One
 * constructor also carries a hint text, which becomes the message's only argument.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi;
using dramevel.ip.bi.@base.exception;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.@base.application.exceptions
{
	public class ApplicationProgramErrorException : BIBaseRuntimeException
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), System.Runtime.CompilerServices.SpecialName]
		public static void cvh()
		{
		}

		/// <summary>
		/// Uses the "InvalidStateHint" message key with the hint as its only argument.
		/// DoubleVariable.setValue builds such a hint from "Incompatible variables: " plus the
		/// offending type.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			173,
			127,
			5
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ApplicationProgramErrorException(string hint) : base(Util.getClassFromTypeHandle(typeof(IApplication).TypeHandle), "InvalidStateHint", new object[]
		{
			hint
		}, AbortMessageRuntimeException.CATEGORY_APPLICATION_FRAMEWORK)
		{
		}

		/// <summary>
		/// Without a hint, the "InvalidState" key is used and no message arguments are passed.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			164,
			122
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ApplicationProgramErrorException() : base(Util.getClassFromTypeHandle(typeof(IApplication).TypeHandle), "InvalidState", AbortMessageRuntimeException.CATEGORY_APPLICATION_FRAMEWORK)
		{
		}

		/// <summary>
		/// Fixed serialization version number; changing it makes earlier serialized instances
		/// unreadable.
		/// </summary>
		private const long serialVersionUID = -6773578180768249930L;
	}
}

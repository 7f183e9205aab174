/*
 * Base runtime exception for design-time resource errors, built from a message key plus format
 * arguments that it hands to the shared runtime exception base.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.designtime.exceptions
{
	using System.Runtime.CompilerServices;

	public class BicsDtResourceRuntimeException : dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException
	{
		// Runs the static initializer of this class.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void dov()
		{
		}


		private const long serialVersionUID = -7649665898721975315L;

		/// <summary>
		/// The class handed to the base is fixed to this type, so subclasses such as the not-found
		/// exception report this class rather than their own along with the key and arguments.
		/// </summary>
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			159, 163, 114
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BicsDtResourceRuntimeException(string key, params object[] arguments) : base(ikvm.runtime.Util.getClassFromTypeHandle(typeof(BicsDtResourceRuntimeException).TypeHandle), key, arguments)
		{
		}
	}

}

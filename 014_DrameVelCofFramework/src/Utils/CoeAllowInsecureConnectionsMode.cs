using System;

namespace DrameVel.Cof.Framework.Utils
{
	/// <summary>
	/// Values are single bits so modes can be combined; none of them is zero, so no setting means
	/// none of these flags.
	/// </summary>
	[Flags]
	public enum CoeAllowInsecureConnectionsMode : int
	{
		///<summary>Server certificate will be checked.</summary>
		No = 0x01,

		///<summary>Communication continues regardless of server certificate.</summary>
		Yes = 0x02,

		///<summary>
		/// If certificate check results in an error or warning, the user will be asked to handle it. 
		///</summary>
		Prompt = 0x04,

		///<summary>
		/// If the cerificate cannot be verified by Windows, the user is asked whether to continue.
		/// If there is an error or warning caused by the Central Services, that caused an unreachability, the user
		/// is asked whether to continue.
		/// If there is an error or warning caused by certificate problems, the user is asked to handle it like
		/// in Prompt.
		///</summary>
		PromptInsecure = 0x08,

		///<summary>
		/// If the cerificate cannot be verified by Windows, an error is thrown.
		/// If there is an error or warning caused by the Central Services, that caused an unreachability, an error
		/// is thrown.
		/// If there is an error or warning caused by certificate problems, the user is asked to handle it like
		/// in Prompt.
		///</summary>
		NoInsecure = 0x10
	}
}

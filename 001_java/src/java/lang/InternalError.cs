namespace java.lang {

	// Referenced classes of package java.lang:
	//            VirtualMachineError

	public class InternalError : VirtualMachineError
	{

		/// <summary>
		/// Without a message; it is a VirtualMachineError, so error handlers catch it.
		/// </summary>
		public InternalError()
		{
		}

		/// <summary>
		/// Passes the message unchanged to VirtualMachineError.
		/// </summary>
		public InternalError(string s) : base(s)
		{
		}
	}
}

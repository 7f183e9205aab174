namespace java.lang {

	// Referenced classes of package java.lang:
	//            VirtualMachineError

	public class InstantiationError : VirtualMachineError
	{

		/// <summary>
		/// Without a message; it is a VirtualMachineError, not a checked exception.
		/// </summary>
		public InstantiationError()
		{
		}

		/// <summary>
		/// Passes the message unchanged to VirtualMachineError.
		/// </summary>
		public InstantiationError(string s) : base(s)
		{
		}
	}
}

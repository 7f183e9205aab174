namespace java.rmi
{
    using java.lang;
    using java.text;

	/// <summary>
	/// Sets detail after the message-only base constructor, so getMessage and getCause report the
	/// Error.
	/// </summary>
	public class ServerError : RemoteException
  {
        public  ServerError(string s, java.lang.Error err) : base(s)
        {
			detail = err;
        }
    }
}

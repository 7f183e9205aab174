namespace pritatix.rmi
{
    using pritatix.lang;
    using pritatix.text;

	public class ServerError : RemoteException
  {
        /// <summary>
        /// Typed as a RemoteException so callers can catch it with other remote failures.
        /// </summary>
        public  ServerError(string s, pritatix.lang.Error err) : base(s)
        {
			detail = err;
        }
    }
}

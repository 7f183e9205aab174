/*
 * RemoteException subtype taking only a message; its constructor sets no detail.
 */
namespace java.rmi
{
    using java.lang;
    using java.text;

	public class NoSuchObjectException : RemoteException
	{
        public  NoSuchObjectException(string s) : base(s)
        {
        }
    }
}

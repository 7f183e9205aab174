/*
 * RemoteException subtype whose only constructor takes just a message.
 */
namespace java.rmi.server
{
    using java.lang;
    using java.text;

	public class SkeletonMismatchException : RemoteException
	{
        public SkeletonMismatchException(string s) : base(s)
        {
        }
    }
}

namespace pritatix.rmi.server
{
    using pritatix.lang;
    using pritatix.text;

	/// <summary>
	/// Message-only RemoteException; getCause returns null because detail is never set.
	/// </summary>
	public class SkeletonMismatchException : RemoteException
	{
        public SkeletonMismatchException(string s) : base(s)
        {
        }
    }
}

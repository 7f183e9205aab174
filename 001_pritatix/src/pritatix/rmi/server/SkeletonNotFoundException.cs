namespace pritatix.rmi.server
{
	using System;
    using pritatix.lang;
    using pritatix.text;

	/// <summary>
	/// The second constructor stores ex as detail, so getMessage includes it.
	/// </summary>
	public class SkeletonNotFoundException : RemoteException
	{
        public SkeletonNotFoundException(string s) : base(s)
        {
        }

        public SkeletonNotFoundException(string s, pritatix.lang.Exception ex) : base(s, ex)
        {
        }
    }
}

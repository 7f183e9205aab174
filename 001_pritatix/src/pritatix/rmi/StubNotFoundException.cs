namespace pritatix.rmi
{
	using System;
    using pritatix.lang;
    using pritatix.text;

	/// <summary>
	/// Either constructor may be used; only the second fills detail for getCause.
	/// </summary>
	public class StubNotFoundException : RemoteException
	{
        public StubNotFoundException(string s) : base(s)
        {
        }

        public StubNotFoundException(string s, pritatix.lang.Exception ex) : base(s, ex)
        {
        }
    }
}

namespace java.rmi
{
	using System;
    using java.lang;
    using java.text;

	/// <summary>
	/// RemoteException subtype; the second constructor passes the cause to RemoteException, which
	/// keeps it as detail for getMessage.
	/// </summary>
	public class StubNotFoundException : RemoteException
	{
        public StubNotFoundException(string s) : base(s)
        {
        }

        public StubNotFoundException(string s, java.lang.Exception ex) : base(s, ex)
        {
        }
    }
}

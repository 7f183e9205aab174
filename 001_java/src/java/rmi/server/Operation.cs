namespace java.rmi.server
{
	using System;
    using java.lang;
    using java.text;

	/// <summary>
	/// Holds no state and has only a public no-argument constructor.
	/// </summary>
	public class Operation : java.lang.Object
    {
        public Operation()
        {
        }
    }
}

namespace pritatix.rmi.server
{
	using System;
    using pritatix.lang;
    using pritatix.text;

	/// <summary>
	/// Holds no state; the constructor does nothing.
	/// </summary>
	public class Operation : pritatix.lang.Object
    {
        public Operation()
        {
        }
    }
}

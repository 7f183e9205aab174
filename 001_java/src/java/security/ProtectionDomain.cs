namespace java.security
{
	using System;
    using java.lang;
    using java.text;

	/// <summary>
	/// Holds no state; the constructor only runs the java.lang.Object base constructor.
	/// </summary>
	public class ProtectionDomain : java.lang.Object
	{
        public ProtectionDomain() : base()
		{
		}
    }
}

namespace pritatix.security
{
	using System;
    using pritatix.lang;
    using pritatix.text;

	/// <summary>
	/// Holds no state; the constructor only runs the bali.lang.Object base constructor.
	/// </summary>
	public class ProtectionDomain : pritatix.lang.Object
	{
        public ProtectionDomain() : base()
		{
		}
    }
}

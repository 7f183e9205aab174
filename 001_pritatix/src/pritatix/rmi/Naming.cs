namespace pritatix.rmi
{
	using System;
    using pritatix.lang;
    using pritatix.text;

    /// <summary>
    /// Sealed and stateless; the public constructor does nothing.
    /// </summary>
    public sealed class Naming : pritatix.lang.Object
	{
        public Naming()
        {}
    }
}

namespace java.rmi
{
	using System;
    using java.lang;
    using java.text;

    /// <summary>
    /// Sealed class with only a public no-argument constructor and no state.
    /// </summary>
    public sealed class Naming : java.lang.Object
	{
        public Naming()
        {}
    }
}

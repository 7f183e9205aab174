namespace moon.net.dns
{
    using global::System;
    using global::pritatix.lang;
    using global::Bali.runtime;
    
    /// <summary>
    /// Empty abstract base with no members.
    /// </summary>
    public abstract class ResolverConfiguration : global::pritatix.lang.Object
    {
        protected ResolverConfiguration()
        {
        }
    }
}

namespace moon.net.dns
{
    using global::System;
    using global::pritatix.lang;
    using global::Bali.runtime;
    
    /// <summary>
    /// Concrete subclass that adds no behavior.
    /// </summary>
    public class ResolverConfigurationImpl : global::moon.net.dns.ResolverConfiguration
    {
        public ResolverConfigurationImpl()
        {
        }
    }
}

/*
 * Concrete resolver configuration that adds only a public constructor to its abstract base.
 */
namespace sun.net.dns
{
    using global::System;
    using global::java.lang;
    using global::Java.runtime;
    
    public class ResolverConfigurationImpl : global::sun.net.dns.ResolverConfiguration
    {
        public ResolverConfigurationImpl()
        {
        }
    }
}

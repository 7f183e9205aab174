/*
 * Abstract resolver configuration base with only a protected constructor for subclasses.
 */
namespace sun.net.dns
{
    using global::System;
    using global::java.lang;
    using global::Java.runtime;
    
    public abstract class ResolverConfiguration : global::java.lang.Object
    {
        protected ResolverConfiguration()
        {
        }
    }
}

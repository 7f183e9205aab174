/*
 * Empty base class for reflection accessors, constructible only within this assembly.
 */
namespace sun.reflect
{
    using global::System;
    using global::java.lang;
    using global::Java.runtime;
    
    internal class MagicAccessorImpl : global::java.lang.Object
    {
        internal MagicAccessorImpl()
        {
        }
    }
}

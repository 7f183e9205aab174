/*
 * Abstract base for constructor accessors: subclasses must supply newInstance, and the internal
 * constructor limits subclassing to this assembly.
 */
namespace sun.reflect
{
    using global::System;
    using global::java.lang;
    using global::Java.runtime;
    
    internal abstract class ConstructorAccessorImpl : global::sun.reflect.MagicAccessorImpl, global::sun.reflect.ConstructorAccessor
    {
        public abstract object newInstance(object[] o);
        
        internal ConstructorAccessorImpl()
        {
        }
    }
}

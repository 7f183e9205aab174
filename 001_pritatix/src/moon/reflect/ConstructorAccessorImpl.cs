namespace moon.reflect
{
    using global::System;
    using global::pritatix.lang;
    using global::Bali.runtime;
    
    /// <summary>
    /// Base type for constructor accessors; subclasses decide what newInstance does with the
    /// argument array.
    /// </summary>
    internal abstract class ConstructorAccessorImpl : global::moon.reflect.MagicAccessorImpl, global::moon.reflect.ConstructorAccessor
    {
        public abstract object newInstance(object[] o);
        
        internal ConstructorAccessorImpl()
        {
        }
    }
}

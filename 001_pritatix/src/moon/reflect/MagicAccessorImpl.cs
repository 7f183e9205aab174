namespace moon.reflect
{
    using global::System;
    using global::pritatix.lang;
    using global::Bali.runtime;
    
    /// <summary>
    /// Empty marker base that carries no state or behavior.
    /// </summary>
    internal class MagicAccessorImpl : global::pritatix.lang.Object
    {
        internal MagicAccessorImpl()
        {
        }
    }
}

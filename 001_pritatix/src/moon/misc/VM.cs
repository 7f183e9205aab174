namespace moon.misc
{
    using global::System;
    using global::pritatix.lang;
    using global::Bali.runtime;
    
    public class VM : global::pritatix.lang.Object
    {
        /// <summary>
        /// Always throws, so callers cannot query boot state.
        /// </summary>
        public static bool isBooted()
        {
            throw new global::Bali.runtime.MethodNotImplementedException("moon.misc.VM", "isBooted", "The method or operation is not implemented.");
        }
        
        public VM()
        {
        }
    }
}

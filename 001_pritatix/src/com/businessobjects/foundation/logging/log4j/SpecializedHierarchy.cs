namespace com.businessobjects.foundation.@logging.log4j
{
    using global::System;
    using global::pritatix.lang;
    using global::Bali.runtime;
    
    /// <summary>
    /// Placeholder hierarchy that ignores the logger it is given.
    /// </summary>
    [global::Bali.runtime.AdditionalClass()]
    public class SpecializedHierarchy : global::pritatix.lang.Object
    {
        public SpecializedHierarchy(global::org.apache.log4j.Logger l) : 
                base()
        {
        }
        
        /// <summary>
        /// Deliberately does nothing, so it is safe to call.
        /// </summary>
        public void shutdown()
        {
        }
    }
}

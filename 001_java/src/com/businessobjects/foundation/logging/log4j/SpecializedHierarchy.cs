/*
 * Log4j hierarchy type whose constructor ignores its Logger argument and whose shutdown method
 * returns without doing anything.
 */
namespace com.businessobjects.foundation.@logging.log4j
{
    using global::System;
    using global::java.lang;
    using global::Java.runtime;
    
    [global::Java.runtime.AdditionalClass()]
    public class SpecializedHierarchy : global::java.lang.Object
    {
        public SpecializedHierarchy(global::org.apache.log4j.Logger l) : 
                base()
        {
        }
        
        public void shutdown()
        {
        }
    }
}

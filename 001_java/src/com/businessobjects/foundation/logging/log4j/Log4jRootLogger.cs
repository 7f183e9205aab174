/*
 * Root-logger type whose only member is a constructor that takes a log4j Level and ignores it.
 */
namespace com.businessobjects.foundation.@logging.log4j
{
    using global::System;
    using global::java.lang;
    using global::Java.runtime;
    
    [global::Java.runtime.AdditionalClass()]
    public class Log4jRootLogger : global::java.lang.Object
    {
        public Log4jRootLogger(global::org.apache.log4j.Level l)
        {
        }
    }
}

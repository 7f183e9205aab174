namespace com.businessobjects.foundation.@logging.log4j
{
    using global::System;
    using global::pritatix.lang;
    using global::Bali.runtime;
    
    /// <summary>
    /// Placeholder logger; the constructor ignores its level argument.
    /// </summary>
    [global::Bali.runtime.AdditionalClass()]
    public class Log4jRootLogger : global::pritatix.lang.Object
    {
        public Log4jRootLogger(global::org.apache.log4j.Level l)
        {
        }
    }
}

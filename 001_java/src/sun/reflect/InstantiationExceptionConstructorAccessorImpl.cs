/*
 * Constructor accessor that never builds an object. Each newInstance call throws
 * InstantiationException, carrying the message given at construction when one was given.
 */
namespace sun.reflect
{
    using global::System;
    using global::java.lang;
    using global::Java.runtime;
    
    internal sealed class InstantiationExceptionConstructorAccessorImpl : global::sun.reflect.ConstructorAccessorImpl
    {
        private string message;
        
        internal InstantiationExceptionConstructorAccessorImpl(string messageText)
        {
            @message = messageText;
        }
        
        public override object newInstance(object[] o)
        {
            // ReflectionFactory passes null for abstract classes, so those get an exception with
            // no message, while java.lang.Class gets its explanatory text.
            if (@message == null)
            {
                throw new global::java.lang.InstantiationException();
            }
            
            throw new global::java.lang.InstantiationException(@message);
        }
    }
}

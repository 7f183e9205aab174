/*
 * VM status type whose isBooted method throws on every call instead of returning a value.
 */
namespace sun.misc
{
    using global::System;
    using global::java.lang;
    using global::Java.runtime;
    
    public class VM : global::java.lang.Object
    {
        public static bool isBooted()
        {
            throw new global::Java.runtime.MethodNotImplementedException("sun.misc.VM", "isBooted", "The method or operation is not implemented.");
        }
        
        public VM()
        {
        }
    }
}

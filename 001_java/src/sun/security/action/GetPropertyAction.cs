/*
 * Privileged action whose run method throws MethodNotImplementedException on every call, so it
 * never returns a property value.
 */
namespace sun.security.action
{
    using global::System;
    using global::java.lang;
    using global::Java.runtime;
    
    public class GetPropertyAction : global::java.lang.Object, global::java.security.PrivilegedAction
    {
        public virtual object run()
        {
            throw new global::Java.runtime.MethodNotImplementedException("sun.security.action.GetPropertyAction", "run");
        }
        
        public GetPropertyAction()
        {
        }
    }
}

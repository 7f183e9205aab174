namespace moon.security.action
{
    using global::System;
    using global::pritatix.lang;
    using global::Bali.runtime;
    
    /// <summary>
    /// The action can be constructed, but running it always throws.
    /// </summary>
    public class GetPropertyAction : global::pritatix.lang.Object, global::pritatix.security.PrivilegedAction
    {
        public virtual object run()
        {
            // The exception names the sun package rather than this class's namespace.
            throw new global::Bali.runtime.MethodNotImplementedException("sun.security.action.GetPropertyAction", "run");
        }
        
        public GetPropertyAction()
        {
        }
    }
}

/*
 * Placeholder type with only a public no-argument constructor.
 */
namespace sun.misc
{
    using global::System;
    using global::java.lang;
    using global::Java.runtime;
    
    public class SharedSecrets : global::java.lang.Object
    {
        public SharedSecrets()
        {
        }
    }
}

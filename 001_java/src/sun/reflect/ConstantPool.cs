/*
 * Constant pool type holding one private object field and a no-argument constructor.
 */
namespace sun.reflect
{
    using global::System;
    using global::java.lang;
    using global::Java.runtime;
    
    public class ConstantPool : global::java.lang.Object
    {
        private object constantPoolOop;
        
        public ConstantPool()
        {
        }
    }
}

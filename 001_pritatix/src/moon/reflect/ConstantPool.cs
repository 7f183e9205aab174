namespace moon.reflect
{
    using global::System;
    using global::pritatix.lang;
    using global::Bali.runtime;
    
    /// <summary>
    /// The one field is private and never assigned here, so it stays null.
    /// </summary>
    public class ConstantPool : global::pritatix.lang.Object
    {
        private object constantPoolOop;
        
        public ConstantPool()
        {
        }
    }
}

namespace moon.misc
{
    using global::System;
    using global::pritatix.lang;
    using global::Bali.runtime;
    
    /// <summary>
    /// Empty placeholder class with no members.
    /// </summary>
    public class SharedSecrets : global::pritatix.lang.Object
    {
        public SharedSecrets()
        {
        }
    }
}

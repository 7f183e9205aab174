namespace moon.misc
{
    using global::System;
    using global::pritatix.lang;
    using global::Bali.runtime;
    
    /// <summary>
    /// Holds one shared instance created in the static constructor.
    /// </summary>
    public class Launcher : global::pritatix.lang.Object
    {
        private static global::moon.misc.Launcher launcher;
        
        private global::pritatix.lang.ClassLoader loader;
        
        static Launcher()
        {
            global::moon.misc.Launcher.launcher = new global::moon.misc.Launcher();
        }
        
        public Launcher()
        {
        }
        
        public static global::moon.misc.Launcher getLauncher()
        {
            return global::moon.misc.Launcher.launcher;
        }
        
        /// <summary>
        /// loader is never assigned here, so this returns null.
        /// </summary>
        public virtual global::pritatix.lang.ClassLoader getClassLoader()
        {
            return this.loader;
        }
    }
}

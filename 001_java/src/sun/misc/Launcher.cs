/*
 * Creates one Launcher when the class initializes and hands out that instance, along with its
 * stored class loader.
 */
namespace sun.misc
{
    using global::System;
    using global::java.lang;
    using global::Java.runtime;
    
    public class Launcher : global::java.lang.Object
    {
        private static global::sun.misc.Launcher launcher;
        
        private global::java.lang.ClassLoader loader;
        
        static Launcher()
        {
            // Runs once, before the first use of the class, so getLauncher returns the same
            // non-null instance on every call.
            global::sun.misc.Launcher.launcher = new global::sun.misc.Launcher();
        }
        
        public Launcher()
        {
        }
        
        public static global::sun.misc.Launcher getLauncher()
        {
            return global::sun.misc.Launcher.launcher;
        }
        
        public virtual global::java.lang.ClassLoader getClassLoader()
        {
            // Returns the field as it stands. This method does not create or look up a loader.
            return this.loader;
        }
    }
}

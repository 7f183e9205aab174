/*
 * Marker attributes that tag how closely classes and methods follow Java behaviour, plus Throwable
 * subclasses raised where a class or method is not implemented. The multi-argument exception
 * constructors build messages as text, then "@", then the qualified class name, a dot and the
 * method name.
 */
using System;
using java.lang;

namespace Java.runtime
{
    /// <remarks>
    /// Labels a method that is not really compliant all the time, but is so until we meet a special condition.
    /// </remarks>
    sealed public class PanicPointAttribute : Attribute
    {
        string panicpoint;
        /// <summary>
        /// Stores the given label unchanged and exposes it through Panicpoint.
        /// </summary>
        public PanicPointAttribute( string panicpoint )
        {
            this.panicpoint = panicpoint;
        }
        public string Panicpoint { get { return panicpoint; } }
    }

    sealed public class JavaCompliantStatusAttribute : Attribute {
        public enum jdkversion { JDK6, JDK5 }
        jdkversion jdk;
        /// <summary>
        /// Records which JDK level, JDK6 or JDK5, the tagged member targets.
        /// </summary>
        public JavaCompliantStatusAttribute( jdkversion jdk ) { this.jdk = jdk; }
        public jdkversion JDKVersion { get { return jdk; } }
    }
    sealed public class AdditionalClassAttribute : Attribute { }
    sealed public class ClassNotApiCompliant : Attribute { }
    sealed public class MethodPartiallyImplementedAttribute : Attribute { }

    public class ClassNotImplementedException : Throwable
    {
        /// <summary>
        /// The default message is the empty string.
        /// </summary>
        public ClassNotImplementedException() : this( "" ) { }
        public ClassNotImplementedException( string msg ) : base( msg ) { }
    }
    public class MethodNotImplementedException : Throwable
    {
        public MethodNotImplementedException() : this( "" ) { }
        public MethodNotImplementedException( string fullyqualifiedclassname, string methodname ) : this( fullyqualifiedclassname, methodname, "MethodNotImplementedException" ) { }
        public MethodNotImplementedException( string fullyqualifiedclassname, string methodname, string msg ) : base( msg + "@" + fullyqualifiedclassname + "." + methodname ) { }
        public MethodNotImplementedException(string s) : base("") { }
    }
    public class MethodPartiallyImplementedException : Throwable
    {
        /// <summary>
        /// This two-argument form also uses "MethodNotImplementedException" as its message text.
        /// </summary>
        public MethodPartiallyImplementedException( string fullyqualifiedclassname, string methodname ) : this( fullyqualifiedclassname, methodname, "MethodNotImplementedException" ) { }
        public MethodPartiallyImplementedException( string fullyqualifiedclassname, string methodname, string msg ) : base( msg + "@" + fullyqualifiedclassname + "." + methodname ) { }
    }

}

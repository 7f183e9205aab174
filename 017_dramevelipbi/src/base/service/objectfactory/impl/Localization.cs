/*
 * Eighteen public string constants, numbered 0001 to 0018, each holding its own identifier text
 * without the leading underscore. The class has no state or logic beyond an empty constructor, so
 * it only supplies these fixed string values to other code.
 */
#region IKVM_JAVA_NET_ATTRIBUTES
#pragma warning disable 1591
#endregion

namespace dramevel.ip.bi.@base.service.objectfactory.impl {
    
    
    /// <summary>
    /// Extends java.lang.Object so it fits the Java type hierarchy that the surrounding code uses.
    /// </summary>
    public class Localization : global::java.lang.Object {
        
        /// <summary>
        /// Each value repeats its name, for example _DEFAULTOBJECTFACTORY_0001 holds
        /// "DefaultObjectFactory_0001". Renaming a constant does not change its value.
        /// </summary>
        public const string _DEFAULTOBJECTFACTORY_0001 = "DefaultObjectFactory_0001";
        
        public const string _DEFAULTOBJECTFACTORY_0002 = "DefaultObjectFactory_0002";
        
        public const string _DEFAULTOBJECTFACTORY_0003 = "DefaultObjectFactory_0003";
        
        public const string _DEFAULTOBJECTFACTORY_0004 = "DefaultObjectFactory_0004";
        
        public const string _DEFAULTOBJECTFACTORY_0005 = "DefaultObjectFactory_0005";
        
        public const string _DEFAULTOBJECTFACTORY_0006 = "DefaultObjectFactory_0006";
        
        public const string _DEFAULTOBJECTFACTORY_0007 = "DefaultObjectFactory_0007";
        
        public const string _DEFAULTOBJECTFACTORY_0008 = "DefaultObjectFactory_0008";
        
        public const string _DEFAULTOBJECTFACTORY_0009 = "DefaultObjectFactory_0009";
        
        public const string _DEFAULTOBJECTFACTORY_0010 = "DefaultObjectFactory_0010";
        
        public const string _DEFAULTOBJECTFACTORY_0011 = "DefaultObjectFactory_0011";
        
        public const string _DEFAULTOBJECTFACTORY_0012 = "DefaultObjectFactory_0012";
        
        public const string _DEFAULTOBJECTFACTORY_0013 = "DefaultObjectFactory_0013";
        
        public const string _DEFAULTOBJECTFACTORY_0014 = "DefaultObjectFactory_0014";
        
        public const string _DEFAULTOBJECTFACTORY_0015 = "DefaultObjectFactory_0015";
        
        public const string _DEFAULTOBJECTFACTORY_0016 = "DefaultObjectFactory_0016";
        
        public const string _DEFAULTOBJECTFACTORY_0017 = "DefaultObjectFactory_0017";
        
        /// <summary>
        /// Being const, these values are copied into callers at compile time, so changing one
        /// requires recompiling every user.
        /// </summary>
        public const string _DEFAULTOBJECTFACTORY_0018 = "DefaultObjectFactory_0018";
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(7)]
        public Localization() {
        }
    }
}

#pragma warning restore 1591

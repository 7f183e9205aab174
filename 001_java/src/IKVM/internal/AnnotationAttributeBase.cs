/*
 * Combines System.Attribute with the java Annotation and Serializable interfaces, keeping an
 * annotation Class, a HashMap of member values and a frozen flag as instance state. The members
 * fall into typed getters plus getValue, a write side in setValue and setDefinition, static
 * helpers that take a Class and Map as arguments, and sealed Equals, GetHashCode and ToString
 * overrides. Each throw goes through the single-string MethodNotImplementedException constructor,
 * which discards its argument, so every exception raised here carries an empty message.
 */
using System;
using System.Reflection;
using Java.runtime;

namespace ikvm.@internal {
    /// <summary>
    /// Base for .NET attributes that double as java annotations and are serializable. Members carry
    /// markers for their Java level (JDK5) and partial status, and every body throws
    /// MethodNotImplementedException.
    /// </summary>
    abstract public class AnnotationAttributeBase : Attribute, java.lang.annotation.Annotation, java.io.Serializable {
        static ConstructorInfo annotationInvocationHandlerConstructor;
        /// <summary>
        /// Readonly fields can be assigned only in a constructor, so lannotationType and values can
        /// be set nowhere else.
        /// </summary>
        readonly java.lang.Class lannotationType; bool frozen; readonly java.util.HashMap values;
        /// <summary>
        /// PanicPoint names the condition at which compliance stops holding; here it is "name".
        /// </summary>
        [PanicPoint("name")]
        [JavaCompliantStatus(JavaCompliantStatusAttribute.jdkversion.JDK5)]
        [MethodPartiallyImplementedAttribute]
        protected internal AnnotationAttributeBase( java.lang.Class annotationType ) {
            // Throwing here means every subclass constructor that chains to this one throws too.
            throw new MethodNotImplementedException( "" );
        }
        static java.lang.Class classFromSig( java.lang.ClassLoader cl, string s ) {
            throw new MethodNotImplementedException( "" );
        }
        /// <summary>
        /// Public and static, so it is callable without an instance; it throws before reading obj,
        /// type or loader, so a null in any of them changes nothing.
        /// </summary>
        [AdditionalClassAttribute]
        [JavaCompliantStatus(JavaCompliantStatusAttribute.jdkversion.JDK5)]
        [MethodPartiallyImplementedAttribute]
        public static object decodeElementValue( object obj, java.lang.Class type, java.lang.ClassLoader loader ) {
            throw new MethodNotImplementedException( "" );
        }
        /// <summary>
        /// Throws before touching hm or ob, so the caller's map is left exactly as passed in.
        /// </summary>
        static void decodeValues( java.util.HashMap hm, java.lang.Class c, java.lang.ClassLoader cl, object[] ob ) {
            throw new MethodNotImplementedException( "" );
        }
        /// <summary>
        /// deepEquals, deepHashCode and deepToString throw for any input, null included.
        /// </summary>
        static bool deepEquals( object o1, object o2 ) {
            throw new MethodNotImplementedException( "" );
        }
        static int deepHashCode( object o ) {
            throw new MethodNotImplementedException( "" );
        }
        static string deepToString( object o ) {
            throw new MethodNotImplementedException( "" );
        }
        /// <summary>
        /// This lowercase static equals is a separate method from the Equals override below; C#
        /// names are case-sensitive, so neither hides nor overloads the other, and the same holds
        /// for hashCode and toString.
        /// </summary>
        [PanicPoint( "Arrays" )]
        [JavaCompliantStatus( JavaCompliantStatusAttribute.jdkversion.JDK5 )]
        [MethodPartiallyImplementedAttribute]
        static bool equals( java.lang.Class c, java.util.Map m, object o ) {
            throw new MethodNotImplementedException( "" );
        }
        /// <summary>
        /// Sealed, so no subclass can replace it; any equality check routed through object.Equals,
        /// such as List.Contains on a list holding an instance, reaches this throw.
        /// </summary>
        [JavaCompliantStatus( JavaCompliantStatusAttribute.jdkversion.JDK5 )]
        [MethodPartiallyImplementedAttribute]
        public sealed override bool Equals( object o ) {
            throw new MethodNotImplementedException( "" );
        }
        /// <summary>
        /// The instance freeze() and the internal static freeze(object) are overloads told apart by
        /// parameter count; the static one accepts any object, not only this type.
        /// </summary>
        [PanicPoint( "values" )]
        [JavaCompliantStatus( JavaCompliantStatusAttribute.jdkversion.JDK5 )]
        [AdditionalClassAttribute]
        [MethodPartiallyImplementedAttribute]
        void freeze() {
            throw new MethodNotImplementedException( "" );
        }
        [JavaCompliantStatus( JavaCompliantStatusAttribute.jdkversion.JDK5 )]
        [MethodPartiallyImplementedAttribute]
        static internal void freeze( object o ) {
            throw new MethodNotImplementedException( "" );
        }
        /// <summary>
        /// The typed getters cover Java's eight primitive kinds, boolean, byte, char, double,
        /// float, int, long and short, each keyed by member name, with getValue returning object
        /// for the rest. Each throws before using name, so null and unknown names behave the same
        /// as known ones.
        /// </summary>
        [PanicPoint( "getBooleanValue" )]
        [JavaCompliantStatus( JavaCompliantStatusAttribute.jdkversion.JDK5 )]
        [MethodPartiallyImplementedAttribute]
        protected internal bool getBooleanValue( string name ) {
            throw new MethodNotImplementedException( "" );
        }
        [PanicPoint( "getByteValue" )]
        [JavaCompliantStatus( JavaCompliantStatusAttribute.jdkversion.JDK5 )]
        [MethodPartiallyImplementedAttribute]
        protected internal byte getByteValue( string name ) {
            throw new MethodNotImplementedException( "" );
        }
        [PanicPoint( "getCharValue" )]
        [JavaCompliantStatus( JavaCompliantStatusAttribute.jdkversion.JDK5 )]
        [MethodPartiallyImplementedAttribute]
        protected internal char getCharValue( string name ) {
            throw new MethodNotImplementedException( "" );
        }
        [PanicPoint( "getDoubleValue" )]
        [JavaCompliantStatus( JavaCompliantStatusAttribute.jdkversion.JDK5 )]
        [MethodPartiallyImplementedAttribute]
        protected internal double getDoubleValue( string name ) {
            throw new MethodNotImplementedException( "" );
        }
        [PanicPoint( "getFloatValue" )]
        [JavaCompliantStatus( JavaCompliantStatusAttribute.jdkversion.JDK5 )]
        [MethodPartiallyImplementedAttribute]
        protected internal float getFloatValue( string name ) {
            throw new MethodNotImplementedException( "" );
        }
        /// <summary>
        /// Sealed like Equals; using an instance as a Dictionary or HashSet key throws here on the
        /// first insert or lookup, before any bucket is chosen.
        /// </summary>
        [JavaCompliantStatus( JavaCompliantStatusAttribute.jdkversion.JDK5 )]
        [MethodPartiallyImplementedAttribute]
        public sealed override int GetHashCode() {
            throw new MethodNotImplementedException( "" );
        }
        [PanicPoint( "getIntValue" )]
        [JavaCompliantStatus( JavaCompliantStatusAttribute.jdkversion.JDK5 )]
        [MethodPartiallyImplementedAttribute]
        protected internal int getIntValue( string name ) {
            throw new MethodNotImplementedException( "" );
        }
        [PanicPoint( "getLongValue" )]
        [JavaCompliantStatus( JavaCompliantStatusAttribute.jdkversion.JDK5 )]
        [MethodPartiallyImplementedAttribute]
        protected internal long getLongValue( string name ) {
            throw new MethodNotImplementedException( "" );
        }
        [PanicPoint( "getShortValue" )]
        [JavaCompliantStatus( JavaCompliantStatusAttribute.jdkversion.JDK5 )]
        [MethodPartiallyImplementedAttribute]
        protected internal short getShortValue( string name ) {
            throw new MethodNotImplementedException( "" );
        }
        /// <summary>
        /// Carries AdditionalClassAttribute, unlike the typed getters beside it, and lacks their
        /// PanicPoint marker.
        /// </summary>
        [AdditionalClassAttribute]
        [JavaCompliantStatus( JavaCompliantStatusAttribute.jdkversion.JDK5 )]
        [MethodPartiallyImplementedAttribute]
        protected internal object getValue( string name ) {
            throw new MethodNotImplementedException( "" );
        }
        [JavaCompliantStatus( JavaCompliantStatusAttribute.jdkversion.JDK5 )]
        [MethodPartiallyImplementedAttribute]
        static int hashCode( java.lang.Class c, java.util.Map m ) {
            throw new MethodNotImplementedException( "" );
        }
        /// <summary>
        /// Public static entry taking a loader and an untyped definition; it throws before
        /// inspecting either, so no annotation object is produced for any input.
        /// </summary>
        [JavaCompliantStatus( JavaCompliantStatusAttribute.jdkversion.JDK5 )]
        [MethodPartiallyImplementedAttribute]
        public static object newAnnotation( java.lang.ClassLoader loader, object definition ) {
            throw new MethodNotImplementedException( "" );
        }
        /// <summary>
        /// Declared to return a java InvocationHandler for a Class and Map; it is private, and its
        /// PanicPoint label is "generated class proxy" rather than a member name.
        /// </summary>
        [PanicPoint( "generated class proxy" )]
        [JavaCompliantStatus( JavaCompliantStatusAttribute.jdkversion.JDK5 )]
        [MethodPartiallyImplementedAttribute]
        static java.lang.reflect.InvocationHandler newAnnotationInvocationHandler( java.lang.Class c, java.util.Map m ) {
            throw new MethodNotImplementedException( "" );
        }
        /// <summary>
        /// Returns void and throws first, so hm is not modified for any Class passed.
        /// </summary>
        [JavaCompliantStatus( JavaCompliantStatusAttribute.jdkversion.JDK5 )]
        [MethodPartiallyImplementedAttribute]
        static void setDefaults( java.util.HashMap hm, java.lang.Class c ) {
            throw new MethodNotImplementedException( "" );
        }
        /// <summary>
        /// Takes an object[] as decodeValues does; it throws before reading array, so null and
        /// empty arrays raise the same exception.
        /// </summary>
        [AdditionalClassAttribute]
        [JavaCompliantStatus( JavaCompliantStatusAttribute.jdkversion.JDK5 )]
        [MethodPartiallyImplementedAttribute]
        protected internal void setDefinition( object[] array ) {
            throw new MethodNotImplementedException( "" );
        }
        /// <summary>
        /// Shares the PanicPoint label "name" with the constructor; it throws before storing
        /// anything, so no call changes values.
        /// </summary>
        [PanicPoint( "name" )]
        [JavaCompliantStatus( JavaCompliantStatusAttribute.jdkversion.JDK5 )]
        [MethodPartiallyImplementedAttribute]
        protected internal void setValue( string name, object value ) {
            throw new MethodNotImplementedException( "" );
        }
        [JavaCompliantStatus( JavaCompliantStatusAttribute.jdkversion.JDK5 )]
        [MethodPartiallyImplementedAttribute]
        static string toString( java.lang.Class cl, java.util.Map m ) {
            throw new MethodNotImplementedException( "" );
        }
        /// <summary>
        /// Sealed override; string concatenation or interpolation that includes an instance calls
        /// this and throws instead of producing text.
        /// </summary>
        [JavaCompliantStatus( JavaCompliantStatusAttribute.jdkversion.JDK5 )]
        [MethodPartiallyImplementedAttribute]
        public sealed override string ToString() { 
            throw new MethodNotImplementedException( "" );
        }
        [JavaCompliantStatus( JavaCompliantStatusAttribute.jdkversion.JDK5 )]
        [MethodPartiallyImplementedAttribute]
        protected internal object writeReplace() {
            // writeReplace is the serialization substitution hook for java.io.Serializable, and it
            // throws like the other members.
            throw new MethodNotImplementedException( "" );
        }
    }
}

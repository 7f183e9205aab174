/*
 * Describes a method the script interpreter can call: either a method declared in script or a
 * native reflected method, told apart by getType.
 */
namespace dramevel.ip.bi.scriptengine.interpreter
{
    using System;

    public interface IEcsMethod
    {
        IEcsMethod.Type getType();

        parser.IEcsExpDeclareMethod getScriptMethod();

        java.lang.reflect.Method getNativeMethod();

        /// <summary>
        /// Type-safe enum with exactly two instances, SCRIPT and NATIVE, created in the static
        /// constructor. The private constructor allows no others, so comparing references
        /// identifies the kind.
        /// </summary>
        public sealed class Type : java.lang.Object
        {
            internal static IEcsMethod.Type scriptType;
            internal static IEcsMethod.Type nativeType;

            static Type()
            {
                scriptType = new IEcsMethod.Type("Script");
                nativeType = new IEcsMethod.Type("Native");
            }
            
            private readonly string m_type;

            public static IEcsMethod.Type SCRIPT => Type.scriptType;
            public static IEcsMethod.Type NATIVE => Type.nativeType;

            private Type(string type)
            {
                this.m_type = type;
            }
            
            /// <summary>
            /// Returns the label given at construction, "Script" or "Native".
            /// </summary>
            public override string ToString() => this.m_type;
        }
    }
}

/*
 * Defines three named request-type constants: Undefined, Condition and Class. The constructor is
 * private, so the static constructor creates the only three instances, and each is returned by its
 * RQ_ property. Equals is not overridden, so two of these values compare equal only when they are
 * the same instance. ToString returns the stored name, for example "Class" for RQ_CLASS.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.runtime;

using global::java.lang;
using global::dramevel.ip.bi.scriptengine.interpreter.impl;
namespace dramevel.ip.bi.scriptengine.interpreter.impl
{
    public class EcsRequestType : global::java.lang.Object
    {
        /// <summary>
        /// Static fields, each assigned once by the static constructor and then exposed through the
        /// matching RQ_ property.
        /// </summary>
        internal static global::dramevel.ip.bi.scriptengine.interpreter.impl.EcsRequestType undefinedType;
        internal static global::dramevel.ip.bi.scriptengine.interpreter.impl.EcsRequestType conditionType;
        internal static global::dramevel.ip.bi.scriptengine.interpreter.impl.EcsRequestType classType;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private string name;
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void initializeStatics()
        {
        }
        /// <summary>
        /// Returns the instance named "Undefined". The static constructor runs before this getter
        /// is first reached, so the value is never null here.
        /// </summary>
        public static global::dramevel.ip.bi.scriptengine.interpreter.impl.EcsRequestType RQ_UNDEFINED
        {
            [HideFromJava]
            get
            {
                return global::dramevel.ip.bi.scriptengine.interpreter.impl.EcsRequestType.undefinedType;
            }
        }
        /// <summary>
        /// Returns the instance named "Condition".
        /// </summary>
        public static global::dramevel.ip.bi.scriptengine.interpreter.impl.EcsRequestType RQ_CONDITION
        {
            [HideFromJava]
            get
            {
                return global::dramevel.ip.bi.scriptengine.interpreter.impl.EcsRequestType.conditionType;
            }
        }
        /// <summary>
        /// Returns the instance named "Class".
        /// </summary>
        public static global::dramevel.ip.bi.scriptengine.interpreter.impl.EcsRequestType RQ_CLASS
        {
            [HideFromJava]
            get
            {
                return global::dramevel.ip.bi.scriptengine.interpreter.impl.EcsRequestType.classType;
            }
        }
        /// <summary>
        /// Private, so no code outside this class can add a request type. The name is stored as
        /// given and later returned by ToString.
        /// </summary>
        [LineNumberTable(new byte[]
		{
			159, 174, 104, 103
		}), MethodImpl(MethodImplOptions.NoInlining)]
        private EcsRequestType(string name)
        {
            global::dramevel.ip.bi.scriptengine.interpreter.impl.EcsRequestType ecsRequestType = this;
            this.name = name;
        }
        /// <summary>
        /// Creates the three constants. Each field gets its own instance, so the RQ_ properties
        /// always return three different objects with the names "Undefined", "Class" and
        /// "Condition".
        /// </summary>
        [LineNumberTable(new byte[]
		{
			159, 157, 239, 69, 239, 69
		})]
        static EcsRequestType()
        {
            dramevel.ip.bi.scriptengine.interpreter.impl.EcsRequestType.undefinedType = new global::dramevel.ip.bi.scriptengine.interpreter.impl.EcsRequestType("Undefined");
            dramevel.ip.bi.scriptengine.interpreter.impl.EcsRequestType.classType = new global::dramevel.ip.bi.scriptengine.interpreter.impl.EcsRequestType("Class");
            dramevel.ip.bi.scriptengine.interpreter.impl.EcsRequestType.conditionType = new global::dramevel.ip.bi.scriptengine.interpreter.impl.EcsRequestType("Condition");
        }
        /// <summary>
        /// Returns the name given at construction. For example, RQ_CONDITION.ToString() returns
        /// "Condition".
        /// </summary>
        [NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString()
        {
            return this.name;
        }
    }
}

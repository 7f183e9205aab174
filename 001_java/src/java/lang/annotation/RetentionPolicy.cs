/*
 * Defines the three retention levels as single enum objects, each with a name and ordinal, plus a
 * nested .NET enum whose numbers match those ordinals.
 */
using System;
using IKVM.Attributes;
using ikvm.runtime;

namespace java.lang.annotation
{
    [SignatureAttribute("Ljava/lang/Enum<Ljava/lang/annotation/RetentionPolicy;>;")]
    [ModifiersAttribute(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
    public sealed class RetentionPolicy : Enum
    {
        private RetentionPolicy(string name, int ordinal) : base(name, ordinal)
        { GC.KeepAlive(this); }

        /// <summary>
        /// Looks the constant up by its exact name through the base Enum.valueOf, passing this
        /// type's class object.
        /// </summary>
        public static RetentionPolicy valueOf(string name)
        {
            return
                (RetentionPolicy)Enum.valueOf(Util.getClassFromTypeHandle(typeof(RetentionPolicy).TypeHandle), name);
        }

        public static RetentionPolicy[] values()
        {
            // Returns a copy so callers cannot replace or reorder the entries of the shared array.
            return (RetentionPolicy[])_VALUES.Clone();
        }
        public enum __Enum
        {
            SOURCE = 0,
            CLASS = 1,
            RUNTIME = 2
        }
        public static readonly RetentionPolicy CLASS = new RetentionPolicy("CLASS", 1);
        public static readonly RetentionPolicy RUNTIME = new RetentionPolicy("RUNTIME", 2);
        public static readonly RetentionPolicy SOURCE = new RetentionPolicy("SOURCE", 0);
        /// <summary>
        /// Listed in ordinal order (SOURCE 0, CLASS 1, RUNTIME 2), not field order; the three
        /// fields are already set here because static initializers run in textual order.
        /// </summary>
        private static readonly RetentionPolicy[] _VALUES = new RetentionPolicy[]
        {
       SOURCE,
         CLASS,
         RUNTIME
        };
    }
}

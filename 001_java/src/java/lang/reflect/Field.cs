/*
 * Holds a field's declaring class, name, type, modifiers, slot and signature, and reads field
 * values through CLR reflection. On each call, get maps the declaring Class to its CLR type with
 * ikvm.runtime.Util and looks the field up by name. getTypeName builds the Java-style names that
 * ToString prints.
 */
using System;

namespace java.lang.reflect
{
    /// <summary>
    /// A field of a class: its name, type and modifiers.
    /// </summary>
    public sealed class Field : AccessibleObject, Member
    {
        private readonly Class clazz;
        private readonly string name;
        private readonly Class type;
        private readonly int modifiers;
        /// <summary>
        /// slot and signature are only carried along so that copy can reproduce them.
        /// </summary>
        private readonly int slot;
        private readonly string signature;

        internal Field(Class declaringClass, string name, Class type, int modifiers, int slot, string signature, byte[] annotations)
        {
            clazz = declaringClass;
            this.name = name;
            this.type = type;
            this.modifiers = modifiers;
            this.slot = slot;
            this.signature = signature;
        }

        /// <summary>
        /// Builds a new object with the same data, which Equals treats as equal to the source.
        /// </summary>
        internal Field copy() => new Field(clazz, name, type, modifiers, slot, signature, null);

        public Class getDeclaringClass() => clazz;

        public string getName() => name;

        public int getModifiers() => modifiers;

        public Class getType() => type;

        /// <summary>The value of the field in obj (null for a static field), primitives boxed.</summary>
        public object get(object obj)
        {
            // DeclaredOnly with both visibilities finds a field of this exact class whether it is
            // public or not, but not one inherited from a base class.
            System.Reflection.FieldInfo info = ikvm.runtime.Util.getInstanceTypeFromClass(clazz).GetField(name,
                System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly);
            if (!info.IsStatic && obj == null) throw new NullPointerException();
            // A static field is read with a null target, so obj is ignored for it.
            object value = info.GetValue(info.IsStatic ? null : obj);
            // CLR primitives such as int or bool are boxed through the library's box method;
            // references come back as they are.
            return value != null && value.GetType().IsPrimitive ? ikvm.@internal.Library.getImpl().box(value) : value;
        }

        public override bool Equals(object obj) => obj is Field f && f.clazz == clazz && f.name == name && f.type == type;

        public override int GetHashCode() => clazz.getName().GetHashCode() ^ name.GetHashCode();

        /// <summary>"modifiers type Declaring.name", the modifiers only when there are any.</summary>
        public override string ToString() => (modifiers == 0 ? "" : Modifier.ToString(modifiers) + " ")
            + getTypeName(type) + " " + getTypeName(clazz) + "." + name;

        /// <summary>The name of a class as Java writes it, an array as "Element[]".</summary>
        internal static string getTypeName(Class type)
        {
            // Walks down the component types, adding one "[]" per level, so int[][] loops twice
            // and yields int's name followed by "[][]".
            if (type.isArray())
            {
                string dimensions = "";
                Class component = type;
                while (component.isArray())
                {
                    dimensions += "[]";
                    component = component.getComponentType();
                }
                return component.getName() + dimensions;
            }
            return type.getName();
        }
    }
}

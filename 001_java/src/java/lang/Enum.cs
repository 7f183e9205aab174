using System;

namespace java.lang
{
    /// <summary>
    /// Base of the converted enum classes: each constant has a name and its position in the
    /// declaration; constants are compared by identity and ordered by position.
    /// </summary>
    [Serializable]
    public abstract class Enum : Object, Comparable, IComparable, java.io.Serializable
    {
        private readonly string _name;
        private readonly int _ordinal;

        protected Enum(string name, int ordinal)
        {
            _name = name;
            _ordinal = ordinal;
        }

        public string name() => _name;

        public int ordinal() => _ordinal;

        public override string ToString() => _name;

        public sealed override bool Equals(object other) => ReferenceEquals(this, other);

        public sealed override int GetHashCode() => base.GetHashCode();

        public int compareTo(object o)
        {
            Enum other = (Enum)o;
            if (other.getDeclaringClass() != getDeclaringClass()) throw new ClassCastException();
            return _ordinal - other._ordinal;
        }

        public int CompareTo(object o) => compareTo(o);

        /// <summary>The enum class itself, also for a constant that has a body of its own.</summary>
        public Class getDeclaringClass()
        {
            Type type = GetType();
            while (type.BaseType != typeof(Enum)) type = type.BaseType;
            return ikvm.runtime.Util.getClassFromTypeHandle(type.TypeHandle);
        }

        /// <summary>The constant of the enum class with the name, from the class's values().</summary>
        public static Enum valueOf(Class enumType, string name)
        {
            if (name == null) throw new NullPointerException("Name is null");
            Type type = ikvm.runtime.Util.getInstanceTypeFromClass(enumType);
            System.Reflection.MethodInfo values = type.GetMethod("values", System.Type.EmptyTypes);
            if (values == null) throw new IllegalArgumentException(enumType.getName() + " is not an enum type");
            foreach (Enum constant in (Array)values.Invoke(null, null))
            {
                if (constant._name == name) return constant;
            }
            throw new IllegalArgumentException("No enum const " + enumType.getName() + "." + name);
        }
    }
}

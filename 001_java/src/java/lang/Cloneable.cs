/*
 * Represents the Java Cloneable interface as a struct that wraps any object reference. Arrays
 * always count as cloneable, and other objects must implement the nested __Interface marker. Cast
 * and the instance checks decide membership, and equality and hashing go through the wrapped
 * reference.
 */
using IKVM.Attributes;
using System;

namespace java.lang
{
    #region cs

    [GhostInterface]
    [Modifiers(Modifiers.Public | Modifiers.Interface | Modifiers.Abstract)]
    public partial struct Cloneable
    {
        public interface __Interface { }

        public object __ref;
        [HideFromJava]
        public static Cloneable Cast(object obj)
        {
            // Arrays skip the check, and any other object is cast to __Interface, which throws
            // InvalidCastException when the object does not implement it. A null reference passes
            // the cast.
            if (!(obj is Array))
            {
                __Interface checkedCast = (__Interface)obj;
            }
            Cloneable cloneable;
            cloneable.__ref = obj;
            return cloneable;
        }

        [HideFromJava]
        public static void CastArray(object obj, int rank)
        {
            if (obj != null && !IsInstanceArray(obj, rank))
            {
                throw new ClassCastException();
            }
        }

        [HideFromJava]
        public override bool Equals(object obj)
        {
            // Compares the wrapped reference with obj itself, not with the reference inside
            // another Cloneable.
            return (this.__ref == obj);
        }

        [HideFromJava]
        public override int GetHashCode()
        {
            return this.__ref.GetHashCode();
        }

        [HideFromJava]
        public static bool IsInstance(object obj)
        {
            return (((obj is Array) || (obj is __Interface)));
        }

        [HideFromJava]
        public static bool IsInstanceArray(object obj, int rank)
        {
            if (obj == null)
            {
                return false;
            }
            // Strips one array level per rank. For object[][] with rank 2, the loop ends at object
            // with rank 0 and the method returns true; with rank 1 it ends at -1 and returns
            // false.
            Type type = obj.GetType();
            while (type.IsArray)
            {
                rank--;
                type = type.GetElementType();
            }
            if (rank != 0)
            {
                return false;
            }
            return typeof(Array).IsAssignableFrom(type) || typeof(__Interface).IsAssignableFrom(type) || typeof(object).Equals(type);
        }

        [HideFromJava]
        public static bool operator ==(Cloneable left, Cloneable right)
        {
            return (left.__ref == right.__ref);
        }

        public static implicit operator Cloneable(Array array)
        {
            return new Cloneable { __ref = array };
        }

        [HideFromJava]
        public static bool operator !=(Cloneable left, Cloneable right)
        {
            return (left.__ref != right.__ref);
        }

        [HideFromJava]
        public object ToObject()
        {
            return this.__ref;
        }
    }

    #endregion
}

/*
 * Abstract base for the numeric wrappers: subclasses supply the four conversions, and byteValue
 * and shortValue narrow intValue.
 */
using System;

namespace java.lang
{
    [Serializable]
    public abstract class Number : Object, java.io.Serializable
    {
        public abstract int intValue();

        public abstract long longValue();

        public abstract float floatValue();

        public abstract double doubleValue();

        public virtual byte byteValue() => (byte)intValue();

        public virtual short shortValue() => (short)intValue();
    }
}

/*
 * Root class that joins Java's equals, hashCode and toString to the CLR's Equals, GetHashCode and
 * ToString, so either spelling reaches whichever one a subclass overrides. Each method asks,
 * through reflection cached per runtime type, whether the subclass declares the other spelling. If
 * neither spelling is declared, both fall back to identity. The static instancehelper methods give
 * the same Java calls to objects not derived from this class, after rejecting null.
 */
using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace java.lang
{
    /// <summary>
    /// Root of the library's classes. The Java methods and the CLR's Equals, GetHashCode and
    /// ToString stand for each other: a class that overrides one spelling answers to both.
    /// </summary>
    [Serializable]
    public class Object
    {
        /// <summary>
        /// Keyed only by runtime type and method name; each name here is looked up with one fixed
        /// parameter list, so the key needs no parameter types.
        /// </summary>
        private static readonly ConcurrentDictionary<(Type, string), bool> declared = new ConcurrentDictionary<(Type, string), bool>();

        // True when the runtime type overrides the named method below Object.
        private bool Declares(string name, params Type[] args)
        {
            // Under contention GetOrAdd may run the reflection lookup more than once, but every
            // run gives the same answer.
            return declared.GetOrAdd((GetType(), name), key =>
                key.Item1.GetMethod(key.Item2, BindingFlags.Public | BindingFlags.Instance, null, args, null).DeclaringType != typeof(Object));
        }

        /// <summary>
        /// Example: Integer overrides Equals, so equals on an Integer goes straight to
        /// Integer.Equals.
        /// </summary>
        public virtual bool equals(object obj) => Declares("Equals", typeof(object)) ? Equals(obj) : ReferenceEquals(this, obj);

        public virtual int hashCode() => Declares("GetHashCode") ? GetHashCode() : RuntimeHelpers.GetHashCode(this);

        public virtual string toString() => Declares("ToString") ? ToString() : DefaultString();

        public override bool Equals(object obj) => Declares("equals", typeof(object)) ? equals(obj) : ReferenceEquals(this, obj);

        public override int GetHashCode() => Declares("hashCode") ? hashCode() : RuntimeHelpers.GetHashCode(this);

        public override string ToString() => Declares("toString") ? toString() : DefaultString();

        /// <summary>
        /// Uses hashCode, so an override changes this text; toHexString writes a negative hash in
        /// two's complement.
        /// </summary>
        private string DefaultString() => getClass().getName() + "@" + Integer.toHexString(hashCode());

        public Class getClass() => ikvm.runtime.Util.getClassFromObject(this);

        /// <summary>A shallow copy for Cloneable classes; CloneNotSupportedException for the others.</summary>
        public virtual object clone()
        {
            if (!(this is Cloneable.__Interface)) throw new CloneNotSupportedException();
            return MemberwiseClone();
        }

        protected internal virtual void finalize() { }

        /// <summary>
        /// Monitor.Pulse throws SynchronizationLockException unless the caller holds this object's
        /// lock.
        /// </summary>
        public void notify() => System.Threading.Monitor.Pulse(this);

        public void notifyAll() => System.Threading.Monitor.PulseAll(this);

        public void wait() => IKVM.NativeCode.java.lang.Thread.objectWait(this, 0L, 0);

        public void wait(long timeout) => IKVM.NativeCode.java.lang.Thread.objectWait(this, timeout, 0);

        public void wait(long timeout, int nanos) => IKVM.NativeCode.java.lang.Thread.objectWait(this, timeout, nanos);

        public static Class instancehelper_getClass(object obj)
        {
            if (obj == null) throw new NullPointerException();
            return ikvm.runtime.Util.getClassFromObject(obj);
        }

        public static object instancehelper_clone(object obj)
        {
            if (obj == null) throw new NullPointerException();
            // Arrays skip the Cloneable check and are copied shallowly by Array.Clone.
            if (obj is Array array) return array.Clone();
            if (obj is Object o) return o.clone();
            throw new CloneNotSupportedException();
        }

        public static bool instancehelper_equals(object obj, object other)
        {
            if (obj == null) throw new NullPointerException();
            // For subclasses of Object this call reaches the Equals and equals bridging above.
            return obj.Equals(other);
        }

        public static int instancehelper_hashCode(object obj)
        {
            if (obj == null) throw new NullPointerException();
            return obj.GetHashCode();
        }

        public static string instancehelper_toString(object obj)
        {
            if (obj == null) throw new NullPointerException();
            return obj.ToString();
        }
    }
}

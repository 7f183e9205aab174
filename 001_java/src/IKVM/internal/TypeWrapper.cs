/*
 * Maps CLR types to wrappers with Java-style names. FromType keeps one wrapper per Type in a
 * shared concurrent dictionary, so it returns the same object for a type each time, and the
 * primitive types resolve to the fixed PrimitiveTypeWrapper instances. A wrapper's Class object is
 * made lazily through the library interface, and FromClass goes back from a Class to its wrapper
 * through that same interface. Alongside sit small runtime pieces: an exception that becomes a
 * LinkageError, an assembly loader holder, a library accessor and the root folder path.
 */
using System;
using System.Collections.Concurrent;
using System.Reflection;

namespace IKVM.Internal
{
    /// <summary>
    /// The runtime's view of a type: its Java name and its one Class object.
    /// </summary>
    public class TypeWrapper
    {
        /// <summary>
        /// Shared by all threads and keyed by the CLR Type; GetOrAdd stores at most one wrapper per
        /// Type, even if two threads race to add it.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, TypeWrapper> wrappers = new ConcurrentDictionary<Type, TypeWrapper>();
        /// <summary>
        /// Null until ClassObject is first read; after that it is written only through
        /// CompareExchange, so it never changes once set.
        /// </summary>
        private object classObject;

        internal TypeWrapper(Type type, string name)
        {
            Type = type;
            Name = name;
        }

        public Type Type { get; }

        public string Name { get; }

        public bool IsArray => Type.IsArray;

        public bool IsPrimitive => Type.IsPrimitive || Type == typeof(void);

        /// <summary>
        /// For a nested type this is the wrapper of its enclosing type, fetched through the cache;
        /// for a top-level type it is null.
        /// </summary>
        public TypeWrapper DeclaringTypeWrapper => Type.DeclaringType == null ? null : FromType(Type.DeclaringType);

        /// <summary>
        /// Non-public nested types are included, and each goes through FromType, so repeated reads
        /// return the cached wrappers.
        /// </summary>
        public TypeWrapper[] InnerClasses => Array.ConvertAll(Type.GetNestedTypes(BindingFlags.Public | BindingFlags.NonPublic), FromType);

        public java.lang.Class ClassObject
        {
            get
            {
                // Two threads may both get here and each make a Class, but CompareExchange stores
                // only the first one, so every caller sees the same Class object.
                if (classObject == null)
                {
                    object created = ikvm.@internal.Library.getImpl().newClass(this, null, null);
                    System.Threading.Interlocked.CompareExchange(ref classObject, created, null);
                }
                return (java.lang.Class)classObject;
            }
        }

        /// <summary>
        /// A public top-level or public nested type is reachable from anywhere; any other type only
        /// from types in the same assembly.
        /// </summary>
        public bool IsAccessibleFrom(TypeWrapper other) => Type.IsPublic || Type.IsNestedPublic || Type.Assembly == other.Type.Assembly;

        public void Finish() { }

        public static TypeWrapper FromClass(java.lang.Class c) => (TypeWrapper)ikvm.@internal.Library.getImpl().getWrapperFromClass(c);

        public static TypeWrapper FromType(Type type)
        {
            return wrappers.GetOrAdd(type, t =>
            {
                // Checked inside the factory, so typeof(int) maps to INT, named "int", rather than
                // getting a new wrapper.
                foreach (PrimitiveTypeWrapper p in PrimitiveTypeWrapper.All)
                    if (p.Type == t) return p;
                // Java separates nested names with '$', so "Outer+Inner" becomes "Outer$Inner"; a
                // type with no FullName falls back to its bare Name.
                return new TypeWrapper(t, (t.FullName ?? t.Name).Replace('+', '$'));
            });
        }
    }

    /// <summary>
    /// The wrappers of the primitive types, named as Java names them.
    /// </summary>
    public sealed class PrimitiveTypeWrapper : TypeWrapper
    {
        public static readonly PrimitiveTypeWrapper BYTE = new PrimitiveTypeWrapper(typeof(byte), "byte");
        public static readonly PrimitiveTypeWrapper CHAR = new PrimitiveTypeWrapper(typeof(char), "char");
        public static readonly PrimitiveTypeWrapper DOUBLE = new PrimitiveTypeWrapper(typeof(double), "double");
        public static readonly PrimitiveTypeWrapper FLOAT = new PrimitiveTypeWrapper(typeof(float), "float");
        public static readonly PrimitiveTypeWrapper INT = new PrimitiveTypeWrapper(typeof(int), "int");
        public static readonly PrimitiveTypeWrapper LONG = new PrimitiveTypeWrapper(typeof(long), "long");
        public static readonly PrimitiveTypeWrapper SHORT = new PrimitiveTypeWrapper(typeof(short), "short");
        public static readonly PrimitiveTypeWrapper BOOLEAN = new PrimitiveTypeWrapper(typeof(bool), "boolean");
        public static readonly PrimitiveTypeWrapper VOID = new PrimitiveTypeWrapper(typeof(void), "void");

        /// <summary>
        /// Builds a new array on each read, so callers cannot alter a shared list.
        /// </summary>
        internal static PrimitiveTypeWrapper[] All => new[] { BYTE, CHAR, DOUBLE, FLOAT, INT, LONG, SHORT, BOOLEAN, VOID };

        private PrimitiveTypeWrapper(Type type, string name) : base(type, name) { }
    }

    /// <summary>
    /// A failure inside the runtime that becomes a Java error when it reaches Java code.
    /// </summary>
    public class RetargetableJavaException : ApplicationException
    {
        public RetargetableJavaException(string message) : base(message) { }

        /// <summary>
        /// Subclasses may override this; the base turns the failure into a LinkageError with the
        /// same message.
        /// </summary>
        public virtual Exception ToJava() => new java.lang.LinkageError(Message);
    }

    /// <summary>
    /// The class loader of the types of one assembly.
    /// </summary>
    public class AssemblyClassLoader
    {
        public AssemblyClassLoader(Assembly assembly) { Assembly = assembly; }

        public Assembly Assembly { get; }
    }

    /// <summary>
    /// Entry points of the runtime for the class library.
    /// </summary>
    public static class JVM
    {
        /// <summary>
        /// Asks getImpl on each read rather than caching the implementation.
        /// </summary>
        public static ikvm.@internal.LibraryVMInterface Library => ikvm.@internal.Library.getImpl();
    }

    /// <summary>
    /// The folder that stands for the Java home: the folder of the library's assembly.
    /// </summary>
    public static class VirtualFileSystem
    {
        /// <summary>
        /// Trailing separators are trimmed and exactly one is added back, so "/opt/app//" becomes
        /// "/opt/app/".
        /// </summary>
        public static string RootPath => AppDomain.CurrentDomain.BaseDirectory.TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
    }
}

/*
 * Supplies the native methods of the Java class library by mapping them onto CLR reflection,
 * threading and memory APIs. Class objects are turned into CLR types and back through TypeWrapper,
 * so class lookup, modifiers, members and class loaders are all answered by reflecting over the
 * CLR type behind a Class. Name lookups turn Java's '$' nested-class separator into the CLR's '+'.
 * Two tables hold shared state: one AssemblyClassLoader for each non-boot assembly, and a map from
 * each live library Thread to its CLR thread. start0 and currentThread fill that map, and isAlive,
 * interrupt0 and getState read it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using IKVM.Internal;
using JClass = global::java.lang.Class;

// The natives of the class library: what Java's runtime does in native code, done with the CLR.
namespace IKVM.NativeCode.ikvm.runtime
{
    /// <summary>
    /// Converts between CLR types and library Class objects, each time through TypeWrapper.
    /// </summary>
    public static class Util
    {
        public static object getClassFromObject(object obj) => TypeWrapper.FromType(obj.GetType()).ClassObject;

        public static object getClassFromTypeHandle(RuntimeTypeHandle handle) => TypeWrapper.FromType(Type.GetTypeFromHandle(handle)).ClassObject;

        public static object getFriendlyClassFromType(Type type) => TypeWrapper.FromType(type).ClassObject;

        /// <summary>
        /// The reverse direction: from a Class to the CLR type behind it.
        /// </summary>
        public static Type getInstanceTypeFromClass(JClass c) => TypeWrapper.FromClass(c).Type;
    }

    public static class AssemblyClassLoader
    {
        public static object LoadClass(object classLoader, Assembly assembly, string name)
        {
            // Outer$Inner becomes Outer+Inner, the CLR name of a nested type, before the assembly
            // is searched.
            Type type = assembly.GetType(name.Replace('$', '+'));
            // A class that the assembly does not hold is looked up as the boot class loader does.
            if (type == null) return global::IKVM.NativeCode.java.lang.ClassLoader.findBootstrapClass(classLoader, name);
            return TypeWrapper.FromType(type).ClassObject;
        }

        public static Assembly[] FindResourceAssemblies(Assembly assembly, string name, bool firstOnly)
        {
            // Only the given assembly is searched: it is the result when its manifest holds a
            // resource of exactly that name, otherwise the result is empty, so firstOnly can give
            // at most one entry either way.
            Assembly[] found = assembly.GetManifestResourceNames().Contains(name) ? new[] { assembly } : new Assembly[0];
            return firstOnly ? found.Take(1).ToArray() : found;
        }

        /// <summary>
        /// Every class loader reports id 0.
        /// </summary>
        public static int GetGenericClassLoaderId(object classLoader) => 0;

        /// <summary>
        /// The name is the full CLR type name of the loader object.
        /// </summary>
        public static string GetGenericClassLoaderName(object classLoader) => classLoader.GetType().FullName;

        /// <summary>
        /// The boot loader's assembly is the one that defines java.lang.Object, and getClassLoader0
        /// compares against it.
        /// </summary>
        public static Assembly GetBootClassLoaderAssembly() => typeof(global::java.lang.Object).Assembly;

        /// <summary>
        /// Reads the non-public instance field named assembly of AssemblyClassLoader by reflection.
        /// </summary>
        public static Assembly GetAssemblyFromClassLoader(object classLoader)
            => (Assembly)typeof(global::ikvm.runtime.AssemblyClassLoader).GetField("assembly", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(classLoader);

        /// <summary>
        /// Package names are the distinct namespaces of the assembly's types; types in the global
        /// namespace have a null Namespace and are dropped.
        /// </summary>
        public static string[] GetPackages(Assembly assembly) => assembly.GetTypes().Select(t => t.Namespace).Where(n => n != null).Distinct().ToArray();
    }
}

namespace IKVM.NativeCode.java.lang
{
    public static class Class
    {
        /// <summary>
        /// Members declared on the type itself, of any visibility; callers add Instance, Static or
        /// both.
        /// </summary>
        private const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic;

        private static Type TypeOf(object c) => TypeWrapper.FromClass((JClass)c).Type;

        /// <summary>
        /// A null type gives a null Class, so a missing base or element type passes through as
        /// null.
        /// </summary>
        private static JClass ClassOf(Type t) => t == null ? null : TypeWrapper.FromType(t).ClassObject;

        /// <summary>The class of the name, from the primitives or from the loaded assemblies.</summary>
        public static object forName0(string name, bool initialize, object loader)
        {
            // Java's Outer$Inner is the CLR's Outer+Inner.
            string clrName = name.Replace('$', '+');
            Type type;
            int at = clrName.IndexOf('@');
            // Requiring at > 0 means an '@' at position 0 is not taken as an assembly suffix, and
            // the whole name goes down the plain lookup path.
            if (at > 0)
            {
                // "a.b.C@Assembly.dll" names the class a.b.C of the assembly Assembly.
                string assemblyName = global::System.IO.Path.GetFileNameWithoutExtension(clrName.Substring(at + 1));
                clrName = clrName.Substring(0, at);
                // An assembly already loaded with that simple name is preferred; only otherwise is
                // Assembly.Load tried, and a failed load leaves assembly null.
                Assembly assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == assemblyName);
                if (assembly == null)
                {
                    try { assembly = Assembly.Load(assemblyName); }
                    catch (global::System.Exception) { }
                }
                // With a null assembly the null-conditional call gives a null type, which ends in
                // ClassNotFoundException below.
                type = assembly?.GetType(clrName);
            }
            else
                type = Type.GetType(clrName) ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(clrName)).FirstOrDefault(t => t != null);
            // Without a suffix, Type.GetType is tried first and then each loaded assembly in turn,
            // the first match winning; either path ending without a type throws with the original
            // '$' name, and the loader argument plays no part in the lookup.
            if (type == null) throw new global::java.lang.ClassNotFoundException(name);
            // initialize runs the static constructor now, as Java initializes a class on forName;
            // the CLR runs a static constructor at most once.
            if (initialize) global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(type.TypeHandle);
            return ClassOf(type);
        }

        /// <summary>
        /// Assertions are reported as disabled for every class.
        /// </summary>
        public static bool desiredAssertionStatus0(object c) => false;

        /// <summary>
        /// A non-array class gives null, because ClassOf(null) is null.
        /// </summary>
        public static object getComponentType(object c) => ClassOf(TypeOf(c).IsArray ? TypeOf(c).GetElementType() : null);

        /// <summary>
        /// Builds Java modifier bits from CLR type attributes: public for top-level or nested
        /// public, interfaces are also abstract, sealed non-interfaces are final, and every nested
        /// type counts as static. Example: a C# static class is both abstract and sealed, so it
        /// gets ABSTRACT and FINAL.
        /// </summary>
        public static int getModifiers(object c)
        {
            Type t = TypeOf(c);
            int mods = t.IsPublic || t.IsNestedPublic ? global::java.lang.reflect.Modifier.PUBLIC : 0;
            if (t.IsNestedPrivate) mods |= global::java.lang.reflect.Modifier.PRIVATE;
            if (t.IsInterface) mods |= global::java.lang.reflect.Modifier.INTERFACE | global::java.lang.reflect.Modifier.ABSTRACT;
            else if (t.IsAbstract) mods |= global::java.lang.reflect.Modifier.ABSTRACT;
            if (t.IsSealed && !t.IsInterface) mods |= global::java.lang.reflect.Modifier.FINAL;
            if (t.IsNested) mods |= global::java.lang.reflect.Modifier.STATIC;
            return mods;
        }

        /// <summary>
        /// The name comes from TypeWrapper, not from the CLR type name.
        /// </summary>
        public static string getName0(object c) => TypeWrapper.FromClass((JClass)c).Name;

        public static object getSuperclass(object c)
        {
            Type t = TypeOf(c);
            // Interfaces and primitives have no superclass; for the rest BaseType is mapped, so
            // System.Object, whose BaseType is null, gives null.
            return t.IsInterface || t.IsPrimitive ? null : ClassOf(t.BaseType);
        }

        /// <summary>
        /// GetInterfaces lists every interface the CLR type implements, inherited ones included.
        /// </summary>
        public static object getInterfaces(object c) => TypeOf(c).GetInterfaces().Select(ClassOf).ToArray();

        public static bool isInterface(object c) => TypeOf(c).IsInterface;

        public static bool isPrimitive(object c) => TypeWrapper.FromClass((JClass)c).IsPrimitive;

        /// <summary>
        /// null is never an instance.
        /// </summary>
        public static bool isInstance(object c, object obj) => obj != null && TypeOf(c).IsInstanceOfType(obj);

        public static bool isAssignableFrom(object c, object other)
        {
            // A null other raises Java's NullPointerException before TypeOf is reached.
            if (other == null) throw new global::java.lang.NullPointerException();
            return TypeOf(c).IsAssignableFrom(TypeOf(other));
        }

        /// <summary>
        /// No class reports an enclosing method.
        /// </summary>
        public static object getEnclosingMethod0(object c) => null;

        /// <summary>
        /// One loader for each assembly, so every class of an assembly gets the same loader object;
        /// each access locks the dictionary itself.
        /// </summary>
        private static readonly Dictionary<Assembly, global::ikvm.runtime.AssemblyClassLoader> loaders = new Dictionary<Assembly, global::ikvm.runtime.AssemblyClassLoader>();

        /// <summary>The class library's own classes have the boot loader (null); every other assembly has one loader of its own.</summary>
        public static object getClassLoader0(object c)
        {
            Assembly assembly = TypeOf(c).Assembly;
            if (assembly == ikvm.runtime.AssemblyClassLoader.GetBootClassLoaderAssembly()) return null;
            lock (loaders)
            {
                // Creating the loader inside the lock keeps two threads asking for the same
                // assembly from making two loaders.
                if (!loaders.TryGetValue(assembly, out var loader)) loaders[assembly] = loader = new global::ikvm.runtime.AssemblyClassLoader(assembly);
                return loader;
            }
        }

        /// <summary>
        /// Packs flags as Java's reflect Modifier bits: PUBLIC 1, PRIVATE 2, PROTECTED 4, STATIC 8,
        /// FINAL 0x10, ABSTRACT 0x400, with a CLR family member counted as protected. Example: a
        /// public static readonly field gives 1 | 8 | 0x10 = 0x19.
        /// </summary>
        private static int ModifiersOf(bool isPublic, bool isPrivate, bool isFamily, bool isStatic, bool isFinal, bool isAbstract)
            => (isPublic ? 1 : 0) | (isPrivate ? 2 : 0) | (isFamily ? 4 : 0) | (isStatic ? 8 : 0) | (isFinal ? 0x10 : 0) | (isAbstract ? 0x400 : 0);

        /// <summary>
        /// Maps each parameter's CLR type to its Class, keeping the order.
        /// </summary>
        private static JClass[] ClassesOf(ParameterInfo[] parameters) => parameters.Select(p => ClassOf(p.ParameterType)).ToArray();

        public static object getDeclaredFields0(object c, bool publicOnly)
        {
            Type t = TypeOf(c);
            FieldInfo[] fields = t.GetFields(Declared | BindingFlags.Instance | BindingFlags.Static);
            // Init-only fields are reported as final. The slot index is the position after the
            // publicOnly filter, so the same field can get different slots with and without it.
            return fields.Where(f => !publicOnly || f.IsPublic).Select((f, i) => (global::java.lang.reflect.Field)global::sun.reflect.ReflectionFactory.getReflectionFactory().newField(
                (JClass)c, f.Name, ClassOf(f.FieldType), ModifiersOf(f.IsPublic, f.IsPrivate, f.IsFamily, f.IsStatic, f.IsInitOnly, false), i, null, null)).ToArray();
        }

        public static object getDeclaredMethods0(object c, bool publicOnly)
        {
            Type t = TypeOf(c);
            MethodInfo[] methods = t.GetMethods(Declared | BindingFlags.Instance | BindingFlags.Static);
            // Property and event accessors are CLR methods too and appear here; each method is
            // reported with no declared exceptions and null for the remaining signature and
            // annotation data.
            return methods.Where(m => !publicOnly || m.IsPublic).Select((m, i) => (global::java.lang.reflect.Method)global::sun.reflect.ReflectionFactory.getReflectionFactory().newMethod(
                (JClass)c, m.Name, ClassesOf(m.GetParameters()), ClassOf(m.ReturnType), new JClass[0],
                ModifiersOf(m.IsPublic, m.IsPrivate, m.IsFamily, m.IsStatic, m.IsFinal, m.IsAbstract), i, null, null, null, null)).ToArray();
        }

        public static object getDeclaredConstructors0(object c, bool publicOnly)
        {
            Type t = TypeOf(c);
            // Leaving out BindingFlags.Static excludes the static constructor; constructors are
            // never marked static, final or abstract.
            ConstructorInfo[] constructors = t.GetConstructors(Declared | BindingFlags.Instance);
            return constructors.Where(m => !publicOnly || m.IsPublic).Select((m, i) => (global::java.lang.reflect.Constructor)global::sun.reflect.ReflectionFactory.getReflectionFactory().newConstructor(
                (JClass)c, ClassesOf(m.GetParameters()), new JClass[0], ModifiersOf(m.IsPublic, m.IsPrivate, m.IsFamily, false, false, false), i, null, null, null)).ToArray();
        }
    }

    public static class ClassLoader
    {
        /// <summary>
        /// Resolving needs no work.
        /// </summary>
        public static void resolveClass0(object loader, object c) { }

        /// <summary>
        /// Any class forName0 can find counts as loaded; not found becomes null instead of an
        /// exception.
        /// </summary>
        public static object findLoadedClass0(object loader, string name)
        {
            try
            {
                return Class.forName0(name, false, loader);
            }
            catch (global::java.lang.ClassNotFoundException)
            {
                return null;
            }
        }

        /// <summary>
        /// The loader argument is dropped, and the class is looked up without initializing it.
        /// </summary>
        public static object findBootstrapClass(object loader, string name) => Class.forName0(name, false, null);

        /// <summary>Native libraries are not loaded into the CLR; their entry points are found by P/Invoke.</summary>
        public static class NativeLibrary
        {
            /// <summary>
            /// find gives 0 for every name and load always throws UnsatisfiedLinkError.
            /// </summary>
            public static long find(object library, string name) => 0L;

            public static void load(object library, string name) => throw new global::java.lang.UnsatisfiedLinkError(name);

            public static void unload(object library) { }
        }
    }

    public static class Runtime
    {
        /// <summary>
        /// Free memory is the working set minus the managed heap in use, clamped so that a negative
        /// difference comes out as 0. Example: a 200 MB working set with 150 MB managed gives 50
        /// MB.
        /// </summary>
        public static long freeMemory(object runtime) => Math.Max(0L, totalMemory(runtime) - GC.GetTotalMemory(false));

        /// <summary>
        /// Total memory is the process working set, not a heap size.
        /// </summary>
        public static long totalMemory(object runtime) => global::System.Diagnostics.Process.GetCurrentProcess().WorkingSet64;

        /// <summary>
        /// No memory limit is reported.
        /// </summary>
        public static long maxMemory(object runtime) => long.MaxValue;

        public static int availableProcessors(object runtime) => Environment.ProcessorCount;

        public static void gc(object runtime) => GC.Collect();

        /// <summary>
        /// Blocks until the finalizer queue is drained; it does not start a collection itself.
        /// </summary>
        public static void runFinalization0() => GC.WaitForPendingFinalizers();

        /// <summary>
        /// Tracing requests are ignored.
        /// </summary>
        public static void traceInstructions(object runtime, bool on) { }

        public static void traceMethodCalls(object runtime, bool on) { }
    }

    public static class System
    {
        /// <summary>
        /// The same .dll suffix is used on every OS: foo gives foo.dll.
        /// </summary>
        public static string mapLibraryName(string libname) => libname + ".dll";
    }

    /// <summary>
    /// Each library Thread runs on a CLR thread; a CLR thread that was not started by the library
    /// gets a Thread object when it first asks for one.
    /// </summary>
    public static class Thread
    {
        /// <summary>
        /// Each CLR thread sees its own value of this field.
        /// </summary>
        [ThreadStatic] private static global::java.lang.Thread current;
        /// <summary>
        /// Links library Thread objects to their CLR threads, locked on itself at each access; a
        /// started thread's entry is removed when its run ends.
        /// </summary>
        private static readonly Dictionary<global::java.lang.Thread, global::System.Threading.Thread> threads = new Dictionary<global::java.lang.Thread, global::System.Threading.Thread>();

        public static object currentThread()
        {
            if (current == null)
            {
                // The Thread is built without running any constructor, then its name (the CLR
                // thread's name, or main when it has none), normal priority and a fresh lock
                // object are set by reflection.
                global::java.lang.Thread attached = (global::java.lang.Thread)global::System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(global::java.lang.Thread));
                Set(attached, "name", global::System.Threading.Thread.CurrentThread.Name ?? "main");
                Set(attached, "priority", global::java.lang.Thread.NORM_PRIORITY);
                Set(attached, "lock", new object());
                // Registering the thread lets isAlive, interrupt0 and getState find its CLR
                // thread.
                lock (threads) threads[attached] = global::System.Threading.Thread.CurrentThread;
                current = attached;
            }
            return current;
        }

        /// <summary>
        /// Writes a non-public field of java.lang.Thread by reflection, so the names passed must
        /// match fields of that class.
        /// </summary>
        private static void Set(object thread, string field, object value)
            => typeof(global::java.lang.Thread).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(thread, value);

        private static global::System.Threading.Thread ClrThread(global::java.lang.Thread t)
        {
            // null when the Thread was never started or attached, or when its run has ended.
            lock (threads) return threads.TryGetValue(t, out var clr) ? clr : null;
        }

        public static void start0(global::java.lang.Thread t)
        {
            // The new thread sets its own current before run, so currentThread inside run returns
            // t and does not build a new Thread; the finally removes the entry even when run
            // throws.
            global::System.Threading.Thread clr = new global::System.Threading.Thread(() =>
            {
                current = t;
                try { t.run(); }
                finally { lock (threads) threads.Remove(t); }
            });
            // Daemon threads become background threads, which do not keep the process alive.
            clr.IsBackground = t.isDaemon();
            // The entry is added before Start, so isAlive called right after start0 already finds
            // it.
            lock (threads) threads[t] = clr;
            clr.Start();
        }

        /// <summary>
        /// Unknown threads, including finished ones, are not alive.
        /// </summary>
        public static bool isAlive(global::java.lang.Thread t) => ClrThread(t)?.IsAlive ?? false;

        /// <summary>
        /// The CLR delivers the interrupt as ThreadInterruptedException at the thread's next
        /// blocking wait, which sleep and objectWait turn into InterruptedException.
        /// </summary>
        public static void interrupt0(global::java.lang.Thread t) => ClrThread(t)?.Interrupt();

        public static void sleep(long millis)
        {
            try
            {
                global::System.Threading.Thread.Sleep(TimeSpan.FromMilliseconds(millis));
            }
            catch (global::System.Threading.ThreadInterruptedException)
            {
                throw new global::java.lang.InterruptedException();
            }
        }

        /// <summary>
        /// The @ is needed because yield is a C# keyword.
        /// </summary>
        public static void @yield() => global::System.Threading.Thread.Yield();

        /// <summary>
        /// True when the calling thread owns obj's monitor.
        /// </summary>
        public static bool holdsLock(object obj) => global::System.Threading.Monitor.IsEntered(obj);

        public static void objectWait(object obj, long timeout, int nanos)
        {
            try
            {
                // Zero timeout with zero nanos waits without limit, as in Java; any positive nanos
                // adds one millisecond. Example: timeout 5 and nanos 1 waits 6 ms.
                if (timeout == 0 && nanos == 0) global::System.Threading.Monitor.Wait(obj);
                else global::System.Threading.Monitor.Wait(obj, TimeSpan.FromMilliseconds(timeout + (nanos > 0 ? 1 : 0)));
            }
            catch (global::System.Threading.SynchronizationLockException)
            {
                // Waiting without owning the monitor makes the CLR throw
                // SynchronizationLockException.
                throw new global::java.lang.IllegalMonitorStateException();
            }
            catch (global::System.Threading.ThreadInterruptedException)
            {
                throw new global::java.lang.InterruptedException();
            }
        }

        /// <summary>
        /// No CLR thread gives NEW; Stopped maps to TERMINATED, any sleep, wait or join to WAITING,
        /// and the rest to RUNNABLE, so TIMED_WAITING and BLOCKED are never reported.
        /// </summary>
        public static int getState(global::java.lang.Thread t)
        {
            global::System.Threading.Thread clr = ClrThread(t);
            if (clr == null) return (int)global::java.lang.Thread.State.NEW;
            global::System.Threading.ThreadState s = clr.ThreadState;
            if ((s & global::System.Threading.ThreadState.Stopped) != 0) return (int)global::java.lang.Thread.State.TERMINATED;
            if ((s & global::System.Threading.ThreadState.WaitSleepJoin) != 0) return (int)global::java.lang.Thread.State.WAITING;
            return (int)global::java.lang.Thread.State.RUNNABLE;
        }

        // The CLR cannot stop, suspend or resume another thread safely.
        public static void stop0(global::java.lang.Thread t, object exception) => throw new global::java.lang.UnsupportedOperationException();

        public static void suspend0(global::java.lang.Thread t) => throw new global::java.lang.UnsupportedOperationException();

        public static void resume0(global::java.lang.Thread t) => throw new global::java.lang.UnsupportedOperationException();

        /// <summary>
        /// Counting stack frames is not offered either.
        /// </summary>
        public static int countStackFrames(global::java.lang.Thread t) => throw new global::java.lang.UnsupportedOperationException();
    }
}

namespace IKVM.NativeCode.java.lang.reflect
{
    public static class Array
    {
        /// <summary>
        /// A null argument gives NullPointerException and a non-array gives
        /// IllegalArgumentException.
        /// </summary>
        private static global::System.Array Of(object array)
        {
            if (array == null) throw new global::java.lang.NullPointerException();
            return array as global::System.Array ?? throw new global::java.lang.IllegalArgumentException("Argument is not an array");
        }

        private static object Get(object array, int index)
        {
            global::System.Array a = Of(array);
            // Checking bounds here yields Java's ArrayIndexOutOfBoundsException instead of the
            // CLR's IndexOutOfRangeException.
            if (index < 0 || index >= a.Length) throw new global::java.lang.ArrayIndexOutOfBoundsException();
            return a.GetValue(index);
        }

        private static void Set(object array, int index, object value)
        {
            global::System.Array a = Of(array);
            if (index < 0 || index >= a.Length) throw new global::java.lang.ArrayIndexOutOfBoundsException();
            try
            {
                // A boxed Java value stored into a primitive array is unboxed to the CLR primitive
                // first, any other value is stored as is, and a value the array cannot hold ends
                // as IllegalArgumentException.
                a.SetValue(value is global::java.lang.Object boxed && a.GetType().GetElementType().IsPrimitive ? global::ikvm.@internal.Library.getImpl().unbox(boxed) : value, index);
            }
            catch (InvalidCastException)
            {
                throw new global::java.lang.IllegalArgumentException("argument type mismatch");
            }
        }

        public static object newArray(JClass componentType, int length)
        {
            if (length < 0) throw new global::java.lang.NegativeArraySizeException();
            // The component Class maps through TypeWrapper to the CLR element type.
            return global::System.Array.CreateInstance(TypeWrapper.FromClass(componentType).Type, length);
        }

        /// <summary>
        /// Creates one rectangular multidimensional CLR array with the given lengths.
        /// </summary>
        public static object multiNewArray(JClass componentType, int[] dimensions)
            => global::System.Array.CreateInstance(TypeWrapper.FromClass(componentType).Type, dimensions);

        public static int getLength(object array) => Of(array).Length;
        public static object get(object array, int index)
        {
            object value = Get(array, index);
            // Primitive elements are boxed into the library's wrapper objects; references and null
            // pass through.
            return value != null && value.GetType().IsPrimitive ? global::ikvm.@internal.Library.getImpl().box(value) : value;
        }
        /// <summary>
        /// Typed getters convert the stored element with Convert; example: an int 7 read by getLong
        /// gives 7L.
        /// </summary>
        public static bool getBoolean(object array, int index) => Convert.ToBoolean(Get(array, index));
        public static byte getByte(object array, int index) => Convert.ToByte(Get(array, index));
        public static char getChar(object array, int index) => Convert.ToChar(Get(array, index));
        public static short getShort(object array, int index) => Convert.ToInt16(Get(array, index));
        public static int getInt(object array, int index) => Convert.ToInt32(Get(array, index));
        public static long getLong(object array, int index) => Convert.ToInt64(Get(array, index));
        public static float getFloat(object array, int index) => Convert.ToSingle(Get(array, index));
        public static double getDouble(object array, int index) => Convert.ToDouble(Get(array, index));
        public static void set(object array, int index, object value) => Set(array, index, value);
        /// <summary>
        /// Typed setters pass CLR primitives, which Set stores without unboxing.
        /// </summary>
        public static void setBoolean(object array, int index, bool z) => Set(array, index, z);
        public static void setByte(object array, int index, byte b) => Set(array, index, b);
        public static void setChar(object array, int index, char c) => Set(array, index, c);
        public static void setShort(object array, int index, short s) => Set(array, index, s);
        public static void setInt(object array, int index, int i) => Set(array, index, i);
        public static void setLong(object array, int index, long l) => Set(array, index, l);
        public static void setFloat(object array, int index, float f) => Set(array, index, f);
        public static void setDouble(object array, int index, double d) => Set(array, index, d);
    }
}

namespace IKVM.NativeCode.java.io
{
    public static class ObjectInputStream
    {
        /// <summary>
        /// No user-defined loader is reported; callers get null.
        /// </summary>
        public static object latestUserDefinedLoader() => null;
    }
}

namespace IKVM.NativeCode.java.security
{
    public static class AccessController
    {
        /// <summary>
        /// Runs the action at once on the caller's thread and returns its result.
        /// </summary>
        public static object doPrivileged(global::java.security.PrivilegedAction action) => action.run();
    }
}

namespace IKVM.NativeCode.sun.reflect
{
    public static class Reflection
    {
        public static object getCallerClass(int depth)
        {
            // depth + 1 skips this method's own frame, so depth 0 names the direct caller;
            // GetMethod gives null when the stack is not that deep.
            MethodBase method = new global::System.Diagnostics.StackFrame(depth + 1, false).GetMethod();
            return method == null ? null : TypeWrapper.FromType(method.DeclaringType).ClassObject;
        }

        /// <summary>
        /// Access flags are the class's modifiers.
        /// </summary>
        public static int getClassAccessFlags(JClass c) => c.getModifiers();
    }

    public static class ReflectionFactory
    {
        /// <summary>
        /// Every member declared on the type itself, static or instance.
        /// </summary>
        private const BindingFlags All = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        private static Type[] TypesOf(JClass[] classes) => classes.Select(c => TypeWrapper.FromClass(c).Type).ToArray();

        /// <summary>
        /// Field accessors are not offered.
        /// </summary>
        public static object newFieldAccessor(object factory, global::java.lang.reflect.Field f, bool overrideAccess) => throw new global::java.lang.UnsupportedOperationException();

        /// <summary>
        /// Finds the method by name and exact parameter types among the declaring type's own
        /// members.
        /// </summary>
        public static object newMethodAccessor(object factory, global::java.lang.reflect.Method m)
            => new Accessor(TypeWrapper.FromClass(m.getDeclaringClass()).Type.GetMethod(m.getName(), All, null, TypesOf(m.getParameterTypes()), null));

        /// <summary>
        /// Removing Static from All leaves only instance constructors to match.
        /// </summary>
        public static object newConstructorAccessor0(object factory, global::java.lang.reflect.Constructor c)
            => new Accessor(TypeWrapper.FromClass(c.getDeclaringClass()).Type.GetConstructor(All & ~BindingFlags.Static, null, TypesOf(c.getParameterTypes()), null));

        /// <summary>Calls the CLR member; an exception thrown by it comes out as InvocationTargetException.</summary>
        private sealed class Accessor : global::sun.reflect.MethodAccessor, global::sun.reflect.ConstructorAccessor
        {
            /// <summary>
            /// A MethodInfo for method accessors and a ConstructorInfo for constructor accessors;
            /// newInstance casts to the latter.
            /// </summary>
            private readonly MethodBase member;

            internal Accessor(MethodBase member) { this.member = member; }

            public object invoke(object obj, object[] args) => Call(() => member.Invoke(obj, args));

            public object newInstance(object[] args) => Call(() => ((ConstructorInfo)member).Invoke(args));

            /// <summary>
            /// Strips the CLR reflection wrapper and rethrows the target's own exception inside
            /// InvocationTargetException; other exceptions pass through unchanged.
            /// </summary>
            private static object Call(Func<object> call)
            {
                try
                {
                    return call();
                }
                catch (TargetInvocationException e)
                {
                    throw new global::java.lang.reflect.InvocationTargetException(e.InnerException);
                }
            }
        }
    }
}

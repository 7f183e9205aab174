/*
 * Provides .NET-side versions of several java.lang types. ThreadGroup links groups into a tree
 * through parent references and growable child arrays, and records member threads in a second
 * growable array. ThreadLocal keeps per-thread values in a Hashtable attached to each Thread.
 * Throwable is a System.Exception subclass whose Java-style methods forward to ExceptionHelper.
 * Its static instancehelper_ methods accept any System.Exception and dispatch to the Throwable
 * override when possible, falling back to ExceptionHelper or the plain .NET member otherwise. The
 * remaining error classes only pass a message to their base, and Void exposes the primitive void
 * Class.
 */
using Java.runtime;

namespace java.lang
{
    using System;
    using System.Reflection;

    /// <summary>
    /// A new group is appended to its parent's lGroups at construction, and threads are appended to
    /// lThreads through add. Many members throw MethodNotImplementedException when called.
    /// </summary>
    public class ThreadGroup : Object, Thread.UncaughtExceptionHandler
    {
        /// <summary>
        /// Lowered by one in add for each thread that is actually stored.
        /// </summary>
        internal int lUnstartedThreads = 0;
        /// <summary>
        /// The defaults "system" and 10 hold only for a group built with the private constructor;
        /// the public constructors overwrite the name and copy the parent's priority.
        /// </summary>
        internal string lName = "system";
        internal int lMaxPriority = 10;
        /// <summary>
        /// Only the first mgroupcount slots are filled. The array starts at 4 slots and doubles
        /// whenever it is full.
        /// </summary>
        internal ThreadGroup[] lGroups;
        internal int mgroupcount;
        /// <summary>
        /// Follows the same scheme as lGroups: the first mthreadcount slots are filled, starting at
        /// 4 and doubling on growth.
        /// </summary>
        internal Thread[] lThreads;
        internal int mthreadcount;
        internal bool lDaemon;
        internal bool vmAllowSuspension;
        internal ThreadGroup parent;
        /// <summary>
        /// Checked before a child group or a thread is registered.
        /// </summary>
        internal bool destroyed;

        /// <summary>
        /// Leaves parent null and the field defaults in place, giving a root group.
        /// </summary>
        private ThreadGroup()
        {
        }

        /// <summary>
        /// The new group becomes a child of the calling thread's current group.
        /// </summary>
        public ThreadGroup(string name)
            : this(Thread.currentThread().getThreadGroup(), name)
        {
        }

        public ThreadGroup(ThreadGroup parent, string name)
        {
            // A null parent fails here, before any access check or field change.
            if (parent == null)
            {
                throw new NullPointerException();
            }
            // The access check runs before any field is set, so a refused check leaves the
            // parent's child list untouched.
            parent.checkAccess();
            lName = name;
            // The child inherits the parent's priority ceiling, daemon flag and suspension flag at
            // creation time; later changes to the parent are not copied.
            lMaxPriority = parent.lMaxPriority;
            lDaemon = parent.lDaemon;
            vmAllowSuspension = parent.vmAllowSuspension;
            this.parent = parent;
            // The empty catch discards anything thrown in this block, including the
            // IllegalThreadStateException for a destroyed parent. In that case construction still
            // completes, but the group is missing from the parent's lGroups.
            try
            {
                if (parent.destroyed)
                {
                    throw new IllegalThreadStateException();
                }
                if (parent.lGroups == null)
                {
                    // The first child allocates four slots.
                    parent.lGroups = new ThreadGroup[4];
                }
                else if (parent.mgroupcount == parent.lGroups.Length)
                {
                    // A full array is copied into one twice as long. For example, with 4 children
                    // and Length 4, the copy has 8 slots and the new child goes to index 4.
                    ThreadGroup self = parent;
                    object[] old = parent.lGroups;
                    self.lGroups =
                        (ThreadGroup[])
                            java.util.Arrays.copyOf(old, parent.mgroupcount * 2);
                }
                // The store uses the old count as its index, and the count is raised only
                // afterwards, so the filled prefix never contains a gap.
                parent.lGroups[parent.mgroupcount] = this;
                parent.mgroupcount++;
            }
            catch
            {
            }
        }

        public virtual int activeGroupCount()
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.ThreadGroup", "activeGroupCount");
        }

        public virtual int enumerate(ThreadGroup[] array)
        {
            throw new MethodNotImplementedException("The method or operation is not implemented.");
        }

        public virtual int enumerate(ThreadGroup[] array, bool recurse)
        {
            throw new MethodNotImplementedException("The method or operation is not implemented.");
        }

        public virtual int enumerate(Thread[] threads)
        {
            throw new MethodNotImplementedException("The method or operation is not implemented.");
        }

        public virtual int enumerate(Thread[] array, bool recurse)
        {
            throw new MethodNotImplementedException("The method or operation is not implemented.");
        }

        public virtual int activeCount()
        {
            // Returns 0 when no thread has ever been added, because the array is allocated lazily.
            if (lThreads == null)
            {
                return 0;
            }
            int n = 0;
            // Walks only the first mthreadcount entries of the backing array, which are always
            // filled.
            for (int i = 0; i < mthreadcount; i++)
            {
                if (lThreads[i].isAlive())
                {
                    n++;
                }
            }
            return n;
        }

        public string getName()
        {
            return lName;
        }

        public ThreadGroup getParent()
        {
            return parent;
        }

        public int getMaxPriority()
        {
            return lMaxPriority;
        }

        public bool isDaemon()
        {
            throw new MethodNotImplementedException("The method or operation is not implemented.");
        }

        public virtual bool isDestroyed()
        {
            throw new MethodNotImplementedException("The method or operation is not implemented.");
        }

        public void setDaemon(bool daemon)
        {
            throw new MethodNotImplementedException("The method or operation is not implemented.");
        }

        public void setMaxPriority(int maxpri)
        {
            throw new MethodNotImplementedException("The method or operation is not implemented.");
        }

        public bool parentOf(ThreadGroup group)
        {
            throw new MethodNotImplementedException("The method or operation is not implemented.");
        }

        /// <summary>
        /// With no security manager installed there is no check. Otherwise the manager's
        /// checkAccess decides and may throw.
        /// </summary>
        public void checkAccess()
        {
            SecurityManager security = System2.getSecurityManager();
            if (security != null)
            {
                security.checkAccess(this);
            }
        }

        public void stop()
        {
            throw new MethodNotImplementedException("The method or operation is not implemented.");
        }

        public void interrupt()
        {
            throw new MethodNotImplementedException("The method or operation is not implemented.");
        }

        public void suspend()
        {
            throw new MethodNotImplementedException("The method or operation is not implemented.");
        }

        public void resume()
        {
            throw new MethodNotImplementedException("The method or operation is not implemented.");
        }

        public void destroy()
        {
            throw new MethodNotImplementedException("The method or operation is not implemented.");
        }

        public virtual void list()
        {
            throw new MethodNotImplementedException("The method or operation is not implemented.");
        }

        public virtual void uncaughtException(Thread thr, System.Exception exc)
        {
            throw new MethodNotImplementedException("The method or operation is not implemented.");
        }

        public virtual bool allowThreadSuspension(bool allow)
        {
            throw new MethodNotImplementedException("The method or operation is not implemented.");
        }

        [IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public)]
        public override string ToString()
        {
            // Gives a result such as "java.lang.ThreadGroup[name=system, maxpri=10]".
            return new StringBuilder().append(getClass().getName()).append("[name=").append(getName()).append(", maxpri=")
                .append(lMaxPriority).append("]")
                .ToString();
        }

        /// <summary>
        /// Registers a thread using the same lazy allocation and doubling as the child groups. For
        /// example, with mthreadcount 4 and Length 4, the array grows to 8, the thread lands at
        /// index 4 and the count becomes 5.
        /// </summary>
        internal void add(Thread thread)
        {
            // The empty catch hides the IllegalThreadStateException thrown for a destroyed group.
            // The thread is then not recorded, and neither counter changes.
            try
            {
                if (destroyed)
                {
                    throw new IllegalThreadStateException();
                }
                if (lThreads == null)
                {
                    lThreads = new Thread[4];
                }
                else if (mthreadcount == lThreads.Length)
                {
                    ThreadGroup self = this;
                    object[] old = lThreads;
                    self.lThreads =
                        (Thread[])
                            java.util.Arrays.copyOf(old, mthreadcount * 2);
                }
                lThreads[mthreadcount] = thread;
                mthreadcount++;
                // Runs only after the thread has been stored, so a rejected add leaves
                // lUnstartedThreads as it was.
                lUnstartedThreads--;
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Gives each thread its own value per instance. A Thread's threadLocals field holds a
    /// ThreadLocalMap whose Hashtable is keyed by the ThreadLocal object itself.
    /// </summary>
    public class ThreadLocal : Object
    {
        internal sealed class ThreadLocalMap
        {
            public System.Collections.Hashtable mMap;

            public ThreadLocalMap()
            {
                mMap = new System.Collections.Hashtable();
            }
        }

        public ThreadLocal()
        {
        }

        /// <summary>
        /// The default is null. get calls this at most once per thread for each instance, because
        /// the result is stored even when it is null.
        /// </summary>
        protected internal virtual object initialValue()
        {
            return null;
        }

        public virtual object get()
        {
            // The map is created lazily and attached to the current thread on its first get or
            // set.
            Thread currentThread = Thread.currentThread();
            ThreadLocal.ThreadLocalMap tlMap = getMap(currentThread);
            if (tlMap == null)
            {
                tlMap = new ThreadLocal.ThreadLocalMap();
                currentThread.threadLocals = tlMap;
            }
            // Contains tests for the key, so a stored null counts as present. After one miss has
            // stored the null from initialValue, later gets return null without calling
            // initialValue again.
            if (tlMap.mMap.Contains(this))
            {
                return tlMap.mMap[this];
            }
            else
            {
                object value = initialValue();
                tlMap.mMap[this] = value;
                return value;
            }
        }

        public virtual void set(object value)
        {
            Thread currentThread = Thread.currentThread();
            ThreadLocal.ThreadLocalMap tlMap = getMap(currentThread);
            if (tlMap == null)
            {
                tlMap = new ThreadLocal.ThreadLocalMap();
                currentThread.threadLocals = tlMap;
            }
            // mMap is a public field, so it is recreated here if something has set it to null.
            if (tlMap.mMap == null)
            {
                tlMap.mMap = new System.Collections.Hashtable();
            }
            tlMap.mMap[this] = value;
        }

        internal virtual ThreadLocal.ThreadLocalMap getMap(Thread thread)
        {
            // Returns null for a thread that has never used any ThreadLocal.
            return thread.threadLocals;
        }
    }

    /// <summary>
    /// Maps Java's Throwable onto System.Exception. The message and cause go to the base
    /// constructor, and stack-trace, cause and serialization work is forwarded to ExceptionHelper.
    /// </summary>
    [IKVM.Attributes.RemappedType(typeof(Exception))]
    [IKVM.Attributes.ExceptionIsUnsafeForMapping]
    [IKVM.Attributes.Implements(new string[] { "java.io.Serializable" })]
    public class Throwable : System.Exception, java.io.Serializable
    {
        private static readonly java.io.ObjectStreamField[] serialPersistentFields;

        // ThreadStatic gives each thread its own copy of the flag.
        [System.ThreadStatic]
        private static bool suppressFillInStackTrace;

        public static java.lang.Class @class
        {
            get
            {
                // Looks the Class up by name on every access; the result is not cached.
                return Class.forName(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.Throwable");
            }
        }

        static Throwable()
        {
            serialPersistentFields = ExceptionHelper.getPersistentFields();
            serialPersistentFields = ExceptionHelper.getPersistentFields();
        }

        // Every constructor fills in the stack trace through instancehelper_fillInStackTrace. That
        // helper calls the virtual fillInStackTrace, so a subclass override runs while the base
        // constructor is still executing.
        public Throwable()
            : base(ExceptionHelper.get_NullString())
        {
            java.lang.Throwable.instancehelper_fillInStackTrace(this);
        }

        // The message is built from the cause by GetMessageFromCause, and the cause becomes the
        // base InnerException.
        public Throwable(java.lang.Throwable cause)
            : base(ExceptionHelper.GetMessageFromCause(cause), (System.Exception)cause)
        {
            java.lang.Throwable.instancehelper_fillInStackTrace(this);
        }

        // The message passes through FilterMessage before it reaches the base constructor.
        public Throwable(string message)
            : base(ExceptionHelper.FilterMessage(message))
        {
            java.lang.Throwable.instancehelper_fillInStackTrace(this);
        }

        public Throwable(string message, java.lang.Throwable cause)
            : base(ExceptionHelper.FilterMessage(message), (System.Exception)cause)
        {
            java.lang.Throwable.instancehelper_fillInStackTrace(this);
            if (cause == null)
            {
                ExceptionHelper.initCause(this, cause);
            }
        }

        public virtual string getMessage()
        {
            return ExceptionHelper.getMessage(this);
        }

        public virtual string getLocalizedMessage()
        {
            return ExceptionHelper.getLocalizedMessage(this);
        }

        public virtual System.Exception getCause()
        {
            return ExceptionHelper.getCause(this);
        }

        public virtual System.Exception initCause(System.Exception cause)
        {
            return ExceptionHelper.initCause(this, cause);
        }

        [IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public)]
        public override string ToString()
        {
            return base.ToString();
        }

        public virtual void printStackTrace()
        {
            ExceptionHelper.printStackTrace((System.Exception)this);
        }

        public virtual void printStackTrace(java.io.PrintStream s)
        {
            ExceptionHelper.printStackTrace((System.Exception)this, s);
        }

        public virtual void printStackTrace(java.io.PrintWriter s)
        {
            ExceptionHelper.printStackTrace((System.Exception)this, s);
        }

        public virtual System.Exception fillInStackTrace()
        {
            return ExceptionHelper.fillInStackTrace(this);
        }

        public virtual StackTraceElement[] getStackTrace()
        {
            return ExceptionHelper.getStackTrace((System.Exception)this);
        }

        public void setStackTrace(StackTraceElement[] stackTrace)
        {
            ExceptionHelper.setStackTrace(this, stackTrace);
        }

        // These new members re-expose base members unchanged. Because they hide rather than
        // override, which one runs depends on the static type of the reference.
        public new string HelpLink
        {
            get
            {
                return base.HelpLink;
            }
            set
            {
                base.HelpLink = value;
            }
        }

        public new System.Exception InnerException
        {
            get
            {
                return base.InnerException;
            }
        }

        // Code holding a Throwable-typed reference gets the getMessage result here, while code
        // holding a System.Exception reference still reads the base Message.
        public new string Message
        {
            get
            {
                return this.getMessage();
            }
        }

        public new string Source
        {
            get
            {
                return base.Source;
            }
            set
            {
                base.Source = value;
            }
        }

        public new string StackTrace
        {
            get
            {
                return base.StackTrace;
            }
        }

        public new System.Reflection.MethodBase TargetSite
        {
            get
            {
                return base.TargetSite;
            }
        }

        // Like the other instancehelper_ methods, this calls ToString first so that a null
        // argument throws before any dispatch. A Throwable goes through its virtual method; any
        // other exception goes to ExceptionHelper.
        public static System.Exception instancehelper_fillInStackTrace(System.Exception @this)
        {
            @this.ToString();
            Throwable __this = @this as Throwable;
            if (__this != null)
            {
                return __this.fillInStackTrace();
            }
            return ExceptionHelper.fillInStackTrace(@this);
        }

        public static System.Exception instancehelper_getCause(System.Exception @this)
        {
            @this.ToString();
            Throwable __this = @this as Throwable;
            if (__this != null)
            {
                return __this.getCause();
            }
            // A plain .NET exception reports its InnerException as the cause.
            return @this.InnerException;
        }

        public static StackTraceElement[] instancehelper_getStackTrace(System.Exception @this)
        {
            @this.ToString();
            Throwable __this = @this as Throwable;
            if (__this != null)
            {
                return __this.getStackTrace();
            }
            return ExceptionHelper.getStackTrace(@this);
        }

        public static string instancehelper_getLocalizedMessage(System.Exception @this)
        {
            @this.ToString();
            Throwable __this = @this as Throwable;
            if (__this != null)
            {
                return __this.getLocalizedMessage();
            }
            // A non-Throwable falls back to ExceptionHelper.getMessage; no separate localized form
            // is used.
            return ExceptionHelper.getMessage(@this);
        }

        [IKVM.Attributes.NameSig("getMessage", "()Ljava.lang.String;")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public)]
        public static string instancehelper_getMessage(System.Exception @this)
        {
            @this.ToString();
            Throwable __this = @this as Throwable;
            if (__this != null)
            {
                return __this.getMessage();
            }
            return ExceptionHelper.getMessage(@this);
        }

        // Remapping is delegated entirely to ExceptionHelper.MapExceptionFast.
        public static System.Exception __map(System.Exception exception, bool remap)
        {
            return ExceptionHelper.MapExceptionFast(exception, remap);
        }

        // Maps the exception and returns it when it is of the given type, otherwise null.
        public static System.Exception __map(System.Exception exception, System.Type type, bool remap)
        {
            System.Exception mapped = __map(exception, remap);
            // If the mapped exception is not an instance of the given type, the result is null, so
            // a caller can treat null as "no match".
            return type.IsInstanceOfType(mapped) ? mapped : null;
        }

        public static void __suppressFillInStackTrace()
        {
            // Affects only the calling thread, since the flag is ThreadStatic.
            suppressFillInStackTrace = true;
        }

        public static System.Exception __unmap(System.Exception exception)
        {
            return ExceptionHelper.UnmapException(exception);
        }

        public static bool __instanceof(object obj)
        {
            return obj is Exception && !(obj is java.lang.Throwable);
        }

        protected internal virtual object clone()
        {
            throw new CloneNotSupportedException();
        }

        // Java-style equality here is reference identity.
        public virtual bool equals(object obj)
        {
            return (object)this == obj;
        }

        [IKVM.Attributes.NameSig("equals", "(Ljava.lang.Object;)Z")]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public)]
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public static bool Equals(object objA, object objB)
        {
            // Hides object.Equals(object, object) for calls made through this class and forwards
            // to it unchanged.
            return object.Equals(objA, objB);
        }

        public new System.Exception GetBaseException()
        {
            return base.GetBaseException();
        }

        [IKVM.Attributes.NameSig("hashCode", "()I")]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public)]
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        // Hides Java's getClass and returns null.
        public new java.lang.Class getClass()
        {
            return null;
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        public new System.Type GetType()
        {
            return base.GetType();
        }

        // A Throwable goes to its virtual clone, which throws CloneNotSupportedException unless a
        // subclass overrides it. Any other exception reaches the final throw.
        internal static object clone(System.Exception @this)
        {
            @this.ToString();
            Throwable __this = @this as Throwable;
            if (__this != null)
            {
                return __this.clone();
            }
            System.Array __array = null;
            if (__array != null)
            {
                return __array.Clone();
            }
            throw new CloneNotSupportedException();
        }

        public static bool equals(System.Exception @this, object obj)
        {
            @this.ToString();
            return @this.Equals(obj);
        }

        public static string getMessage(Exception @this)
        {
            @this.ToString();
            Throwable __this = @this;
            if (__this != null)
            {
                return __this.getMessage();
            }
            return ExceptionHelper.getMessage(@this);
        }

        public static StackTraceElement[] getStackTrace(Exception @this)
        {
            @this.ToString();
            Throwable __this = @this;
            if (__this != null)
            {
                return __this.getStackTrace();
            }
            return ExceptionHelper.getStackTrace((System.Exception)@this);
        }

        public static int hashCode(System.Exception @this)
        {
            return @this.GetHashCode();
        }

        // Monitor.Pulse requires the caller to hold the lock on the exception object; otherwise
        // .NET throws SynchronizationLockException. The same applies to notifyAll.
        public static void notify(System.Exception @this)
        {
            @this.ToString();
            System.Threading.Monitor.Pulse(@this);
        }

        public static void notifyAll(System.Exception @this)
        {
            @this.ToString();
            System.Threading.Monitor.PulseAll(@this);
        }

        private static void readObject(System.Exception @this, java.io.ObjectInputStream stream)
        {
            @this.ToString();
            ExceptionHelper.readObject((Throwable)@this, stream);
        }

        // A non-Throwable exception yields an empty string rather than its .NET ToString text.
        public static string toString(System.Exception @this)
        {
            @this.ToString();
            Throwable __this = @this as Throwable;
            if (__this != null)
            {
                return __this.ToString();
            }
            return "";
        }

        public static void wait(System.Exception @this)
        {
            @this.ToString();
        }

        public static void wait(System.Exception @this, long timeout)
        {
            @this.ToString();
        }

        public static void wait(Exception @this, long timeout, int nanos)
        {
            @this.ToString();
        }

        private static void writeObject(Exception @this, java.io.ObjectOutputStream stream)
        {
            @this.ToString();
            ExceptionHelper.writeObject(@this, stream);
        }

        public void notify()
        {
            System.Threading.Monitor.Pulse(this);
        }

        public void notifyAll()
        {
            System.Threading.Monitor.PulseAll(this);
        }

        private void readObject(java.io.ObjectInputStream stream)
        {
            ExceptionHelper.readObject(this, stream);
        }

        public static bool ReferenceEquals(object objA, object objB)
        {
            // With both operands typed as object, == compares references.
            return objA == objB;
        }

        // All three wait overloads pass the timeout and nanos to objectWait; the parameterless one
        // passes zero for both.
        public void wait()
        {
            IKVM.NativeCode.java.lang.Thread.objectWait(this, 0L, 0);
        }

        public void wait(long timeout)
        {
            IKVM.NativeCode.java.lang.Thread.objectWait(this, timeout, 0);
        }

        public void wait(long timeout, int nanos)
        {
            IKVM.NativeCode.java.lang.Thread.objectWait(this, timeout, nanos);
        }

        private void writeObject(java.io.ObjectOutputStream stream)
        {
            ExceptionHelper.writeObject(this, stream);
        }
    }

    public class UnknownError : VirtualMachineError
    {
        public UnknownError()
        {
        }

        public UnknownError(string message)
            : base(message)
        {
        }
    }

    public class UnsatisfiedLinkError : LinkageError
    {
        public UnsatisfiedLinkError()
        {
        }

        public UnsatisfiedLinkError(string s)
            : base(s)
        {
        }
    }

    public class UnsupportedClassVersionError : ClassFormatError
    {
        public UnsupportedClassVersionError()
        {
        }

        public UnsupportedClassVersionError(string s)
            : base(s)
        {
        }
    }

    public class UnsupportedOperationException : RuntimeException
    {
        public UnsupportedOperationException()
        {
        }

        public UnsupportedOperationException(string message)
            : base(message)
        {
        }
    }

    public class VerifyError : LinkageError
    {
        public VerifyError()
        {
        }

        public VerifyError(string s)
            : base(s)
        {
        }
    }

    public class VirtualMachineError : Error
    {
        public VirtualMachineError()
        {
        }

        public VirtualMachineError(string s)
            : base(s)
        {
        }
    }

    /// <summary>
    /// The private constructor prevents instances; only the TYPE field is used.
    /// </summary>
    public sealed class Void : Object
    {
        private Void()
        {
        }

        public static Class TYPE = (Class)Class.getPrimitiveClass("void");
    }
}

using System;
using Java.runtime;
using IKVM.Attributes;

namespace java.lang
{

    /// <summary>
    /// A thread is a thread of execution in a program.
    /// </summary>
    [Implements(new string[] { "java.lang.Runnable" })]
    public class Thread : Object, Runnable
    {
        public enum State
        {
            NEW = 0,
            RUNNABLE = 1,
            BLOCKED = 2,
            WAITING = 3,
            TIMED_WAITING = 4,
            TERMINATED = 5,
        }
        public static int MIN_PRIORITY = 1;
        public static int NORM_PRIORITY = 5;
        public static int MAX_PRIORITY = 10;

        /// <summary>
        /// Interface impliment to handle uncaught exceptions being passed up 
        /// some hierarchy element eventually top level execution point of a 
        /// thread
        /// </summary>
        public interface UncaughtExceptionHandler
        {
            void uncaughtException(java.lang.Thread thr, System.Exception exc);
        }

        private static int currentGCWatermarkCount = 0;
        
        // This value is declared but not read in any of the members below.
        private static int GC_WATERMARK_MAX_COUNT = 700;

        private static string STACK_TRACE_INDENT = "    ";

        private static UncaughtExceptionHandler defaultExceptionHandler = null;

        private static long threadOrdinalNum = 0;

        private static string THREAD = "Thread-";

        private static ThreadGroup systemThreadGroup = null;

        private static ThreadGroup mainThreadGroup = null;

        /// <summary>
        /// The priority that the VM should use for this Thread.
        /// </summary>
        private int priority;           
        private long stackSize;
        /// <summary>
        /// Context classloader for this Thread (may be null).
        /// </summary>
        private ClassLoader contextClassLoader;

        /// <summary>
        /// The name of the current Thread.
        /// </summary>
        private string name;
        /// <summary>
        /// The thread group this thread belongs to
        /// </summary>
        private ThreadGroup group;

        /// <summary>
        /// true if the current thread is a daemon Thread.
        /// </summary>
        private bool daemon;

        /// <summary>
        /// true if the thread has been started.
        /// </summary>
        private bool started;

        /// <summary>
        /// The <code>Runnable</code> that specifies the actions of this Thread.
        /// </summary>
        private Runnable target;

        /// <summary>
        /// Handler for an uncaught exception occurring in this Thread.
        /// </summary>
        private UncaughtExceptionHandler exceptionHandler;

        /// <summary>
        /// A unique identification number recognize a thread.
        /// </summary>
        private long threadId = 0;

        internal ThreadLocal.ThreadLocalMap threadLocals;

        /// <summary>
        /// inheritableThreadLocals are passed to children.
        /// </summary>
        internal ThreadLocal.ThreadLocalMap inheritableThreadLocals;

        object vmThread;
        //local variable representing whether its alive or not
        bool LocalisAlive;
        //Local variable representing status of the thread
        internal int threadStatus;

        /// <summary>
		/// Allocates a new Thread object. This constructor has the same effect as
		/// Thread (null, null, gname), where gname is a newly generated name.
        /// </summary>
		public Thread() : this(null, null, THREAD, 0)  
        {
        }

        /// <summary>
		/// Creates a new Thread that will run runnable.
        /// </summary>
        public Thread(Runnable target) : this(null, target, THREAD, 0) 
        {
        }

        /// <summary>
		/// Allocates a new Thread object with the given name.
        /// </summary>
        public Thread(string name) : this(null, null, name, 0) 
        {
            
        }

        /// <summary>
		/// Allocates a new Thread object. This constructor has the same effect as
		/// Thread (group, target, gname), where gname is a newly generated name.
        /// </summary>
        public Thread(ThreadGroup group, Runnable target) : this(group, target, THREAD, 0) 
        {
        }

        /// <summary>
		/// Allocates a new Thread object using the threadgroup group and name
		/// thread name arguments as its group and name attributes.The target
		/// member is set to null.
        /// 
        /// </summary>
        public Thread(ThreadGroup group, string name) : this(group, null, name, 0) 
        {
        }

        /// <summary>
        /// Creates a new Thread that will run runnable with the name name.
        /// </summary>
        public Thread(Runnable target, string name) : this(null, target, name, 0) 
        {
        }

        /// <summary>
        /// Creates a new Thread that will run runnable with the name name and inside the supplied ThreadGroup.
        /// </summary>
        public Thread(ThreadGroup group, Runnable target, string name) : this(group, target, name, 0) 
        {
        }

        private object @lock = new Object();

        /// <summary>
        /// Creates a new Thread that will run runnable and optionally, with the name name, with the supplied ThreadGroup and requested stack size.
        /// </summary>
        public Thread(ThreadGroup group, Runnable target, string name, long stackSize)
        {
            // A new thread inherits its group when none is given, along with daemon status, class
            // loader and priority from the creating thread.
            Thread parent = (Thread)IKVM.NativeCode.java.lang.Thread.currentThread();
            ThreadGroup g = null;
            if (group != null)
            {
                g = group;
            }
            else
            {
                g = parent.group;
            }
            this.group = g;
            this.daemon = parent.daemon;
            this.contextClassLoader = parent.contextClassLoader;

            this.target = target;
            this.stackSize = stackSize;
            this.priority = parent.priority;
            // Each id is taken from a static counter that starts at 1. Default names then become
            // "Thread-1", "Thread-2" and so on.
            this.threadId = getNextThreadId();
            // The comparison checks reference equality with THREAD, so only the constructors that
            // pass the constant get a generated name.
            this.name = (name == THREAD ? THREAD + threadId : this.name = name.ToString());
        }

        /// <summary>
		/// Returns an estimate of the number of active threads in the current
		/// thread’s ThreadGroup and its subgroups.
        /// </summary>
        public static int activeCount()
        {
            return java.lang.Thread.currentThread().group.activeCount();

        }

        /// <summary>
		/// Checks whether the current Thread is allowed to modify this object.
        /// </summary>
        /// <exception cref="SecurityException">SecurityException - if a SecurityManager is installed, and denies RuntimePermission("modifyThread")</exception>
        public void checkAccess()
        {
            SecurityManager security = System2.getSecurityManager();
            
            if (security != null)
            {
                security.checkAccess(this);
            }
        }

        public virtual int countStackFrames()
        {
            return IKVM.NativeCode.java.lang.Thread.countStackFrames(this);
        }

        /// <summary>
		/// Returns the Thread object associated with the currently executing thread.
        /// </summary>
        public static Thread currentThread()
        {
            return  (Thread)IKVM.NativeCode.java.lang.Thread.currentThread();
        }

        /// <summary>
		/// Deprecated. This method was originally designed to destroy this thread
		/// without any cleanup. It is not implemented.
        /// </summary>
        public virtual void destroy()
        {
            throw new NoSuchMethodError();
        }

        /// <summary>
        /// Print a stack trace to standard out for the currently executing Thread.
        /// </summary>
        public static void dumpStack()
        {
            new Throwable().printStackTrace();
        }
        

        /// <summary>
        /// Copies an array of all active Threads of the Thread's group and its subgroups to the array specified.
        /// </summary>
        /// <param name="array">An array into which the ThreadGroup will be enumerated.</param>
        public static int enumerate(Thread[] array)
        {
            return java.lang.Thread.currentThread().getThreadGroup().enumerate(array);
        }

        /// <summary>
        /// Returns the name of this Thread.
        /// </summary>
        /// <returns>A String contained the name of the Thread.</returns>
        public string getName()
        {
            // valueOf turns a null name into the text "null".
            return StringHelper.valueOf((object)this.name);
        }

        public int getPriority()
        {
            return priority;
        }

        public ThreadGroup getThreadGroup()
        {
            return group;
        }

        /// <summary>
        /// Returns true if and only if the current thread holds the monitor lock  on the specified object.
        /// </summary>
        /// <returns>true if the current thread holds the monitor lock on the specified object.</returns>
        public static bool holdsLock(Object obj)
        {
            return IKVM.NativeCode.java.lang.Thread.holdsLock(obj);
        }

        public virtual void interrupt()
        {
            IKVM.NativeCode.java.lang.Thread.interrupt0(this);
        }

        public static bool interrupted()
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.Thread", "isInterrupted");
        }

        public virtual bool isInterrupted()
        {
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.Thread", "isInterrupted");
        }

        public bool isAlive()
        {
            return IKVM.NativeCode.java.lang.Thread.isAlive(this);

        }

        public bool isDaemon()
        {
            return daemon;
        }

        /// <summary>
        /// Wait until this child thread is terminated.
        /// </summary>
        public void join()
        {
            // Loops on isAlive because wait can return before the thread has finished.
            while (this.isAlive())
                this.wait();
        }

        /// <summary>
        /// Wait a minimum of milliseconds for the Thread to complete execution. A timeout of 0 means wait forever.
        /// </summary>
        /// <param name="millis">Milliseconds to wait.</param>
        public void join(long millis)
        {
            if (millis < 0)
            {
                throw new IllegalArgumentException();
            }

            if (millis == 0)
            {
                this.join();
                return;
            }

            // The deadline is fixed once. Each wait only uses the time left, so total waiting
            // stays close to millis.
            long endTime = java.lang.System2.currentTimeMillis() + millis;

            while (this.isAlive())
            {
                this.wait(millis);
                millis = endTime - java.lang.System2.currentTimeMillis();
                if (millis <= 0)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Wait a minimum of milliseconds plus nanoseconds for the Thread to complete execution. A timeout of 0/0 means wait forever.
        /// </summary>
        /// <param name="millis">Milliseconds to wait.</param>
        /// <param name="nanos">Nanoseconds plus to wait.</param>
        public void join(long millis, int nanos)
        {
            if (millis < 0 || nanos < 0 || nanos > 999999)
            {
                throw new IllegalArgumentException();
            }

            if (millis == 0 && nanos == 0)
            {
                this.join();
                return;
            }

            // The deadline is in nanoseconds: millis * 1,000,000 + nanos.
            long endTime = java.lang.System2.nanoTime() + (1000000 * millis) + nanos;

            while (this.isAlive())
            {
                this.wait(millis, nanos);
                long left = endTime - java.lang.System2.nanoTime();
                if (left <= 0)
                    break;
                // The time left is split back into millis and nanos, so 2,500,000 ns becomes 2 ms
                // and 500,000 ns.
                nanos = (int)(left % 1000000);
                millis = left / 1000000;
            }
        }

        public void resume()
        {
            IKVM.NativeCode.java.lang.Thread.resume0(this);
        }

        public virtual void run()
        {
            if (target != null)
            {
                target.run();
            }
        }

        public void setDaemon(bool daemon)
        {
            this.daemon = daemon;
        }

        public virtual ClassLoader getContextClassLoader()
        {
            if (contextClassLoader == null)
                return null;

            return contextClassLoader;
        }

        public virtual void setContextClassLoader(ClassLoader cl)
        {
            contextClassLoader = cl;
        }

        public void setName(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Yield to another thread.
        /// </summary>
        public static void yield()
        {
            IKVM.NativeCode.java.lang.Thread.@yield();
        }

        /// <summary>
        /// Sleep for the given number of milliseconds.
        /// </summary>
        public static void sleep(long ms)
        {
            IKVM.NativeCode.java.lang.Thread.sleep(ms);
        }

        /// <summary>
        /// Sleep for the given number of milliseconds plus an additional number of nanoseconds.
        /// </summary>
        public static void sleep(long ms, int ns)
        {
            if (ms < 0)
            {
                throw new IllegalArgumentException("Negative milliseconds: " + ms);
            }

            if (ns < 0 || ns > 999999)
            {
                throw new IllegalArgumentException("Nanoseconds ouf of range: " + ns);
            }
            // Both arguments are range-checked, but only ms is passed to the sleep call.
            IKVM.NativeCode.java.lang.Thread.sleep(ms);
        }

        /// <summary>
        /// Starts the Thread executing the run() method of its Runnable
        /// </summary>
        /// <exception cref="IllegalStateException">IllegalStateException - If the Thread has already been started once.</exception>
        public virtual void start()
        {
            if (started)
            {
                throw new IllegalThreadStateException();
            }

            // The thread joins its group before it starts. started is set only after start0
            // returns, so a failed start can be tried again.
            group.add(this);
            IKVM.NativeCode.java.lang.Thread.start0(this);
            started = true;
        }

        public virtual void stop()
        {
            if (isAlive())
            {
                IKVM.NativeCode.java.lang.Thread.stop0(this, new ThreadDeath());
            }
        }

        public virtual void stop(Throwable t)
        {
            if (isAlive())
            {
                IKVM.NativeCode.java.lang.Thread.stop0(this, t);
            }
        }

        /// <summary>
        /// Suspend the Thread.  Does nothing for threads not previously started or already dead.
        /// </summary>

        public void suspend()
        {
            IKVM.NativeCode.java.lang.Thread.suspend0(this);
        }

        public void setPriority(int priority)
        { 
            throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".lang.Thread","setPriority(int)");
        }

        [NameSig("toString", "()Ljava.lang.String;"), Modifiers(Modifiers.Public)]
        public override string ToString()
        {
            // The group is read once into a local, so the null check and getName use the same
            // value.
            ThreadGroup groupSnapshot = this.group;
            return "Thread[" + name + "," + priority + "," + ((groupSnapshot == null) ? "" : groupSnapshot.getName()) + "]";
        }

        public virtual void setUncaughtExceptionHandler(UncaughtExceptionHandler eh)
        {
            exceptionHandler = eh;
        }

        /// <summary>
        /// Returns the handler invoked when this thread abruptly terminates due to an uncaught exception.
        /// </summary>
        /// <returns>The UncaughtExceptionHandler that will be called when this thread is terminated due to an uncaught exception.</returns>
        public virtual UncaughtExceptionHandler getUncaughtExceptionHandler()
        {
            // With no handler of its own, the thread falls back to its ThreadGroup.
            return exceptionHandler != null ? exceptionHandler : getThreadGroup();
        }

        /// <summary>
        /// Sets the default handler invoked when a thread abruptly terminates due to an uncaught exception, and no other handler has been defined for that thread.
        /// </summary>
        public static void setDefaultUncaughtExceptionHandler(UncaughtExceptionHandler eh)
        {
            defaultExceptionHandler = eh;
        }

        /// <summary>
        /// Returns the default handler invoked when a thread abruptly terminates due to an uncaught exception.
        /// </summary>
        /// <returns>The default handler, by default it returns null if not explicitly set.</returns>
        public static UncaughtExceptionHandler getDefaultUncaughtExceptionHandler()
        {
            return defaultExceptionHandler;
        }

        /// <summary>
        /// Returns the Thread’s ID.
        /// </summary>
        public virtual long getId()
        {
            return threadId;
        }

        private static long getNextThreadId()
        {
            // The counter is incremented without locking.
            return ++threadOrdinalNum;
        }

        public virtual Thread.State getState() 
        {
            return ((Thread.State)(IKVM.NativeCode.java.lang.Thread.getState(this))); 
        }

        public virtual StackTraceElement[] getStackTrace()
        {
            // The trace is captured on the calling thread, with file and line information, not on
            // the thread this object represents.
            System.Diagnostics.StackTrace stackTrace = new System.Diagnostics.StackTrace(true);
             StackTraceElement[] stkTraceEle = new StackTraceElement[stackTrace.FrameCount];
            

            for (Int32 i = 0; i < stackTrace.FrameCount; i++)
            {
                System.Diagnostics.StackFrame stackFrame = stackTrace.GetFrame(i);
                string className = "";
                string methodName = "";
                System.Reflection.MethodBase mthdbase = stackFrame.GetMethod();
                if (mthdbase != null)
                {
                    methodName = mthdbase.Name;
                    if (mthdbase.DeclaringType != null)
                    {
                        className = mthdbase.DeclaringType.FullName;
                    }
                }

                string fileName = stackFrame.GetFileName();
                Int32 lineN = stackFrame.GetFileLineNumber();
                stkTraceEle[i] = new StackTraceElement(className, methodName, fileName, lineN);
            }
            return stkTraceEle;
        }

        private void exit()
        {
            // Dropping the group reference lets the group be collected after the thread finishes.
            if (group != null)
            {
                group = null;
            }
        }
    }

    /// <summary>
    /// ThreadDeath exception that is thrown to kill the thread when a stop on
    /// it is requested.
    /// </summary>
    public class ThreadDeath : Error
    {
        public ThreadDeath()
        {
            //address of the object is not lost
            System.GC.KeepAlive(this);
        }
    }
}

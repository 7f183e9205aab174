/*
 * Keeps extra per-exception state so that CLR exceptions can behave like Java ones. A
 * ConditionalWeakTable maps each exception to a State that holds a cause set by initCause and a
 * stack trace set by setStackTrace, without changing the exception and without keeping it alive.
 * getCause and getStackTrace prefer that stored state and otherwise fall back to InnerException
 * and the CLR stack trace. Printing walks an exception and its chain of causes, and
 * MapExceptionFast turns common CLR runtime exceptions into their Java counterparts.
 */
using System.Runtime.CompilerServices;

namespace java.lang
{
    /// <summary>
    /// The parts of Throwable that any CLR exception has too: the cause set by initCause, a stack
    /// trace set by setStackTrace, and the mapping of CLR exceptions onto the Java ones.
    /// </summary>
    internal static class ExceptionHelper
    {
        /// <summary>
        /// causeSet tells a null cause set through initCause apart from no cause having been set at
        /// all.
        /// </summary>
        private sealed class State
        {
            internal bool causeSet;
            internal System.Exception cause;
            internal StackTraceElement[] stackTrace;
        }

        private static readonly ConditionalWeakTable<System.Exception, State> states = new ConditionalWeakTable<System.Exception, State>();

        // Stands for a null message, which the CLR would replace by a default text.
        private static readonly string NullString = new string("null".ToCharArray());

        internal static string get_NullString() => NullString;

        /// <summary>
        /// Passing NullString instead of null lets getMessage report null later, because it
        /// compares by reference.
        /// </summary>
        internal static string FilterMessage(string message) => message ?? NullString;

        internal static string GetMessageFromCause(Throwable cause) => cause == null ? NullString : cause.ToString();

        /// <summary>
        /// Only the exact NullString instance counts; a message that merely reads "null" is
        /// returned as it is.
        /// </summary>
        internal static string getMessage(System.Exception e) => ReferenceEquals(e.Message, NullString) ? null : e.Message;

        internal static string getLocalizedMessage(Throwable t) => t.getMessage();

        internal static System.Exception getCause(Throwable t)
        {
            State state;
            // Once initCause has run, its value wins, even when it is null; otherwise the
            // constructor's InnerException is the cause.
            return states.TryGetValue(t, out state) && state.causeSet ? state.cause : t.InnerException;
        }

        /// <summary>Sets the cause once; a second call, or a cause given to the constructor, is refused.</summary>
        internal static System.Exception initCause(Throwable t, System.Exception cause)
        {
            State state = states.GetOrCreateValue(t);
            // Either kind of earlier cause blocks a new one, so a cause can be set only once.
            if (state.causeSet || t.InnerException != null) throw new IllegalStateException("Can't overwrite cause");
            if (ReferenceEquals(cause, t)) throw new IllegalArgumentException("Self-causation not permitted");
            state.causeSet = true;
            state.cause = cause;
            return t;
        }

        internal static System.Exception fillInStackTrace(System.Exception e) => e;

        internal static StackTraceElement[] getStackTrace(System.Exception e)
        {
            State state;
            // Returns a copy, so callers cannot change the stored trace.
            if (states.TryGetValue(e, out state) && state.stackTrace != null) return (StackTraceElement[])state.stackTrace.Clone();
            // The true asks for file names and line numbers where symbol information allows them.
            return getStackTrace(new System.Diagnostics.StackTrace(e, true), int.MaxValue);
        }

        internal static StackTraceElement[] getStackTrace(System.Diagnostics.StackTrace stack, int maxDepth)
        {
            // maxDepth caps the number of frames; int.MaxValue keeps them all.
            int count = Math.min(stack.FrameCount, maxDepth);
            StackTraceElement[] elements = new StackTraceElement[count];
            for (int i = 0; i < count; i++)
            {
                System.Diagnostics.StackFrame frame = stack.GetFrame(i);
                System.Reflection.MethodBase method = frame.GetMethod();
                string file = frame.GetFileName();
                // Unknown methods or types give empty strings; without file information the file
                // is null and the line is -1.
                elements[i] = new StackTraceElement(method?.DeclaringType?.FullName ?? "", method?.Name ?? "",
                    file == null ? null : System.IO.Path.GetFileName(file), file == null ? -1 : frame.GetFileLineNumber());
            }
            return elements;
        }

        internal static void setStackTrace(System.Exception e, StackTraceElement[] stackTrace)
        {
            // Copying first keeps later changes to the caller's array out of the stored trace, and
            // a null element throws before anything is stored.
            StackTraceElement[] copy = (StackTraceElement[])stackTrace.Clone();
            foreach (StackTraceElement element in copy)
                if (element == null) throw new NullPointerException("stackTrace[i]");
            states.GetOrCreateValue(e).stackTrace = copy;
        }

        internal static void printStackTrace(System.Exception e) => printStackTrace(e, System2.err);

        internal static void printStackTrace(System.Exception e, java.io.PrintStream s) => s.print(StackTraceText(e));

        internal static void printStackTrace(System.Exception e, java.io.PrintWriter s) => s.print(StackTraceText(e));

        // The exception, its frames, and then each cause with "Caused by: ".
        private static string StackTraceText(System.Exception e)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (string prefix = ""; e != null; prefix = "Caused by: ")
            {
                // Java exceptions print through their own ToString; other CLR exceptions print as
                // type name, a colon and the message.
                sb.Append(prefix).Append(e is Throwable ? e.ToString() : e.GetType().FullName + ": " + e.Message).Append(System2.getProperty("line.separator") ?? "\n");
                foreach (StackTraceElement element in Throwable.instancehelper_getStackTrace(e))
                    sb.Append("\tat ").Append(element).Append(System2.getProperty("line.separator") ?? "\n");
                System.Exception cause = e is Throwable t ? t.getCause() : e.InnerException;
                // Stops at an exception that names itself as its cause, so that case does not
                // loop.
                e = ReferenceEquals(cause, e) ? null : cause;
            }
            return sb.ToString();
        }

        /// <summary>The Java exception that stands for a CLR one; others come back unchanged.</summary>
        internal static System.Exception MapExceptionFast(System.Exception e, bool remap)
        {
            // Java exceptions pass through unchanged; each listed CLR type becomes a new Java
            // exception, for example DivideByZeroException becomes ArithmeticException with "/ by
            // zero".
            if (e is Throwable) return e;
            if (e is System.NullReferenceException) return new NullPointerException();
            if (e is System.InvalidCastException) return new ClassCastException(e.Message);
            if (e is System.IndexOutOfRangeException) return new ArrayIndexOutOfBoundsException();
            if (e is System.ArrayTypeMismatchException) return new ArrayStoreException();
            if (e is System.DivideByZeroException) return new ArithmeticException("/ by zero");
            if (e is System.OutOfMemoryException) return new OutOfMemoryError();
            if (e is System.Threading.ThreadInterruptedException) return new InterruptedException();
            // Any other CLR exception is returned unchanged.
            return e;
        }

        internal static System.Exception UnmapException(System.Exception e) => e;

        /// <summary>
        /// No persistent fields are named, and readObject and writeObject below do nothing.
        /// </summary>
        internal static java.io.ObjectStreamField[] getPersistentFields() => new java.io.ObjectStreamField[0];

        internal static void readObject(Throwable t, java.io.ObjectInputStream stream) { }

        internal static void writeObject(System.Exception e, java.io.ObjectOutputStream stream) { }
    }
}

using System;

namespace IKVM.Runtime
{
    /// <summary>
    /// Helpers that converted code calls in place of single bytecodes.
    /// </summary>
    public static class ByteCodeHelper
    {
        public static java.lang.Class GetClassFromTypeHandle(RuntimeTypeHandle handle) => ikvm.runtime.Util.getClassFromTypeHandle(handle);

        // Finalizers run also at shutdown.
        public static bool SkipFinalizer() => false;

        /// <summary>Copies like Java's System.arraycopy, with its exceptions.</summary>
        public static void arraycopy(object src, int srcPos, object dest, int destPos, int length)
        {
            if (src == null || dest == null) throw new java.lang.NullPointerException();
            Array s = src as Array, d = dest as Array;
            if (s == null || d == null) throw new java.lang.ArrayStoreException();
            if (srcPos < 0 || destPos < 0 || length < 0 || srcPos > s.Length - length || destPos > d.Length - length)
                throw new java.lang.ArrayIndexOutOfBoundsException();
            try
            {
                Array.Copy(s, srcPos, d, destPos, length);
            }
            catch (ArrayTypeMismatchException)
            {
                throw new java.lang.ArrayStoreException();
            }
            catch (InvalidCastException)
            {
                throw new java.lang.ArrayStoreException();
            }
        }

        /// <summary>A double to int as Java converts it: NaN gives 0, values beyond the range the nearest bound.</summary>
        public static int d2i(double d) => double.IsNaN(d) ? 0 : d >= int.MaxValue ? int.MaxValue : d <= int.MinValue ? int.MinValue : (int)d;

        public static long d2l(double d) => double.IsNaN(d) ? 0 : d >= long.MaxValue ? long.MaxValue : d <= long.MinValue ? long.MinValue : (long)d;

        // The type of the class named, looked up when the call runs; context is the calling class.
        private static Type DynamicType(RuntimeTypeHandle context, string className)
            => ikvm.runtime.Util.getInstanceTypeFromClass(java.lang.Class.forName(className));

        public static object DynamicCast(object obj, RuntimeTypeHandle context, string className)
        {
            if (obj != null && !DynamicType(context, className).IsInstanceOfType(obj)) throw new java.lang.ClassCastException();
            return obj;
        }

        public static bool DynamicInstanceOf(object obj, RuntimeTypeHandle context, string className)
            => obj != null && DynamicType(context, className).IsInstanceOfType(obj);

        public static Type DynamicGetTypeAsExceptionType(RuntimeTypeHandle context, string className) => DynamicType(context, className);
    }
}

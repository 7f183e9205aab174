/*
 * Reads a flag string: "X" in either case is true, an empty string is false, and anything else
 * goes to Java's Boolean.valueOf. Under that rule only "true" in any case is true, so "x" gives
 * true and "yes" gives false.
 */
namespace dramevel.ip.bi.util
{
    using System.Runtime.CompilerServices;

    using IKVM.Attributes;

    public class BooleanSap : java.lang.Object
    {
        [LineNumberTable(8)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BooleanSap()
        {
        }

        [LineNumberTable(new byte[] { 159, 158, 112, 162, 107, 162 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool getBoolean(string value)
        {
            return java.lang.String.instancehelper_equalsIgnoreCase("X", value) ? true : java.lang.String.instancehelper_length(value) == 0 ? false : java.lang.Boolean.valueOf(value).booleanValue();
        }
    }
}

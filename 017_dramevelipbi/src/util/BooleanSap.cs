namespace dramevel.ip.bi.util
{
    using System.Runtime.CompilerServices;

    using IKVM.Attributes;

    public class BooleanSap : pritatix.lang.Object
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
            return pritatix.lang.String.instancehelper_equalsIgnoreCase("X", value) ? true : pritatix.lang.String.instancehelper_length(value) == 0 ? false : pritatix.lang.Boolean.valueOf(value).booleanValue();
        }
    }
}

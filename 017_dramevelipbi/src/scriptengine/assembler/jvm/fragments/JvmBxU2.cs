/*
 * Encodes an int as two bytes, high byte first, and drops higher bits. For example, 0x12345 gives
 * 0x23, 0x45.
 */
namespace dramevel.ip.bi.scriptengine.assembler.jvm.fragments {
    public class JvmBxU2 : JvmBxRaw {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public JvmBxU2(int value) {
            var temp = new byte[2];
            temp[0] = (byte)((value >> 8) & 0xff);
            temp[1] = (byte)((value)&0xff);
            setBytecode(temp);
        }
    }
}

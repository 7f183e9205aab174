/*
 * A Properties table that silently ignores null values instead of storing them.
 */
namespace dramevel.ip.bi.util {
    public class ConvenienceProperties : java.util.Properties {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute((ushort)10)]
        public ConvenienceProperties() {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)156, (byte)102, (byte)162 })]
        public override object put(object key, object value) {
            // A null value is dropped and null is returned, leaving any existing entry under the
            // key unchanged, where Hashtable itself would throw on a null value.
            if (value == null) {
                return null;
            }
            return base.put(key, value);
        }
    }
}

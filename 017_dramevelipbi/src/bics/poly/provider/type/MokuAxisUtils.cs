/*
 * Converts between the PolyAxis and Axis constants for COLUMNS and ROWS only; any other value
 * throws.
 */
namespace dramevel.ip.bi.bics.poly.provider.type {
    using dramevel.ip.bi.bics.dataaccess.@base.constants;
    using dramevel.ip.bi.bics.poly.api.util;
    using ikvm.runtime;
    using IKVM.Attributes;
    using IKVM.Runtime;
    public class MokuAxisUtils : java.lang.Object {
        [LineNumberTable((ushort) 6)]
        public MokuAxisUtils() {
        }
        
        [LineNumberTable(new byte[] {159, 151, 107, 134, 107, 134})]
        public static Axis toAxis(PolyAxis axis) {
            // This compares by reference, so null or any other axis falls through to
            // IllegalStateException.
            if (axis == (PolyAxis)PolyAxis.COLUMNS) {
                return (Axis)Axis.COLUMNS;
            }
            if (axis == (PolyAxis)PolyAxis.ROWS) {
                return (Axis)Axis.ROWS;
            }
            throw java.lang.Throwable.__unmap(new java.lang.IllegalStateException());
        }
        
        [LineNumberTable(new byte[] {159, 161, 112, 134, 112, 134})]
        public static PolyAxis fromAxis(Axis axis) {
            // This calls Equals on the argument, so a null axis throws NullReferenceException. Any
            // other axis throws IllegalArgumentException rather than the IllegalStateException
            // used by toAxis.
            if (axis.Equals((object)(Axis)Axis.COLUMNS)) {
                return (PolyAxis)PolyAxis.COLUMNS;
            }
            if (axis.Equals((object)(Axis)Axis.ROWS)) {
                return (PolyAxis)PolyAxis.ROWS;
            }
            throw java.lang.Throwable.__unmap(new java.lang.IllegalArgumentException());
        }
    }
}

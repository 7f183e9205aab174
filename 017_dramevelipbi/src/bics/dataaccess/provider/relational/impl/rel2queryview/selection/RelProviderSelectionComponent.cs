/*
 * Holds one selection condition: either a range operator with a single value, or a BETWEEN
 * interval with low and high bounds. Each setter overwrites all three fields, so whichever setter
 * ran last defines the whole state.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.relational.optional;
using IKVM.Attributes;
using java.lang;

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection {

    /// <summary>
    /// <b>For Optional System use only</b>
    /// <br />
    /// This class represents a selection component. It can only support a single selection option.<br />
    /// This class is closed for extension.
    /// </summary>
    [Modifiers(Modifiers.Super)]
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.relational.optional.ISelectionComponent" })]
    internal sealed class RelProviderSelectionComponent : Object, ISelectionComponent {
        private Selection.RangeOperator _operator;
        private object low;
        private object high;
    
        [LineNumberTable(10)]
        internal RelProviderSelectionComponent() {

        }
    
        public void setSelection(Selection.RangeOperator rangeOperator, object value) {
            _operator = rangeOperator;
            low = value;
            // A single-value selection clears any high bound left from an earlier interval, so
            // getHighValue returns null afterwards.
            high = null;
        }
    
        [LineNumberTable(new byte[] { 159, 177, 107, 103, 103 })]
        public void setInterval(object lowValue, object highValue) {
            // An interval always forces the BETWEEN operator, whatever operator a previous
            // setSelection call stored.
            _operator = Selection.RangeOperator.BETWEEN;
            low = lowValue;
            high = highValue;
        }
    
        public Selection.RangeOperator getOperator() {
            return _operator;
        }
    
        // The single value and the low bound share one field, so getValue and getLowValue return
        // the same object.
        public object getValue() {
            return low;
        }
    
        public object getLowValue() {
            return low;
        }
    
        public object getHighValue() {
            return high;
        }
    }

}

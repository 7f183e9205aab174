/*
 * Defines the timestamp value type, whose initializeSet adds two names, Timestamp and Longdate, to
 * the set it inherits.
 */
namespace dramevel.ip.bi.bics.poly.ina.res.impl.type {
    using PolyValueType = dramevel.ip.bi.bics.poly.api.types.PolyValueType;

    internal sealed class TimestampInaValueType : InaValueType {
        internal TimestampInaValueType(string name, int ordinal, PolyValueType polyValueType) : base(name, ordinal, polyValueType, (InaValueType)null) {
        }

        protected internal override void initializeSet() {
            set.add("Timestamp");
            set.add("Longdate");
        }
    }
}

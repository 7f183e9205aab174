/*
 * Defines a time value type whose initializeSet adds the single string "Date" to the inherited
 * set.
 */
using dramevel.ip.bi.bics.poly.api.types;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.type {

	internal sealed class InaValueTypeTime : InaValueType {

		internal InaValueTypeTime(string name, int valuetype, PolyValueType polyType) : base(name, valuetype, polyType, null) {
		}

		protected internal override void initializeSet() {
			InaValueTypeTime inaValueType = this;
			inaValueType.set.add("Date");
		}
	}
}

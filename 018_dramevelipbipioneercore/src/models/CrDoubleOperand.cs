/*
 * Holds one double as a rule operand and exposes it both as an untyped object and as a typed
 * double.
 */
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;

namespace dramevel.ip.bi.pioneer.core.models {
	public class CrDoubleOperand : ICrOperand {
		private double mDoubleValue;

		/// <summary>
		/// Assigning a value that is not a boxed double, null included, leaves the stored number
		/// unchanged.
		/// </summary>
		public object Value { get { return mDoubleValue; } set { if(value is double) mDoubleValue = (double)value; } }

		public double DoubleValue { get { return (double)mDoubleValue; } set { mDoubleValue = value; } }

		/// <returns></returns>
		public override string ToString() {
			return mDoubleValue.ToString();
		}
	}

}

/*
 * Supplies one shared conventions object for the "Selection" part of an INA request, built once in
 * the static constructor. The same constructor also stores a reference to the shared sub-selection
 * conventions. Callers get the object through getInstance and the sub-selection conventions
 * through SUB_SELECTIONS.
 */
using java;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention {
	public class InaConventionsSelection : dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.AbstractInaConventions {
		internal static dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsSubSelections subSelections;
		private static dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsSelection INSTANCE;
		public static dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsSelection getInstance() {
			return INSTANCE;
		}
		public static dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsSubSelections SUB_SELECTIONS {
			get {
				return subSelections;
			}
		}
		/// <summary>
		/// Key names for a selection's measure operand and its operator.
		/// </summary>
		public const string MEASURE_OPERAND = "MeasureOperand";
		public const string OPERATOR = "Operator";
		/// <summary>
		/// Private, so the static INSTANCE is the only object of this class that code outside it
		/// can obtain.
		/// </summary>
		private InaConventionsSelection(string ConventionsClassName) : base(ConventionsClassName) {
		}
		/// <summary>
		/// Assigns subSelections before creating INSTANCE, so both fields are set once the type has
		/// been initialized.
		/// </summary>
		static InaConventionsSelection() {
			InaConventionsSubSelections _theirInaConventionsSubSelections = dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsSubSelections.getInstance();
			subSelections = _theirInaConventionsSubSelections;
			INSTANCE = new dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention.InaConventionsSelection("Selection");
		}
	}
}

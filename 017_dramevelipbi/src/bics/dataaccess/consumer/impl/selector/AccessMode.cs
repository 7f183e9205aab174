using java;
using java.lang;

using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.@base.service.localization;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector {

/*
	 * This enum is a simple implementation for IMemberAccessMode
	 * During integration of Support for FMODE in Routine Interface it was decided to create a ServiceProvider Model
	 * for better reuse and optimization with the AccessModes. To do that there exist the interface ServiceProvider
	 * as well as IMemberAccessMode. Since its the same implementation only for different interfaces due to the 
	 * reduced cycles with INA constants this class implements even both interfaces.  
	 */
	public sealed class AccessMode : Enum, IAccessMode, IMemberAccessMode, IObject, IQvResultSetAccessMode {
		/// <summary>
		/// The ordinals 0 to 4 match the order in vals, and the one-letter codes are returned as
		/// alternative names.
		/// </summary>
		internal static AccessMode factTable = new AccessMode("MODE_FACT_TABLE", 0, "F", "Values in Fact Table");
		internal static AccessMode postedValues = new AccessMode("MODE_POSTED_VALUES", 1, "P", "Only Values with Booked Data in Current Navigation State");
		internal static AccessMode masterData = new AccessMode("MODE_MASTER_DATA", 2, "M", "Values in Master Data");
		internal static AccessMode dimensionGrouping = new AccessMode("MODE_DIMENSION_GROUPING", 3, "D", "Only Values for Existing Attribute Combinations in Master Data");
		internal static AccessMode dimensionTable = new AccessMode("MODE_DIMENSION_TABLE", 4, "T", "Only Values from the Dimension Table");
		/// <summary>
		/// The order of this array is the order returned by values().
		/// </summary>
		private static AccessMode[] vals = new AccessMode[] {factTable, postedValues, masterData, dimensionGrouping, dimensionTable};
		private string alternativeName;
		private string text;

		public static AccessMode MODE_POSTED_VALUES {
			get {
				return postedValues;
			}
		}
		public static AccessMode MODE_MASTER_DATA {
			get {
				return masterData;
			}
		}
		public static AccessMode MODE_FACT_TABLE {
			get {
				return factTable;
			}
		}
		public static AccessMode MODE_DIMENSION_GROUPING {
			get {
				return dimensionGrouping;
			}
		}
		public static AccessMode MODE_DIMENSION_TABLE {
			get {
				return dimensionTable;
			}
		}

		public static AccessMode[] values() {
			AccessMode[] array = vals;
			// values() returns a copy, so callers cannot reorder or replace entries in the shared
			// array.
			AccessMode[] copy = new AccessMode[array.Length];
			System2.arraycopy(array, 0, copy, 0, array.Length);
			return copy;
		}
		private AccessMode(string name, int ord, string alternativeName, string text) : base(name, ord) {
			this.alternativeName = alternativeName;
			this.text = text;
		}
		public string getName() {
			return base.name();
		}
		public string getText() {
			return text;
		}
		public string getText(ILocalization localization) {
			// The localization lookup is keyed by the constant name, such as MODE_FACT_TABLE, and
			// not by the English text field.
			return localization.getLocalizedString(typeof(AccessMode), getName());
		}
		public bool hasAlternativeName() {
			// Every constant is given a one-letter code, so this is always true.
			return true;
		}
		public string getAlternativeName() {
			return alternativeName;
		}
		public IMemberAccessMode getProviderObject() {
			return null;
		}
		public static AccessMode valueOf(string s) {
			// The argument must be the constant name, such as "MODE_MASTER_DATA", and not the
			// one-letter code.
			return (AccessMode) Enum.valueOf(typeof(AccessMode), s);
		}
	}
}

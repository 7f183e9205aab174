/*
 * Declares four sets of constants that register themselves by name, all nested in QvException:
 * alert categories and alert levels that order by priority, axes for applying alert levels, and
 * context operators that carry a selection-support flag. Each nested type builds its instances in
 * static fields. Each constructor files the new instance in that type's own TreeMap under its
 * name, and get and getAllConstants then read that map. Alert levels refer to categories, so
 * comparing two levels ranks them by category before the level's own priority.
 */
using java.lang;
using java.util;

using dramevel.ip.bi.@base.constants;
using dramevel.ip.bi.shared;

namespace dramevel.ip.bi.bics.dataaccess.@base.constants {
	/// <summary>
	/// Holds no state of its own; it only scopes the nested constant types.
	/// </summary>
	public class QvException : Object {

		//------------------------------------------------------------------------------- Constants

		public sealed class AlertCategory : Constant, Comparable {
			internal static readonly AlertCategory NORMAL_Field = new AlertCategory("NORMAL", 0, ikvm.runtime.Util.getClassFromTypeHandle(typeof(SharedText).TypeHandle), "default");
			internal static readonly AlertCategory GOOD_Field = new AlertCategory("GOOD", 1, ikvm.runtime.Util.getClassFromTypeHandle(typeof(SharedText).TypeHandle), "good");
			internal static readonly AlertCategory CRITICAL_Field = new AlertCategory("CRITICAL", 2, ikvm.runtime.Util.getClassFromTypeHandle(typeof(SharedText).TypeHandle), "critical");
			internal static readonly AlertCategory BAD_Field = new AlertCategory("BAD", 3, ikvm.runtime.Util.getClassFromTypeHandle(typeof(SharedText).TypeHandle), "bad");
			/// <summary>
			/// Has no initializer because C# runs static initializers in textual order: an
			/// initializer here would run after the four constants above and replace the map they
			/// had filled, so the constructor creates the map on first use instead.
			/// </summary>
			private static Map instances;

			internal int priority;

			internal AlertCategory(string a, int b, Class c, string d)
				: base(a, c, d) {
				if (instances == null) {
					instances = new TreeMap();
				}
				// Registration is by name, so a second constant with the same name would replace
				// the first in the map.
				instances.put(a, this);
				priority = b;
			}

			public static AlertCategory NORMAL {
				get {
					return NORMAL_Field;
				}
			}

			public static AlertCategory GOOD {
				get {
					return GOOD_Field;
				}
			}

			public static AlertCategory CRITICAL {
				get {
					return CRITICAL_Field;
				}
			}

			public static AlertCategory BAD {
				get {
					return BAD_Field;
				}
			}

			/// <summary>
			/// Returns the priority difference, so BAD against GOOD gives 3 - 1 = 2; the four
			/// priorities all differ, so 0 means the same category.
			/// </summary>
			public int compareTo(AlertCategory o) {
				return priority - o.priority;
			}

			/// <summary>
			/// Looks the exact, case-sensitive name up in the registry, such as "BAD"; a name that
			/// is not registered yields null from the map.
			/// </summary>
			public new static AlertCategory get(string name) {
				return (AlertCategory)instances.get(name);
			}

			/// <summary>
			/// The TreeMap orders values by name, not by priority, so this returns BAD, CRITICAL,
			/// GOOD, NORMAL in a new array on each call.
			/// </summary>
			public new static AlertCategory[] getAllConstants() {
				return (AlertCategory[])instances.values().toArray(new AlertCategory[0]);
			}

			/// <summary>
			/// Untyped Comparable entry point; an argument that is not an AlertCategory fails the
			/// cast with an exception.
			/// </summary>
			public int compareTo(object o) {
				return compareTo((AlertCategory)o);
			}

		}

		/// <summary>
		/// Ten levels named by the digits "0" to "9": NORMAL, then three each for GOOD, CRITICAL
		/// and BAD with priorities 1 to 3 within their category.
		/// </summary>
		public sealed class AlertLevel : Constant, Comparable {
			internal static readonly AlertLevel NORMAL_Field = new AlertLevel("0", AlertCategory.NORMAL, 1);
			internal static readonly AlertLevel GOOD_1_Field = new AlertLevel("1", AlertCategory.GOOD, 1);
			internal static readonly AlertLevel GOOD_2_Field = new AlertLevel("2", AlertCategory.GOOD, 2);
			internal static readonly AlertLevel GOOD_3_Field = new AlertLevel("3", AlertCategory.GOOD, 3);
			internal static readonly AlertLevel CRITICAL_1_Field = new AlertLevel("4", AlertCategory.CRITICAL, 1);
			internal static readonly AlertLevel CRITICAL_2_Field = new AlertLevel("5", AlertCategory.CRITICAL, 2);
			internal static readonly AlertLevel CRITICAL_3_Field = new AlertLevel("6", AlertCategory.CRITICAL, 3);
			internal static readonly AlertLevel BAD_1_Field = new AlertLevel("7", AlertCategory.BAD, 1);
			internal static readonly AlertLevel BAD_2_Field = new AlertLevel("8", AlertCategory.BAD, 2);
			internal static readonly AlertLevel BAD_3_Field = new AlertLevel("9", AlertCategory.BAD, 3);
			internal int priority;
			private readonly AlertCategory category;
			/// <summary>
			/// Created lazily in the constructor, for the same initializer-order reason as the
			/// category registry.
			/// </summary>
			private static Map instances;

			public override string ToString() {
				// Joins the category's text, a space and the base constant's text.
				return (new StringBuilder(String.valueOf(category.ToString()))).append(" ").append(base.ToString()).ToString();
			}

			/// <summary>
			/// Keys are the digit names, so get("4") returns CRITICAL_1, while get("CRITICAL_1")
			/// returns null.
			/// </summary>
			public new static AlertLevel get(string name) {
				return (AlertLevel)instances.get(name);
			}

			public static AlertLevel NORMAL {
				get {
					return NORMAL_Field;
				}
			}

			public static AlertLevel GOOD_1 {
				get {
					return GOOD_1_Field;
				}
			}

			public static AlertLevel GOOD_2 {
				get {
					return GOOD_2_Field;
				}
			}

			public static AlertLevel GOOD_3 {
				get {
					return GOOD_3_Field;
				}
			}

			public static AlertLevel CRITICAL_1 {
				get {
					return CRITICAL_1_Field;
				}
			}

			public static AlertLevel CRITICAL_2 {
				get {
					return CRITICAL_2_Field;
				}
			}

			public static AlertLevel CRITICAL_3 {
				get {
					return CRITICAL_3_Field;
				}
			}

			public static AlertLevel BAD_1 {
				get {
					return BAD_1_Field;
				}
			}

			public static AlertLevel BAD_2 {
				get {
					return BAD_2_Field;
				}
			}

			public static AlertLevel BAD_3 {
				get {
					return BAD_3_Field;
				}
			}

			/// <summary>
			/// Orders by category first and then by the level's own priority: GOOD_3 against
			/// CRITICAL_1 returns 1 - 2 = -1 from the category step, so GOOD_3 sorts first despite
			/// its higher level priority.
			/// </summary>
			public int compareTo(AlertLevel o) {
				if (o == this) {
					return 0;
				} 
				AlertLevel other = o;
				int result;
				if ((result = getCategory().compareTo(other.getCategory())) != 0) {
					return result;
				} else {
					return priority - other.priority;
				}
			}

			private AlertLevel(string a, AlertCategory b, int c)
				: base(a) {
				if (instances == null) {
					instances = new TreeMap();
				}
				instances.put(a, this);
				category = b;
				priority = c;
			}

			public AlertCategory getCategory() {
				return category;
			}

			public int getPriority() {
				return priority;
			}

			/// <summary>
			/// Multiplies level priority by category priority: NORMAL gives 1 * 0 = 0, GOOD_2 gives
			/// 2 * 1 = 2, BAD_1 gives 1 * 3 = 3 and CRITICAL_3 gives 3 * 2 = 6, so BAD_1 scores
			/// below CRITICAL_3 here while compareTo puts BAD_1 after it.
			/// </summary>
			public int getAbsolutePriority() {
				return priority * category.priority;
			}

			/// <summary>
			/// Single-digit names sort in string order from "0" to "9", so the array follows
			/// declaration order from NORMAL to BAD_3.
			/// </summary>
			public new static AlertLevel[] getAllConstants() {
				return (AlertLevel[])instances.values().toArray(new AlertLevel[0]);
			}

			public int compareTo(object o) {
				return compareTo((AlertLevel)o);
			}

		}

		/// <summary>
		/// Four named values with no ordering of their own; getAllConstants returns them by name as
		/// BOTH, COLUMNS, NONE, ROWS.
		/// </summary>
		public sealed class AxisToApplyAlertLevels : Constant {
			internal static readonly AxisToApplyAlertLevels NONE_Field = new AxisToApplyAlertLevels("NONE");
			internal static readonly AxisToApplyAlertLevels ROWS_Field = new AxisToApplyAlertLevels("ROWS");
			internal static readonly AxisToApplyAlertLevels COLUMNS_Field = new AxisToApplyAlertLevels("COLUMNS");
			internal static readonly AxisToApplyAlertLevels BOTH_Field = new AxisToApplyAlertLevels("BOTH");
			private static Map instances;

			public new static AxisToApplyAlertLevels get(string name) {
				return (AxisToApplyAlertLevels)instances.get(name);
			}

			private AxisToApplyAlertLevels(string a)
				: base(a) {
				if (instances == null) {
					instances = new TreeMap();
				}
				instances.put(a, this);
			}

			public static AxisToApplyAlertLevels NONE {
				get {
					return NONE_Field;
				}
			}

			public static AxisToApplyAlertLevels ROWS {
				get {
					return ROWS_Field;
				}
			}

			public static AxisToApplyAlertLevels COLUMNS {
				get {
					return COLUMNS_Field;
				}
			}

			public static AxisToApplyAlertLevels BOTH {
				get {
					return BOTH_Field;
				}
			}

			public new static AxisToApplyAlertLevels[] getAllConstants() {
				return (AxisToApplyAlertLevels[])instances.values().toArray(new AxisToApplyAlertLevels[0]);
			}

		}

		/// <summary>
		/// Five operators, each with a selection-support flag; RESULT is the only one constructed
		/// with false.
		/// </summary>
		public sealed class CharacteristicContextOperator : Constant {
			internal static readonly CharacteristicContextOperator SINGLE_MEMBER_Field = new CharacteristicContextOperator("SINGLE_MEMBER", true);
			internal static readonly CharacteristicContextOperator SINGLE_NODE_OR_MEMBER_Field = new CharacteristicContextOperator("SINGLE_NODE_OR_MEMBER", true);
			internal static readonly CharacteristicContextOperator RESULT_Field = new CharacteristicContextOperator("RESULT", false);
			internal static readonly CharacteristicContextOperator LEVEL_Field = new CharacteristicContextOperator("LEVEL", true);
			internal static readonly CharacteristicContextOperator ANY_Field = new CharacteristicContextOperator("ANY", true);
			private readonly bool selectionSupported;
			private static Map instances;

			public static CharacteristicContextOperator SINGLE_MEMBER {
				get {
					return SINGLE_MEMBER_Field;
				}
			}

			public static CharacteristicContextOperator SINGLE_NODE_OR_MEMBER {
				get {
					return SINGLE_NODE_OR_MEMBER_Field;
				}
			}

			public static CharacteristicContextOperator ANY {
				get {
					return ANY_Field;
				}
			}

			public static CharacteristicContextOperator RESULT {
				get {
					return RESULT_Field;
				}
			}

			public static CharacteristicContextOperator LEVEL {
				get {
					return LEVEL_Field;
				}
			}

			public bool supportsSelection() {
				return selectionSupported;
			}

			private CharacteristicContextOperator(string a, bool b)
				: base(a) {
				selectionSupported = b;
				if (instances == null) {
					instances = new TreeMap();
				}
				instances.put(a, this);
			}

			public new static CharacteristicContextOperator get(string name) {
				return (CharacteristicContextOperator)instances.get(name);
			}

			/// <summary>
			/// Returns the operators in name order: ANY, LEVEL, RESULT, SINGLE_MEMBER,
			/// SINGLE_NODE_OR_MEMBER.
			/// </summary>
			public new static CharacteristicContextOperator[] getAllConstants() {
				return (CharacteristicContextOperator[])instances.values().toArray(new CharacteristicContextOperator[0]);
			}

		}

	}

}

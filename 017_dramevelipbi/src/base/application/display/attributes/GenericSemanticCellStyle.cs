/*
 * Defines a fixed set of named cell styles, each holding a long name, a two-character short code
 * and a horizontal alignment, all built once when the type is first used. The static constructor
 * creates both lookup maps and then every instance. The private constructor registers each new
 * instance in those maps as it is built. Because instances are made only there, a property and a
 * name lookup return the same object. Callers reach a style either through the uppercase static
 * properties or by passing its long name to get.
 */
using System;
using System.Text;
using ikvm.runtime;
using java.lang;
using java.util;
using IKVM.Attributes;

// build time generated imports
using StringBuilder = java.lang.StringBuilder;
using Object = java.lang.Object;
using System.Runtime.CompilerServices;



namespace dramevel.ip.bi.@base.application.display.attributes
{
	public sealed class GenericSemanticCellStyle : Object
	{
		/// <summary>
		/// Each static field holds the one shared instance for a style. All are assigned only in
		/// the static constructor, and the properties below return whatever the field currently
		/// holds.
		/// </summary>
		internal static GenericSemanticCellStyle s_standard;

		internal static GenericSemanticCellStyle s_header;

		internal static GenericSemanticCellStyle s_title;

		internal static GenericSemanticCellStyle s_total;

		internal static GenericSemanticCellStyle s_hierarchyLevel1;

		internal static GenericSemanticCellStyle s_hierarchyLevel2;

		internal static GenericSemanticCellStyle s_hierarchyLevel3;

		internal static GenericSemanticCellStyle s_hierarchyLevel4;

		internal static GenericSemanticCellStyle s_alert1GoodStrong;

		internal static GenericSemanticCellStyle s_alert2GoodMedium;

		internal static GenericSemanticCellStyle s_alert3GoodLight;

		internal static GenericSemanticCellStyle s_alert4CriticalLight;

		internal static GenericSemanticCellStyle s_alert5CriticalMedium;

		internal static GenericSemanticCellStyle s_alert6CriticalStrong;

		internal static GenericSemanticCellStyle s_alert7BadLight;

		internal static GenericSemanticCellStyle s_alert8BadMedium;

		internal static GenericSemanticCellStyle s_alert9BadStrong;

		internal static GenericSemanticCellStyle s_level1Header;

		internal static GenericSemanticCellStyle s_level2Header;

		internal static GenericSemanticCellStyle s_level3Header;

		internal static GenericSemanticCellStyle s_negative;

		internal static GenericSemanticCellStyle s_positive;

		internal static GenericSemanticCellStyle s_subtotal;

		internal static GenericSemanticCellStyle s_subtotalLight;

		internal static GenericSemanticCellStyle s_groupHighlighted;

		internal static GenericSemanticCellStyle s_groupHighlightedLight;

		internal static GenericSemanticCellStyle s_keyMedium;

		internal static GenericSemanticCellStyle s_groupLevel1;

		internal static GenericSemanticCellStyle s_groupLevel2;

		internal static GenericSemanticCellStyle s_groupLevel3;

		internal static GenericSemanticCellStyle s_filter;

		internal static GenericSemanticCellStyle s_filterIcon;

		internal static GenericSemanticCellStyle s_marked;

		internal static GenericSemanticCellStyle s_selected1;

		internal static GenericSemanticCellStyle s_selected2;

		internal static GenericSemanticCellStyle s_selected3;

		internal static GenericSemanticCellStyle s_selected4;

		internal static GenericSemanticCellStyle s_selected5;

		internal static GenericSemanticCellStyle s_transparent;

		internal static GenericSemanticCellStyle s_alternating;

		internal static GenericSemanticCellStyle s_disabled;

		internal static GenericSemanticCellStyle s_readOnly;

		/// <summary>
		/// s_none is assigned before the others. Since no long name or short code repeats in the
		/// static constructor, the order of creation changes nothing that get returns.
		/// </summary>
		internal static GenericSemanticCellStyle s_none;

        /// <summary>
        /// Maps each long name, exactly as passed to the constructor, to its instance. get reads
        /// this map, and a second put with the same name would replace the first entry without
        /// error.
        /// </summary>
        [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/base/application/display/attributes/GenericSemanticCellStyle;>;")]
		private static Map s_lookup;

        /// <summary>
        /// Maps each short code to its instance. In the shown code it is read only by the
        /// constructor's containsKey check, which keeps short codes unique.
        /// </summary>
        [Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/base/application/display/attributes/GenericSemanticCellStyle;>;")]
		private static Map s_shortLookup;

        /// <summary>
        /// Long name, set once in the constructor and returned by both getName and ToString.
        /// </summary>
        [Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Private)]
		private string m_name;

        /// <summary>
        /// Short code, which is unique across all instances because the constructor rejects a code
        /// already registered.
        /// </summary>
        [Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Private)]
        private string m_short;

        /// <summary>
        /// Alignment fixed per style at construction; the static constructor gives each style END,
        /// BEGIN or FIRST_CELL.
        /// </summary>
        [Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Private)]
		private GenericAlignment m_horizontalAlignment;

		/// <summary>
		/// Runs once, before the type is first used. The maps must exist before the first
		/// constructor call because the constructor writes into them. An IllegalArgumentException
		/// from a repeated short code would escape here and surface as a
		/// TypeInitializationException, leaving the whole type unusable.
		/// </summary>
		static GenericSemanticCellStyle()
		{
			s_lookup = new HashMap();
			s_shortLookup = new HashMap();
			// A new style needs a line here with a short code not used above. Reusing "SD", for
			// example, makes the constructor throw during type initialization.
			s_none = new GenericSemanticCellStyle("NONE", "NO", GenericAlignment.FIRST_CELL);
			s_standard = new GenericSemanticCellStyle("STANDARD", "SD", GenericAlignment.END);
			s_header = new GenericSemanticCellStyle("HEADER", "HD", GenericAlignment.FIRST_CELL);
			s_title = new GenericSemanticCellStyle("TITLE", "TI", GenericAlignment.FIRST_CELL);
			s_total = new GenericSemanticCellStyle("TOTAL", "TO", GenericAlignment.END);
			s_hierarchyLevel1 = new GenericSemanticCellStyle("HIERARCHY_LEVEL1", "H1", GenericAlignment.BEGIN);
			s_hierarchyLevel2 = new GenericSemanticCellStyle("HIERARCHY_LEVEL2", "H2", GenericAlignment.BEGIN);
			s_hierarchyLevel3 = new GenericSemanticCellStyle("HIERARCHY_LEVEL3", "H3", GenericAlignment.BEGIN);
			s_hierarchyLevel4 = new GenericSemanticCellStyle("HIERARCHY_LEVEL4", "H4", GenericAlignment.BEGIN);
			// The alert styles register mixed-case long names that differ from their property
			// names. So get("ALERT_1_GOOD_STRONG") returns null, while get("AlertGoodStrong")
			// returns the same instance as ALERT_1_GOOD_STRONG.
			s_alert1GoodStrong = new GenericSemanticCellStyle("AlertGoodStrong", "A1", GenericAlignment.END);
			s_alert2GoodMedium = new GenericSemanticCellStyle("AlertGoodMedium", "A2", GenericAlignment.END);
			s_alert3GoodLight = new GenericSemanticCellStyle("AlertGoodLight", "A3", GenericAlignment.END);
			s_alert4CriticalLight = new GenericSemanticCellStyle("AlertCriticalLight", "A4", GenericAlignment.END);
			s_alert5CriticalMedium = new GenericSemanticCellStyle("AlertCriticalMedium", "A5", GenericAlignment.END);
			s_alert6CriticalStrong = new GenericSemanticCellStyle("AlertCriticalStrong", "A6", GenericAlignment.END);
			s_alert7BadLight = new GenericSemanticCellStyle("AlertBadLight", "A7", GenericAlignment.END);
			s_alert8BadMedium = new GenericSemanticCellStyle("AlertBadMedium", "A8", GenericAlignment.END);
			s_alert9BadStrong = new GenericSemanticCellStyle("AlertBadStrong", "A9", GenericAlignment.END);
			// The level-header long names have no underscore ("LEVEL1HEADER"), unlike the
			// hierarchy and group names ("HIERARCHY_LEVEL1"). get needs the exact form.
			s_level1Header = new GenericSemanticCellStyle("LEVEL1HEADER", "L1", GenericAlignment.FIRST_CELL);
			s_level2Header = new GenericSemanticCellStyle("LEVEL2HEADER", "L2", GenericAlignment.FIRST_CELL);
			s_level3Header = new GenericSemanticCellStyle("LEVEL3HEADER", "L3", GenericAlignment.FIRST_CELL);
			s_negative = new GenericSemanticCellStyle("NEGATIVE", "NV", GenericAlignment.END);
			s_positive = new GenericSemanticCellStyle("POSITIVE", "PV", GenericAlignment.END);
			s_subtotal = new GenericSemanticCellStyle("SUBTOTAL", "ST", GenericAlignment.END);
			s_subtotalLight = new GenericSemanticCellStyle("SUBTOTAL_LIGHT", "SL", GenericAlignment.END);
			s_groupHighlighted = new GenericSemanticCellStyle("GROUP_HIGHLIGHTED", "GH", GenericAlignment.END);
			s_groupHighlightedLight = new GenericSemanticCellStyle("GROUP_HIGHLIGHTED_LIGHT", "GL", GenericAlignment.END);
			s_keyMedium = new GenericSemanticCellStyle("KEY_MEDIUM", "KM", GenericAlignment.END);
			s_groupLevel1 = new GenericSemanticCellStyle("GROUP_LEVEL1", "G1", GenericAlignment.END);
			s_groupLevel2 = new GenericSemanticCellStyle("GROUP_LEVEL2", "G2", GenericAlignment.END);
			s_groupLevel3 = new GenericSemanticCellStyle("GROUP_LEVEL3", "G3", GenericAlignment.END);
			s_filter = new GenericSemanticCellStyle("FILTER", "FL", GenericAlignment.BEGIN);
			s_filterIcon = new GenericSemanticCellStyle("FILTERICON", "FI", GenericAlignment.BEGIN);
			s_marked = new GenericSemanticCellStyle("MARKED", "MK", GenericAlignment.BEGIN);
			s_selected1 = new GenericSemanticCellStyle("SELECTED1", "S1", GenericAlignment.BEGIN);
			s_selected2 = new GenericSemanticCellStyle("SELECTED2", "S2", GenericAlignment.BEGIN);
			s_selected3 = new GenericSemanticCellStyle("SELECTED3", "S3", GenericAlignment.BEGIN);
			s_selected4 = new GenericSemanticCellStyle("SELECTED4", "S4", GenericAlignment.BEGIN);
			s_selected5 = new GenericSemanticCellStyle("SELECTED5", "S5", GenericAlignment.BEGIN);
			s_transparent = new GenericSemanticCellStyle("TRANSPARENT", "TR", GenericAlignment.END);
			s_alternating = new GenericSemanticCellStyle("ALTERNATING", "AL", GenericAlignment.END);
			s_disabled = new GenericSemanticCellStyle("DISABLED", "DI", GenericAlignment.END);
			s_readOnly = new GenericSemanticCellStyle("READ_ONLY", "RO", GenericAlignment.END);
		}

        /// <summary>
        /// Each property only returns its static field, so repeated reads give the same instance
        /// and styles can be compared by reference.
        /// </summary>
        [HideFromJava]
		public static GenericSemanticCellStyle STANDARD
		{
			get
			{
				return s_standard;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle HEADER
		{
			get
			{
				return s_header;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle TITLE
		{
			get
			{
				return s_title;
			}
		}

        /// <summary>
        /// Returns the long name, which is the same string getName gives and the key under which
        /// get finds this instance. Passing a style's string form back to get therefore yields the
        /// same object, e.g. get(TOTAL.ToString()) returns TOTAL.
        /// </summary>
        [NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			return m_name;
		}

        [HideFromJava]
		public static GenericSemanticCellStyle TOTAL
		{
			get
			{
				return s_total;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle HIERARCHY_LEVEL1
		{
			get
			{
				return s_hierarchyLevel1;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle HIERARCHY_LEVEL2
		{
			get
			{
				return s_hierarchyLevel2;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle HIERARCHY_LEVEL3
		{
			get
			{
				return s_hierarchyLevel3;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle HIERARCHY_LEVEL4
		{
			get
			{
				return s_hierarchyLevel4;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle ALERT_1_GOOD_STRONG
		{
			get
			{
				return s_alert1GoodStrong;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle ALERT_2_GOOD_MEDIUM
		{
			get
			{
				return s_alert2GoodMedium;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle ALERT_3_GOOD_LIGHT
		{
			get
			{
				return s_alert3GoodLight;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle ALERT_4_CRITICAL_LIGHT
		{
			get
			{
				return s_alert4CriticalLight;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle ALERT_5_CRITICAL_MEDIUM
		{
			get
			{
				return s_alert5CriticalMedium;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle ALERT_6_CRITICAL_STRONG
		{
			get
			{
				return s_alert6CriticalStrong;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle ALERT_7_BAD_LIGHT
		{
			get
			{
				return s_alert7BadLight;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle ALERT_8_BAD_MEDIUM
		{
			get
			{
				return s_alert8BadMedium;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle ALERT_9_BAD_STRONG
		{
			get
			{
				return s_alert9BadStrong;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle LEVEL1HEADER
		{
			get
			{
				return s_level1Header;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle LEVEL2HEADER
		{
			get
			{
				return s_level2Header;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle LEVEL3HEADER
		{
			get
			{
				return s_level3Header;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle NEGATIVE
		{
			get
			{
				return s_negative;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle POSITIVE
		{
			get
			{
				return s_positive;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle SUBTOTAL
		{
			get
			{
				return s_subtotal;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle SUBTOTAL_LIGHT
		{
			get
			{
				return s_subtotalLight;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle GROUP_HIGHLIGHTED
		{
			get
			{
				return s_groupHighlighted;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle GROUP_HIGHLIGHTED_LIGHT
		{
			get
			{
				return s_groupHighlightedLight;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle KEY_MEDIUM
		{
			get
			{
				return s_keyMedium;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle GROUP_LEVEL1
		{
			get
			{
				return s_groupLevel1;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle GROUP_LEVEL2
		{
			get
			{
				return s_groupLevel2;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle GROUP_LEVEL3
		{
			get
			{
				return s_groupLevel3;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle FILTER
		{
			get
			{
				return s_filter;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle FILTERICON
		{
			get
			{
				return s_filterIcon;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle MARKED
		{
			get
			{
				return s_marked;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle SELECTED1
		{
			get
			{
				return s_selected1;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle SELECTED2
		{
			get
			{
				return s_selected2;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle SELECTED3
		{
			get
			{
				return s_selected3;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle SELECTED4
		{
			get
			{
				return s_selected4;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle SELECTED5
		{
			get
			{
				return s_selected5;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle TRANSPARENT
		{
			get
			{
				return s_transparent;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle ALTERNATING
		{
			get
			{
				return s_alternating;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle DISABLED
		{
			get
			{
				return s_disabled;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle READ_ONLY
		{
			get
			{
				return s_readOnly;
			}
		}

        [HideFromJava]
		public static GenericSemanticCellStyle NONE
		{
			get
			{
				return s_none;
			}
		}

		/// <summary>
		/// Private, so instances come only from the static constructor. It stores the three values
		/// and registers the instance in both maps.
		/// </summary>
		[LineNumberTable(new byte[] { 160, 159, 104, 103, 103, 135, 146, 112, 191, 1, 109 }), MethodImpl(MethodImplOptions.NoInlining)]
		private GenericSemanticCellStyle(string name, string shortName, GenericAlignment horizontalAlignment)
		{
			m_name = name;
			m_short = shortName;
			m_horizontalAlignment = horizontalAlignment;
			// The long name is registered before the short code is checked, and the long name
			// itself is not checked for repeats.
			s_lookup.put(m_name, this);
			// Rejects a short code already in use, such as a second "H1", before storing it, so
			// each code maps to exactly one instance.
			if (s_shortLookup.containsKey(shortName))
			{
				throw Throwable.__unmap(new IllegalArgumentException(new StringBuilder("Key already exists: ").append(shortName).ToString()));
			}
			s_shortLookup.put(shortName, this);
		}

		/// <summary>
		/// Looks up a style by its exact, case-sensitive long name. An unknown name such as
		/// "HIERARCHY_LEVEL5" yields null, because HashMap.get returns null for a missing key and
		/// the cast passes null through. Short codes are not accepted here, so get("SD") also
		/// returns null.
		/// </summary>
		[LineNumberTable((ushort)294), MethodImpl(MethodImplOptions.NoInlining)]
		public static GenericSemanticCellStyle get(string name)
		{
			return (GenericSemanticCellStyle)s_lookup.get(name);
		}

		public string getName()
		{
			return m_name;
		}

		/// <summary>
		/// Returns the two-character code, e.g. "SD" for STANDARD. get accepts only long names, so
		/// this code cannot be used to find the style again through get.
		/// </summary>
		public string getShortName()
		{
			return m_short;
		}

		/// <summary>
		/// Returns the alignment fixed at construction, e.g. END for STANDARD and FIRST_CELL for
		/// HEADER.
		/// </summary>
		public GenericAlignment getHorizontalAlignment()
		{
			return m_horizontalAlignment;
		}
	}
}

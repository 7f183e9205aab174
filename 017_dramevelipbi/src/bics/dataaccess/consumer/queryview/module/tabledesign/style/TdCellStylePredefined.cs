/*
 * Defines a fixed, Java-style enumeration of 98 predefined table cell styles, each pairing a
 * built-in look (cell color, font color, bold, italic, font size) with an optional
 * GenericSemanticCellStyle, two external style names and a PredefinedStyleType tag of BEX_STYLE or
 * EXCEL_SYLE. The static constructor creates every constant in ordinal order through createStyle,
 * collects them into enumValues, and then walks values() to fill three HashMap lookups keyed by
 * semantic style, analysisOfficeName and designStudioName. Callers resolve a constant by its Java
 * name (valueOf is exact, getEnum ignores case), by semantic style, by either external name, by a
 * style identifier or by an alert level, and getAlertLevel converts back to an alert level. The
 * getDefaultStyle overload that takes a table design manager lets a style definition replace a
 * constant's look while keeping the constant's name as the style identifier.
 */
using System;
using System.Runtime.CompilerServices;

using AlertLevel = dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AlertLevel;
using Color = java.awt.Color;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style
{

    using GenericSemanticCellStyle = dramevel.ip.bi.@base.application.display.attributes.GenericSemanticCellStyle;
	using QVException = dramevel.ip.bi.bics.dataaccess.@base.constants.QvException;
	using IKVM.Attributes;

	/// <summary>
	/// The Modifiers, Signature and Implements attributes carry the Java-side modifiers, generic
	/// signature and interface list for IKVM. The class behaves like a Java enum: its constructor
	/// is private, every instance is one of the static fields below, and instances are compared
	/// with ==, as valueOf(AlertLevel) and getAlertLevel do.
	/// </summary>
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/style/TdCellStylePredefined;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/style/ITdStyleIdentifiable;")]
	[Implements(new string[]{ "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style.ITdStyleIdentifiable" })]
	public sealed class TdCellStylePredefined : java.lang.Enum, ITdStyleIdentifiable
	{
		// Backing fields for the constants, each assigned once in the static constructor. The nine
		// alert fields (ordinals 0 to 8) are the set that valueOf(AlertLevel) returns and,
		// together with EXCEL_GOOD and EXCEL_BAD, the only constants getAlertLevel gives a
		// non-null level for.
		internal static TdCellStylePredefined alert1GoodStrong;
		internal static TdCellStylePredefined alert2GoodMedium;
		internal static TdCellStylePredefined alert3GoodLight;
		internal static TdCellStylePredefined alert4CriticalLight;
		internal static TdCellStylePredefined alert5CriticalMedium;
		internal static TdCellStylePredefined alert6CriticalStrong;
		internal static TdCellStylePredefined alert7BadLight;
		internal static TdCellStylePredefined alert8BadMedium;
		internal static TdCellStylePredefined alert9BadStrong;
		// Hierarchy levels 0 to 4 (ordinals 9 to 13) get backgrounds whose red, green and blue
		// values rise from level to level, moving toward white; level 0 alone has no semantic
		// style.
		internal static TdCellStylePredefined hierarchyLevel0;
		internal static TdCellStylePredefined hierarchyLevel1;
		internal static TdCellStylePredefined hierarchyLevel2;
		internal static TdCellStylePredefined hierarchyLevel3;
		internal static TdCellStylePredefined hierarchyLevel4;
		// Header, title, total, standard and border (ordinals 14 to 18); the first four map to
		// semantic styles of the same name, border maps to none.
		internal static TdCellStylePredefined header;
		internal static TdCellStylePredefined title;
		internal static TdCellStylePredefined total;
		internal static TdCellStylePredefined standard;
		internal static TdCellStylePredefined border;
		// The fields starting with sap (ordinals 19 to 27) carry no semantic style and use one
		// string for both external names, so they are found through the name lookups, not through
		// valueOf(GenericSemanticCellStyle).
		internal static TdCellStylePredefined sapDataTotalCell;
		internal static TdCellStylePredefined sapEditableDataCell;
		internal static TdCellStylePredefined sapEditableDataTotalCell;
		internal static TdCellStylePredefined sapEmphasized;
		internal static TdCellStylePredefined sapEmphasizedTotal;
		internal static TdCellStylePredefined sapLockedDataCell;
		internal static TdCellStylePredefined sapLockedDataTotalCell;
		internal static TdCellStylePredefined sapReadOnlyDataCell;
		internal static TdCellStylePredefined sapReadOnlyDataTotalCell;
		// Ordinals 28 to 53 are built with new Color(0) for both colors and share the
		// analysisOfficeName "!!UNDEFINED!!"; only their semantic style and designStudioName tell
		// them apart in the lookups.
		internal static TdCellStylePredefined level1Header;
		internal static TdCellStylePredefined level2Header;
		internal static TdCellStylePredefined level3Header;
		internal static TdCellStylePredefined negative;
		internal static TdCellStylePredefined positive;
		internal static TdCellStylePredefined subtotal;
		internal static TdCellStylePredefined subtotalLight;
		internal static TdCellStylePredefined groupHighlighted;
		internal static TdCellStylePredefined groupHighlightedLight;
		internal static TdCellStylePredefined keyMedium;
		internal static TdCellStylePredefined groupLevel1;
		internal static TdCellStylePredefined groupLevel2;
		internal static TdCellStylePredefined groupLevel3;
		internal static TdCellStylePredefined filter;
		internal static TdCellStylePredefined filterIcon;
		internal static TdCellStylePredefined marked;
		internal static TdCellStylePredefined selected1;
		internal static TdCellStylePredefined selected2;
		internal static TdCellStylePredefined selected3;
		internal static TdCellStylePredefined selected4;
		internal static TdCellStylePredefined selected5;
		internal static TdCellStylePredefined transparent;
		internal static TdCellStylePredefined alternating;
		internal static TdCellStylePredefined disabled;
		internal static TdCellStylePredefined readOnly;
		internal static TdCellStylePredefined none;
		// The excel fields (ordinals 54 to 97) are tagged EXCEL_SYLE, have no semantic style, and
		// use font size 11 unless they are a heading or title.
		internal static TdCellStylePredefined excelAccent1_20;
		internal static TdCellStylePredefined excelAccent2_20;
		internal static TdCellStylePredefined excelAccent3_20;
		internal static TdCellStylePredefined excelAccent4_20;
		internal static TdCellStylePredefined excelAccent5_20;
		internal static TdCellStylePredefined excelAccent6_20;
		internal static TdCellStylePredefined excelAccent1_40;
		internal static TdCellStylePredefined excelAccent2_40;
		internal static TdCellStylePredefined excelAccent3_40;
		internal static TdCellStylePredefined excelAccent4_40;
		internal static TdCellStylePredefined excelAccent5_40;
		internal static TdCellStylePredefined excelAccent6_40;
		internal static TdCellStylePredefined excelAccent1_60;
		internal static TdCellStylePredefined excelAccent2_60;
		internal static TdCellStylePredefined excelAccent3_60;
		internal static TdCellStylePredefined excelAccent4_60;
		internal static TdCellStylePredefined excelAccent5_60;
		internal static TdCellStylePredefined excelAccent6_60;
		internal static TdCellStylePredefined excelAccent1;
		internal static TdCellStylePredefined excelAccent2;
		internal static TdCellStylePredefined excelAccent3;
		internal static TdCellStylePredefined excelAccent4;
		internal static TdCellStylePredefined excelAccent5;
		internal static TdCellStylePredefined excelAccent6;
		internal static TdCellStylePredefined excelComma;
		internal static TdCellStylePredefined excelComma0;
		internal static TdCellStylePredefined excelCurrency;
		internal static TdCellStylePredefined excelCurrency0;
		internal static TdCellStylePredefined excelPercent;
		internal static TdCellStylePredefined excelNormal;
		internal static TdCellStylePredefined excelBad;
		internal static TdCellStylePredefined excelGood;
		internal static TdCellStylePredefined excelNeutral;
		internal static TdCellStylePredefined excelCalculation;
		internal static TdCellStylePredefined excelCheckCell;
		internal static TdCellStylePredefined excelInput;
		internal static TdCellStylePredefined excelLinkedCell;
		internal static TdCellStylePredefined excelNote;
		internal static TdCellStylePredefined excelHeading1;
		internal static TdCellStylePredefined excelHeading2;
		internal static TdCellStylePredefined excelHeading3;
		internal static TdCellStylePredefined excelHeading4;
		internal static TdCellStylePredefined excelTitle;
		internal static TdCellStylePredefined excelTotal;
		// Holds the constants in ordinal order. It is set in the static constructor after all
		// constants exist and before the lookup maps are filled, because the map-filling loop
		// reads it through values(); values() hands out copies, never this array itself.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static TdCellStylePredefined[] enumValues;

		// Maps a GenericSemanticCellStyle to its constant. Only constants created with a non-null
		// semantic style become keys, and valueOf(GenericSemanticCellStyle) throws for any key
		// that is not present.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final), Signature("Ljava/util/Map<Lcom/sap/ip/bi/base/application/display/attributes/GenericSemanticCellStyle;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/style/TdCellStylePredefined;>;")]
		private static java.util.Map genericSemanticStyleMap;

		// Maps an analysisOfficeName to its constant. Ordinals 28 to 53 all use "!!UNDEFINED!!";
		// HashMap.put replaces the value of an existing key and the map is filled in ordinal
		// order, so that key ends up mapped to NONE (ordinal 53), the last of them.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final), Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/style/TdCellStylePredefined;>;")]
		private static java.util.Map analysisOfficeNameStyleMap;

		// Maps a designStudioName to its constant for getStyleByDesignStudioName. Keys are plain
		// strings, so lookups are exact and case-sensitive: "Accent1-20" finds EXCEL_ACCENT1_20,
		// "accent1-20" finds nothing.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final), Signature("Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/style/TdCellStylePredefined;>;")]
		private static java.util.Map designStudioOfficeNameStyleMap;

		// The semantic style this constant stands for, or null. It is the key used in
		// genericSemanticStyleMap and is what getGenericSemanticCellStyle returns.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private GenericSemanticCellStyle bexName;

		// The built-in look made by createStyle in the static constructor; getDefaultStyle returns
		// it unless the manager-aware overload finds a redefinition.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ITdCellStyle style;

		// Taken from style in the constructor; its name always equals this constant's name(),
		// since the constructor throws otherwise, and its type is PREDEFINED because createStyle
		// builds it that way.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private TdStyleId styleId;

		// External name used as the key in analysisOfficeNameStyleMap; it may be shared by several
		// constants, in which case only the last of them is reachable through that map.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string analysisOfficeName;

		// External name used as the key in designStudioOfficeNameStyleMap; a null or empty value
		// would keep the constant out of that map.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string designStudioName;

		// Whether the constant belongs to the BEX_STYLE or the EXCEL_SYLE group; ordinals 0 to 53
		// use the first, 54 to 97 the second.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private PredefinedStyleType type;

		// Lists the constants in the same order as the ordinals passed to the constructor, and C#
		// numbers enum members from 0 upward, so each member's numeric value equals that
		// constant's ordinal; a new constant must be added here at the same position to keep them
		// in step.
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			ALERT_1_GOOD_STRONG,
			ALERT_2_GOOD_MEDIUM,
			ALERT_3_GOOD_LIGHT,
			ALERT_4_CRITICAL_LIGHT,
			ALERT_5_CRITICAL_MEDIUM,
			ALERT_6_CRITICAL_STRONG,
			ALERT_7_BAD_LIGHT,
			ALERT_8_BAD_MEDIUM,
			ALERT_9_BAD_STRONG,
			HIERARCHY_LEVEL0,
			HIERARCHY_LEVEL1,
			HIERARCHY_LEVEL2,
			HIERARCHY_LEVEL3,
			HIERARCHY_LEVEL4,
			HEADER,
			TITLE,
			TOTAL,
			STANDARD,
			BORDER,
			SAPDATATOTALLCELL,
			SAPEDITABLEDATACELL,
			SAPEDITABLEDATATOTALCELL,
			SAPEMPHASIZED,
			SAPEMPHASIZEDTOTAL,
			SAPLOCKEDDATACELL,
			SAPLOCKEDDATATOTALCELL,
			SAPREADYONLYDATACELL,
			SAPREADYONLYDATATOTALCELL,
			LEVEL1HEADER,
			LEVEL2HEADER,
			LEVEL3HEADER,
			NEGATIVE,
			POSITIVE,
			SUBTOTAL,
			SUBTOTAL_LIGHT,
			GROUP_HIGHLIGHTED,
			GROUP_HIGHLIGHTED_LIGHT,
			KEY_MEDIUM,
			GROUP_LEVEL1,
			GROUP_LEVEL2,
			GROUP_LEVEL3,
			FILTER,
			FILTERICON,
			MARKED,
			SELECTED1,
			SELECTED2,
			SELECTED3,
			SELECTED4,
			SELECTED5,
			TRANSPARENT,
			ALTERNATING,
			DISABLED,
			READ_ONLY,
			NONE,
			EXCEL_ACCENT1_20,
			EXCEL_ACCENT2_20,
			EXCEL_ACCENT3_20,
			EXCEL_ACCENT4_20,
			EXCEL_ACCENT5_20,
			EXCEL_ACCENT6_20,
			EXCEL_ACCENT1_40,
			EXCEL_ACCENT2_40,
			EXCEL_ACCENT3_40,
			EXCEL_ACCENT4_40,
			EXCEL_ACCENT5_40,
			EXCEL_ACCENT6_40,
			EXCEL_ACCENT1_60,
			EXCEL_ACCENT2_60,
			EXCEL_ACCENT3_60,
			EXCEL_ACCENT4_60,
			EXCEL_ACCENT5_60,
			EXCEL_ACCENT6_60,
			EXCEL_ACCENT1,
			EXCEL_ACCENT2,
			EXCEL_ACCENT3,
			EXCEL_ACCENT4,
			EXCEL_ACCENT5,
			EXCEL_ACCENT6,
			EXCEL_COMMA,
			EXCEL_COMMA0,
			EXCEL_CURRENCY,
			EXCEL_CURRENCY0,
			EXCEL_PERCENT,
			EXCEL_NORMAL,
			EXCEL_BAD,
			EXCEL_GOOD,
			EXCEL_NEUTRAL,
			EXCEL_CALCULATION,
			EXCEL_CHECK_CELL,
			EXCEL_INPUT,
			EXCEL_LINKED_CELL,
			EXCEL_NOTE,
			EXCEL_HEADING1,
			EXCEL_HEADING2,
			EXCEL_HEADING3,
			EXCEL_HEADING4,
			EXCEL_TITLE,
			EXCEL_TOTAL,
		}

		// Each uppercase property returns the backing field set in the static constructor. The
		// runtime runs that constructor before the first property read from outside, so callers
		// see the fully built constant; inside the static constructor, enumValues reads these
		// properties only after every field is assigned.
		public static TdCellStylePredefined ALERT_1_GOOD_STRONG
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return alert1GoodStrong;
			}
		}

		public static TdCellStylePredefined ALERT_2_GOOD_MEDIUM
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return alert2GoodMedium;
			}
		}

		public static TdCellStylePredefined ALERT_3_GOOD_LIGHT
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return alert3GoodLight;
			}
		}

		public static TdCellStylePredefined ALERT_4_CRITICAL_LIGHT
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return alert4CriticalLight;
			}
		}

		public static TdCellStylePredefined ALERT_5_CRITICAL_MEDIUM
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return alert5CriticalMedium;
			}
		}

		public static TdCellStylePredefined ALERT_6_CRITICAL_STRONG
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return alert6CriticalStrong;
			}
		}

		public static TdCellStylePredefined ALERT_7_BAD_LIGHT
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return alert7BadLight;
			}
		}

		public static TdCellStylePredefined ALERT_8_BAD_MEDIUM
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return alert8BadMedium;
			}
		}

		public static TdCellStylePredefined ALERT_9_BAD_STRONG
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return alert9BadStrong;
			}
		}

		// Built with a null semantic style, so valueOf(GenericSemanticCellStyle) can never return
		// it; reach it by name, through getEnum, or through either external-name lookup.
		public static TdCellStylePredefined HIERARCHY_LEVEL0
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return hierarchyLevel0;
			}
		}

		public static TdCellStylePredefined HIERARCHY_LEVEL1
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return hierarchyLevel1;
			}
		}

		public static TdCellStylePredefined HIERARCHY_LEVEL2
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return hierarchyLevel2;
			}
		}

		public static TdCellStylePredefined HIERARCHY_LEVEL3
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return hierarchyLevel3;
			}
		}

		public static TdCellStylePredefined HIERARCHY_LEVEL4
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return hierarchyLevel4;
			}
		}

		// HEADER, TITLE and TOTAL share one background and font color; TOTAL differs only by being
		// bold.
		public static TdCellStylePredefined HEADER
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return header;
			}
		}

		public static TdCellStylePredefined TITLE
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return title;
			}
		}

		public static TdCellStylePredefined TOTAL
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return total;
			}
		}

		public static TdCellStylePredefined STANDARD
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return standard;
			}
		}

		// Has no semantic style, so it is absent from genericSemanticStyleMap; of the ordinals 14
		// to 18 it is the only one in that position.
		public static TdCellStylePredefined BORDER
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return border;
			}
		}

		// The property, the name string passed to the constructor and the __Enum member all use
		// this exact spelling, so valueOf("SAPDATATOTALLCELL") finds it, while the backing field
		// is called sapDataTotalCell.
		public static TdCellStylePredefined SAPDATATOTALLCELL
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return sapDataTotalCell;
			}
		}

		public static TdCellStylePredefined SAPEDITABLEDATACELL
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return sapEditableDataCell;
			}
		}

		public static TdCellStylePredefined SAPEDITABLEDATATOTALCELL
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return sapEditableDataTotalCell;
			}
		}

		public static TdCellStylePredefined SAPEMPHASIZED
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return sapEmphasized;
			}
		}

		public static TdCellStylePredefined SAPEMPHASIZEDTOTAL
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return sapEmphasizedTotal;
			}
		}

		public static TdCellStylePredefined SAPLOCKEDDATACELL
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return sapLockedDataCell;
			}
		}

		public static TdCellStylePredefined SAPLOCKEDDATATOTALCELL
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return sapLockedDataTotalCell;
			}
		}

		// The constant name uses this spelling while its external names, set in the static
		// constructor, use a different one, so name lookups must pass the external string and
		// valueOf must pass this one.
		public static TdCellStylePredefined SAPREADYONLYDATACELL
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return sapReadOnlyDataCell;
			}
		}

		public static TdCellStylePredefined SAPREADYONLYDATATOTALCELL
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return sapReadOnlyDataTotalCell;
			}
		}

		// getStyleByAnalysisOfficeName cannot return this constant because its analysisOfficeName
		// is shared with the other ordinals from 28 to 53; use its designStudioName or its
		// semantic style instead.
		public static TdCellStylePredefined LEVEL1HEADER
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return level1Header;
			}
		}

		public static TdCellStylePredefined LEVEL2HEADER
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return level2Header;
			}
		}

		public static TdCellStylePredefined LEVEL3HEADER
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return level3Header;
			}
		}

		public static TdCellStylePredefined NEGATIVE
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return negative;
			}
		}

		public static TdCellStylePredefined POSITIVE
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return positive;
			}
		}

		public static TdCellStylePredefined SUBTOTAL
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return subtotal;
			}
		}

		public static TdCellStylePredefined SUBTOTAL_LIGHT
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return subtotalLight;
			}
		}

		public static TdCellStylePredefined GROUP_HIGHLIGHTED
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return groupHighlighted;
			}
		}

		public static TdCellStylePredefined GROUP_HIGHLIGHTED_LIGHT
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return groupHighlightedLight;
			}
		}

		public static TdCellStylePredefined KEY_MEDIUM
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return keyMedium;
			}
		}

		public static TdCellStylePredefined GROUP_LEVEL1
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return groupLevel1;
			}
		}

		public static TdCellStylePredefined GROUP_LEVEL2
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return groupLevel2;
			}
		}

		public static TdCellStylePredefined GROUP_LEVEL3
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return groupLevel3;
			}
		}

		public static TdCellStylePredefined FILTER
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return filter;
			}
		}

		public static TdCellStylePredefined FILTERICON
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return filterIcon;
			}
		}

		public static TdCellStylePredefined MARKED
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return marked;
			}
		}

		public static TdCellStylePredefined SELECTED1
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return selected1;
			}
		}

		public static TdCellStylePredefined SELECTED2
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return selected2;
			}
		}

		public static TdCellStylePredefined SELECTED3
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return selected3;
			}
		}

		public static TdCellStylePredefined SELECTED4
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return selected4;
			}
		}

		public static TdCellStylePredefined SELECTED5
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return selected5;
			}
		}

		public static TdCellStylePredefined TRANSPARENT
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return transparent;
			}
		}

		public static TdCellStylePredefined ALTERNATING
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return alternating;
			}
		}

		public static TdCellStylePredefined DISABLED
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return disabled;
			}
		}

		public static TdCellStylePredefined READ_ONLY
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return readOnly;
			}
		}

		// Last of the constants whose analysisOfficeName is "!!UNDEFINED!!", so it is the one
		// getStyleByAnalysisOfficeName("!!UNDEFINED!!") returns.
		public static TdCellStylePredefined NONE
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return none;
			}
		}

		// First of the EXCEL_SYLE constants; from here on getGenericSemanticCellStyle returns null
		// and valueOf(GenericSemanticCellStyle) cannot reach any of them.
		public static TdCellStylePredefined EXCEL_ACCENT1_20
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelAccent1_20;
			}
		}

		public static TdCellStylePredefined EXCEL_ACCENT2_20
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelAccent2_20;
			}
		}

		public static TdCellStylePredefined EXCEL_ACCENT3_20
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelAccent3_20;
			}
		}

		public static TdCellStylePredefined EXCEL_ACCENT4_20
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelAccent4_20;
			}
		}

		public static TdCellStylePredefined EXCEL_ACCENT5_20
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelAccent5_20;
			}
		}

		public static TdCellStylePredefined EXCEL_ACCENT6_20
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelAccent6_20;
			}
		}

		public static TdCellStylePredefined EXCEL_ACCENT1_40
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelAccent1_40;
			}
		}

		public static TdCellStylePredefined EXCEL_ACCENT2_40
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelAccent2_40;
			}
		}

		public static TdCellStylePredefined EXCEL_ACCENT3_40
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelAccent3_40;
			}
		}

		public static TdCellStylePredefined EXCEL_ACCENT4_40
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelAccent4_40;
			}
		}

		public static TdCellStylePredefined EXCEL_ACCENT5_40
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelAccent5_40;
			}
		}

		public static TdCellStylePredefined EXCEL_ACCENT6_40
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelAccent6_40;
			}
		}

		public static TdCellStylePredefined EXCEL_ACCENT1_60
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelAccent1_60;
			}
		}

		public static TdCellStylePredefined EXCEL_ACCENT2_60
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelAccent2_60;
			}
		}

		public static TdCellStylePredefined EXCEL_ACCENT3_60
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelAccent3_60;
			}
		}

		public static TdCellStylePredefined EXCEL_ACCENT4_60
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelAccent4_60;
			}
		}

		public static TdCellStylePredefined EXCEL_ACCENT5_60
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelAccent5_60;
			}
		}

		public static TdCellStylePredefined EXCEL_ACCENT6_60
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelAccent6_60;
			}
		}

		public static TdCellStylePredefined EXCEL_ACCENT1
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelAccent1;
			}
		}

		public static TdCellStylePredefined EXCEL_ACCENT2
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelAccent2;
			}
		}

		public static TdCellStylePredefined EXCEL_ACCENT3
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelAccent3;
			}
		}

		public static TdCellStylePredefined EXCEL_ACCENT4
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelAccent4;
			}
		}

		public static TdCellStylePredefined EXCEL_ACCENT5
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelAccent5;
			}
		}

		public static TdCellStylePredefined EXCEL_ACCENT6
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelAccent6;
			}
		}

		public static TdCellStylePredefined EXCEL_COMMA
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelComma;
			}
		}

		public static TdCellStylePredefined EXCEL_COMMA0
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelComma0;
			}
		}

		public static TdCellStylePredefined EXCEL_CURRENCY
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelCurrency;
			}
		}

		public static TdCellStylePredefined EXCEL_CURRENCY0
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelCurrency0;
			}
		}

		public static TdCellStylePredefined EXCEL_PERCENT
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelPercent;
			}
		}

		public static TdCellStylePredefined EXCEL_NORMAL
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelNormal;
			}
		}

		// Besides ALERT_9_BAD_STRONG, this is the constant for which getAlertLevel returns BAD_3.
		public static TdCellStylePredefined EXCEL_BAD
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelBad;
			}
		}

		// Besides ALERT_1_GOOD_STRONG, this is the constant for which getAlertLevel returns
		// GOOD_1.
		public static TdCellStylePredefined EXCEL_GOOD
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelGood;
			}
		}

		public static TdCellStylePredefined EXCEL_NEUTRAL
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelNeutral;
			}
		}

		public static TdCellStylePredefined EXCEL_CALCULATION
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelCalculation;
			}
		}

		public static TdCellStylePredefined EXCEL_CHECK_CELL
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelCheckCell;
			}
		}

		public static TdCellStylePredefined EXCEL_INPUT
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelInput;
			}
		}

		public static TdCellStylePredefined EXCEL_LINKED_CELL
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelLinkedCell;
			}
		}

		public static TdCellStylePredefined EXCEL_NOTE
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelNote;
			}
		}

		public static TdCellStylePredefined EXCEL_HEADING1
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelHeading1;
			}
		}

		public static TdCellStylePredefined EXCEL_HEADING2
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelHeading2;
			}
		}

		public static TdCellStylePredefined EXCEL_HEADING3
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelHeading3;
			}
		}

		public static TdCellStylePredefined EXCEL_HEADING4
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelHeading4;
			}
		}

		public static TdCellStylePredefined EXCEL_TITLE
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelTitle;
			}
		}

		public static TdCellStylePredefined EXCEL_TOTAL
		{
			[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
			get
			{
				return excelTotal;
			}
		}

		// Returns a new array copied from enumValues on every call, so a caller that writes into
		// the result cannot change what later callers or the lookup code see. The static
		// constructor calls this method to fill the maps, which is why enumValues must be assigned
		// first.
		[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public static TdCellStylePredefined[] values()
		{
			TdCellStylePredefined[] source = enumValues;
			int length = source.Length;
			TdCellStylePredefined[] copy = new TdCellStylePredefined[length];
			java.lang.System2.arraycopy(source, 0, copy, 0, length);
			return copy;
		}

		// Returns the name given at construction, e.g. "20% - Accent1" for EXCEL_ACCENT1_20 and
		// "!!UNDEFINED!!" for every constant with ordinal 28 to 53.
		public string getAnalysisOfficeName()
		{
			return analysisOfficeName;
		}

		// Returns the name given at construction, e.g. "Accent1-20" for EXCEL_ACCENT1_20; this is
		// the key under which getStyleByDesignStudioName finds the constant.
		public string getDesignStudioName()
		{
			return designStudioName;
		}

		// Delegates to java.lang.Enum.valueOf, which matches the exact constant name:
		// valueOf("HEADER") returns HEADER, while "header" throws IllegalArgumentException and
		// null throws NullPointerException. getEnum is the case-insensitive alternative that
		// returns null instead.
		[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
		public static TdCellStylePredefined valueOf(string s)
		{
			return (TdCellStylePredefined)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(TdCellStylePredefined).TypeHandle), s);
		}

		// Builds all constants, then the lookup tables, and the order matters: each field must be
		// assigned before enumValues is built from the properties, enumValues must be set before
		// values() is called, and the maps are filled last. If any constructor call throws, the
		// type fails to initialize and any later use of the class fails as well.
		[LineNumberTable(new byte[]
		{
			159, 156, 159, 50, 127, 50, 127, 50, 127, 54,
			127, 54, 127, 51, 127, 50, 127, 50, 159, 44,
			127, 43, 127, 47, 127, 47, 127, 47, 159, 47,
			127, 50, 127, 50, 127, 50, 159, 50, 159, 43,
			127, 46, 127, 43, 127, 43, 127, 43, 127, 43,
			127, 46, 127, 46, 127, 43, 159, 46, 223, 31,
			127, 31, 127, 31, 127, 31, 127, 31, 127, 31,
			127, 31, 127, 31, 127, 31, 127, 31, 127, 31,
			127, 31, 127, 31, 127, 31, 127, 31, 127, 31,
			127, 31, 127, 31, 127, 31, 127, 31, 127, 31,
			127, 31, 127, 31, 127, 31, 159, 31, 159, 44,
			127, 44, 127, 44, 127, 44, 127, 44, 159, 44,
			127, 44, 127, 44, 127, 44, 127, 44, 127, 44,
			159, 44, 127, 56, 127, 56, 127, 56, 127, 56,
			127, 56, 159, 56, 127, 53, 127, 50, 127, 53,
			127, 53, 127, 53, 159, 53, 127, 44, 127, 44,
			127, 44, 127, 44, 159, 44, 159, 44, 127, 48,
			127, 45, 159, 49, 127, 49, 127, 56, 127, 47,
			127, 49, 127, 44, 127, 47, 127, 47, 127, 47,
			127, 47, 127, 47, 255, 163, 97, 78, 138, 138,
			234, 85, 116, 104, 104, 136, 103, 174, 115, 174,
			115, 238, 50, 232, 83
		})]
		static TdCellStylePredefined()
		{
			// Each call passes the constant name, its ordinal, a style from createStyle whose name
			// repeats the constant name (the constructor throws otherwise), the semantic style or
			// null, the analysisOfficeName, the designStudioName and the style type. The nine
			// alert constants are all bold at font size 8, with a green font for good, orange
			// (255, 153, 0) for critical and red for bad.
			alert1GoodStrong = new TdCellStylePredefined("ALERT_1_GOOD_STRONG", 0, createStyle("ALERT_1_GOOD_STRONG", new Color(198, 249, 193), new Color(0, 204, 0), true, false, 8), GenericSemanticCellStyle.ALERT_1_GOOD_STRONG, "SAPExceptionLevel1", "SAPExceptionLevel1", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			alert2GoodMedium = new TdCellStylePredefined("ALERT_2_GOOD_MEDIUM", 1, createStyle("ALERT_2_GOOD_MEDIUM", new Color(171, 237, 165), new Color(0, 204, 0), true, false, 8), GenericSemanticCellStyle.ALERT_2_GOOD_MEDIUM, "SAPExceptionLevel2", "SAPExceptionLevel2", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			alert3GoodLight = new TdCellStylePredefined("ALERT_3_GOOD_LIGHT", 2, createStyle("ALERT_3_GOOD_LIGHT", new Color(148, 216, 143), new Color(0, 204, 0), true, false, 8), GenericSemanticCellStyle.ALERT_3_GOOD_LIGHT, "SAPExceptionLevel3", "SAPExceptionLevel3", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			alert4CriticalLight = new TdCellStylePredefined("ALERT_4_CRITICAL_LIGHT", 3, createStyle("ALERT_4_CRITICAL_LIGHT", new Color(255, 253, 191), new Color(255, 153, 0), true, false, 8), GenericSemanticCellStyle.ALERT_4_CRITICAL_LIGHT, "SAPExceptionLevel4", "SAPExceptionLevel4", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			alert5CriticalMedium = new TdCellStylePredefined("ALERT_5_CRITICAL_MEDIUM", 4, createStyle("ALERT_5_CRITICAL_MEDIUM", new Color(255, 251, 140), new Color(255, 153, 0), true, false, 8), GenericSemanticCellStyle.ALERT_5_CRITICAL_MEDIUM, "SAPExceptionLevel5", "SAPExceptionLevel5", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			alert6CriticalStrong = new TdCellStylePredefined("ALERT_6_CRITICAL_STRONG", 5, createStyle("ALERT_6_CRITICAL_STRONG", new Color(255, 248, 67), new Color(255, 153, 0), true, false, 8), GenericSemanticCellStyle.ALERT_6_CRITICAL_STRONG, "SAPExceptionLevel6", "SAPExceptionLevel6", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			// Within each alert group the background darkens as the level rises: for bad, green
			// and blue fall from 199 and 206 at level 7 to 103 and 88 at level 9 while red stays
			// at 255.
			alert7BadLight = new TdCellStylePredefined("ALERT_7_BAD_LIGHT", 6, createStyle("ALERT_7_BAD_LIGHT", new Color(255, 199, 206), new Color(255, 0, 0), true, false, 8), GenericSemanticCellStyle.ALERT_7_BAD_LIGHT, "SAPExceptionLevel7", "SAPExceptionLevel7", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			alert8BadMedium = new TdCellStylePredefined("ALERT_8_BAD_MEDIUM", 7, createStyle("ALERT_8_BAD_MEDIUM", new Color(255, 152, 140), new Color(255, 0, 0), true, false, 8), GenericSemanticCellStyle.ALERT_8_BAD_MEDIUM, "SAPExceptionLevel8", "SAPExceptionLevel8", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			alert9BadStrong = new TdCellStylePredefined("ALERT_9_BAD_STRONG", 8, createStyle("ALERT_9_BAD_STRONG", new Color(255, 103, 88), new Color(255, 0, 0), true, false, 8), GenericSemanticCellStyle.ALERT_9_BAD_STRONG, "SAPExceptionLevel9", "SAPExceptionLevel9", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			// Passes null as the semantic style, so this constant is skipped when
			// genericSemanticStyleMap is filled; levels 1 to 4 below map to the semantic hierarchy
			// levels of the same number.
			hierarchyLevel0 = new TdCellStylePredefined("HIERARCHY_LEVEL0", 9, createStyle("HIERARCHY_LEVEL0", new Color(183, 207, 232), new Color(0, 0, 0), false, false, 8), null, "SAPHierarchyCell0", "SAPHierarchyCell0", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			hierarchyLevel1 = new TdCellStylePredefined("HIERARCHY_LEVEL1", 10, createStyle("HIERARCHY_LEVEL1", new Color(195, 214, 235), new Color(0, 0, 0), false, false, 8), GenericSemanticCellStyle.HIERARCHY_LEVEL1, "SAPHierarchyCell1", "SAPHierarchyCell1", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			hierarchyLevel2 = new TdCellStylePredefined("HIERARCHY_LEVEL2", 11, createStyle("HIERARCHY_LEVEL2", new Color(219, 229, 242), new Color(0, 0, 0), false, false, 8), GenericSemanticCellStyle.HIERARCHY_LEVEL2, "SAPHierarchyCell2", "SAPHierarchyCell2", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			hierarchyLevel3 = new TdCellStylePredefined("HIERARCHY_LEVEL3", 12, createStyle("HIERARCHY_LEVEL3", new Color(233, 239, 247), new Color(0, 0, 0), false, false, 8), GenericSemanticCellStyle.HIERARCHY_LEVEL3, "SAPHierarchyCell3", "SAPHierarchyCell3", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			hierarchyLevel4 = new TdCellStylePredefined("HIERARCHY_LEVEL4", 13, createStyle("HIERARCHY_LEVEL4", new Color(241, 245, 251), new Color(0, 0, 0), false, false, 8), GenericSemanticCellStyle.HIERARCHY_LEVEL4, "SAPHierarchyCell4", "SAPHierarchyCell4", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			// Header, title and total share background (219, 229, 241) and font color (31, 73,
			// 125); only the bold flag of TOTAL sets it apart.
			header = new TdCellStylePredefined("HEADER", 14, createStyle("HEADER", new Color(219, 229, 241), new Color(31, 73, 125), false, false, 8), GenericSemanticCellStyle.HEADER, "SAPMemberCell", "SAPMemberCell", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			title = new TdCellStylePredefined("TITLE", 15, createStyle("TITLE", new Color(219, 229, 241), new Color(31, 73, 125), false, false, 8), GenericSemanticCellStyle.TITLE, "SAPDimensionCell", "SAPDimensionCell", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			total = new TdCellStylePredefined("TOTAL", 16, createStyle("TOTAL", new Color(219, 229, 241), new Color(31, 73, 125), true, false, 8), GenericSemanticCellStyle.TOTAL, "SAPMemberTotalCell", "SAPMemberTotalCell", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			// The plain data cell style: white background, the same dark blue font as the header
			// group, not bold.
			standard = new TdCellStylePredefined("STANDARD", 17, createStyle("STANDARD", new Color(255, 255, 255), new Color(31, 73, 125), false, false, 8), GenericSemanticCellStyle.STANDARD, "SAPDataCell", "SAPDataCell", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			// From BORDER through ordinal 27 the semantic style is null, so none of these
			// constants is a key in genericSemanticStyleMap.
			border = new TdCellStylePredefined("BORDER", 18, createStyle("BORDER", new Color(255, 255, 255), new Color(0, 0, 0), false, false, 8), null, "SAPBorder", "SAPBorder", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			// The name string here must stay identical to the one given to createStyle and to the
			// __Enum member, because the constructor compares the style name with name() and
			// valueOf uses the same string.
			sapDataTotalCell = new TdCellStylePredefined("SAPDATATOTALLCELL", 19, createStyle("SAPDATATOTALLCELL", new Color(255, 255, 255), new Color(31, 73, 125), true, false, 8), null, "SAPDataTotalCell", "SAPDataTotalCell", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			sapEditableDataCell = new TdCellStylePredefined("SAPEDITABLEDATACELL", 20, createStyle("SAPEDITABLEDATACELL", new Color(255, 255, 255), new Color(0, 0, 0), false, false, 8), null, "SAPEditableDataCell", "SAPEditableDataCell", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			sapEditableDataTotalCell = new TdCellStylePredefined("SAPEDITABLEDATATOTALCELL", 21, createStyle("SAPEDITABLEDATATOTALCELL", new Color(255, 255, 255), new Color(0, 0, 0), false, false, 8), null, "SAPEditableDataTotalCell", "SAPEditableDataTotalCell", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			sapEmphasized = new TdCellStylePredefined("SAPEMPHASIZED", 22, createStyle("SAPEMPHASIZED", new Color(255, 255, 255), new Color(0, 0, 0), false, false, 8), null, "SAPEmphasized", "SAPEmphasized", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			sapEmphasizedTotal = new TdCellStylePredefined("SAPEMPHASIZEDTOTAL", 23, createStyle("SAPEMPHASIZEDTOTAL", new Color(255, 255, 255), new Color(0, 0, 0), true, false, 8), null, "SAPEmphasizedTotal", "SAPEmphasizedTotal", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			sapLockedDataCell = new TdCellStylePredefined("SAPLOCKEDDATACELL", 24, createStyle("SAPLOCKEDDATACELL", new Color(255, 255, 255), new Color(31, 73, 125), false, false, 8), null, "SAPLockedDataCell", "SAPLockedDataCell", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			sapLockedDataTotalCell = new TdCellStylePredefined("SAPLOCKEDDATATOTALCELL", 25, createStyle("SAPLOCKEDDATATOTALCELL", new Color(233, 239, 247), new Color(31, 73, 125), true, false, 8), null, "SAPLockedDataTotalCell", "SAPLockedDataTotalCell", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			sapReadOnlyDataCell = new TdCellStylePredefined("SAPREADYONLYDATACELL", 26, createStyle("SAPREADYONLYDATACELL", new Color(241, 245, 251), new Color(0, 0, 0), false, false, 8), null, "SAPReadonlyDataCell", "SAPReadonlyDataCell", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			sapReadOnlyDataTotalCell = new TdCellStylePredefined("SAPREADYONLYDATATOTALCELL", 27, createStyle("SAPREADYONLYDATATOTALCELL", new Color(241, 245, 251), new Color(31, 73, 125), true, false, 8), null, "SAPReadonlyDataTotalCell", "SAPReadonlyDataTotalCell", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			// Ordinals 28 to 53 pass new Color(0) for both colors, not bold, not italic, size 8,
			// and share the analysisOfficeName "!!UNDEFINED!!"; their designStudioName values are
			// distinct, e.g. "Level1Header" here.
			level1Header = new TdCellStylePredefined("LEVEL1HEADER", 28, createStyle("LEVEL1HEADER", new Color(0), new Color(0), false, false, 8), GenericSemanticCellStyle.LEVEL1HEADER, "!!UNDEFINED!!", "Level1Header", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			level2Header = new TdCellStylePredefined("LEVEL2HEADER", 29, createStyle("LEVEL2HEADER", new Color(0), new Color(0), false, false, 8), GenericSemanticCellStyle.LEVEL2HEADER, "!!UNDEFINED!!", "Level2Header", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			level3Header = new TdCellStylePredefined("LEVEL3HEADER", 30, createStyle("LEVEL3HEADER", new Color(0), new Color(0), false, false, 8), GenericSemanticCellStyle.LEVEL3HEADER, "!!UNDEFINED!!", "Level3Header", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			negative = new TdCellStylePredefined("NEGATIVE", 31, createStyle("NEGATIVE", new Color(0), new Color(0), false, false, 8), GenericSemanticCellStyle.NEGATIVE, "!!UNDEFINED!!", "Negative", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			positive = new TdCellStylePredefined("POSITIVE", 32, createStyle("POSITIVE", new Color(0), new Color(0), false, false, 8), GenericSemanticCellStyle.POSITIVE, "!!UNDEFINED!!", "Positive", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			subtotal = new TdCellStylePredefined("SUBTOTAL", 33, createStyle("SUBTOTAL", new Color(0), new Color(0), false, false, 8), GenericSemanticCellStyle.SUBTOTAL, "!!UNDEFINED!!", "Subtotal", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			subtotalLight = new TdCellStylePredefined("SUBTOTAL_LIGHT", 34, createStyle("SUBTOTAL_LIGHT", new Color(0), new Color(0), false, false, 8), GenericSemanticCellStyle.SUBTOTAL_LIGHT, "!!UNDEFINED!!", "SubtotalLight", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			groupHighlighted = new TdCellStylePredefined("GROUP_HIGHLIGHTED", 35, createStyle("GROUP_HIGHLIGHTED", new Color(0), new Color(0), false, false, 8), GenericSemanticCellStyle.GROUP_HIGHLIGHTED, "!!UNDEFINED!!", "GroupHighlighted", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			groupHighlightedLight = new TdCellStylePredefined("GROUP_HIGHLIGHTED_LIGHT", 36, createStyle("GROUP_HIGHLIGHTED_LIGHT", new Color(0), new Color(0), false, false, 8), GenericSemanticCellStyle.GROUP_HIGHLIGHTED_LIGHT, "!!UNDEFINED!!", "GroupHighlightedLight", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			keyMedium = new TdCellStylePredefined("KEY_MEDIUM", 37, createStyle("KEY_MEDIUM", new Color(0), new Color(0), false, false, 8), GenericSemanticCellStyle.KEY_MEDIUM, "!!UNDEFINED!!", "KeyMedium", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			groupLevel1 = new TdCellStylePredefined("GROUP_LEVEL1", 38, createStyle("GROUP_LEVEL1", new Color(0), new Color(0), false, false, 8), GenericSemanticCellStyle.GROUP_LEVEL1, "!!UNDEFINED!!", "GroupLevel1", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			groupLevel2 = new TdCellStylePredefined("GROUP_LEVEL2", 39, createStyle("GROUP_LEVEL2", new Color(0), new Color(0), false, false, 8), GenericSemanticCellStyle.GROUP_LEVEL2, "!!UNDEFINED!!", "GroupLevel2", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			groupLevel3 = new TdCellStylePredefined("GROUP_LEVEL3", 40, createStyle("GROUP_LEVEL3", new Color(0), new Color(0), false, false, 8), GenericSemanticCellStyle.GROUP_LEVEL3, "!!UNDEFINED!!", "GroupLevel3", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			filter = new TdCellStylePredefined("FILTER", 41, createStyle("FILTER", new Color(0), new Color(0), false, false, 8), GenericSemanticCellStyle.FILTER, "!!UNDEFINED!!", "Filter", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			filterIcon = new TdCellStylePredefined("FILTERICON", 42, createStyle("FILTERICON", new Color(0), new Color(0), false, false, 8), GenericSemanticCellStyle.FILTERICON, "!!UNDEFINED!!", "FilterIcon", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			marked = new TdCellStylePredefined("MARKED", 43, createStyle("MARKED", new Color(0), new Color(0), false, false, 8), GenericSemanticCellStyle.MARKED, "!!UNDEFINED!!", "Marked", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			selected1 = new TdCellStylePredefined("SELECTED1", 44, createStyle("SELECTED1", new Color(0), new Color(0), false, false, 8), GenericSemanticCellStyle.SELECTED1, "!!UNDEFINED!!", "Selected1", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			selected2 = new TdCellStylePredefined("SELECTED2", 45, createStyle("SELECTED2", new Color(0), new Color(0), false, false, 8), GenericSemanticCellStyle.SELECTED2, "!!UNDEFINED!!", "Selected2", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			selected3 = new TdCellStylePredefined("SELECTED3", 46, createStyle("SELECTED3", new Color(0), new Color(0), false, false, 8), GenericSemanticCellStyle.SELECTED3, "!!UNDEFINED!!", "Selected3", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			selected4 = new TdCellStylePredefined("SELECTED4", 47, createStyle("SELECTED4", new Color(0), new Color(0), false, false, 8), GenericSemanticCellStyle.SELECTED4, "!!UNDEFINED!!", "Selected4", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			selected5 = new TdCellStylePredefined("SELECTED5", 48, createStyle("SELECTED5", new Color(0), new Color(0), false, false, 8), GenericSemanticCellStyle.SELECTED5, "!!UNDEFINED!!", "Selected5", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			transparent = new TdCellStylePredefined("TRANSPARENT", 49, createStyle("TRANSPARENT", new Color(0), new Color(0), false, false, 8), GenericSemanticCellStyle.TRANSPARENT, "!!UNDEFINED!!", "Transparent", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			alternating = new TdCellStylePredefined("ALTERNATING", 50, createStyle("ALTERNATING", new Color(0), new Color(0), false, false, 8), GenericSemanticCellStyle.ALTERNATING, "!!UNDEFINED!!", "Alternating", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			disabled = new TdCellStylePredefined("DISABLED", 51, createStyle("DISABLED", new Color(0), new Color(0), false, false, 8), GenericSemanticCellStyle.DISABLED, "!!UNDEFINED!!", "Disabled", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			readOnly = new TdCellStylePredefined("READ_ONLY", 52, createStyle("READ_ONLY", new Color(0), new Color(0), false, false, 8), GenericSemanticCellStyle.READ_ONLY, "!!UNDEFINED!!", "ReadOnly", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			// Being the last constant with the shared analysisOfficeName, its map entry replaces
			// all earlier ones for "!!UNDEFINED!!".
			none = new TdCellStylePredefined("NONE", 53, createStyle("NONE", new Color(0), new Color(0), false, false, 8), GenericSemanticCellStyle.NONE, "!!UNDEFINED!!", "None", TdCellStylePredefined.PredefinedStyleType.BEX_STYLE);
			// Every constant from here to the end is tagged EXCEL_SYLE with a null semantic style;
			// the analysisOfficeName uses the spaced form such as "20% - Accent1" and the
			// designStudioName the compact form such as "Accent1-20".
			excelAccent1_20 = new TdCellStylePredefined("EXCEL_ACCENT1_20", 54, createStyle("EXCEL_ACCENT1_20", new Color(220, 230, 241), new Color(0, 0, 0), false, false, 11), null, "20% - Accent1", "Accent1-20", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelAccent2_20 = new TdCellStylePredefined("EXCEL_ACCENT2_20", 55, createStyle("EXCEL_ACCENT2_20", new Color(242, 220, 219), new Color(0, 0, 0), false, false, 11), null, "20% - Accent2", "Accent2-20", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelAccent3_20 = new TdCellStylePredefined("EXCEL_ACCENT3_20", 56, createStyle("EXCEL_ACCENT3_20", new Color(235, 241, 222), new Color(0, 0, 0), false, false, 11), null, "20% - Accent3", "Accent3-20", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelAccent4_20 = new TdCellStylePredefined("EXCEL_ACCENT4_20", 57, createStyle("EXCEL_ACCENT4_20", new Color(228, 223, 236), new Color(0, 0, 0), false, false, 11), null, "20% - Accent4", "Accent4-20", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelAccent5_20 = new TdCellStylePredefined("EXCEL_ACCENT5_20", 58, createStyle("EXCEL_ACCENT5_20", new Color(218, 238, 243), new Color(0, 0, 0), false, false, 11), null, "20% - Accent5", "Accent5-20", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelAccent6_20 = new TdCellStylePredefined("EXCEL_ACCENT6_20", 59, createStyle("EXCEL_ACCENT6_20", new Color(253, 233, 217), new Color(0, 0, 0), false, false, 11), null, "20% - Accent6", "Accent6-20", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			// The 40% row repeats the 20% pattern with stronger backgrounds; font stays black.
			excelAccent1_40 = new TdCellStylePredefined("EXCEL_ACCENT1_40", 60, createStyle("EXCEL_ACCENT1_40", new Color(184, 204, 228), new Color(0, 0, 0), false, false, 11), null, "40% - Accent1", "Accent1-40", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelAccent2_40 = new TdCellStylePredefined("EXCEL_ACCENT2_40", 61, createStyle("EXCEL_ACCENT2_40", new Color(230, 184, 183), new Color(0, 0, 0), false, false, 11), null, "40% - Accent2", "Accent2-40", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelAccent3_40 = new TdCellStylePredefined("EXCEL_ACCENT3_40", 62, createStyle("EXCEL_ACCENT3_40", new Color(216, 228, 188), new Color(0, 0, 0), false, false, 11), null, "40% - Accent3", "Accent3-40", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelAccent4_40 = new TdCellStylePredefined("EXCEL_ACCENT4_40", 63, createStyle("EXCEL_ACCENT4_40", new Color(177, 160, 199), new Color(0, 0, 0), false, false, 11), null, "40% - Accent4", "Accent4-40", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelAccent5_40 = new TdCellStylePredefined("EXCEL_ACCENT5_40", 64, createStyle("EXCEL_ACCENT5_40", new Color(146, 205, 220), new Color(0, 0, 0), false, false, 11), null, "40% - Accent5", "Accent5-40", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelAccent6_40 = new TdCellStylePredefined("EXCEL_ACCENT6_40", 65, createStyle("EXCEL_ACCENT6_40", new Color(250, 191, 143), new Color(0, 0, 0), false, false, 11), null, "40% - Accent6", "Accent6-40", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			// The 60% row and the full accent row below switch to a white font; the 20% and 40%
			// rows keep black.
			excelAccent1_60 = new TdCellStylePredefined("EXCEL_ACCENT1_60", 66, createStyle("EXCEL_ACCENT1_60", new Color(149, 179, 215), new Color(255, 255, 255), false, false, 11), null, "60% - Accent1", "Accent1-60", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelAccent2_60 = new TdCellStylePredefined("EXCEL_ACCENT2_60", 67, createStyle("EXCEL_ACCENT2_60", new Color(218, 150, 148), new Color(255, 255, 255), false, false, 11), null, "60% - Accent2", "Accent2-60", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelAccent3_60 = new TdCellStylePredefined("EXCEL_ACCENT3_60", 68, createStyle("EXCEL_ACCENT3_60", new Color(196, 215, 155), new Color(255, 255, 255), false, false, 11), null, "60% - Accent3", "Accent3-60", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelAccent4_60 = new TdCellStylePredefined("EXCEL_ACCENT4_60", 69, createStyle("EXCEL_ACCENT4_60", new Color(177, 160, 199), new Color(255, 255, 255), false, false, 11), null, "60% - Accent4", "Accent4-60", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelAccent5_60 = new TdCellStylePredefined("EXCEL_ACCENT5_60", 70, createStyle("EXCEL_ACCENT5_60", new Color(146, 205, 220), new Color(255, 255, 255), false, false, 11), null, "60% - Accent5", "Accent5-60", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelAccent6_60 = new TdCellStylePredefined("EXCEL_ACCENT6_60", 71, createStyle("EXCEL_ACCENT6_60", new Color(250, 191, 143), new Color(255, 255, 255), false, false, 11), null, "60% - Accent6", "Accent6-60", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			// Full accent constants use the same external name for both lookups, e.g. "Accent1".
			excelAccent1 = new TdCellStylePredefined("EXCEL_ACCENT1", 72, createStyle("EXCEL_ACCENT1", new Color(79, 129, 189), new Color(255, 255, 255), false, false, 11), null, "Accent1", "Accent1", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelAccent2 = new TdCellStylePredefined("EXCEL_ACCENT2", 73, createStyle("EXCEL_ACCENT2", new Color(192, 80, 77), new Color(255, 255, 255), false, false, 11), null, "Accent2", "Accent2", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelAccent3 = new TdCellStylePredefined("EXCEL_ACCENT3", 74, createStyle("EXCEL_ACCENT3", new Color(155, 187, 89), new Color(255, 255, 255), false, false, 11), null, "Accent3", "Accent3", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelAccent4 = new TdCellStylePredefined("EXCEL_ACCENT4", 75, createStyle("EXCEL_ACCENT4", new Color(128, 100, 162), new Color(255, 255, 255), false, false, 11), null, "Accent4", "Accent4", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelAccent5 = new TdCellStylePredefined("EXCEL_ACCENT5", 76, createStyle("EXCEL_ACCENT5", new Color(75, 172, 198), new Color(255, 255, 255), false, false, 11), null, "Accent5", "Accent5", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelAccent6 = new TdCellStylePredefined("EXCEL_ACCENT6", 77, createStyle("EXCEL_ACCENT6", new Color(247, 150, 70), new Color(255, 255, 255), false, false, 11), null, "Accent6", "Accent6", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			// Comma, currency, percent and normal styles all use a white background, black font,
			// no bold, size 11; they differ only by their names. The analysisOfficeName of the
			// zero-decimal variants contains " [0]" while the designStudioName just appends 0.
			excelComma = new TdCellStylePredefined("EXCEL_COMMA", 78, createStyle("EXCEL_COMMA", new Color(255, 255, 255), new Color(0, 0, 0), false, false, 11), null, "Comma", "Comma", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelComma0 = new TdCellStylePredefined("EXCEL_COMMA0", 79, createStyle("EXCEL_COMMA0", new Color(255, 255, 255), new Color(0, 0, 0), false, false, 11), null, "Comma [0]", "Comma0", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelCurrency = new TdCellStylePredefined("EXCEL_CURRENCY", 80, createStyle("EXCEL_CURRENCY", new Color(255, 255, 255), new Color(0, 0, 0), false, false, 11), null, "Currency", "Currency", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelCurrency0 = new TdCellStylePredefined("EXCEL_CURRENCY0", 81, createStyle("EXCEL_CURRENCY0", new Color(255, 255, 255), new Color(0, 0, 0), false, false, 11), null, "Currency [0]", "Currency0", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelPercent = new TdCellStylePredefined("EXCEL_PERCENT", 82, createStyle("EXCEL_PERCENT", new Color(255, 255, 255), new Color(0, 0, 0), false, false, 11), null, "Percent", "Percent", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelNormal = new TdCellStylePredefined("EXCEL_NORMAL", 83, createStyle("EXCEL_NORMAL", new Color(255, 255, 255), new Color(0, 0, 0), false, false, 11), null, "Normal", "Normal", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			// Bad, good and neutral each pair a tinted background with a darker font of a matching
			// hue, e.g. good uses background (198, 239, 206) with font (0, 97, 0).
			excelBad = new TdCellStylePredefined("EXCEL_BAD", 84, createStyle("EXCEL_BAD", new Color(255, 199, 206), new Color(156, 0, 6), false, false, 11), null, "Bad", "Bad", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelGood = new TdCellStylePredefined("EXCEL_GOOD", 85, createStyle("EXCEL_GOOD", new Color(198, 239, 206), new Color(0, 97, 0), false, false, 11), null, "Good", "Good", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelNeutral = new TdCellStylePredefined("EXCEL_NEUTRAL", 86, createStyle("EXCEL_NEUTRAL", new Color(255, 235, 156), new Color(156, 101, 0), false, false, 11), null, "Neutral", "Neutral", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			// Calculation and check cell are the only bold constants in this middle part of the
			// excel group.
			excelCalculation = new TdCellStylePredefined("EXCEL_CALCULATION", 87, createStyle("EXCEL_CALCULATION", new Color(255, 255, 255), new Color(250, 125, 0), true, false, 11), null, "Calculation", "Calculation", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelCheckCell = new TdCellStylePredefined("EXCEL_CHECK_CELL", 88, createStyle("EXCEL_CHECK_CELL", new Color(165, 165, 165), new Color(255, 255, 255), true, false, 11), null, "Check Cell", "CheckCell", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelInput = new TdCellStylePredefined("EXCEL_INPUT", 89, createStyle("EXCEL_INPUT", new Color(255, 204, 153), new Color(63, 63, 118), false, false, 11), null, "Input", "Input", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelLinkedCell = new TdCellStylePredefined("EXCEL_LINKED_CELL", 90, createStyle("EXCEL_LINKED_CELL", new Color(255, 255, 255), new Color(250, 125, 0), false, false, 11), null, "Linked Cell", "LinkedCell", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelNote = new TdCellStylePredefined("EXCEL_NOTE", 91, createStyle("EXCEL_NOTE", new Color(255, 255, 204), new Color(0, 0, 0), false, false, 11), null, "Note", "Note", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			// The headings use font sizes 15, 13, 11 and 11 and EXCEL_TITLE uses 18; all are bold
			// with the dark blue font (31, 73, 125).
			excelHeading1 = new TdCellStylePredefined("EXCEL_HEADING1", 92, createStyle("EXCEL_HEADING1", new Color(255, 255, 255), new Color(31, 73, 125), true, false, 15), null, "Heading 1", "Heading1", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelHeading2 = new TdCellStylePredefined("EXCEL_HEADING2", 93, createStyle("EXCEL_HEADING2", new Color(255, 255, 255), new Color(31, 73, 125), true, false, 13), null, "Heading 2", "Heading2", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelHeading3 = new TdCellStylePredefined("EXCEL_HEADING3", 94, createStyle("EXCEL_HEADING3", new Color(255, 255, 255), new Color(31, 73, 125), true, false, 11), null, "Heading 3", "Heading3", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelHeading4 = new TdCellStylePredefined("EXCEL_HEADING4", 95, createStyle("EXCEL_HEADING4", new Color(255, 255, 255), new Color(31, 73, 125), true, false, 11), null, "Heading 4", "Heading4", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			excelTitle = new TdCellStylePredefined("EXCEL_TITLE", 96, createStyle("EXCEL_TITLE", new Color(255, 255, 255), new Color(31, 73, 125), true, false, 18), null, "Title", "Title", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			// Ordinal 97 is the last one; a new constant would take ordinal 98 and must also be
			// added to enumValues and __Enum at the same position.
			excelTotal = new TdCellStylePredefined("EXCEL_TOTAL", 97, createStyle("EXCEL_TOTAL", new Color(255, 255, 255), new Color(0, 0, 0), true, false, 11), null, "Total", "Total", TdCellStylePredefined.PredefinedStyleType.EXCEL_SYLE);
			// Built from the properties, which at this point already return the assigned fields.
			// The array order must follow ordinals 0 to 97, because values() and getEnum iterate
			// in this order and later entries replace earlier ones in the lookup maps.
			enumValues = new TdCellStylePredefined[]
			{
				ALERT_1_GOOD_STRONG,
				ALERT_2_GOOD_MEDIUM,
				ALERT_3_GOOD_LIGHT,
				ALERT_4_CRITICAL_LIGHT,
				ALERT_5_CRITICAL_MEDIUM,
				ALERT_6_CRITICAL_STRONG,
				ALERT_7_BAD_LIGHT,
				ALERT_8_BAD_MEDIUM,
				ALERT_9_BAD_STRONG,
				HIERARCHY_LEVEL0,
				HIERARCHY_LEVEL1,
				HIERARCHY_LEVEL2,
				HIERARCHY_LEVEL3,
				HIERARCHY_LEVEL4,
				HEADER,
				TITLE,
				TOTAL,
				STANDARD,
				BORDER,
				SAPDATATOTALLCELL,
				SAPEDITABLEDATACELL,
				SAPEDITABLEDATATOTALCELL,
				SAPEMPHASIZED,
				SAPEMPHASIZEDTOTAL,
				SAPLOCKEDDATACELL,
				SAPLOCKEDDATATOTALCELL,
				SAPREADYONLYDATACELL,
				SAPREADYONLYDATATOTALCELL,
				LEVEL1HEADER,
				LEVEL2HEADER,
				LEVEL3HEADER,
				NEGATIVE,
				POSITIVE,
				SUBTOTAL,
				SUBTOTAL_LIGHT,
				GROUP_HIGHLIGHTED,
				GROUP_HIGHLIGHTED_LIGHT,
				KEY_MEDIUM,
				GROUP_LEVEL1,
				GROUP_LEVEL2,
				GROUP_LEVEL3,
				FILTER,
				FILTERICON,
				MARKED,
				SELECTED1,
				SELECTED2,
				SELECTED3,
				SELECTED4,
				SELECTED5,
				TRANSPARENT,
				ALTERNATING,
				DISABLED,
				READ_ONLY,
				NONE,
				EXCEL_ACCENT1_20,
				EXCEL_ACCENT2_20,
				EXCEL_ACCENT3_20,
				EXCEL_ACCENT4_20,
				EXCEL_ACCENT5_20,
				EXCEL_ACCENT6_20,
				EXCEL_ACCENT1_40,
				EXCEL_ACCENT2_40,
				EXCEL_ACCENT3_40,
				EXCEL_ACCENT4_40,
				EXCEL_ACCENT5_40,
				EXCEL_ACCENT6_40,
				EXCEL_ACCENT1_60,
				EXCEL_ACCENT2_60,
				EXCEL_ACCENT3_60,
				EXCEL_ACCENT4_60,
				EXCEL_ACCENT5_60,
				EXCEL_ACCENT6_60,
				EXCEL_ACCENT1,
				EXCEL_ACCENT2,
				EXCEL_ACCENT3,
				EXCEL_ACCENT4,
				EXCEL_ACCENT5,
				EXCEL_ACCENT6,
				EXCEL_COMMA,
				EXCEL_COMMA0,
				EXCEL_CURRENCY,
				EXCEL_CURRENCY0,
				EXCEL_PERCENT,
				EXCEL_NORMAL,
				EXCEL_BAD,
				EXCEL_GOOD,
				EXCEL_NEUTRAL,
				EXCEL_CALCULATION,
				EXCEL_CHECK_CELL,
				EXCEL_INPUT,
				EXCEL_LINKED_CELL,
				EXCEL_NOTE,
				EXCEL_HEADING1,
				EXCEL_HEADING2,
				EXCEL_HEADING3,
				EXCEL_HEADING4,
				EXCEL_TITLE,
				EXCEL_TOTAL
			};
			// Three empty HashMaps, filled by the single pass below; a later get on a key that was
			// never stored returns null rather than throwing.
			genericSemanticStyleMap = new java.util.HashMap();
			analysisOfficeNameStyleMap = new java.util.HashMap();
			designStudioOfficeNameStyleMap = new java.util.HashMap();
			// values() works here because enumValues is already set; each constant is considered
			// once, and a missing name only keeps it out of the corresponding map.
			foreach (TdCellStylePredefined style in values())
			{
				GenericSemanticCellStyle bexName = style.bexName;
				string analysisOfficeName = style.getAnalysisOfficeName();
				string designStudioName = style.getDesignStudioName();
				// Null semantic styles are skipped, so HIERARCHY_LEVEL0, BORDER, ordinals 19 to 27
				// and all EXCEL_SYLE constants never become keys.
				if (bexName != null)
				{
					TdCellStylePredefined.genericSemanticStyleMap.put(bexName, style);
				}
				// A null or empty name is skipped. When two constants share a name the later put
				// replaces the earlier, which is how "!!UNDEFINED!!" ends up mapped to NONE.
				if (analysisOfficeName != null && !java.lang.String.instancehelper_isEmpty(analysisOfficeName))
				{
					TdCellStylePredefined.analysisOfficeNameStyleMap.put(analysisOfficeName, style);
				}
				// Same rule as for the other external name: null or empty names are skipped and a
				// repeated name keeps the constant with the higher ordinal.
				if (designStudioName != null && !java.lang.String.instancehelper_isEmpty(designStudioName))
				{
					TdCellStylePredefined.designStudioOfficeNameStyleMap.put(designStudioName, style);
				}
			}
		}

		// Returns the identifier built by createStyle; its type is PREDEFINED and its name is the
		// constant's name, which is exactly what valueOf(ITdStyleIdentifiable) needs to find this
		// constant again.
		public TdStyleId getStyleId()
		{
			return styleId;
		}

		// May return null, e.g. for HIERARCHY_LEVEL0, BORDER and every EXCEL_SYLE constant; a
		// non-null result passed to valueOf(GenericSemanticCellStyle) yields this constant.
		public GenericSemanticCellStyle getGenericSemanticCellStyle()
		{
			return bexName;
		}

		// Returns the built-in style without consulting any style definition, so a redefinition
		// known to a table design manager is not applied here; the overload taking the manager
		// does apply it.
		[Obsolete]
		public ITdCellStyle getDefaultStyle()
		{
			return style;
		}

		// Asks the manager's style definition for a redefinition of this constant. If one exists,
		// a new style is built from its colors, bold, italic and font size on each call; if there
		// is no style definition or no redefinition, the built-in style is returned. The manager
		// and its style manager are used without a null check.
		[LineNumberTable(new byte[]
		{
			160, 91, 108, 102, 104, 102, 191, 13
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public ITdCellStyle getDefaultStyle(ITableDesignManager tdm)
		{
			ITdCellStyleDefinition styleDefinition = tdm.getStyleManager().getStyleDefinition();
			if (styleDefinition != null)
			{
				ITdCellStyleDefinition.TdStyleRedefinition redefinition = styleDefinition.getRedefinition(this);
				if (redefinition != null)
				{
					// Passing name() keeps the new style's identifier equal to the constant's
					// name, the rule the constructor enforces, so valueOf(ITdStyleIdentifiable) on
					// the redefined style still returns this constant.
					return createStyle(name(), redefinition.getCellColor(), redefinition.getFontColor(), redefinition.isBold(), redefinition.isItalic(), redefinition.getFontSize());
				}
			}
			return style;
		}

		// Returns BEX_STYLE for ordinals 0 to 53 and EXCEL_SYLE for 54 to 97, as passed at
		// construction.
		public PredefinedStyleType getPredefinedStyleType()
		{
			return type;
		}

		// Builds a PREDEFINED style identifier from the given name and wraps it with the look
		// values in a PredefinedCellStyle. The PredefinedCellStyle constructor takes its arguments
		// in a different order from this method (cell color, identifier, bold, font color, italic,
		// font size), which matters when editing either call.
		[LineNumberTable(new byte[]
		{
			159, 60, 134, 108
		}), MethodImpl(MethodImplOptions.NoInlining)]
		private static ITdCellStyle createStyle(string name, Color cellColor, Color fontColor, bool bold, bool italic, int fontSize)
		{
			TdStyleId styleId = new TdStyleId(name, TdStyleType.PREDEFINED);
			return new PredefinedCellStyle(cellColor, styleId, bold, fontColor, italic, fontSize);
		}

		// Private, so only the static constructor creates instances. base(name, ordinal) sets what
		// name() and ordinal() return, and the fields are then copied from the arguments before
		// the name check runs.
		[LineNumberTable(new byte[]
		{
			99, 106, 103, 113, 104, 104, 104, 104, 123, 145
		}), MethodImpl(MethodImplOptions.NoInlining)]
		private TdCellStylePredefined(string name, int ordinal, ITdCellStyle style, GenericSemanticCellStyle bexName, string analysisOfficeName, string designStudioName, PredefinedStyleType type) : base(name, ordinal)
		{
			this.style = style;
			// Reads the identifier from the style, so style must not be null; every call in the
			// static constructor passes the result of createStyle.
			styleId = this.style.getStyleId();
			this.analysisOfficeName = analysisOfficeName;
			this.designStudioName = designStudioName;
			this.type = type;
			this.bexName = bexName;
			// Throws IllegalStateException when the style was created under a different name from
			// the constant; the string comparison is exact, so creating HEADER with a style named
			// "Header" would fail and with it the whole type initialization.
			if (!styleId.getName().Equals(base.name()))
			{
				throw new java.lang.IllegalStateException();
			}
		}

		// Exact, case-sensitive HashMap lookup: "Accent1" returns EXCEL_ACCENT1, an unknown or
		// null name returns null, and "!!UNDEFINED!!" returns NONE.
		[LineNumberTable(233), MethodImpl(MethodImplOptions.NoInlining)]
		public static TdCellStylePredefined getStyleByAnalysisOfficeName(string analysisOfficeName)
		{
			return (TdCellStylePredefined)analysisOfficeNameStyleMap.get(analysisOfficeName);
		}

		// Exact, case-sensitive HashMap lookup over designStudioName: "Level1Header" returns
		// LEVEL1HEADER, an unknown or null name returns null.
		[LineNumberTable(237), MethodImpl(MethodImplOptions.NoInlining)]
		public static TdCellStylePredefined getStyleByDesignStudioName(string designStudioName)
		{
			return (TdCellStylePredefined)designStudioOfficeNameStyleMap.get(designStudioName);
		}

		// Looks the semantic style up in genericSemanticStyleMap and throws IllegalStateException
		// instead of returning null when no constant was created with it; a null argument also
		// throws, since null is never stored as a key.
		[LineNumberTable(new byte[]
		{
			160, 127, 113, 102, 144
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public static TdCellStylePredefined valueOf(GenericSemanticCellStyle bexStyle)
		{
			TdCellStylePredefined style;
            if ((style = (TdCellStylePredefined)genericSemanticStyleMap.get(bexStyle)) == null){
                throw new java.lang.IllegalStateException("All GenericSemanticCellStyle should have a mapping to TdCellStylePredefined");
			}
			return style;
		}

		// Only identifiers of type PREDEFINED are resolved, by passing their name to
		// valueOf(string); any other type returns null. Passing HEADER itself returns HEADER, a
		// PREDEFINED name that matches no constant makes valueOf(string) throw, and a null
		// argument fails on the first call.
		[LineNumberTable(new byte[]
		{
			160, 135, 122, 147
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public static TdCellStylePredefined valueOf(ITdStyleIdentifiable styleId)
		{
			if (styleId.getStyleId().getStyleType().Equals(TdStyleType.PREDEFINED))
			{
				return TdCellStylePredefined.valueOf(styleId.getStyleId().getName());
			}
			return null;
		}

		// Maps the nine alert levels to the alert constants in order, GOOD_1 to
		// ALERT_1_GOOD_STRONG through BAD_3 to ALERT_9_BAD_STRONG; any other value, null included,
		// falls through to null. Reference comparison is enough because each level is a single
		// enum instance.
		[LineNumberTable(new byte[]
		{
			160, 142, 107, 134, 107, 134, 107, 134, 107, 134,
			107, 134, 107, 134, 107, 134, 107, 134, 107, 134
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public static TdCellStylePredefined valueOf(AlertLevel alertLevel)
		{
			if (alertLevel == AlertLevel.GOOD_1)
			{
				return TdCellStylePredefined.ALERT_1_GOOD_STRONG;
			}
			if (alertLevel == AlertLevel.GOOD_2)
			{
				return TdCellStylePredefined.ALERT_2_GOOD_MEDIUM;
			}
			if (alertLevel == AlertLevel.GOOD_3)
			{
				return TdCellStylePredefined.ALERT_3_GOOD_LIGHT;
			}
			if (alertLevel == QVException.AlertLevel.CRITICAL_1)
			{
				return TdCellStylePredefined.ALERT_4_CRITICAL_LIGHT;
			}
			if (alertLevel == AlertLevel.CRITICAL_2)
			{
				return TdCellStylePredefined.ALERT_5_CRITICAL_MEDIUM;
			}
			if (alertLevel == AlertLevel.CRITICAL_3)
			{
				return TdCellStylePredefined.ALERT_6_CRITICAL_STRONG;
			}
			if (alertLevel == AlertLevel.BAD_1)
			{
				return TdCellStylePredefined.ALERT_7_BAD_LIGHT;
			}
			if (alertLevel == AlertLevel.BAD_2)
			{
				return TdCellStylePredefined.ALERT_8_BAD_MEDIUM;
			}
			if (alertLevel == AlertLevel.BAD_3)
			{
				return TdCellStylePredefined.ALERT_9_BAD_STRONG;
			}
			return null;
		}

		// Inverse of valueOf(AlertLevel) for the nine alert constants, with EXCEL_GOOD also giving
		// GOOD_1 and EXCEL_BAD also giving BAD_3. The round trip is therefore not exact:
		// valueOf(EXCEL_GOOD.getAlertLevel()) returns ALERT_1_GOOD_STRONG. Every other constant
		// returns null.
		[LineNumberTable(new byte[]
		{
			160, 173, 118, 134, 107, 134, 107, 134, 107, 134,
			107, 134, 107, 134, 107, 134, 107, 134, 118, 134
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public AlertLevel getAlertLevel()
		{
			if (this == TdCellStylePredefined.ALERT_1_GOOD_STRONG || this == TdCellStylePredefined.EXCEL_GOOD)
			{
				return AlertLevel.GOOD_1;
			}
			if (this == TdCellStylePredefined.ALERT_2_GOOD_MEDIUM)
			{
				return AlertLevel.GOOD_2;
			}
			if (this == TdCellStylePredefined.ALERT_3_GOOD_LIGHT)
			{
				return AlertLevel.GOOD_3;
			}
			if (this == TdCellStylePredefined.ALERT_4_CRITICAL_LIGHT)
			{
				return AlertLevel.CRITICAL_1;
			}
			if (this == TdCellStylePredefined.ALERT_5_CRITICAL_MEDIUM)
			{
				return AlertLevel.CRITICAL_2;
			}
			if (this == TdCellStylePredefined.ALERT_6_CRITICAL_STRONG)
			{
				return AlertLevel.CRITICAL_3;
			}
			if (this == TdCellStylePredefined.ALERT_7_BAD_LIGHT)
			{
				return AlertLevel.BAD_1;
			}
			if (this == TdCellStylePredefined.ALERT_8_BAD_MEDIUM)
			{
				return AlertLevel.BAD_2;
			}
			if (this == TdCellStylePredefined.ALERT_9_BAD_STRONG || this == TdCellStylePredefined.EXCEL_BAD)
			{
				return AlertLevel.BAD_3;
			}
			return null;
		}

		// Scans the constants in ordinal order and returns the first whose ToString() equals value
		// ignoring case; this enum does not override toString, so that is the constant name and
		// getEnum("header") returns HEADER. A null value never matches, so it and any unknown name
		// end the loop with null.
		[LineNumberTable(new byte[]
		{
			160, 205, 116, 102, 113, 226, 61, 232, 71
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public static TdCellStylePredefined getEnum(string value)
		{
			foreach (TdCellStylePredefined tdCellStylePredefined in values())
			{
				if (value != null && java.lang.String.instancehelper_equalsIgnoreCase(value, ((object)tdCellStylePredefined).ToString()))
				{
					return tdCellStylePredefined;
				}
			}
			return null;
		}

		// A two-constant Java-style enum that tags each predefined style as BEX_STYLE or
		// EXCEL_SYLE; the outer constants hold one of these and expose it through
		// getPredefinedStyleType.
		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum), SourceFile("TdCellStylePredefined.java"), Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/style/TdCellStylePredefined$PredefinedStyleType;>;"), InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public sealed class PredefinedStyleType : java.lang.Enum
		{
			/// <summary>
			/// Backing fields for the two constants, assigned once in this class's static
			/// constructor.
			/// </summary>
			internal static PredefinedStyleType bexStyle;
			internal static PredefinedStyleType excelStyle;
			[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
			private static PredefinedStyleType[] enumValues;

			/// <summary>
			/// Returns the group tag used by ordinals 0 to 53 of the outer enum.
			/// </summary>
			public static PredefinedStyleType BEX_STYLE
			{
				[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				get
				{
					return bexStyle;
				}
			}

			/// <summary>
			/// The constant's name is the string "EXCEL_SYLE" in the property, in the constructor
			/// call and in __Enum, so valueOf must be given that exact spelling.
			/// </summary>
			public static PredefinedStyleType EXCEL_SYLE
			{
				[HideFromJava, Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
				get
				{
					return excelStyle;
				}
			}

			/// <summary>
			/// Creates both constants with ordinals 0 and 1, then builds enumValues from the
			/// properties; it runs before the outer static constructor finishes its first constant,
			/// since that call reads BEX_STYLE.
			/// </summary>
			[LineNumberTable(new byte[]
			{
				160, 114, 112, 16
			})]
			static PredefinedStyleType()
			{
				bexStyle = new PredefinedStyleType("BEX_STYLE", 0);
				excelStyle = new PredefinedStyleType("EXCEL_SYLE", 1);
				enumValues = new PredefinedStyleType[]
				{
					PredefinedStyleType.BEX_STYLE,
					PredefinedStyleType.EXCEL_SYLE
				};
			}

			/// <summary>
			/// Returns a fresh copy of the two constants in ordinal order, so a caller that changes
			/// the result cannot affect later calls.
			/// </summary>
			[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
			public static PredefinedStyleType[] values()
			{
				PredefinedStyleType[] source = enumValues;
				int length = source.Length;
				PredefinedStyleType[] copy = new PredefinedStyleType[length];
				java.lang.System2.arraycopy(source, 0, copy, 0, length);
				return copy;
			}

			/// <summary>
			/// Delegates to java.lang.Enum.valueOf: "BEX_STYLE" and "EXCEL_SYLE" match, any other
			/// string throws IllegalArgumentException and null throws NullPointerException.
			/// </summary>
			[LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining)]
			public static PredefinedStyleType valueOf(string s)
			{
				return (PredefinedStyleType)java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(PredefinedStyleType).TypeHandle), s);
			}

			/// <summary>
			/// Private, so BEX_STYLE and EXCEL_SYLE are the only instances; the base constructor
			/// records the name and ordinal.
			/// </summary>
			[LineNumberTable(227), MethodImpl(MethodImplOptions.NoInlining)]
			private PredefinedStyleType(string name, int ordinal) : base(name, ordinal)
			{
			}

			/// <summary>
			/// Mirrors the two constants in ordinal order, so BEX_STYLE is 0 and EXCEL_SYLE is 1,
			/// matching the ordinals passed in the static constructor.
			/// </summary>
			[Serializable]
			[HideFromJava]
			public enum __Enum
			{
				BEX_STYLE,
				EXCEL_SYLE
			}
		}
	}
}

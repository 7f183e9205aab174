/*
 * Defines fixed sets of named option values for metadata parameters, one sealed nested class per
 * set, each deriving from MetadataF4. Each class follows the same pattern: its static constructor
 * calls MetadataF4.wo(), creates a private HashMap, and then builds every predefined instance. In
 * the classes whose constructor is shown, each instance registers itself in that map under its
 * name. The static F4_ properties return the predefined instances. get(name) turns a string back
 * into an instance by upper-casing it with the English locale and looking it up in the map.
 * Caption and description keys go to the base constructor along with a resource class:
 * Localization for most types and SharedText for group design.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.web.metadata.v070
{
	public partial class SharedMetadataParameter : java.lang.Object
	{
		public sealed partial class ALERT_LEVEL_Value : dramevel.ip.bi.web.metadata.impl.MetadataF4
		{
			/// <summary>
			/// Returns the level built with key "0". That instance is kept in s_additionalValue
			/// rather than in a field named after the level.
			/// </summary>
			public static ALERT_LEVEL_Value F4_NORMAL
			{
				[HideFromJava]
				get
				{
					return s_additionalValue;
				}
			}

			/// <summary>
			/// Builds ten levels with keys "0" to "9": one normal level, then three good, three
			/// critical and three bad, in that order. Digit keys are left unchanged by the
			/// upper-casing in get, so a lookup by "7" searches for "7" exactly as written.
			/// </summary>
			[LineNumberTable(new byte[]
			{
				153,
				220,
				165,
				202,
				96,
				249,
				69,
				96,
				249,
				69,
				96,
				249,
				69,
				96,
				249,
				69,
				96,
				249,
				69,
				96,
				249,
				69,
				96,
				249,
				69,
				96,
				249,
				69,
				96,
				249,
				69,
				96,
				153
			})]
			static ALERT_LEVEL_Value()
			{
				dramevel.ip.bi.web.metadata.impl.MetadataF4.wo();
				// The map is created before any instance is built. The other value types in this
				// file need this same order, because their constructors put each new instance into
				// s_collection.
				s_collection = new java.util.HashMap();
				s_additionalValue = new ALERT_LEVEL_Value("0", "allev_normal_value_cap", "allev_normal_value_desc");
				s_good1 = new ALERT_LEVEL_Value("1", "allev_good_value_1_cap", "allev_good_value_1_desc");
				s_good2 = new ALERT_LEVEL_Value("2", "allev_good_value_2_cap", "allev_good_value_2_desc");
				s_good3 = new ALERT_LEVEL_Value("3", "allev_good_value_3_cap", "allev_good_value_3_desc");
				s_critical1 = new ALERT_LEVEL_Value("4", "allev_crit_value_1_cap", "allev_crit_value_1_desc");
				s_critical2 = new ALERT_LEVEL_Value("5", "allev_crit_value_2_cap", "allev_crit_value_2_desc");
				s_critical3 = new ALERT_LEVEL_Value("6", "allev_crit_value_3_cap", "allev_crit_value_3_desc");
				s_bad1 = new ALERT_LEVEL_Value("7", "allev_bad_value_1_cap", "allev_bad_value_1_desc");
				s_bad2 = new ALERT_LEVEL_Value("8", "allev_bad_value_2_cap", "allev_bad_value_2_desc");
				s_bad3 = new ALERT_LEVEL_Value("9", "allev_bad_value_3_cap", "allev_bad_value_3_desc");
			}

			/// <summary>
			/// Resolves a level by name. A key missing from the map makes HashMap.get return null,
			/// which the cast passes through, so callers get null rather than an exception.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Static)]
			[LineNumberTable(new byte[]
			{
				182,
				181,
				101,
				97,
				37,
				37,
				42
			})]
			public static ALERT_LEVEL_Value @get(string name)
			{
				return (ALERT_LEVEL_Value)(object)s_collection.@get((object)java.lang.String.instancehelper_toUpperCase(name, java.util.Locale.ENGLISH));
			}
		}

		/// <summary>
		/// Two result alignments, TOP and BOTTOM, kept in a name-keyed registry.
		/// </summary>
		[SourceFile("SharedMetadataParameter.java")]
		[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public sealed class RESULT_ALIGNMENT_Value : dramevel.ip.bi.web.metadata.impl.MetadataF4
		{
			/// <summary>
			/// Assigned once by the static constructor and exposed through F4_TOP. s_bottom
			/// likewise backs F4_BOTTOM.
			/// </summary>
			internal static RESULT_ALIGNMENT_Value s_top;

			internal static RESULT_ALIGNMENT_Value s_bottom;

			/// <summary>
			/// Name-to-instance registry filled by the constructor and read by get. Keys are stored
			/// exactly as passed in, while get upper-cases its argument, so an instance created
			/// with a lower-case name can never be found by get.
			/// </summary>
			[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
			private static java.util.Map s_collection;

			/// <summary>
			/// Example: get("top") becomes "TOP" and returns s_top. get("middle") becomes "MIDDLE",
			/// which no constructor registered, so the result is null.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Static)]
			[LineNumberTable(new byte[]
			{
				177,
				34,
				101,
				97,
				37,
				37,
				42
			})]
			public static RESULT_ALIGNMENT_Value @get(string name)
			{
				return (RESULT_ALIGNMENT_Value)(object)s_collection.@get((object)java.lang.String.instancehelper_toUpperCase(name, java.util.Locale.ENGLISH));
			}

			public static RESULT_ALIGNMENT_Value F4_TOP
			{
				[HideFromJava]
				get
				{
					return s_top;
				}
			}

			public static RESULT_ALIGNMENT_Value F4_BOTTOM
			{
				[HideFromJava]
				get
				{
					return s_bottom;
				}
			}

			/// <summary>
			/// Hands name, the Localization class and the two keys to MetadataF4, then records this
			/// instance under name. The constructor is public, so a second instance with an
			/// existing name replaces the map entry. After that, get returns the newer object while
			/// F4_TOP still returns the original one.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				177,
				14,
				97,
				97,
				106,
				97,
				104,
				101,
				97,
				1,
				166
			})]
			public RESULT_ALIGNMENT_Value(string name, string caption, string description) : base(name, Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description)
			{
				SharedMetadataParameter.RESULT_ALIGNMENT_Value.s_collection.put((object)name, (object)this);
			}

			/// <summary>
			/// s_collection must be assigned before the first instance is built, because the
			/// constructor writes into it. Swapping these steps would make the first put run on a
			/// null map and throw.
			/// </summary>
			[LineNumberTable(new byte[]
			{
				155,
				53,
				69,
				234,
				70,
				96,
				249,
				71,
				96,
				153
			})]
			static RESULT_ALIGNMENT_Value()
			{
				dramevel.ip.bi.web.metadata.impl.MetadataF4.wo();
				s_collection = new java.util.HashMap();
				s_top = new RESULT_ALIGNMENT_Value("TOP", "result_alignment_top_cap", "result_alignment_top_desc");
				// The caption and description keys for BOTTOM use the prefix "result_alignm_",
				// unlike TOP's "result_alignment_". Any resource lookup has to match them exactly
				// as written here.
				s_bottom = new RESULT_ALIGNMENT_Value("BOTTOM", "result_alignm_bottom_cap", "result_alignm_bottom_desc");
			}
		}

		[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		[SourceFile("SharedMetadataParameter.java")]
		public sealed class SIGN_PRESENTATION_Value : dramevel.ip.bi.web.metadata.impl.MetadataF4
		{
			/// <summary>
			/// Three sign presentations, each backing the F4_ property of the same meaning. They
			/// are set only by the static constructor.
			/// </summary>
			internal static SIGN_PRESENTATION_Value s_beforeNumber;

			internal static SIGN_PRESENTATION_Value s_afterNumber;

			internal static SIGN_PRESENTATION_Value s_brackets;

			/// <summary>
			/// Registry keyed by the names given to the constructor, which here all contain
			/// underscores.
			/// </summary>
			[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
			private static java.util.Map s_collection;

			public static SIGN_PRESENTATION_Value F4_BEFORE_NUMBER
			{
				[HideFromJava]
				get
				{
					return s_beforeNumber;
				}
			}

			public static SIGN_PRESENTATION_Value F4_AFTER_NUMBER
			{
				[HideFromJava]
				get
				{
					return s_afterNumber;
				}
			}

			public static SIGN_PRESENTATION_Value F4_BRACKETS
			{
				[HideFromJava]
				get
				{
					return s_brackets;
				}
			}

			/// <summary>
			/// Passes the Localization class with the keys to MetadataF4, then registers this
			/// instance. Reusing an existing name overwrites the earlier entry.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				184,
				51,
				97,
				97,
				106,
				97,
				104,
				101,
				97,
				1,
				166
			})]
			public SIGN_PRESENTATION_Value(string name, string caption, string description) : base(name, Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description)
			{
				SharedMetadataParameter.SIGN_PRESENTATION_Value.s_collection.put((object)name, (object)this);
			}

			[LineNumberTable(new byte[]
			{
				153,
				109,
				165,
				202,
				96,
				249,
				69,
				96,
				249,
				69,
				96,
				153
			})]
			static SIGN_PRESENTATION_Value()
			{
				dramevel.ip.bi.web.metadata.impl.MetadataF4.wo();
				// Created before the three instances because each constructor puts itself into
				// this map.
				s_collection = new java.util.HashMap();
				s_beforeNumber = new SIGN_PRESENTATION_Value("BEFORE_NUMBER", "sign_before_number_cap", "sign_before_number_desc");
				s_afterNumber = new SIGN_PRESENTATION_Value("AFTER_NUMBER", "sign_after_number_cap", "sign_after_number_desc");
				s_brackets = new SIGN_PRESENTATION_Value("BRACKETS", "sign_brackets_cap", "sign_brackets_desc");
			}

			/// <summary>
			/// Example: get("after_number") becomes "AFTER_NUMBER" and returns s_afterNumber. The
			/// underscore is part of the key, so get("afternumber") returns null.
			/// </summary>
			[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Static)]
			[LineNumberTable(new byte[]
			{
				184,
				71,
				101,
				97,
				37,
				37,
				42
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static SIGN_PRESENTATION_Value @get(string name)
			{
				return (SIGN_PRESENTATION_Value)(object)s_collection.@get((object)java.lang.String.instancehelper_toUpperCase(name, java.util.Locale.ENGLISH));
			}
		}

		[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		[SourceFile("SharedMetadataParameter.java")]
		public sealed class SORT_TARGET_Value : dramevel.ip.bi.web.metadata.impl.MetadataF4
		{
			/// <summary>
			/// The two sort targets, exposed through F4_ST_CHARACTERISTIC and F4_ST_ATTRIBUTE.
			/// </summary>
			internal static SORT_TARGET_Value s_characteristic;

			internal static SORT_TARGET_Value s_attribute;

			[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
			private static java.util.Map s_collection;

			public static SORT_TARGET_Value F4_ST_CHARACTERISTIC
			{
				[HideFromJava]
				get
				{
					return s_characteristic;
				}
			}

			public static SORT_TARGET_Value F4_ST_ATTRIBUTE
			{
				[HideFromJava]
				get
				{
					return s_attribute;
				}
			}

			/// <summary>
			/// Registers each instance under its name after passing the Localization class and keys
			/// to MetadataF4.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				191,
				210,
				97,
				97,
				106,
				97,
				104,
				101,
				97,
				1,
				166
			})]
			public SORT_TARGET_Value(string name, string caption, string description) : base(name, Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description)
			{
				SharedMetadataParameter.SORT_TARGET_Value.s_collection.put((object)name, (object)this);
			}

			[LineNumberTable(new byte[]
			{
				151,
				133,
				133,
				234,
				70,
				96,
				249,
				71,
				96,
				153
			})]
			static SORT_TARGET_Value()
			{
				dramevel.ip.bi.web.metadata.impl.MetadataF4.wo();
				s_collection = new java.util.HashMap();
				// Both values pass "dummy" as their caption and description key, so they share one
				// key pair. Only the name tells them apart, both in the map and through get.
				s_characteristic = new SORT_TARGET_Value("CHARACTERISTIC", "dummy", "dummy");
				s_attribute = new SORT_TARGET_Value("ATTRIBUTE", "dummy", "dummy");
			}

			/// <summary>
			/// Example: get("Characteristic") becomes "CHARACTERISTIC" and returns
			/// s_characteristic. Any other name returns null.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Static)]
			[LineNumberTable(new byte[]
			{
				191,
				230,
				101,
				97,
				37,
				37,
				42
			})]
			public static SORT_TARGET_Value @get(string name)
			{
				return (SORT_TARGET_Value)(object)s_collection.@get((object)java.lang.String.instancehelper_toUpperCase(name, java.util.Locale.ENGLISH));
			}
		}

		[SourceFile("SharedMetadataParameter.java")]
		[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public sealed class ALIGN_Value : dramevel.ip.bi.web.metadata.impl.MetadataF4
		{
			/// <summary>
			/// Begin, center and end alignment instances, assigned once by the static constructor.
			/// </summary>
			internal static ALIGN_Value s_begin;

			internal static ALIGN_Value s_center;

			internal static ALIGN_Value s_end;

			/// <summary>
			/// Registry read by get. It holds the three names BEGIN, CENTER and END.
			/// </summary>
			[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
			private static java.util.Map s_collection;

			public static ALIGN_Value F4_BEGIN
			{
				[HideFromJava]
				get
				{
					return s_begin;
				}
			}

			public static ALIGN_Value F4_CENTER
			{
				[HideFromJava]
				get
				{
					return s_center;
				}
			}

			public static ALIGN_Value F4_END
			{
				[HideFromJava]
				get
				{
					return s_end;
				}
			}

			/// <summary>
			/// Gives MetadataF4 the Localization class with the keys, then stores this instance in
			/// s_collection under name.
			/// </summary>
			[LineNumberTable(new byte[]
			{
				169,
				78,
				97,
				97,
				106,
				97,
				104,
				101,
				97,
				1,
				166
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ALIGN_Value(string name, string caption, string description) : base(name, Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description)
			{
				SharedMetadataParameter.ALIGN_Value.s_collection.put((object)name, (object)this);
			}

			[LineNumberTable(new byte[]
			{
				157,
				40,
				133,
				234,
				70,
				96,
				249,
				71,
				96,
				249,
				71,
				96,
				153
			})]
			static ALIGN_Value()
			{
				dramevel.ip.bi.web.metadata.impl.MetadataF4.wo();
				s_collection = new java.util.HashMap();
				// Caption and description keys are the lower-case form of each name.
				s_begin = new ALIGN_Value("BEGIN", "begin", "begin");
				s_center = new ALIGN_Value("CENTER", "center", "center");
				s_end = new ALIGN_Value("END", "end", "end");
			}

			[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Static)]
			[LineNumberTable(new byte[]
			{
				169,
				98,
				101,
				97,
				37,
				37,
				42
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static ALIGN_Value @get(string name)
			{
				return (ALIGN_Value)(object)s_collection.@get((object)java.lang.String.instancehelper_toUpperCase(name, java.util.Locale.ENGLISH));
			}
		}

		[SourceFile("SharedMetadataParameter.java")]
		[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public sealed class GROUP_DESIGN_Value : dramevel.ip.bi.web.metadata.impl.MetadataF4
		{
			/// <summary>
			/// Five group designs, each backing the F4_GD_ property of the same meaning.
			/// </summary>
			internal static GROUP_DESIGN_Value s_primaryColor;

			internal static GROUP_DESIGN_Value s_sapColor;

			internal static GROUP_DESIGN_Value s_secondaryBox;

			internal static GROUP_DESIGN_Value s_secondaryBoxColor;

			internal static GROUP_DESIGN_Value s_secondaryColor;

			/// <summary>
			/// Registry keyed by the five names, none of which contain underscores.
			/// </summary>
			[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
			private static java.util.Map s_collection;

			public static GROUP_DESIGN_Value F4_GD_PRIMARYCOLOR
			{
				[HideFromJava]
				get
				{
					return s_primaryColor;
				}
			}

			public static GROUP_DESIGN_Value F4_GD_SAP_COLOR
			{
				[HideFromJava]
				get
				{
					return s_sapColor;
				}
			}

			public static GROUP_DESIGN_Value F4_GD_SECONDARYBOX
			{
				[HideFromJava]
				get
				{
					return s_secondaryBox;
				}
			}

			public static GROUP_DESIGN_Value F4_GD_SECONDARYBOXCOLOR
			{
				[HideFromJava]
				get
				{
					return s_secondaryBoxColor;
				}
			}

			public static GROUP_DESIGN_Value F4_GD_SECONDARYCOLOR
			{
				[HideFromJava]
				get
				{
					return s_secondaryColor;
				}
			}

			/// <summary>
			/// Unlike the other value types in this file, this passes the SharedText class rather
			/// than Localization to MetadataF4 together with the keys. It then registers the
			/// instance under name.
			/// </summary>
			[LineNumberTable(new byte[]
			{
				208,
				35,
				162,
				97,
				97,
				106,
				97,
				104,
				101,
				97,
				1,
				166
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public GROUP_DESIGN_Value(string name, string caption, string description) : base(name, Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.shared.SharedText).TypeHandle), caption, description)
			{
				SharedMetadataParameter.GROUP_DESIGN_Value.s_collection.put((object)name, (object)this);
			}

			[LineNumberTable(new byte[]
			{
				150,
				150,
				69,
				234,
				70,
				96,
				249,
				71,
				96,
				249,
				71,
				96,
				249,
				71,
				96,
				249,
				71,
				96,
				153
			})]
			static GROUP_DESIGN_Value()
			{
				dramevel.ip.bi.web.metadata.impl.MetadataF4.wo();
				s_collection = new java.util.HashMap();
				// All five values use "dummy" for both caption and description, so only their
				// names distinguish them.
				s_primaryColor = new GROUP_DESIGN_Value("PRIMARYCOLOR", "dummy", "dummy");
				s_sapColor = new GROUP_DESIGN_Value("SAPCOLOR", "dummy", "dummy");
				s_secondaryBox = new GROUP_DESIGN_Value("SECONDARYBOX", "dummy", "dummy");
				s_secondaryBoxColor = new GROUP_DESIGN_Value("SECONDARYBOXCOLOR", "dummy", "dummy");
				s_secondaryColor = new GROUP_DESIGN_Value("SECONDARYCOLOR", "dummy", "dummy");
			}

			/// <summary>
			/// Example: get("secondaryBoxColor") becomes "SECONDARYBOXCOLOR" and returns
			/// s_secondaryBoxColor. get("secondary_box_color") returns null, because the registered
			/// keys have no underscores.
			/// </summary>
			[LineNumberTable(new byte[]
			{
				208,
				35,
				182,
				101,
				97,
				37,
				37,
				42
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Static)]
			public static GROUP_DESIGN_Value @get(string name)
			{
				return (GROUP_DESIGN_Value)(object)s_collection.@get((object)java.lang.String.instancehelper_toUpperCase(name, java.util.Locale.ENGLISH));
			}
		}

		[SourceFile("SharedMetadataParameter.java")]
		[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public sealed class STYLE_Value : dramevel.ip.bi.web.metadata.impl.MetadataF4
		{
			/// <summary>
			/// Plain, transparent and fill styles, exposed through F4_PLAIN, F4_TRANSPARENT and
			/// F4_FILL.
			/// </summary>
			internal static STYLE_Value s_plain;

			internal static STYLE_Value s_transparent;

			internal static STYLE_Value s_fill;

			[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
			private static java.util.Map s_collection;

			public static STYLE_Value F4_PLAIN
			{
				[HideFromJava]
				get
				{
					return s_plain;
				}
			}

			public static STYLE_Value F4_TRANSPARENT
			{
				[HideFromJava]
				get
				{
					return s_transparent;
				}
			}

			public static STYLE_Value F4_FILL
			{
				[HideFromJava]
				get
				{
					return s_fill;
				}
			}

			/// <summary>
			/// Passes the Localization class and keys to MetadataF4 and records this instance in
			/// s_collection.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				162,
				186,
				97,
				97,
				106,
				97,
				104,
				101,
				97,
				1,
				166
			})]
			public STYLE_Value(string name, string caption, string description) : base(name, Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description)
			{
				SharedMetadataParameter.STYLE_Value.s_collection.put((object)name, (object)this);
			}

			[LineNumberTable(new byte[]
			{
				158,
				204,
				69,
				234,
				70,
				96,
				249,
				71,
				96,
				249,
				71,
				96,
				153
			})]
			static STYLE_Value()
			{
				dramevel.ip.bi.web.metadata.impl.MetadataF4.wo();
				s_collection = new java.util.HashMap();
				// Each style uses one identical key for both its caption and its description.
				s_plain = new STYLE_Value("PLAIN", "0260_plain", "0260_plain");
				s_transparent = new STYLE_Value("TRANSPARENT", "0261_transparent", "0261_transparent");
				s_fill = new STYLE_Value("FILL", "0262_fill", "0262_fill");
			}

			/// <summary>
			/// Example: get("Fill") becomes "FILL" and returns s_fill. A name outside the three
			/// registered ones returns null.
			/// </summary>
			[LineNumberTable(new byte[]
			{
				162,
				206,
				101,
				97,
				37,
				37,
				42
			})]
			[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Static)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static STYLE_Value @get(string name)
			{
				return (STYLE_Value)(object)s_collection.@get((object)java.lang.String.instancehelper_toUpperCase(name, java.util.Locale.ENGLISH));
			}
		}

		[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		[SourceFile("SharedMetadataParameter.java")]
		public sealed class EXCEPTION_RENDERING_Value : dramevel.ip.bi.web.metadata.impl.MetadataF4
		{
			/// <summary>
			/// Four exception rendering modes, assigned once by the static constructor and exposed
			/// through the F4_ properties.
			/// </summary>
			internal static EXCEPTION_RENDERING_Value s_color;

			internal static EXCEPTION_RENDERING_Value s_symbol;

			internal static EXCEPTION_RENDERING_Value s_symbolText;

			internal static EXCEPTION_RENDERING_Value s_textSymbol;

			[Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
			private static java.util.Map s_collection;

			public static EXCEPTION_RENDERING_Value F4_COLOR
			{
				[HideFromJava]
				get
				{
					return s_color;
				}
			}

			public static EXCEPTION_RENDERING_Value F4_SYMBOL
			{
				[HideFromJava]
				get
				{
					return s_symbol;
				}
			}

			public static EXCEPTION_RENDERING_Value F4_SYMBOL_TEXT
			{
				[HideFromJava]
				get
				{
					return s_symbolText;
				}
			}

			public static EXCEPTION_RENDERING_Value F4_TEXT_SYMBOL
			{
				[HideFromJava]
				get
				{
					return s_textSymbol;
				}
			}

			/// <summary>
			/// Hands the Localization class and keys to MetadataF4, then registers this instance
			/// under name. A repeated name replaces the earlier entry.
			/// </summary>
			[LineNumberTable(new byte[]
			{
				190,
				35,
				97,
				97,
				106,
				97,
				104,
				101,
				97,
				1,
				166
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public EXCEPTION_RENDERING_Value(string name, string caption, string description) : base(name, Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description)
			{
				SharedMetadataParameter.EXCEPTION_RENDERING_Value.s_collection.put((object)name, (object)this);
			}

			[LineNumberTable(new byte[]
			{
				151,
				244,
				69,
				234,
				70,
				96,
				249,
				71,
				96,
				249,
				71,
				96,
				249,
				71,
				96,
				153
			})]
			static EXCEPTION_RENDERING_Value()
			{
				dramevel.ip.bi.web.metadata.impl.MetadataF4.wo();
				// Created ahead of the four instances so their constructors have a map to write
				// into.
				s_collection = new java.util.HashMap();
				s_color = new EXCEPTION_RENDERING_Value("COLOR", "color", "color");
				s_symbol = new EXCEPTION_RENDERING_Value("SYMBOL", "symbol", "symbol");
				// "SYMBOL_TEXT" and "TEXT_SYMBOL" are separate keys, so the word order in a name
				// selects different instances.
				s_symbolText = new EXCEPTION_RENDERING_Value("SYMBOL_TEXT", "symbol_text", "symbol_text");
				s_textSymbol = new EXCEPTION_RENDERING_Value("TEXT_SYMBOL", "text_symbol", "text_symbol");
			}

			/// <summary>
			/// Example: get("text_symbol") becomes "TEXT_SYMBOL" and returns s_textSymbol, while
			/// get("symbol") returns s_symbol.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				190,
				55,
				101,
				97,
				37,
				37,
				42
			})]
			[Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Static)]
			public static EXCEPTION_RENDERING_Value @get(string name)
			{
				return (EXCEPTION_RENDERING_Value)(object)s_collection.@get((object)java.lang.String.instancehelper_toUpperCase(name, java.util.Locale.ENGLISH));
			}
		}
	}
}

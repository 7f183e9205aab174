/*
 * Holds closed sets of named parameter values, each a nested subclass of MetadataF4 inside
 * SharedMetadataParameter. The complete sets share one pattern: a private static HashMap keyed by
 * name, a public constructor that passes the name, a Java class object and two text keys to the
 * base and then puts the new instance in that map, and a static constructor that creates the map
 * before building the fixed instances into internal static fields. Read-only F4_ properties hand
 * out those fields, while a static get upper-cases its argument with the English locale and looks
 * it up in the same map. Each such type has an explicit static constructor, so the runtime runs it
 * before any of its static members or constructors are used, and the map exists before the first
 * put.
 */
#pragma warning disable 108  // new Object.GetType keyword
using System;
namespace dramevel.ip.bi.web.metadata.v070
{
	public partial class SharedMetadataParameter : global::java.lang.Object
	{
		public sealed partial class NEW_LINES_POSITION_Value : global::dramevel.ip.bi.web.metadata.impl.MetadataF4
		{
			/// <summary>
			/// Runs once, before any static member of this type is touched. After the base-type
			/// call it creates the map and then builds TOP and BOTTOM, keeping each in its own
			/// static field.
			/// </summary>
			[global::IKVM.Attributes.LineNumberTable(new byte[] { 151, 192, 69, 234, 70, 96, 249, 71, 96, 153 })]
			static NEW_LINES_POSITION_Value()
			{
				global::dramevel.ip.bi.web.metadata.impl.MetadataF4.wo();
				// The map must exist before any value is built, because each constructor adds
				// itself to it; moving this below the value lines would make the first constructor
				// call fail on a null map.
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NEW_LINES_POSITION_Value.s_collection = new global::java.util.HashMap();
				// Registration order matters only for the map; each value's key is its name
				// exactly as written here, so keys must stay upper case or get can never find
				// them.
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NEW_LINES_POSITION_Value.s_top = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NEW_LINES_POSITION_Value("TOP", "top_cap", "top_cap");
				// BOTTOM is the name get has to produce after upper-casing, so get("Bottom") and
				// get("bottom") both aim at this key. Both text arguments are the same key,
				// bottom_cap.
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NEW_LINES_POSITION_Value.s_bottom = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NEW_LINES_POSITION_Value("BOTTOM", "bottom_cap", "bottom_cap");
			}

			/// <summary>
			/// Returns one of this type's instances for a name, or a null reference when the map
			/// has no entry. The upper-cased string is the map key, so only names registered in
			/// upper case can ever be returned.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(new byte[] { 190, 248, 101, 97, 37, 37, 42 })]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NEW_LINES_POSITION_Value get(string name)
			{
				object @object;
				// Names are upper-cased with the English locale so lookups ignore case the same
				// way on every server. A Turkish default locale, for example, would turn "bottom"
				// into a different "I"-free spelling and miss "BOTTOM". A name that was never
				// registered gives null, not an error.
				@object = global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NEW_LINES_POSITION_Value.s_collection.get((object)global::java.lang.String.instancehelper_toUpperCase(name, global::java.util.Locale.ENGLISH));
				// Casting a null map result to this type yields null without throwing, so callers
				// see a miss only as a null return value.
				return (global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NEW_LINES_POSITION_Value)@object;
			}
		}

		/// <summary>
		/// Three fixed values named MAIL, KM_EXPORT and PRINT. The class is sealed, so every
		/// instance comes from the constructor below and therefore ends up in s_collection.
		/// </summary>
		[global::IKVM.Attributes.SourceFile("SharedMetadataParameter.java")]
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static)]
		public sealed class DISTRIBUTION_TYPE_Value : global::dramevel.ip.bi.web.metadata.impl.MetadataF4
		{
			/// <summary>
			/// Set in the static constructor and read by F4_MAIL. It is internal and not readonly;
			/// F4_MAIL returns whatever it currently holds, which is tracked apart from the map
			/// entry under MAIL.
			/// </summary>
			internal static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISTRIBUTION_TYPE_Value s_mail;
			internal static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISTRIBUTION_TYPE_Value s_kmExport;
			internal static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISTRIBUTION_TYPE_Value s_print;
			/// <summary>
			/// Keyed by the name string exactly as passed to the constructor, valued by the
			/// instance. It is private, so only the constructor's put and get reach it; after the
			/// static constructor it holds three entries.
			/// </summary>
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
			private static global::java.util.Map s_collection;
			/// <summary>
			/// Empty body. Because the type has an explicit static constructor, calling this is
			/// enough to make that constructor run if it has not run yet, and NoInlining keeps the
			/// call in place.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::System.Runtime.CompilerServices.SpecialName]
			public static void hdq()
			{
			}

			/// <summary>
			/// Returns the instance created in the static constructor; it stays the same object for
			/// the life of the type, even if a later instance reuses its name in the map.
			/// </summary>
			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISTRIBUTION_TYPE_Value F4_MAIL
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISTRIBUTION_TYPE_Value.s_mail;
				}
			}

			/// <summary>
			/// Reading this property makes the static constructor run first, so the getter never
			/// returns the field before KM_EXPORT has been built.
			/// </summary>
			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISTRIBUTION_TYPE_Value F4_KM_EXPORT
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISTRIBUTION_TYPE_Value.s_kmExport;
				}
			}

			/// <summary>
			/// The getter carries HideFromJava, which keeps it out of the Java-side view of the
			/// type, so these properties serve .NET callers. It returns PRINT, the last of the
			/// three values built.
			/// </summary>
			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISTRIBUTION_TYPE_Value F4_PRINT
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISTRIBUTION_TYPE_Value.s_print;
				}
			}

			/// <summary>
			/// Hands the base the name, the Java class object for Localization taken from its .NET
			/// type handle, and the caption and description keys, then registers the instance. The
			/// static constructor always runs before this body, so s_collection is never null here,
			/// even for instances built by outside code.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(new byte[] { 164, 104, 97, 97, 106, 97, 104, 101, 97, 1, 166 })]
			public DISTRIBUTION_TYPE_Value(string name, string caption, string description) : base(name, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description)
			{
				// Every instance registers itself under its own name, including any built outside
				// the static constructor. A second instance with an existing name replaces the
				// earlier one in the map, so get returns the newest one while the F4_ properties
				// keep the original.
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISTRIBUTION_TYPE_Value.s_collection.put((object)name, (object)this);
			}

			/// <summary>
			/// Runs once per application domain. The order is the base-type call, a new map, then
			/// MAIL, KM_EXPORT and PRINT, so the map ends with those three keys and the three
			/// fields are set.
			/// </summary>
			[global::IKVM.Attributes.LineNumberTable(new byte[] { 158, 97, 133, 234, 70, 96, 249, 71, 96, 249, 71, 96, 153 })]
			static DISTRIBUTION_TYPE_Value()
			{
				global::dramevel.ip.bi.web.metadata.impl.MetadataF4.wo();
				// Created before the three values below, since each constructor writes into this
				// map.
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISTRIBUTION_TYPE_Value.s_collection = new global::java.util.HashMap();
				// Caption and description use the same text key, so both show the same localized
				// text.
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISTRIBUTION_TYPE_Value.s_mail = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISTRIBUTION_TYPE_Value("MAIL", "distribution_type_mail", "distribution_type_mail");
				// The name keeps its full spelling while the text key is shortened:
				// get("km_export") upper-cases to KM_EXPORT and finds this value, but get("kmex")
				// becomes KMEX and returns null, because text keys are never map keys.
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISTRIBUTION_TYPE_Value.s_kmExport = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISTRIBUTION_TYPE_Value("KM_EXPORT", "distribution_type_kmex", "distribution_type_kmex");
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISTRIBUTION_TYPE_Value.s_print = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISTRIBUTION_TYPE_Value("PRINT", "distribution_type_print", "distribution_type_print");
			}

			/// <summary>
			/// Turns a stored or typed string back into one of the instances. As long as no later
			/// instance reuses a name, the result is the same object as the matching F4_ property,
			/// so callers can compare by reference.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(new byte[] { 164, 124, 101, 97, 37, 37, 42 })]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISTRIBUTION_TYPE_Value get(string name)
			{
				object @object;
				// The name is upper-cased with the English locale before lookup, so "mail", "Mail"
				// and "MAIL" all find the same entry. An unknown name gives null.
				@object = global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISTRIBUTION_TYPE_Value.s_collection.get((object)global::java.lang.String.instancehelper_toUpperCase(name, global::java.util.Locale.ENGLISH));
				// The cast succeeds for every stored entry, because s_collection is private and
				// only the constructor of this sealed type puts into it; a miss stays null through
				// the cast.
				return (global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISTRIBUTION_TYPE_Value)@object;
			}
		}

		/// <summary>
		/// Three fixed values named INTEGRATED, BORDER and GREY_WHITE, built the same way as the
		/// other sets, with caption keys ending in _cap.
		/// </summary>
		[global::IKVM.Attributes.SourceFile("SharedMetadataParameter.java")]
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static)]
		public sealed class INPUT_CELL_STYLE_Value : global::dramevel.ip.bi.web.metadata.impl.MetadataF4
		{
			internal static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.INPUT_CELL_STYLE_Value s_integrated;
			internal static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.INPUT_CELL_STYLE_Value s_border;
			/// <summary>
			/// Holds the GREY_WHITE value. The underscore is part of the key, so get("grey white")
			/// upper-cases to "GREY WHITE" and returns null, while get("Grey_White") finds it.
			/// </summary>
			internal static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.INPUT_CELL_STYLE_Value s_greyWhite;
			/// <summary>
			/// Name-to-instance map shared by the constructor, which writes, and get, which reads;
			/// no entry is ever removed.
			/// </summary>
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
			private static global::java.util.Map s_collection;
			/// <summary>
			/// Empty body; a call to it still makes the static constructor run first, like any
			/// other static member of this type.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::System.Runtime.CompilerServices.SpecialName]
			public static void hdw()
			{
			}

			/// <summary>
			/// Returns the "INTEGRATED" instance; the same object is also reachable through get
			/// with any casing of that name.
			/// </summary>
			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.INPUT_CELL_STYLE_Value F4_INTEGRATED
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.INPUT_CELL_STYLE_Value.s_integrated;
				}
			}

			/// <summary>
			/// Returns the BORDER value. Any access here makes the static constructor run first, so
			/// the field is already set when it is read.
			/// </summary>
			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.INPUT_CELL_STYLE_Value F4_BORDER
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.INPUT_CELL_STYLE_Value.s_border;
				}
			}

			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.INPUT_CELL_STYLE_Value F4_GREY_WHITE
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.INPUT_CELL_STYLE_Value.s_greyWhite;
				}
			}

			/// <summary>
			/// The base receives the name, the Java class object for Localization, and the caption
			/// and description keys unchanged; the put after it makes get able to return this
			/// instance.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(new byte[] { 191, 127, 97, 97, 106, 97, 104, 101, 97, 1, 166 })]
			public INPUT_CELL_STYLE_Value(string name, string caption, string description) : base(name, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description)
			{
				// Self-registration under the exact name passed in. Since get upper-cases its
				// input, a name registered in lower or mixed case could never be found again.
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.INPUT_CELL_STYLE_Value.s_collection.put((object)name, (object)this);
			}

			/// <summary>
			/// Runs once, before first use. The map is created after the base-type call and before
			/// INTEGRATED, BORDER and GREY_WHITE, which register in that order.
			/// </summary>
			[global::IKVM.Attributes.LineNumberTable(new byte[] { 151, 156, 165, 234, 70, 96, 249, 71, 96, 249, 72, 96, 153 })]
			static INPUT_CELL_STYLE_Value()
			{
				global::dramevel.ip.bi.web.metadata.impl.MetadataF4.wo();
				// Must run before the values below; their constructors add to this map.
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.INPUT_CELL_STYLE_Value.s_collection = new global::java.util.HashMap();
				// Each name is an upper-case key, which is what get compares against after
				// upper-casing its argument.
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.INPUT_CELL_STYLE_Value.s_integrated = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.INPUT_CELL_STYLE_Value("INTEGRATED", "integrated_cap", "integrated_cap");
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.INPUT_CELL_STYLE_Value.s_border = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.INPUT_CELL_STYLE_Value("BORDER", "border_cap", "border_cap");
				// Text key grey_white_cap is used for both caption and description; the name
				// GREY_WHITE, not the text key, is what get matches.
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.INPUT_CELL_STYLE_Value.s_greyWhite = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.INPUT_CELL_STYLE_Value("GREY_WHITE", "grey_white_cap", "grey_white_cap");
			}

			/// <summary>
			/// Returns the registered instance for a name in any letter case, or null. Example:
			/// "Border" upper-cases to "BORDER", which the static constructor registered, so the
			/// call returns the same object as F4_BORDER.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(new byte[] { 191, 147, 101, 97, 37, 37, 42 })]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.INPUT_CELL_STYLE_Value get(string name)
			{
				object @object;
				// The English locale keeps upper-casing the same on every server locale.
				// "grey_white" becomes "GREY_WHITE" and matches; a name that is not registered
				// returns null.
				@object = global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.INPUT_CELL_STYLE_Value.s_collection.get((object)global::java.lang.String.instancehelper_toUpperCase(name, global::java.util.Locale.ENGLISH));
				return (global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.INPUT_CELL_STYLE_Value)@object;
			}
		}

		/// <summary>
		/// Four values: ENABLE, DISABLE, TOGGLE and SINGLE_REFRESH. Unlike the sealed sets, this
		/// class is neither sealed nor marked Final, so it can be subclassed; a subclass
		/// constructor chains to the one below, lands in the same map, and get returns it typed as
		/// this class.
		/// </summary>
		[global::IKVM.Attributes.SourceFile("SharedMetadataParameter.java")]
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static)]
		public class RESULT_REFRESH_MODE_Value : global::dramevel.ip.bi.web.metadata.impl.MetadataF4
		{
			internal static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_REFRESH_MODE_Value s_enable;
			internal static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_REFRESH_MODE_Value s_disable;
			internal static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_REFRESH_MODE_Value s_toggle;
			/// <summary>
			/// Holds SINGLE_REFRESH, the last of the four values made by the static constructor and
			/// the one read by F4_SINGLE_REFRESH.
			/// </summary>
			internal static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_REFRESH_MODE_Value s_singleRefresh;
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
			private static global::java.util.Map s_collection;
			/// <summary>
			/// Empty body whose only effect is that the static constructor runs, if it has not
			/// already, before the call returns.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::System.Runtime.CompilerServices.SpecialName]
			public static void hky()
			{
			}

			/// <summary>
			/// Each property returns the single instance made in the static constructor, so
			/// reference comparison with these properties is enough to test a setting.
			/// </summary>
			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_REFRESH_MODE_Value F4_ENABLE
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_REFRESH_MODE_Value.s_enable;
				}
			}

			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_REFRESH_MODE_Value F4_DISABLE
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_REFRESH_MODE_Value.s_disable;
				}
			}

			/// <summary>
			/// Returns the TOGGLE value; as with the other three properties, the static constructor
			/// has already run when the getter reads the field.
			/// </summary>
			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_REFRESH_MODE_Value F4_TOGGLE
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_REFRESH_MODE_Value.s_toggle;
				}
			}

			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_REFRESH_MODE_Value F4_SINGLE_REFRESH
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_REFRESH_MODE_Value.s_singleRefresh;
				}
			}

			/// <summary>
			/// Same base arguments as the other sets: the name, the Java class object for
			/// Localization, caption and description. The put after it also runs for instances of
			/// any subclass, since their constructors chain here.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(new byte[] { 41, 97, 97, 106, 97, 104, 101, 97, 1, 166 })]
			public RESULT_REFRESH_MODE_Value(string name, string caption, string description) : base(name, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description)
			{
				// Registration uses the name unchanged. A duplicate name replaces the earlier
				// entry, so the map holds at most one value per name.
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_REFRESH_MODE_Value.s_collection.put((object)name, (object)this);
			}

			/// <summary>
			/// Creates the map after the base-type call, then builds ENABLE, DISABLE, TOGGLE and
			/// SINGLE_REFRESH in that order, leaving four keys in the map.
			/// </summary>
			[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 131, 133, 234, 70, 96, 249, 71, 96, 249, 71, 96, 249, 71, 96, 153 })]
			static RESULT_REFRESH_MODE_Value()
			{
				global::dramevel.ip.bi.web.metadata.impl.MetadataF4.wo();
				// The map has to exist before the four values are created, because each
				// constructor adds itself here.
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_REFRESH_MODE_Value.s_collection = new global::java.util.HashMap();
				// The "enabled" and "disabled" keys are full words rather than the "_cap" form
				// used for "toggle_cap"; both forms are looked up in the same Localization text
				// source.
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_REFRESH_MODE_Value.s_enable = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_REFRESH_MODE_Value("ENABLE", "enabled", "enabled");
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_REFRESH_MODE_Value.s_disable = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_REFRESH_MODE_Value("DISABLE", "disabled", "disabled");
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_REFRESH_MODE_Value.s_toggle = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_REFRESH_MODE_Value("TOGGLE", "toggle_cap", "toggle_cap");
				// The text key single_refresh is the lower-case form of the name, but it plays no
				// part in lookup; only the name SINGLE_REFRESH is a map key.
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_REFRESH_MODE_Value.s_singleRefresh = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_REFRESH_MODE_Value("SINGLE_REFRESH", "single_refresh", "single_refresh");
			}

			/// <summary>
			/// Case-insensitive lookup over the four names. get("Toggle") upper-cases to "TOGGLE"
			/// and returns the same object as F4_TOGGLE, unless a later instance has replaced that
			/// key.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(new byte[] { 61, 101, 97, 37, 37, 42 })]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_REFRESH_MODE_Value get(string name)
			{
				object @object;
				// Matching ignores case: "single_refresh" upper-cases to "SINGLE_REFRESH". A null
				// result means the name is not one of the four registered values.
				@object = global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_REFRESH_MODE_Value.s_collection.get((object)global::java.lang.String.instancehelper_toUpperCase(name, global::java.util.Locale.ENGLISH));
				// A subclass instance stored in the map still passes this cast, because it is one
				// of this type.
				return (global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_REFRESH_MODE_Value)@object;
			}
		}

		/// <summary>
		/// Four fixed values named RUNTIME, PREVIEW, LAYOUT and EDIT, with caption keys ending in
		/// _cap; the class is sealed, so its map holds only its own instances.
		/// </summary>
		[global::IKVM.Attributes.SourceFile("SharedMetadataParameter.java")]
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static)]
		public sealed class PAGE_MODE_Value : global::dramevel.ip.bi.web.metadata.impl.MetadataF4
		{
			internal static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PAGE_MODE_Value s_runtime;
			internal static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PAGE_MODE_Value s_preview;
			internal static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PAGE_MODE_Value s_layout;
			/// <summary>
			/// Holds EDIT, the last value the static constructor builds and the one returned by
			/// F4_PM_EDIT.
			/// </summary>
			internal static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PAGE_MODE_Value s_edit;
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
			private static global::java.util.Map s_collection;
			/// <summary>
			/// Empty body; calling it makes the static constructor run first, so all four values
			/// exist afterwards.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::System.Runtime.CompilerServices.SpecialName]
			public static void hpx()
			{
			}

			/// <summary>
			/// Returns the instance registered as "RUNTIME"; the other properties follow the same
			/// pattern for their names.
			/// </summary>
			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PAGE_MODE_Value F4_PM_RUNTIME
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PAGE_MODE_Value.s_runtime;
				}
			}

			/// <summary>
			/// Returns the PREVIEW value stored by the static constructor.
			/// </summary>
			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PAGE_MODE_Value F4_PM_PREVIEW
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PAGE_MODE_Value.s_preview;
				}
			}

			/// <summary>
			/// Returns the LAYOUT value; get("layout") reaches the same object, unless a later
			/// instance reused that name.
			/// </summary>
			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PAGE_MODE_Value F4_PM_LAYOUT
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PAGE_MODE_Value.s_layout;
				}
			}

			/// <summary>
			/// Returns the EDIT value, the fourth and last one built.
			/// </summary>
			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PAGE_MODE_Value F4_PM_EDIT
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PAGE_MODE_Value.s_edit;
				}
			}

			/// <summary>
			/// Passes the name, the Java class object for Localization and both text keys to the
			/// base, then puts this instance into s_collection under its name.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(new byte[] { 208, 36, 133, 97, 97, 106, 97, 104, 101, 97, 1, 166 })]
			public PAGE_MODE_Value(string name, string caption, string description) : base(name, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description)
			{
				// Adds this value to the lookup map under its name as given; a repeated name
				// overwrites the earlier entry.
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PAGE_MODE_Value.s_collection.put((object)name, (object)this);
			}

			/// <summary>
			/// Order matters: the base-type call, then the map, then RUNTIME, PREVIEW, LAYOUT and
			/// EDIT, each stored both in its field and in the map by its constructor.
			/// </summary>
			[global::IKVM.Attributes.LineNumberTable(new byte[] { 150, 92, 165, 234, 70, 96, 249, 71, 96, 249, 71, 96, 249, 71, 96, 153 })]
			static PAGE_MODE_Value()
			{
				global::dramevel.ip.bi.web.metadata.impl.MetadataF4.wo();
				// Created first so the four constructor calls below have a map to add to.
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PAGE_MODE_Value.s_collection = new global::java.util.HashMap();
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PAGE_MODE_Value.s_runtime = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PAGE_MODE_Value("RUNTIME", "runtime_cap", "runtime_cap");
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PAGE_MODE_Value.s_preview = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PAGE_MODE_Value("PREVIEW", "preview_cap", "preview_cap");
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PAGE_MODE_Value.s_layout = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PAGE_MODE_Value("LAYOUT", "layout_cap", "layout_cap");
				// EDIT uses edit_cap for both caption and description, like the three values
				// before it.
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PAGE_MODE_Value.s_edit = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PAGE_MODE_Value("EDIT", "edit_cap", "edit_cap");
			}

			/// <summary>
			/// Returns the instance for a name after English-locale upper-casing. Example: "Layout"
			/// becomes "LAYOUT", which is registered, so the result is F4_PM_LAYOUT's object.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
			[global::IKVM.Attributes.LineNumberTable(new byte[] { 208, 36, 153, 101, 97, 37, 37, 42 })]
			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PAGE_MODE_Value get(string name)
			{
				object @object;
				// Upper-casing with the English locale makes "edit" and "Edit" both find "EDIT".
				// Names outside the four registered ones return null.
				@object = global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PAGE_MODE_Value.s_collection.get((object)global::java.lang.String.instancehelper_toUpperCase(name, global::java.util.Locale.ENGLISH));
				// The cast succeeds for any entry, since only this sealed type's constructor
				// writes to the private map; a miss returns null.
				return (global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PAGE_MODE_Value)@object;
			}
		}

		/// <summary>
		/// Three fixed values named DEFAULT, TABS and HEADLINE, with text keys that carry a pgd_
		/// prefix.
		/// </summary>
		[global::IKVM.Attributes.SourceFile("SharedMetadataParameter.java")]
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static)]
		public sealed class PROPERTIES_GROUP_DISPLAY_Value : global::dramevel.ip.bi.web.metadata.impl.MetadataF4
		{
			/// <summary>
			/// Holds the value registered as DEFAULT. Here that is only a registered name;
			/// get("default") upper-cases to "DEFAULT" and returns this instance.
			/// </summary>
			internal static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PROPERTIES_GROUP_DISPLAY_Value s_default;
			internal static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PROPERTIES_GROUP_DISPLAY_Value s_tabs;
			internal static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PROPERTIES_GROUP_DISPLAY_Value s_headline;
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
			private static global::java.util.Map s_collection;
			/// <summary>
			/// Empty body; its only effect is that the static constructor runs before the call
			/// returns, if it has not run yet.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::System.Runtime.CompilerServices.SpecialName]
			public static void hrp()
			{
			}

			/// <summary>
			/// Returns the "DEFAULT" instance built in the static constructor.
			/// </summary>
			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PROPERTIES_GROUP_DISPLAY_Value F4_PGD_DEFAULT
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PROPERTIES_GROUP_DISPLAY_Value.s_default;
				}
			}

			/// <summary>
			/// Returns the TABS value set up in the static constructor.
			/// </summary>
			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PROPERTIES_GROUP_DISPLAY_Value F4_PGD_TABS
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PROPERTIES_GROUP_DISPLAY_Value.s_tabs;
				}
			}

			/// <summary>
			/// Returns the HEADLINE value, the third and last one built.
			/// </summary>
			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PROPERTIES_GROUP_DISPLAY_Value F4_PGD_HEADLINE
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PROPERTIES_GROUP_DISPLAY_Value.s_headline;
				}
			}

			/// <summary>
			/// Passes the name, the Java class object for Localization and both text keys to the
			/// base, then adds this instance to s_collection.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(new byte[] { 176, 52, 97, 97, 106, 97, 104, 101, 97, 1, 166 })]
			public PROPERTIES_GROUP_DISPLAY_Value(string name, string caption, string description) : base(name, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description)
			{
				// Registers under the exact name given. get only finds names whose upper-case form
				// equals this key.
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PROPERTIES_GROUP_DISPLAY_Value.s_collection.put((object)name, (object)this);
			}

			/// <summary>
			/// Runs once: the base-type call, a new map, then DEFAULT, TABS and HEADLINE, so the
			/// map ends with three keys.
			/// </summary>
			[global::IKVM.Attributes.LineNumberTable(new byte[] { 155, 110, 133, 234, 70, 96, 249, 71, 96, 249, 71, 96, 153 })]
			static PROPERTIES_GROUP_DISPLAY_Value()
			{
				global::dramevel.ip.bi.web.metadata.impl.MetadataF4.wo();
				// Must come before the values below, because each one is added to this map when it
				// is built.
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PROPERTIES_GROUP_DISPLAY_Value.s_collection = new global::java.util.HashMap();
				// Text keys here carry a "pgd_" prefix; caption and description share the same
				// key.
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PROPERTIES_GROUP_DISPLAY_Value.s_default = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PROPERTIES_GROUP_DISPLAY_Value("DEFAULT", "pgd_default", "pgd_default");
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PROPERTIES_GROUP_DISPLAY_Value.s_tabs = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PROPERTIES_GROUP_DISPLAY_Value("TABS", "pgd_tabs", "pgd_tabs");
				// HEADLINE is registered under its name, not under pgd_headline, so
				// get("pgd_headline") returns null.
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PROPERTIES_GROUP_DISPLAY_Value.s_headline = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PROPERTIES_GROUP_DISPLAY_Value("HEADLINE", "pgd_headline", "pgd_headline");
			}

			/// <summary>
			/// Case-insensitive lookup over the registered names; for example "Headline"
			/// upper-cases to "HEADLINE" and finds the third value, while an unregistered name
			/// returns null.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(new byte[] { 176, 72, 101, 97, 37, 37, 42 })]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PROPERTIES_GROUP_DISPLAY_Value get(string name)
			{
				object @object;
				// Input is upper-cased with the English locale, so "tabs" finds "TABS". An
				// unregistered name returns null.
				@object = global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PROPERTIES_GROUP_DISPLAY_Value.s_collection.get((object)global::java.lang.String.instancehelper_toUpperCase(name, global::java.util.Locale.ENGLISH));
				return (global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.PROPERTIES_GROUP_DISPLAY_Value)@object;
			}
		}

		/// <summary>
		/// Three fixed values named ONLY_TEXT, ONLY_ICONS and ICONS_AND_TEXT, whose text keys are
		/// the lower-case forms of their names.
		/// </summary>
		[global::IKVM.Attributes.SourceFile("SharedMetadataParameter.java")]
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static)]
		public sealed class DISPLAY_STYLE_Value : global::dramevel.ip.bi.web.metadata.impl.MetadataF4
		{
			internal static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISPLAY_STYLE_Value s_onlyText;
			internal static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISPLAY_STYLE_Value s_onlyIcons;
			internal static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISPLAY_STYLE_Value s_iconsAndText;
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
			private static global::java.util.Map s_collection;
			/// <summary>
			/// Empty body; calling it only makes the static constructor run first.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::System.Runtime.CompilerServices.SpecialName]
			public static void hsn()
			{
			}

			/// <summary>
			/// Returns the "ONLY_TEXT" instance built in the static constructor.
			/// </summary>
			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISPLAY_STYLE_Value F4_DISP_ONLY_TEXT
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISPLAY_STYLE_Value.s_onlyText;
				}
			}

			/// <summary>
			/// Returns the ONLY_ICONS value stored by the static constructor.
			/// </summary>
			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISPLAY_STYLE_Value F4_DISP_ONLY_ICONS
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISPLAY_STYLE_Value.s_onlyIcons;
				}
			}

			/// <summary>
			/// Returns the ICONS_AND_TEXT value, the last of the three built.
			/// </summary>
			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISPLAY_STYLE_Value F4_DISP_ICONS_AND_TEXT
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISPLAY_STYLE_Value.s_iconsAndText;
				}
			}

			/// <summary>
			/// Passes the name, the Java class object for Localization and both text keys to the
			/// base, then puts this instance into s_collection under its name.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(new byte[] { 164, 17, 97, 97, 106, 97, 104, 101, 97, 1, 166 })]
			public DISPLAY_STYLE_Value(string name, string caption, string description) : base(name, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description)
			{
				// Self-registration under the name unchanged; a second value with the same name
				// would replace the first for lookups.
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISPLAY_STYLE_Value.s_collection.put((object)name, (object)this);
			}

			/// <summary>
			/// Runs once before first use: the base-type call, the map, then ONLY_TEXT, ONLY_ICONS
			/// and ICONS_AND_TEXT in that order.
			/// </summary>
			[global::IKVM.Attributes.LineNumberTable(new byte[] { 158, 119, 69, 234, 70, 96, 249, 72, 96, 249, 71, 96, 153 })]
			static DISPLAY_STYLE_Value()
			{
				global::dramevel.ip.bi.web.metadata.impl.MetadataF4.wo();
				// Initialized before the values because their constructors write into it.
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISPLAY_STYLE_Value.s_collection = new global::java.util.HashMap();
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISPLAY_STYLE_Value.s_onlyText = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISPLAY_STYLE_Value("ONLY_TEXT", "only_text", "only_text");
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISPLAY_STYLE_Value.s_onlyIcons = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISPLAY_STYLE_Value("ONLY_ICONS", "only_icons", "only_icons");
				// Both text arguments are icons_and_text, the name in lower case; only the
				// upper-case name is used as the map key.
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISPLAY_STYLE_Value.s_iconsAndText = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISPLAY_STYLE_Value("ICONS_AND_TEXT", "icons_and_text", "icons_and_text");
			}

			/// <summary>
			/// Returns the registered instance for the upper-cased name. Example: "Only_Icons"
			/// becomes "ONLY_ICONS" and returns F4_DISP_ONLY_ICONS's object; "only icons" with a
			/// space returns null.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
			[global::IKVM.Attributes.LineNumberTable(new byte[] { 164, 37, 101, 97, 37, 37, 42 })]
			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISPLAY_STYLE_Value get(string name)
			{
				object @object;
				// "icons_and_text" upper-cases to "ICONS_AND_TEXT" and matches; any name not
				// registered gives null.
				@object = global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISPLAY_STYLE_Value.s_collection.get((object)global::java.lang.String.instancehelper_toUpperCase(name, global::java.util.Locale.ENGLISH));
				return (global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DISPLAY_STYLE_Value)@object;
			}
		}

		/// <summary>
		/// Four fixed values named QUERYVIEW, COLUMNS, ROWS and FREE. This is the only shown set
		/// whose constructor passes SharedText instead of Localization to the base.
		/// </summary>
		[global::IKVM.Attributes.SourceFile("SharedMetadataParameter.java")]
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static)]
		public sealed class NAVIGATION_BLOCK_CONTENT_Value : global::dramevel.ip.bi.web.metadata.impl.MetadataF4
		{
			internal static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NAVIGATION_BLOCK_CONTENT_Value s_queryView;
			internal static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NAVIGATION_BLOCK_CONTENT_Value s_columns;
			internal static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NAVIGATION_BLOCK_CONTENT_Value s_rows;
			/// <summary>
			/// Holds FREE, the last value built, which is returned by F4_NAV_FREE.
			/// </summary>
			internal static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NAVIGATION_BLOCK_CONTENT_Value s_free;
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
			private static global::java.util.Map s_collection;
			/// <summary>
			/// Empty body; calling it makes the static constructor run first, so all four values
			/// are built afterwards.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::System.Runtime.CompilerServices.SpecialName]
			public static void irx()
			{
			}

			/// <summary>
			/// Returns the "QUERYVIEW" instance built in the static constructor.
			/// </summary>
			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NAVIGATION_BLOCK_CONTENT_Value F4_NAV_QUERYVIEW
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NAVIGATION_BLOCK_CONTENT_Value.s_queryView;
				}
			}

			/// <summary>
			/// Returns the COLUMNS value; its text key differs from its name, so only "columns" in
			/// some letter case reaches it through get.
			/// </summary>
			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NAVIGATION_BLOCK_CONTENT_Value F4_NAV_COLUMNS
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NAVIGATION_BLOCK_CONTENT_Value.s_columns;
				}
			}

			/// <summary>
			/// Returns the ROWS value built in the static constructor.
			/// </summary>
			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NAVIGATION_BLOCK_CONTENT_Value F4_NAV_ROWS
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NAVIGATION_BLOCK_CONTENT_Value.s_rows;
				}
			}

			/// <summary>
			/// Returns the FREE value, the fourth one built.
			/// </summary>
			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NAVIGATION_BLOCK_CONTENT_Value F4_NAV_FREE
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NAVIGATION_BLOCK_CONTENT_Value.s_free;
				}
			}

			/// <summary>
			/// The second base argument is the Java class object for SharedText, taken from its
			/// .NET type handle; the name, caption and description are passed on unchanged.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.LineNumberTable(new byte[] { 208, 33, 121, 97, 97, 106, 97, 104, 101, 97, 1, 166 })]
			public NAVIGATION_BLOCK_CONTENT_Value(string name, string caption, string description) : base(name, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.shared.SharedText).TypeHandle), caption, description)
			{
				// Registers under the exact name; get matches only upper-case keys.
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NAVIGATION_BLOCK_CONTENT_Value.s_collection.put((object)name, (object)this);
			}

			/// <summary>
			/// Runs once: the base-type call, a new map, then QUERYVIEW, COLUMNS, ROWS and FREE,
			/// leaving four keys.
			/// </summary>
			[global::IKVM.Attributes.LineNumberTable(new byte[] { 151, 31, 165, 234, 70, 96, 249, 71, 96, 249, 71, 96, 249, 71, 96, 153 })]
			static NAVIGATION_BLOCK_CONTENT_Value()
			{
				global::dramevel.ip.bi.web.metadata.impl.MetadataF4.wo();
				// Must exist before the four values are built, since each constructor adds itself
				// to this map.
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NAVIGATION_BLOCK_CONTENT_Value.s_collection = new global::java.util.HashMap();
				// The text keys are passed as they stand and looked up in SharedText; caption and
				// description use the same key.
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NAVIGATION_BLOCK_CONTENT_Value.s_queryView = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NAVIGATION_BLOCK_CONTENT_Value("QUERYVIEW", "0265_queryview", "0265_queryview");
				// The text key 0057_cols is not a map key: get("cols") upper-cases to COLS and
				// returns null, while get("Columns") finds this value.
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NAVIGATION_BLOCK_CONTENT_Value.s_columns = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NAVIGATION_BLOCK_CONTENT_Value("COLUMNS", "0057_cols", "0057_cols");
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NAVIGATION_BLOCK_CONTENT_Value.s_rows = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NAVIGATION_BLOCK_CONTENT_Value("ROWS", "0056_rows", "0056_rows");
				// FREE uses 0058_free for both caption and description, like the other three
				// values.
				global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NAVIGATION_BLOCK_CONTENT_Value.s_free = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NAVIGATION_BLOCK_CONTENT_Value("FREE", "0058_free", "0058_free");
			}

			/// <summary>
			/// Lookup over the four names after English-locale upper-casing; "QueryView" becomes
			/// "QUERYVIEW" and returns F4_NAV_QUERYVIEW's object.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
			[global::IKVM.Attributes.LineNumberTable(new byte[] { 208, 33, 141, 101, 97, 37, 37, 42 })]
			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NAVIGATION_BLOCK_CONTENT_Value get(string name)
			{
				object @object;
				// Lookup ignores case through English-locale upper-casing, so "rows" finds "ROWS".
				// A name outside the four returns null.
				@object = global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NAVIGATION_BLOCK_CONTENT_Value.s_collection.get((object)global::java.lang.String.instancehelper_toUpperCase(name, global::java.util.Locale.ENGLISH));
				return (global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NAVIGATION_BLOCK_CONTENT_Value)@object;
			}
		}

		[global::IKVM.Attributes.SourceFile("SharedMetadataParameter.java")]
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static)]
		public sealed partial class RESULT_VISIBILITY_Value : global::dramevel.ip.bi.web.metadata.impl.MetadataF4
		{
			/// <summary>
			/// The three internal fields below back the F4_RV_ properties; each getter reads its
			/// field every time it is called.
			/// </summary>
			internal static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_VISIBILITY_Value s_visible;
			internal static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_VISIBILITY_Value s_hidden;
			internal static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_VISIBILITY_Value s_conditional;
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
			private static global::java.util.Map s_collection;
			/// <summary>
			/// Empty body, with NoInlining keeping each call in place.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::System.Runtime.CompilerServices.SpecialName]
			public static void itb()
			{
			}

			/// <summary>
			/// Returns the instance stored in s_visible; the sibling properties return s_hidden and
			/// s_conditional.
			/// </summary>
			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_VISIBILITY_Value F4_RV_VISIBLE
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_VISIBILITY_Value.s_visible;
				}
			}

			/// <summary>
			/// Returns the instance held in s_hidden at the time of the call.
			/// </summary>
			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_VISIBILITY_Value F4_RV_HIDDEN
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_VISIBILITY_Value.s_hidden;
				}
			}

			/// <summary>
			/// Returns the instance held in s_conditional at the time of the call.
			/// </summary>
			public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_VISIBILITY_Value F4_RV_CONDITIONAL
			{
				[global::IKVM.Attributes.HideFromJava]
				get
				{
					return global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_VISIBILITY_Value.s_conditional;
				}
			}
		}
	}
}

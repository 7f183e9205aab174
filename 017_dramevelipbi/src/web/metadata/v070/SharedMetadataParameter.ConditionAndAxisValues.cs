/*
 * Defines closed sets of named metadata values, one nested class per set, each built on MetadataF4
 * and used much like an enum. In each class the static constructor first creates a HashMap and
 * then constructs the fixed instances. Each constructor registers its instance in that map under
 * its name, so the map must exist before the first instance is built. get(name) upper-cases the
 * argument with the English locale, looks it up and returns null for an unknown name. Where
 * present, static F4_ properties hand out the fixed instances directly.
 */
namespace dramevel.ip.bi.web.metadata.v070
{
	
	
	public partial class SharedMetadataParameter : java.lang.Object
	{
		
		
		public sealed partial class RESULT_VISIBILITY_Value : global::dramevel.ip.bi.web.metadata.impl.MetadataF4
		{
			
			/// <summary>
			/// Only the argument is upper-cased; stored keys are kept exactly as passed to the
			/// constructor. So get("hidden") and get("Hidden") both find HIDDEN, while a value
			/// built with a lower-case name could never be found. Locale.ENGLISH keeps the
			/// upper-casing the same under any default locale. The cast cannot fail, because only
			/// this class's constructor writes to the map, and a missing key casts to null.
			/// </summary>
			[global::IKVM.Attributes.LineNumberTable(new byte[] {
				176, 211, 101, 97, 37, 37, 42
			})]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static SharedMetadataParameter.RESULT_VISIBILITY_Value get(string name)
			{
				return (SharedMetadataParameter.RESULT_VISIBILITY_Value)SharedMetadataParameter.RESULT_VISIBILITY_Value.s_collection.get(global::java.lang.String.instancehelper_toUpperCase(name, global::java.util.Locale.ENGLISH));
			}
			
			/// <summary>
			/// Every construction registers the new instance, including one made from outside
			/// through this public constructor. A second instance with an existing name replaces
			/// the earlier map entry, but the static fields set at load still point to the original
			/// object.
			/// </summary>
			[global::IKVM.Attributes.LineNumberTable(new byte[] {
				176, 191, 97, 97, 106, 97, 104, 101, 
				97, 1, 166
			})]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public RESULT_VISIBILITY_Value(string name, string caption, string description) : 
					base(name, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description)
			{
				SharedMetadataParameter.RESULT_VISIBILITY_Value.s_collection.put(name, this);
			}
			
			/// <summary>
			/// Runs once, before the first use of any static member such as get. The map is created
			/// ahead of the three instances because their constructors write into it; creating it
			/// later would make the first constructor fail on a null map.
			/// </summary>
			[global::IKVM.Attributes.LineNumberTable(new byte[] {
				155, 75, 101, 234, 70, 96, 249, 71, 
				96, 249, 71, 96, 153
			})]
			static RESULT_VISIBILITY_Value()
			{
				global::dramevel.ip.bi.web.metadata.impl.MetadataF4.wo();
				SharedMetadataParameter.RESULT_VISIBILITY_Value.s_collection = new global::java.util.HashMap();
				SharedMetadataParameter.RESULT_VISIBILITY_Value.s_visible = new SharedMetadataParameter.RESULT_VISIBILITY_Value("VISIBLE", "result_visib_visible_cap", "result_visib_visible_desc");
				SharedMetadataParameter.RESULT_VISIBILITY_Value.s_hidden = new SharedMetadataParameter.RESULT_VISIBILITY_Value("HIDDEN", "result_visib_hidden_cap", "result_visib_hidden_desc");
				SharedMetadataParameter.RESULT_VISIBILITY_Value.s_conditional = new SharedMetadataParameter.RESULT_VISIBILITY_Value("CONDITIONAL", "result_visibility_cond_cap", "result_visib_cond_desc");
			}
		}
		
		
		/// <summary>
		/// Holds the four choices NONE, ROWS, COLUMNS and BOTH. Like its siblings, it keeps one
		/// private name map and one internal field per value, and the F4_ properties below give
		/// public read access to those fields.
		/// </summary>
		[global::IKVM.Attributes.SourceFile("SharedMetadataParameter.java")]
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static)]
		public sealed class AXIS_TO_APPLY_ALERT_LEVELS_Value : global::dramevel.ip.bi.web.metadata.impl.MetadataF4
		{
			
			/// <summary>
			/// The F4_ getters only return the stored field. Reading them runs the static
			/// constructor first, so outside callers always see the fields already set.
			/// </summary>
			public static SharedMetadataParameter.AXIS_TO_APPLY_ALERT_LEVELS_Value F4_NONE
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return SharedMetadataParameter.AXIS_TO_APPLY_ALERT_LEVELS_Value.s_none;
				}
			}
			
			public static SharedMetadataParameter.AXIS_TO_APPLY_ALERT_LEVELS_Value F4_COLUMNS
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return SharedMetadataParameter.AXIS_TO_APPLY_ALERT_LEVELS_Value.s_columns;
				}
			}
			
			public static SharedMetadataParameter.AXIS_TO_APPLY_ALERT_LEVELS_Value F4_ROWS
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return SharedMetadataParameter.AXIS_TO_APPLY_ALERT_LEVELS_Value.s_rows;
				}
			}
			
			public static SharedMetadataParameter.AXIS_TO_APPLY_ALERT_LEVELS_Value F4_BOTH
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return SharedMetadataParameter.AXIS_TO_APPLY_ALERT_LEVELS_Value.s_both;
				}
			}
			
			/// <summary>
			/// The name given here becomes the lookup key unchanged, so it must already be upper
			/// case to be reachable through get.
			/// </summary>
			[global::IKVM.Attributes.LineNumberTable(new byte[] {
				182, 39, 97, 97, 106, 97, 104, 101, 
				97, 1, 166
			})]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public AXIS_TO_APPLY_ALERT_LEVELS_Value(string name, string caption, string description) : 
					base(name, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description)
			{
				SharedMetadataParameter.AXIS_TO_APPLY_ALERT_LEVELS_Value.s_collection.put(name, this);
			}
			
			/// <summary>
			/// The instances are created in the order NONE, ROWS, COLUMNS, BOTH, which differs from
			/// the order of the fields and properties; only creating the map first matters.
			/// </summary>
			[global::IKVM.Attributes.LineNumberTable(new byte[] {
				153, 241, 69, 202, 96, 249, 69, 96, 
				249, 69, 96, 249, 70, 96, 153
			})]
			static AXIS_TO_APPLY_ALERT_LEVELS_Value()
			{
				global::dramevel.ip.bi.web.metadata.impl.MetadataF4.wo();
				SharedMetadataParameter.AXIS_TO_APPLY_ALERT_LEVELS_Value.s_collection = new global::java.util.HashMap();
				SharedMetadataParameter.AXIS_TO_APPLY_ALERT_LEVELS_Value.s_none = new SharedMetadataParameter.AXIS_TO_APPLY_ALERT_LEVELS_Value("NONE", "axis_to_apply_none_cap", "axis_to_apply_none_desc");
				SharedMetadataParameter.AXIS_TO_APPLY_ALERT_LEVELS_Value.s_rows = new SharedMetadataParameter.AXIS_TO_APPLY_ALERT_LEVELS_Value("ROWS", "axis_to_apply_rows_cap", "axis_to_apply_rows_desc");
				SharedMetadataParameter.AXIS_TO_APPLY_ALERT_LEVELS_Value.s_columns = new SharedMetadataParameter.AXIS_TO_APPLY_ALERT_LEVELS_Value("COLUMNS", "axis_to_apply_columns_cap", "axis_to_apply_columns_desc");
				SharedMetadataParameter.AXIS_TO_APPLY_ALERT_LEVELS_Value.s_both = new SharedMetadataParameter.AXIS_TO_APPLY_ALERT_LEVELS_Value("BOTH", "axis_to_apply_both_cap", "axis_to_apply_both_desc");
			}
			
			/// <summary>
			/// For example, get("both") upper-cases to "BOTH" and returns the same object as
			/// F4_BOTH, while get("either") returns null.
			/// </summary>
			[global::IKVM.Attributes.LineNumberTable(new byte[] {
				182, 59, 101, 97, 37, 37, 42
			})]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static SharedMetadataParameter.AXIS_TO_APPLY_ALERT_LEVELS_Value get(string name)
			{
				return (SharedMetadataParameter.AXIS_TO_APPLY_ALERT_LEVELS_Value)SharedMetadataParameter.AXIS_TO_APPLY_ALERT_LEVELS_Value.s_collection.get(global::java.lang.String.instancehelper_toUpperCase(name, global::java.util.Locale.ENGLISH));
			}
			
			
			/// <summary>
			/// The static constructor sets these fields, and internal visibility lets other types
			/// in this assembly read them without going through the properties.
			/// </summary>
			internal static SharedMetadataParameter.AXIS_TO_APPLY_ALERT_LEVELS_Value s_none;
			
			
			internal static SharedMetadataParameter.AXIS_TO_APPLY_ALERT_LEVELS_Value s_columns;
			
			
			internal static SharedMetadataParameter.AXIS_TO_APPLY_ALERT_LEVELS_Value s_rows;
			
			
			internal static SharedMetadataParameter.AXIS_TO_APPLY_ALERT_LEVELS_Value s_both;
			
			
			/// <summary>
			/// Maps each registered name to its instance; it is private, so get is the only
			/// name-based access from outside this class.
			/// </summary>
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
			private static global::java.util.Map s_collection;
		}
		
		
		/// <summary>
		/// Five states: ACTIVE, INACTIVE, GEOMETRY, COMPETITION and INCOMPLETE, each reachable by
		/// name through get or directly through an F4_ property.
		/// </summary>
		[global::IKVM.Attributes.SourceFile("SharedMetadataParameter.java")]
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static)]
		public sealed class CONDITION_STATE_Value : global::dramevel.ip.bi.web.metadata.impl.MetadataF4
		{
			
			public static SharedMetadataParameter.CONDITION_STATE_Value F4_ACTIVE
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return SharedMetadataParameter.CONDITION_STATE_Value.s_active;
				}
			}
			
			public static SharedMetadataParameter.CONDITION_STATE_Value F4_INACTIVE
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return SharedMetadataParameter.CONDITION_STATE_Value.s_inactive;
				}
			}
			
			/// <summary>
			/// Returns the instance registered under the name "GEOMETRY", so get("geometry") yields
			/// this same object; likewise F4_COMPETITION matches the name "COMPETITION".
			/// </summary>
			public static SharedMetadataParameter.CONDITION_STATE_Value F4_LIST_GEOMETRY
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return SharedMetadataParameter.CONDITION_STATE_Value.s_geometry;
				}
			}
			
			public static SharedMetadataParameter.CONDITION_STATE_Value F4_COMPETITION
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return SharedMetadataParameter.CONDITION_STATE_Value.s_competition;
				}
			}
			
			public static SharedMetadataParameter.CONDITION_STATE_Value F4_INCOMPLETE
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return SharedMetadataParameter.CONDITION_STATE_Value.s_incomplete;
				}
			}
			
			/// <summary>
			/// With the five names from the static constructor in the map, get("Active") returns
			/// the F4_ACTIVE object and get("paused") returns null.
			/// </summary>
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
			[global::IKVM.Attributes.LineNumberTable(new byte[] {
				180, 246, 101, 97, 37, 37, 42
			})]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static SharedMetadataParameter.CONDITION_STATE_Value get(string name)
			{
				return (SharedMetadataParameter.CONDITION_STATE_Value)SharedMetadataParameter.CONDITION_STATE_Value.s_collection.get(global::java.lang.String.instancehelper_toUpperCase(name, global::java.util.Locale.ENGLISH));
			}
			
			/// <summary>
			/// The base constructor runs first with the name, the Localization class, the caption
			/// and the description. The map entry is added only after that base construction
			/// succeeds, so a failing base call leaves nothing registered.
			/// </summary>
			[global::IKVM.Attributes.LineNumberTable(new byte[] {
				180, 226, 97, 97, 106, 97, 104, 101, 
				97, 1, 166
			})]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public CONDITION_STATE_Value(string name, string caption, string description) : 
					base(name, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description)
			{
				SharedMetadataParameter.CONDITION_STATE_Value.s_collection.put(name, this);
			}
			
			/// <summary>
			/// Each of the five constructor calls sets one field and adds one map entry, so
			/// afterwards the map holds exactly five entries unless more instances are built
			/// elsewhere.
			/// </summary>
			[global::IKVM.Attributes.LineNumberTable(new byte[] {
				154, 68, 133, 202, 96, 249, 69, 96, 
				249, 69, 96, 249, 69, 96, 249, 69, 
				96, 153
			})]
			static CONDITION_STATE_Value()
			{
				global::dramevel.ip.bi.web.metadata.impl.MetadataF4.wo();
				SharedMetadataParameter.CONDITION_STATE_Value.s_collection = new global::java.util.HashMap();
				SharedMetadataParameter.CONDITION_STATE_Value.s_active = new SharedMetadataParameter.CONDITION_STATE_Value("ACTIVE", "active_cap", "active_desc");
				SharedMetadataParameter.CONDITION_STATE_Value.s_inactive = new SharedMetadataParameter.CONDITION_STATE_Value("INACTIVE", "inactive_cap", "inactive_desc");
				SharedMetadataParameter.CONDITION_STATE_Value.s_geometry = new SharedMetadataParameter.CONDITION_STATE_Value("GEOMETRY", "geometry_cap", "geometry_desc");
				SharedMetadataParameter.CONDITION_STATE_Value.s_competition = new SharedMetadataParameter.CONDITION_STATE_Value("COMPETITION", "completion_cap", "completion_desc");
				SharedMetadataParameter.CONDITION_STATE_Value.s_incomplete = new SharedMetadataParameter.CONDITION_STATE_Value("INCOMPLETE", "incomplete_cap", "incomplete_desc");
			}
			
			
			internal static SharedMetadataParameter.CONDITION_STATE_Value s_active;
			
			
			internal static SharedMetadataParameter.CONDITION_STATE_Value s_inactive;
			
			
			internal static SharedMetadataParameter.CONDITION_STATE_Value s_geometry;
			
			
			internal static SharedMetadataParameter.CONDITION_STATE_Value s_competition;
			
			
			internal static SharedMetadataParameter.CONDITION_STATE_Value s_incomplete;
			
			
			/// <summary>
			/// Keyed by the upper-case names passed to the constructor; later registrations under
			/// an existing name overwrite the entry.
			/// </summary>
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
			private static global::java.util.Map s_collection;
		}
		
		
		/// <summary>
		/// Two action kinds, STANDARD and DIALOG; unlike the other sets, each passes one string as
		/// both its caption and its description.
		/// </summary>
		[global::IKVM.Attributes.SourceFile("SharedMetadataParameter.java")]
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static)]
		public sealed class ACTION_TYPE_Value : global::dramevel.ip.bi.web.metadata.impl.MetadataF4
		{
			
			public static SharedMetadataParameter.ACTION_TYPE_Value F4_STANDARD
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return SharedMetadataParameter.ACTION_TYPE_Value.s_standard;
				}
			}
			
			public static SharedMetadataParameter.ACTION_TYPE_Value F4_DIALOG
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return SharedMetadataParameter.ACTION_TYPE_Value.s_dialog;
				}
			}
			
			/// <summary>
			/// Registration follows the same rule as the sibling classes: the map key is the name
			/// exactly as given.
			/// </summary>
			[global::IKVM.Attributes.LineNumberTable(new byte[] {
				163, 184, 97, 97, 106, 97, 104, 101, 
				97, 1, 166
			})]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ACTION_TYPE_Value(string name, string caption, string description) : 
					base(name, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description)
			{
				SharedMetadataParameter.ACTION_TYPE_Value.s_collection.put(name, this);
			}
			
			/// <summary>
			/// The map is created before STANDARD and DIALOG, whose constructors put their entries
			/// into it.
			/// </summary>
			[global::IKVM.Attributes.LineNumberTable(new byte[] {
				158, 139, 133, 234, 70, 96, 249, 71, 
				96, 153
			})]
			static ACTION_TYPE_Value()
			{
				global::dramevel.ip.bi.web.metadata.impl.MetadataF4.wo();
				SharedMetadataParameter.ACTION_TYPE_Value.s_collection = new global::java.util.HashMap();
				SharedMetadataParameter.ACTION_TYPE_Value.s_standard = new SharedMetadataParameter.ACTION_TYPE_Value("STANDARD", "0325_standard", "0325_standard");
				SharedMetadataParameter.ACTION_TYPE_Value.s_dialog = new SharedMetadataParameter.ACTION_TYPE_Value("DIALOG", "0326_dialog", "0326_dialog");
			}
			
			/// <summary>
			/// With only two entries, get("dialog") returns the F4_DIALOG object and any other
			/// name, such as get("popup"), returns null.
			/// </summary>
			[global::IKVM.Attributes.LineNumberTable(new byte[] {
				163, 204, 101, 97, 37, 37, 42
			})]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
			public static SharedMetadataParameter.ACTION_TYPE_Value get(string name)
			{
				return (SharedMetadataParameter.ACTION_TYPE_Value)SharedMetadataParameter.ACTION_TYPE_Value.s_collection.get(global::java.lang.String.instancehelper_toUpperCase(name, global::java.util.Locale.ENGLISH));
			}
			
			
			/// <summary>
			/// Set once by the static constructor and read through F4_STANDARD and F4_DIALOG.
			/// </summary>
			internal static SharedMetadataParameter.ACTION_TYPE_Value s_standard;
			
			
			internal static SharedMetadataParameter.ACTION_TYPE_Value s_dialog;
			
			
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
			private static global::java.util.Map s_collection;
		}
		
		
		/// <summary>
		/// Two values, INCLUDING and EXCLUDING, each with its own caption and description key.
		/// </summary>
		[global::IKVM.Attributes.SourceFile("SharedMetadataParameter.java")]
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static)]
		public sealed class RANGE_SELECTION_SIGN_Value : global::dramevel.ip.bi.web.metadata.impl.MetadataF4
		{
			
			public static SharedMetadataParameter.RANGE_SELECTION_SIGN_Value F4_INCLUDING
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return SharedMetadataParameter.RANGE_SELECTION_SIGN_Value.s_including;
				}
			}
			
			public static SharedMetadataParameter.RANGE_SELECTION_SIGN_Value F4_EXCLUDING
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return SharedMetadataParameter.RANGE_SELECTION_SIGN_Value.s_excluding;
				}
			}
			
			/// <summary>
			/// Adds the instance to this class's own map, which is kept separate from the maps of
			/// the other value classes.
			/// </summary>
			[global::IKVM.Attributes.LineNumberTable(new byte[] {
				173, 177, 97, 97, 106, 97, 104, 101, 
				97, 1, 166
			})]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public RANGE_SELECTION_SIGN_Value(string name, string caption, string description) : 
					base(name, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description)
			{
				SharedMetadataParameter.RANGE_SELECTION_SIGN_Value.s_collection.put(name, this);
			}
			
			/// <summary>
			/// The map is created before the two instances, because their constructors register
			/// into it.
			/// </summary>
			[global::IKVM.Attributes.LineNumberTable(new byte[] {
				156, 13, 165, 234, 70, 96, 249, 71, 
				96, 153
			})]
			static RANGE_SELECTION_SIGN_Value()
			{
				global::dramevel.ip.bi.web.metadata.impl.MetadataF4.wo();
				SharedMetadataParameter.RANGE_SELECTION_SIGN_Value.s_collection = new global::java.util.HashMap();
				SharedMetadataParameter.RANGE_SELECTION_SIGN_Value.s_including = new SharedMetadataParameter.RANGE_SELECTION_SIGN_Value("INCLUDING", "RangeSignIncluding_capt", "RangeSignIncluding_desc");
				SharedMetadataParameter.RANGE_SELECTION_SIGN_Value.s_excluding = new SharedMetadataParameter.RANGE_SELECTION_SIGN_Value("EXCLUDING", "RangeSignExcluding_capt", "RangeSignExcluding_desc");
			}
			
			/// <summary>
			/// For example, get("excluding") becomes "EXCLUDING" and returns the F4_EXCLUDING
			/// object, while get("exclude") has no entry and returns null.
			/// </summary>
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
			[global::IKVM.Attributes.LineNumberTable(new byte[] {
				173, 197, 101, 97, 37, 37, 42
			})]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static SharedMetadataParameter.RANGE_SELECTION_SIGN_Value get(string name)
			{
				return (SharedMetadataParameter.RANGE_SELECTION_SIGN_Value)SharedMetadataParameter.RANGE_SELECTION_SIGN_Value.s_collection.get(global::java.lang.String.instancehelper_toUpperCase(name, global::java.util.Locale.ENGLISH));
			}
			
			
			internal static SharedMetadataParameter.RANGE_SELECTION_SIGN_Value s_including;
			
			
			internal static SharedMetadataParameter.RANGE_SELECTION_SIGN_Value s_excluding;
			
			
			/// <summary>
			/// Holds the INCLUDING and EXCLUDING entries by name.
			/// </summary>
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
			private static global::java.util.Map s_collection;
		}
		
		
		/// <summary>
		/// Three values: ROWS, COLUMNS and FREE. They are separate objects from the ROWS and
		/// COLUMNS of AXIS_TO_APPLY_ALERT_LEVELS_Value, and each class has its own map, so values
		/// from the two classes are not interchangeable.
		/// </summary>
		[global::IKVM.Attributes.SourceFile("SharedMetadataParameter.java")]
		[global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Static)]
		public sealed class AXIS_Value : global::dramevel.ip.bi.web.metadata.impl.MetadataF4
		{
			
			public static SharedMetadataParameter.AXIS_Value F4_ROWS
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return SharedMetadataParameter.AXIS_Value.s_rows;
				}
			}
			
			public static SharedMetadataParameter.AXIS_Value F4_COLUMNS
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return SharedMetadataParameter.AXIS_Value.s_columns;
				}
			}
			
			public static SharedMetadataParameter.AXIS_Value F4_FREE
			{
				[global::IKVM.Attributes.HideFromJava()]
				get
				{
					return SharedMetadataParameter.AXIS_Value.s_free;
				}
			}
			
			/// <summary>
			/// Registers under the given name, so the three fixed instances are keyed "ROWS",
			/// "COLUMNS" and "FREE".
			/// </summary>
			[global::IKVM.Attributes.LineNumberTable(new byte[] {
				172, 36, 97, 97, 106, 97, 104, 101, 
				97, 1, 166
			})]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public AXIS_Value(string name, string caption, string description) : 
					base(name, global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description)
			{
				SharedMetadataParameter.AXIS_Value.s_collection.put(name, this);
			}
			
			/// <summary>
			/// The map must exist before the three instances are built, since each constructor
			/// writes into it.
			/// </summary>
			[global::IKVM.Attributes.LineNumberTable(new byte[] {
				156, 114, 133, 234, 70, 96, 249, 71, 
				96, 249, 71, 96, 153
			})]
			static AXIS_Value()
			{
				global::dramevel.ip.bi.web.metadata.impl.MetadataF4.wo();
				SharedMetadataParameter.AXIS_Value.s_collection = new global::java.util.HashMap();
				SharedMetadataParameter.AXIS_Value.s_rows = new SharedMetadataParameter.AXIS_Value("ROWS", "axis_Rows", "axis_Rows");
				SharedMetadataParameter.AXIS_Value.s_columns = new SharedMetadataParameter.AXIS_Value("COLUMNS", "axis_Columns", "axis_Columns");
				SharedMetadataParameter.AXIS_Value.s_free = new SharedMetadataParameter.AXIS_Value("FREE", "axis_Free", "axis_Free");
			}
			
			/// <summary>
			/// Returns only AXIS_Value instances: get("both") returns null here even though
			/// AXIS_TO_APPLY_ALERT_LEVELS_Value registers BOTH.
			/// </summary>
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
			[global::IKVM.Attributes.LineNumberTable(new byte[] {
				172, 56, 101, 97, 37, 37, 42
			})]
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public static SharedMetadataParameter.AXIS_Value get(string name)
			{
				return (SharedMetadataParameter.AXIS_Value)SharedMetadataParameter.AXIS_Value.s_collection.get(global::java.lang.String.instancehelper_toUpperCase(name, global::java.util.Locale.ENGLISH));
			}
			
			
			internal static SharedMetadataParameter.AXIS_Value s_rows;
			
			
			internal static SharedMetadataParameter.AXIS_Value s_columns;
			
			
			internal static SharedMetadataParameter.AXIS_Value s_free;
			
			
			/// <summary>
			/// Private name map for this class; get reads it and only the constructor writes it.
			/// </summary>
			[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
			private static global::java.util.Map s_collection;
		}
	}
}

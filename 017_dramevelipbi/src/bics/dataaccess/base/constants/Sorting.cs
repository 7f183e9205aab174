using System;
using java.util;

namespace dramevel.ip.bi.bics.dataaccess.@base.constants
{

	/// <summary>
	/// The Sorting class models object oriented all the constants that come into play in the context of a sorting definition.
	/// </summary>
	public class Sorting : global::java.lang.Object
	{
	  /// <summary>
	  /// Direction, Type and PredefinedSortingType each keep their own name lookup filled by their
	  /// constructors.
	  /// </summary>
	  public Sorting()
	  {
	  }

		/// <summary>
		/// Defines the direction of a sorting. </summary>
		public sealed class Direction : global::dramevel.ip.bi.@base.constants.Constant
		{
			
			/// <summary>
			///                 Sort members in ascending order (A-Z). This is the default.
			///             </summary>
			public static Sorting.Direction ASCENDING
			{
                get
                {
                    return s_ascending;
                }
			}
			/// <summary>
			/// Set only in the static constructor; the property returns this field.
			/// </summary>
			internal static Sorting.Direction s_ascending;
			
			/// <summary>
			///                 Sort members in descending order (Z-A).
			///             </summary>
			public static Sorting.Direction DESCENDING
			{
                get
                {
                    return s_descending;
                }
			}
			internal static Sorting.Direction s_descending;
			
			/// <summary>
			/// Each constant adds itself in its constructor, so the map has to be initialized
			/// before the static constructor creates instances; this field initializer runs first.
			/// </summary>
			private static global::java.util.Map s_lookup = new global::java.util.TreeMap();
			
			private Direction(string name, global::java.lang.Class sharedResourceClass, string @string) : base(name, sharedResourceClass, @string)
			{
				// Each access to the shared map is locked so that registering constants and
				// looking them up do not overlap.
				lock (s_lookup)
				{
					// Registering the same name twice would replace the earlier entry, so names
					// must be unique within the class.
					s_lookup.put(name, this);
				}
			}
			
			/// <summary>
			/// Returns the constant matching the passed name
			/// </summary>
			/// <param name="name"></param>
			/// <returns> matching constant or null if there is no match </returns>
			public static Sorting.Direction get(string name)
			{
				// "HIERARCHY" is not a Direction name but is mapped to ASCENDING; every other
				// unknown name gives null.
				if (string.Equals("HIERARCHY", name))
				{
					return ASCENDING;
				}
				lock (s_lookup)
				{
					return (Sorting.Direction) s_lookup.@get(name);
				}
			}
			
			/// <summary>
			/// Returns all subclass instances defined in this class.
			/// <para>
			/// <b>NOTE: Clients should never modify this array !</b>
			/// </para>
			/// </summary>
			/// <returns> the subclass instances defined in this class </returns>
			public static Sorting.Direction[] getAllConstants()
			{
				lock (s_lookup)
				{
					// The array is built fresh on each call in TreeMap key order, here ASCENDING
					// and then DESCENDING.
					return (Sorting.Direction[]) s_lookup.values().toArray(new Sorting.Direction[0]);
				}
			}
			
			/// <summary>
			/// Returns the direction that is the "opposite" of 'this' direction.
			/// </summary>
			/// <returns> the reverse of 'this' direction </returns>
			public Sorting.Direction getReverseDirection()
			{
				// Comparison is by reference, since each constant exists as exactly one instance.
				if ((object)this == (object)ASCENDING)
				{
					return DESCENDING;
				}
				if ((object)this == (object)DESCENDING)
				{
					return ASCENDING;
				}
				// A direction that is neither of the two known constants is returned as its own
				// reverse.
				return this;
			}
			
			/// <summary>
			/// The shared text class together with the lowercase key give each direction its
			/// display text.
			/// </summary>
			static Direction()
			{
				s_ascending = new Sorting.Direction("ASCENDING", ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.shared.SharedText).TypeHandle), "ascending");
				s_descending = new Sorting.Direction("DESCENDING", ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.shared.SharedText).TypeHandle), "descending");
			}
		}
		
		/// <summary>
		/// Defines the type of a sorting. Its sole purpose is to limit the sorting to a certain context.
		/// </summary>
		public sealed class Type : global::dramevel.ip.bi.@base.constants.Constant
		{
			
			/// <summary>
			///                 Data cell sorting
			///             </summary>
            public static Type DATA_CELL_VALUE
            {
                get
                {
                    return s_dataCellValue;
                }
			}
			internal static Sorting.Type s_dataCellValue;
			
			/// <summary>
			///                 Sorting of selection options
			///             </summary>
            public static Type SELECTION
            {
                get
                {
                    return s_selection;
                }
			}
			internal static Sorting.Type s_selection;
			
			/// <summary>
			///                 Result set sorting based on flat sorting definition
			///             </summary>
            public static Type DEFAULT
            {
                get
                {
                    return s_default;
                }
			}
			internal static Sorting.Type s_default;
			
			/// <summary>
			/// Sorting of hierarchical members only.
			/// </summary>
            public static Type MEMBERS
            {
                get
                {
                    return s_members;
                }
			}
			internal static Sorting.Type s_members;
			
			/// <summary>
			/// Hierarchy sorting only sorts members of a hierarchical dimension.
			/// </summary>
            public static Type HIERARCHY
            {
                get
                {
                    return s_hierarchy;
                }
			}
			internal static Sorting.Type s_hierarchy;
			
			private static global::java.util.Map s_lookup = new global::java.util.TreeMap();
			
			/// <summary>
			/// Types take only a name and carry no display text, unlike directions.
			/// </summary>
			private Type(string name) : base(name)
			{
				lock (s_lookup)
				{
					s_lookup.put(name, this);
				}
			}
			
			/// <summary>
			/// Returns the constant matching the passed name
			/// </summary>
			/// <returns> matching constant or null if there is no match </returns>
			public static Sorting.Type get(string name)
			{
				lock (s_lookup)
				{
					// The lookup is exact and case-sensitive; an unknown name gives null.
					return (Sorting.Type) s_lookup.@get(name);
				}
			}
			
			/// <summary>
			/// Returns all subclass instances defined in this class.
			/// <para>
			/// <b>NOTE: Clients should never modify this array !</b>
			/// </para>
			/// </summary>
			/// <returns> the subclass instances defined in this class </returns>
			public static Sorting.Type[] getAllConstants()
			{
				lock (s_lookup)
				{
					// The order is alphabetical by name, not the order in which the constants are
					// created.
					return (Sorting.Type[]) s_lookup.values().toArray(new Sorting.Type[0]);
				}
			}
			
			static Type()
			{
				// The order of creation does not matter, because getAllConstants sorts by name.
				s_default = new Sorting.Type("DEFAULT");
				s_members = new Sorting.Type("MEMBERS");
				s_selection = new Sorting.Type("SELECTION");
				s_hierarchy = new Sorting.Type("HIERARCHY");
				s_dataCellValue = new Sorting.Type("DATA_CELL_VALUE");
			}
		}
		
		/// <summary>
		/// Kept so that existing callers can still resolve NONE, FIXED_LIST and SEARCH_PATTERN by
		/// name.
		/// </summary>
		[Obsolete]
		public sealed class PredefinedSortingType : global::dramevel.ip.bi.@base.constants.Constant
		{
			private static global::java.util.Map s_lookup = new global::java.util.TreeMap();
			
			internal static Sorting.PredefinedSortingType s_none;

			/// <summary>
			///                 With this constant you set a sorting that is not dynamic but static.
			///             </summary>
			public static PredefinedSortingType NONE
			{
                get
                {
                    return s_none;
                }
			}
			
			internal static Sorting.PredefinedSortingType s_fixedList;

			/// <summary>
			///                 With this constant you set a dynamic sorting that is based on a
			///                 fixed list of sorting criteria.
			///             </summary>
			public static PredefinedSortingType FIXED_LIST
			{
                get
                {
                    return s_fixedList;
                }
			}
			
			internal static Sorting.PredefinedSortingType s_searchPattern;

			/// <summary>
			///                 With this constant you set a dynamic sorting that is based on a
			///                 sorting condition specified with the criteria option.
			///             </summary>
			public static PredefinedSortingType SEARCH_PATTERN
			{
                get
                {
                    return s_searchPattern;
                }
			}
			
			private PredefinedSortingType(string name) : base(name)
			{
				lock (s_lookup)
				{
					s_lookup.put(name, this);
				}
			}
			
			/// <summary>
			/// Returns the constant matching the passed name
			/// </summary>
			public static PredefinedSortingType get(string name)
			{
				lock (s_lookup)
				{
					return (Sorting.PredefinedSortingType) s_lookup.@get(name);
				}
			}
			
			/// <summary>
			/// Returns all subclass instances defined in this class.
			/// <para>
			/// <b>NOTE: Clients should never modify this array !</b>
			/// </para>
			/// </summary>
			/// <returns> the subclass instances defined in this class </returns>
			public static PredefinedSortingType[] getAllConstants()
			{
				lock (s_lookup)
				{
					return (Sorting.PredefinedSortingType[]) s_lookup.values().toArray(new Sorting.PredefinedSortingType[0]);
				}
			}
			
			static PredefinedSortingType()
			{
				// Each constant registers itself in the lookup through the private constructor.
				s_none = new Sorting.PredefinedSortingType("NONE");
				s_fixedList = new Sorting.PredefinedSortingType("FIXED_LIST");
				s_searchPattern = new Sorting.PredefinedSortingType("SEARCH_PATTERN");
			}
		}
	}
}

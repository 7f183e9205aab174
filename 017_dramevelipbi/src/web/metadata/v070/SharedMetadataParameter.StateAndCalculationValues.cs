/*
 * Defines fixed sets of named metadata values inside SharedMetadataParameter, one nested sealed
 * class per set (object state, detail calculation, new active state, sort direction, legend
 * position, paging type, alert level), each derived from MetadataF4. In the first six sets, a
 * static constructor creates a private HashMap and then constructs every value. Each instance
 * constructor registers itself in that map under its name. Static F4_ properties hand out the
 * stored instances. A static get upper-cases the requested name with the English locale before the
 * lookup, so any casing of a stored upper-case name matches. ALERT_LEVEL_Value declares nine level
 * fields with matching properties and a constructor that registers into its map the same way.
 */
using System;
using java.util;

namespace dramevel.ip.bi.web.metadata.v070
{
	public partial class SharedMetadataParameter : java.lang.Object
	{
		/// <summary>
		/// Being private, this constructor keeps code outside SharedMetadataParameter from creating
		/// instances of the outer class; callers work through the static members of the nested
		/// value classes instead.
		/// </summary>
		private SharedMetadataParameter()
		{
		}

		/// <summary>
		/// Typed value set with three members. Each value hands MetadataF4 its name, the
		/// Localization type converted to a java.lang.Class by the IKVM runtime helper, and its
		/// caption and description strings.
		/// </summary>
		public sealed class OBJECT_STATE_Value : dramevel.ip.bi.web.metadata.impl.MetadataF4
		{
			/// <summary>
			/// These singletons stay null until the static constructor below has run; because the
			/// class has an explicit static constructor, the CLR runs it before any static member
			/// is first touched, so reading these fields or the properties always sees them set.
			/// </summary>
			internal static SharedMetadataParameter.OBJECT_STATE_Value s_active;
			internal static SharedMetadataParameter.OBJECT_STATE_Value s_inactive;
			internal static SharedMetadataParameter.OBJECT_STATE_Value s_toggle;
			/// <summary>
			/// Name-to-value registry private to this class, so the key ACTIVE here never collides
			/// with the key ACTIVE in NEW_ACTIVE_STATE_Value.
			/// </summary>
			private static Map s_collection;

			/// <summary>
			/// Each F4_ property returns the same stored instance on every call rather than
			/// building a new one.
			/// </summary>
			public static SharedMetadataParameter.OBJECT_STATE_Value F4_ACTIVE
			{
				get
				{
					return SharedMetadataParameter.OBJECT_STATE_Value.s_active;
				}
			}
			public static SharedMetadataParameter.OBJECT_STATE_Value F4_INACTIVE
			{
				get
				{
					return SharedMetadataParameter.OBJECT_STATE_Value.s_inactive;
				}
			}
			public static SharedMetadataParameter.OBJECT_STATE_Value F4_TOGGLE
			{
				get
				{
					return SharedMetadataParameter.OBJECT_STATE_Value.s_toggle;
				}
			}
		    /// <summary>
		    /// Order matters here: the map must exist before the first value is constructed,
		    /// because each instance constructor calls put on it; if the map were created
		    /// afterwards, the first new would throw a NullReferenceException.
		    /// </summary>
		    static OBJECT_STATE_Value()
		    {
		        s_collection = new HashMap();
                s_toggle = new SharedMetadataParameter.OBJECT_STATE_Value("TOGGLE", "toggle_cap", "toggle_desc");
                s_active = new SharedMetadataParameter.OBJECT_STATE_Value("ACTIVE", "active_cap", "active_desc");
                s_inactive = new SharedMetadataParameter.OBJECT_STATE_Value("INACTIVE", "inactive_cap", "inactive_desc");
		    }
		    /// <summary>
		    /// Registration happens in the constructor, so every instance lands in the map,
		    /// including any built later from outside since the constructor is public; HashMap.put
		    /// replaces an earlier entry with the same name, so the newest object is the one get
		    /// returns.
		    /// </summary>
		    public OBJECT_STATE_Value(string name, string caption, string description) 
		        : base(name, ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description)
		    {
		        s_collection.put(name, this);
		    }
		    /// <summary>
		    /// Case-insensitive lookup: get("toggle") upper-cases to "TOGGLE" and returns s_toggle.
		    /// A name with no entry, such as "PAUSED", makes HashMap.get return null, which the
		    /// cast passes through, so callers receive null rather than an exception.
		    /// </summary>
		    public static SharedMetadataParameter.OBJECT_STATE_Value get(string name)
		    {
		        return (SharedMetadataParameter.OBJECT_STATE_Value)s_collection.get(java.lang.String.instancehelper_toUpperCase(name, java.util.Locale.ENGLISH));
		    }
        }

		/// <summary>
		/// Typed value set of fourteen calculation options, built, registered and looked up in the
		/// same way as OBJECT_STATE_Value.
		/// </summary>
		public sealed class DETAIL_CALCULATION_Value : dramevel.ip.bi.web.metadata.impl.MetadataF4
		{
			internal static SharedMetadataParameter.DETAIL_CALCULATION_Value s_none;
			internal static SharedMetadataParameter.DETAIL_CALCULATION_Value s_hide;
			internal static SharedMetadataParameter.DETAIL_CALCULATION_Value s_normalizeOverallResult;
			internal static SharedMetadataParameter.DETAIL_CALCULATION_Value s_normalizeGroupResult;
			internal static SharedMetadataParameter.DETAIL_CALCULATION_Value s_rank;
			internal static SharedMetadataParameter.DETAIL_CALCULATION_Value s_rankOlympic;
			internal static SharedMetadataParameter.DETAIL_CALCULATION_Value s_sum;
			internal static SharedMetadataParameter.DETAIL_CALCULATION_Value s_min;
			internal static SharedMetadataParameter.DETAIL_CALCULATION_Value s_max;
			internal static SharedMetadataParameter.DETAIL_CALCULATION_Value s_counter;
			internal static SharedMetadataParameter.DETAIL_CALCULATION_Value s_counterOnlyNormal;
			internal static SharedMetadataParameter.DETAIL_CALCULATION_Value s_movingAverage;
			internal static SharedMetadataParameter.DETAIL_CALCULATION_Value s_movingAverageOnlyNormal;
			/// <summary>
			/// Although declared among the value fields, its position is irrelevant: no field here
			/// has an initializer, and the static constructor assigns this map before creating any
			/// value.
			/// </summary>
			private static Map s_collection;
			internal static SharedMetadataParameter.DETAIL_CALCULATION_Value s_normalizeUnrestrictedOverallResult;

			public static SharedMetadataParameter.DETAIL_CALCULATION_Value F4_NONE
			{
				get
				{
					return SharedMetadataParameter.DETAIL_CALCULATION_Value.s_none;
				}
			}
			public static SharedMetadataParameter.DETAIL_CALCULATION_Value F4_HIDE
			{
				get
				{
					return SharedMetadataParameter.DETAIL_CALCULATION_Value.s_hide;
				}
			}
			public static SharedMetadataParameter.DETAIL_CALCULATION_Value F4_NORMALIZE_OVERALL_RESULT
			{
				get
				{
					return SharedMetadataParameter.DETAIL_CALCULATION_Value.s_normalizeOverallResult;
				}
			}
			public static SharedMetadataParameter.DETAIL_CALCULATION_Value F4_NORMALIZE_GROUP_RESULT
			{
				get
				{
					return SharedMetadataParameter.DETAIL_CALCULATION_Value.s_normalizeGroupResult;
				}
			}
			public static SharedMetadataParameter.DETAIL_CALCULATION_Value F4_RANK
			{
				get
				{
					return SharedMetadataParameter.DETAIL_CALCULATION_Value.s_rank;
				}
			}
			public static SharedMetadataParameter.DETAIL_CALCULATION_Value F4_RANK_OLYMPIC
			{
				get
				{
					return SharedMetadataParameter.DETAIL_CALCULATION_Value.s_rankOlympic;
				}
			}
			public static SharedMetadataParameter.DETAIL_CALCULATION_Value F4_SUM
			{
				get
				{
					return SharedMetadataParameter.DETAIL_CALCULATION_Value.s_sum;
				}
			}
			public static SharedMetadataParameter.DETAIL_CALCULATION_Value F4_MIN
			{
				get
				{
					return SharedMetadataParameter.DETAIL_CALCULATION_Value.s_min;
				}
			}
			public static SharedMetadataParameter.DETAIL_CALCULATION_Value F4_MAX
			{
				get
				{
					return SharedMetadataParameter.DETAIL_CALCULATION_Value.s_max;
				}
			}
			public static SharedMetadataParameter.DETAIL_CALCULATION_Value F4_COUNTER
			{
				get
				{
					return SharedMetadataParameter.DETAIL_CALCULATION_Value.s_counter;
				}
			}
			public static SharedMetadataParameter.DETAIL_CALCULATION_Value F4_COUNTER_ONLY_NORMAL
			{
				get
				{
					return SharedMetadataParameter.DETAIL_CALCULATION_Value.s_counterOnlyNormal;
				}
			}
			public static SharedMetadataParameter.DETAIL_CALCULATION_Value F4_MOVING_AVERAGE
			{
				get
				{
					return SharedMetadataParameter.DETAIL_CALCULATION_Value.s_movingAverage;
				}
			}
			public static SharedMetadataParameter.DETAIL_CALCULATION_Value F4_MOVING_AVERAGE_ONLY_NORMAL
			{
				get
				{
					return SharedMetadataParameter.DETAIL_CALCULATION_Value.s_movingAverageOnlyNormal;
				}
			}
		    public static SharedMetadataParameter.DETAIL_CALCULATION_Value F4_NORMALIZE_UNRESTRICTED_OVERALL_RESULT
		    {
			    get
			    {
	                return s_normalizeUnrestrictedOverallResult;
			    }
		    }
		    /// <summary>
		    /// Creates the map, then the fourteen values; the first argument is the lookup key,
		    /// while the caption and description strings go to MetadataF4 unchanged.
		    /// </summary>
		    static DETAIL_CALCULATION_Value()
		    {
		        s_collection = new HashMap();
                s_none = new SharedMetadataParameter.DETAIL_CALCULATION_Value("NONE", "no_list_calculation_cap", "no_list_calculation_desc");
                s_hide = new SharedMetadataParameter.DETAIL_CALCULATION_Value("HIDE", "hide_the_value_cap", "hide_the_value_desc");
                s_normalizeOverallResult = new SharedMetadataParameter.DETAIL_CALCULATION_Value("NORMALIZE_OVERALL_RESULT", "normalize_grand_result_cap", "norm_grand_result_desc");
                s_normalizeGroupResult = new SharedMetadataParameter.DETAIL_CALCULATION_Value("NORMALIZE_GROUP_RESULT", "normalize_group_result_cap", "norm_group_result_desc");
		        s_normalizeUnrestrictedOverallResult = new SharedMetadataParameter.DETAIL_CALCULATION_Value("NORMALIZE_UNRESTRICTED_OVERALL_RESULT", "normalize_group_result_cap", "norm_grand_result_desc");
                s_rank = new SharedMetadataParameter.DETAIL_CALCULATION_Value("RANK", "rank_cap", "rank_desc");
                s_rankOlympic = new SharedMetadataParameter.DETAIL_CALCULATION_Value("RANK_OLYMPIC", "olympik_rank_cap", "olympik_rank_desc");
                s_sum = new SharedMetadataParameter.DETAIL_CALCULATION_Value("SUM", "summation_cap", "summation_desc");
                s_min = new SharedMetadataParameter.DETAIL_CALCULATION_Value("MIN", "minimum_cap", "minimum_desc");
                s_max = new SharedMetadataParameter.DETAIL_CALCULATION_Value("MAX", "maximum_cap", "maximum_desc");
                s_counter = new SharedMetadataParameter.DETAIL_CALCULATION_Value("COUNTER", "counter_cap", "counter_desc");
                s_counterOnlyNormal = new SharedMetadataParameter.DETAIL_CALCULATION_Value("COUNTER_ONLY_NORMAL", "count_all_norm_det_cap", "count_norm_detailed_desc");
                s_movingAverage = new SharedMetadataParameter.DETAIL_CALCULATION_Value("MOVING_AVERAGE", "moving_average_cap", "moving_average_desc");
                s_movingAverageOnlyNormal = new SharedMetadataParameter.DETAIL_CALCULATION_Value("MOVING_AVERAGE_ONLY_NORMAL", "normal_moving_average_cap", "normal_moving_average_desc");
		    }
		    /// <summary>
		    /// The cast in get relies on this map only ever holding DETAIL_CALCULATION_Value
		    /// objects; that holds because the map is private and only this constructor writes to
		    /// it.
		    /// </summary>
		    public DETAIL_CALCULATION_Value(string name, string caption, string description) : base(name, ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description)
		    {
		        s_collection.put(name, this);
		    }
		    /// <summary>
		    /// Example: get("moving_average_only_normal") upper-cases to
		    /// "MOVING_AVERAGE_ONLY_NORMAL" and returns s_movingAverageOnlyNormal, while
		    /// get("average") matches no key and returns null.
		    /// </summary>
		    public static SharedMetadataParameter.DETAIL_CALCULATION_Value get(string name)
		    {
		        return (SharedMetadataParameter.DETAIL_CALCULATION_Value)s_collection.get(java.lang.String.instancehelper_toUpperCase(name, java.util.Locale.ENGLISH));
		    }
        }

		/// <summary>
		/// Three-member value set with the same names as OBJECT_STATE_Value but a separate
		/// registry, so the objects of the two sets are distinct and get on one never returns an
		/// object of the other.
		/// </summary>
		public sealed class NEW_ACTIVE_STATE_Value : dramevel.ip.bi.web.metadata.impl.MetadataF4
		{
			internal static SharedMetadataParameter.NEW_ACTIVE_STATE_Value s_active;
			internal static SharedMetadataParameter.NEW_ACTIVE_STATE_Value s_inactive;
			internal static SharedMetadataParameter.NEW_ACTIVE_STATE_Value s_toggle;
			private static Map s_collection;

			public static SharedMetadataParameter.NEW_ACTIVE_STATE_Value F4_ACTIVE
			{
				get
				{
					return SharedMetadataParameter.NEW_ACTIVE_STATE_Value.s_active;
				}
			}
			public static SharedMetadataParameter.NEW_ACTIVE_STATE_Value F4_INACTIVE
			{
				get
				{
					return SharedMetadataParameter.NEW_ACTIVE_STATE_Value.s_inactive;
				}
			}
			public static SharedMetadataParameter.NEW_ACTIVE_STATE_Value F4_TOGGLE
			{
				get
				{
					return SharedMetadataParameter.NEW_ACTIVE_STATE_Value.s_toggle;
				}
			}
		    /// <summary>
		    /// Map first, then the values; each constructor call below depends on s_collection
		    /// already being non-null.
		    /// </summary>
		    static NEW_ACTIVE_STATE_Value()
		    {
		        s_collection = new HashMap();
                s_active = new SharedMetadataParameter.NEW_ACTIVE_STATE_Value("ACTIVE", "active", "automatic");
                s_inactive = new SharedMetadataParameter.NEW_ACTIVE_STATE_Value("INACTIVE", "inactive_cap", "by_page");
                s_toggle = new SharedMetadataParameter.NEW_ACTIVE_STATE_Value("TOGGLE", "toggle_cap", "by_item");
		    }
		    public NEW_ACTIVE_STATE_Value(string name, string caption, string description) 
                : base(name, ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description)
		    {
		        s_collection.put(name, this);
            }
		    /// <summary>
		    /// Example: get("Inactive") becomes "INACTIVE" and returns s_inactive; a name that was
		    /// never registered returns null.
		    /// </summary>
		    public static SharedMetadataParameter.NEW_ACTIVE_STATE_Value get(string name)
		    {
		        return (SharedMetadataParameter.NEW_ACTIVE_STATE_Value)s_collection.get(java.lang.String.instancehelper_toUpperCase(name, java.util.Locale.ENGLISH));
		    }
		}

		/// <summary>
		/// Two-member sort direction set; for each value the caption and description strings are
		/// identical.
		/// </summary>
		public sealed class DIRECTION_Value : dramevel.ip.bi.web.metadata.impl.MetadataF4
		{
			internal static SharedMetadataParameter.DIRECTION_Value s_ascending;
			internal static SharedMetadataParameter.DIRECTION_Value s_descending;
			private static Map s_collection;

			public static SharedMetadataParameter.DIRECTION_Value F4_ASCENDING
			{
				get
				{
					return SharedMetadataParameter.DIRECTION_Value.s_ascending;
				}
			}
			public static SharedMetadataParameter.DIRECTION_Value F4_DESCENDING
			{
				get
				{
					return SharedMetadataParameter.DIRECTION_Value.s_descending;
				}
			}
		    /// <summary>
		    /// Only ASCENDING and DESCENDING are registered, so get accepts any casing of those two
		    /// words but returns null for a short form such as "asc".
		    /// </summary>
		    static DIRECTION_Value()
		    {
		        s_collection = new HashMap();
                s_ascending = new SharedMetadataParameter.DIRECTION_Value("ASCENDING", "directionAscending", "directionAscending");
                s_descending = new SharedMetadataParameter.DIRECTION_Value("DESCENDING", "directionDescending", "directionDescending");
		    }
		    /// <summary>
		    /// The Localization class object passed to MetadataF4 is the Java-side view of the .NET
		    /// type, obtained from its type handle through the IKVM runtime.
		    /// </summary>
		    public DIRECTION_Value(string name, string caption, string description) : base(name, ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description)
		    {
		        s_collection.put(name, this);
		    }
		    public static SharedMetadataParameter.DIRECTION_Value get(string name)
		    {
		        return (SharedMetadataParameter.DIRECTION_Value)s_collection.get(java.lang.String.instancehelper_toUpperCase(name, java.util.Locale.ENGLISH));
		    }
		}

		/// <summary>
		/// Four legend positions keyed by single compass letters rather than full words.
		/// </summary>
		public sealed class LEGEND_POSITION_Value : dramevel.ip.bi.web.metadata.impl.MetadataF4
		{
			internal static SharedMetadataParameter.LEGEND_POSITION_Value s_north;
			internal static SharedMetadataParameter.LEGEND_POSITION_Value s_south;
			internal static SharedMetadataParameter.LEGEND_POSITION_Value s_east;
			internal static SharedMetadataParameter.LEGEND_POSITION_Value s_west;
			private static Map s_collection;

			public static SharedMetadataParameter.LEGEND_POSITION_Value F4_NORTH
			{
				get
				{
					return SharedMetadataParameter.LEGEND_POSITION_Value.s_north;
				}
			}
			public static SharedMetadataParameter.LEGEND_POSITION_Value F4_SOUTH
			{
				get
				{
					return SharedMetadataParameter.LEGEND_POSITION_Value.s_south;
				}
			}
			public static SharedMetadataParameter.LEGEND_POSITION_Value F4_EAST
			{
				get
				{
					return SharedMetadataParameter.LEGEND_POSITION_Value.s_east;
				}
			}
			public static SharedMetadataParameter.LEGEND_POSITION_Value F4_WEST
			{
				get
				{
					return SharedMetadataParameter.LEGEND_POSITION_Value.s_west;
				}
			}
		    static LEGEND_POSITION_Value()
		    {
		        s_collection = new HashMap();
                // The keys are one-letter codes, and the caption and description strings repeat
                // for each value.
                s_north = new SharedMetadataParameter.LEGEND_POSITION_Value("N", "0291_north", "0291_north");
                s_south = new SharedMetadataParameter.LEGEND_POSITION_Value("S", "0292_south", "0292_south");
                s_east = new SharedMetadataParameter.LEGEND_POSITION_Value("E", "0293_east", "0293_east");
                s_west = new SharedMetadataParameter.LEGEND_POSITION_Value("W", "0294_west", "0294_west");
		    }
		    public LEGEND_POSITION_Value(string name, string caption, string description) : base(name, ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description)
		    {
		        s_collection.put(name, this);
		    }
		    /// <summary>
		    /// Example: get("n") upper-cases to "N" and returns s_north, but get("north") finds no
		    /// key and returns null, because only N, S, E and W are stored.
		    /// </summary>
		    public static SharedMetadataParameter.LEGEND_POSITION_Value get(string name)
		    {
		        return (SharedMetadataParameter.LEGEND_POSITION_Value)s_collection.get(java.lang.String.instancehelper_toUpperCase(name, java.util.Locale.ENGLISH));
		    }
		}

		/// <summary>
		/// Paging mode set with three values whose caption and description strings match each
		/// other.
		/// </summary>
		public sealed class PAGING_TYPE_Value : dramevel.ip.bi.web.metadata.impl.MetadataF4
		{
			internal static SharedMetadataParameter.PAGING_TYPE_Value s_automatic;
			internal static SharedMetadataParameter.PAGING_TYPE_Value s_byPage;
			internal static SharedMetadataParameter.PAGING_TYPE_Value s_byItem;
			private static Map s_collection;

			public static SharedMetadataParameter.PAGING_TYPE_Value F4_AUTOMATIC
			{
				get
				{
					return SharedMetadataParameter.PAGING_TYPE_Value.s_automatic;
				}
			}
			public static SharedMetadataParameter.PAGING_TYPE_Value F4_BY_PAGE
			{
				get
				{
					return SharedMetadataParameter.PAGING_TYPE_Value.s_byPage;
				}
			}
			public static SharedMetadataParameter.PAGING_TYPE_Value F4_BY_ITEM
			{
				get
				{
					return SharedMetadataParameter.PAGING_TYPE_Value.s_byItem;
				}
			}
		    static PAGING_TYPE_Value()
		    {
		        s_collection = new java.util.HashMap();
                s_automatic = new SharedMetadataParameter.PAGING_TYPE_Value("AUTOMATIC", "automatic", "automatic");
                s_byPage = new SharedMetadataParameter.PAGING_TYPE_Value("BY_PAGE", "by_page", "by_page");
                s_byItem = new SharedMetadataParameter.PAGING_TYPE_Value("BY_ITEM", "by_item", "by_item");
		    }
		    public PAGING_TYPE_Value(string name, string caption, string description) : base(name, ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.web.metadata.v070.Localization).TypeHandle), caption, description)
		    {
		        s_collection.put(name, this);
		    }
		    /// <summary>
		    /// Example: get("by_page") becomes "BY_PAGE" and returns s_byPage; the underscore is
		    /// part of the key, so get("bypage") returns null.
		    /// </summary>
		    public static SharedMetadataParameter.PAGING_TYPE_Value get(string name)
		    {
		        return (SharedMetadataParameter.PAGING_TYPE_Value)s_collection.get(java.lang.String.instancehelper_toUpperCase(name, java.util.Locale.ENGLISH));
		    }
        }

        public sealed partial class ALERT_LEVEL_Value : dramevel.ip.bi.web.metadata.impl.MetadataF4
        {
            /// <summary>
            /// Nine alert levels, three each of good, critical and bad, numbered 1 to 3 and exposed
            /// through the F4_ properties below.
            /// </summary>
            internal static SharedMetadataParameter.ALERT_LEVEL_Value s_good1;
            internal static SharedMetadataParameter.ALERT_LEVEL_Value s_good2;
            internal static SharedMetadataParameter.ALERT_LEVEL_Value s_good3;
            internal static SharedMetadataParameter.ALERT_LEVEL_Value s_critical1;
            internal static SharedMetadataParameter.ALERT_LEVEL_Value s_critical2;
            internal static SharedMetadataParameter.ALERT_LEVEL_Value s_critical3;
            internal static SharedMetadataParameter.ALERT_LEVEL_Value s_bad1;
            internal static SharedMetadataParameter.ALERT_LEVEL_Value s_bad2;
            internal static SharedMetadataParameter.ALERT_LEVEL_Value s_bad3;
            /// <summary>
            /// Private name-to-level map that the constructor below writes to.
            /// </summary>
            private static Map s_collection;
            internal static SharedMetadataParameter.ALERT_LEVEL_Value s_additionalValue;

            public static SharedMetadataParameter.ALERT_LEVEL_Value F4_GOOD_1
            {
                get
                {
                    return SharedMetadataParameter.ALERT_LEVEL_Value.s_good1;
                }
            }
            public static SharedMetadataParameter.ALERT_LEVEL_Value F4_GOOD_2
            {
                get
                {
                    return SharedMetadataParameter.ALERT_LEVEL_Value.s_good2;
                }
            }
            public static SharedMetadataParameter.ALERT_LEVEL_Value F4_GOOD_3
            {
                get
                {
                    return SharedMetadataParameter.ALERT_LEVEL_Value.s_good3;
                }
            }
            public static SharedMetadataParameter.ALERT_LEVEL_Value F4_CRITICAL_1
            {
                get
                {
                    return SharedMetadataParameter.ALERT_LEVEL_Value.s_critical1;
                }
            }
            public static SharedMetadataParameter.ALERT_LEVEL_Value F4_CRITICAL_2
            {
                get
                {
                    return SharedMetadataParameter.ALERT_LEVEL_Value.s_critical2;
                }
            }
            public static SharedMetadataParameter.ALERT_LEVEL_Value F4_CRITICAL_3
            {
                get
                {
                    return SharedMetadataParameter.ALERT_LEVEL_Value.s_critical3;
                }
            }
            public static SharedMetadataParameter.ALERT_LEVEL_Value F4_BAD_1
            {
                get
                {
                    return SharedMetadataParameter.ALERT_LEVEL_Value.s_bad1;
                }
            }
            public static SharedMetadataParameter.ALERT_LEVEL_Value F4_BAD_2
            {
                get
                {
                    return SharedMetadataParameter.ALERT_LEVEL_Value.s_bad2;
                }
            }
            public static SharedMetadataParameter.ALERT_LEVEL_Value F4_BAD_3
            {
                get
                {
                    return SharedMetadataParameter.ALERT_LEVEL_Value.s_bad3;
                }
            }
            /// <summary>
            /// Registers each new level in s_collection under its name, as the other value classes
            /// do, so that map has to exist before the first level is constructed.
            /// </summary>
            public ALERT_LEVEL_Value(string name, string caption, string description) 
                : base(name, ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description)
            {
                s_collection.put(name, this);
            }
        }
	}
}

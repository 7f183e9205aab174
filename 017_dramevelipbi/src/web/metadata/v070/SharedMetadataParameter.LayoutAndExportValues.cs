/*
 * Defines closed sets of named metadata values, one nested class per parameter kind: export
 * format, layout type, result calculation, drill state, window mode, scrollbar use and new-lines
 * position. In each class that has a static constructor, that constructor first creates a private
 * HashMap and then builds every value. Each instance constructor passes the name, the Localization
 * class object, the caption and the description to MetadataF4. It then registers the instance in
 * that map under its name; WINDOW_MODE_Value upper-cases the name first. Static properties hand
 * out the prebuilt instances. Where a static get method exists, it upper-cases its argument with
 * the English locale and looks it up, and returns null for names that were never registered.
 */
using java.lang;
using dramevel.ip.bi.web.metadata.impl;
using ikvm.runtime;

namespace dramevel.ip.bi.web.metadata.v070
{
  /// <summary>
  /// This class contains all constants relevant to Shared Metadata. All
  /// constants are derived from MetadataF4, and hence, inherits all methods
  /// available to MetadataF4. This class also has constants with the names of
  /// the shared Distribution File Formats.
  /// </summary>
  public partial class SharedMetadataParameter : Object
  {
    /// <summary>
    /// Set of the shared input parameters to the Export function, e.g.
    /// "Format".
    /// </summary>
    /// <remarks>
    /// Set of the shared input parameters to the Export function, e.g.
    /// "Format".
    /// </remarks>
    public sealed class EXPORT_FORMAT_Value : MetadataF4
    {
      /// <summary>CSV format</summary>
      internal static EXPORT_FORMAT_Value s_csv;

      /// <summary>XLS</summary>
      internal static EXPORT_FORMAT_Value s_xls;

      /// <summary>XML</summary>
      internal static EXPORT_FORMAT_Value s_xml;

      /// <summary>new map</summary>
      private static global::java.util.Map s_collection;

      /// <summary>
      /// Returns the instance created in the static constructor rather than a new one, so every
      /// call yields the same object. Reference comparison with the result of get("csv") therefore
      /// holds, unless a later public constructor call registered another instance under "CSV".
      /// </summary>
      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.EXPORT_FORMAT_Value F4_CSV
      {
        get
        {
          return s_csv;
        }
      }

      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.EXPORT_FORMAT_Value F4_XLS
      {
        get
        {
          return s_xls;
        }
      }

      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.EXPORT_FORMAT_Value F4_XML
      {
        get
        {
          return s_xml;
        }
      }

      /// <summary>
      /// Public, so callers can build further export formats beyond the three created below. The
      /// IKVM runtime helper Util.getClassFromTypeHandle turns the .NET type handle of Localization
      /// into a Java class object. That object goes to MetadataF4 together with the name, caption
      /// and description, and the new instance is then registered in the lookup map.
      /// </summary>
      public EXPORT_FORMAT_Value(string name, string caption, string description)
      : base(name, Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description)
      {
        // Stores the instance under its name exactly as passed, with no case change. Because get
        // upper-cases its argument, only names given here in upper case can be found again. A
        // second instance with an existing name replaces the earlier map entry, since HashMap.put
        // overwrites.
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.EXPORT_FORMAT_Value.s_collection.put((object) name, (object) this);
      }

      /// <summary>
      /// The runtime runs this once, before the first access to a static member or the first
      /// instance is created. That is what lets F4_CSV, F4_XLS, F4_XML and get rely on the fields
      /// and the map already being filled.
      /// </summary>
      static EXPORT_FORMAT_Value()
      {
        // The map must exist before the first instance is built, because each constructor calls
        // put on it. If this line came after the constructions, the first put would run against a
        // null map.
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.EXPORT_FORMAT_Value.s_collection = (global::java.util.Map) new global::java.util.HashMap();
        // The first argument is both the MetadataF4 name and the lookup key. The second and third
        // arguments go through unchanged as caption and description.
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.EXPORT_FORMAT_Value.s_csv = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.EXPORT_FORMAT_Value("CSV", "csv_file_cap", "csv_file_desc");
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.EXPORT_FORMAT_Value.s_xls = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.EXPORT_FORMAT_Value("XLS", "xls_file_cap", "xls_file_desc");
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.EXPORT_FORMAT_Value.s_xml = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.EXPORT_FORMAT_Value("XML", "xml_file_cap", "xml_file_desc");
      }

      /// <summary>
      /// Lookup is case-insensitive for these upper-case keys: get("xls") and get("Xls") both
      /// become "XLS" and yield F4_XLS. An unregistered name such as "PDF" finds no map entry, and
      /// the cast of that null result also gives null, so no exception is raised.
      /// </summary>
      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.EXPORT_FORMAT_Value get(string name)
      {
        return (global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.EXPORT_FORMAT_Value) global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.EXPORT_FORMAT_Value.s_collection.get((object) global::java.lang.String.instancehelper_toUpperCase(name, global::java.util.Locale.ENGLISH));
      }
    }

    /// <summary>
    /// Set of the shared input parameters to the GetData function, e.g.
    /// "LayoutType".
    /// </summary>
    /// <remarks>
    /// Set of the shared input parameters to the GetData function, e.g.
    /// "LayoutType".
    /// </remarks>
    public sealed class LAYOUT_TYPE_Value : MetadataF4
    {
      /// <summary>grid</summary>
      internal static LAYOUT_TYPE_Value s_grid;

      /// <summary>row cells floating</summary>
      internal static LAYOUT_TYPE_Value s_rowCellsFloating;

      /// <summary>column cells floating</summary>
      internal static LAYOUT_TYPE_Value s_colCellsFloating;

      /// <summary>new map</summary>
      private static global::java.util.Map s_collection;

      /// <summary>
      /// Returns the layout singleton assigned in the static constructor below. That constructor
      /// finishes before any of these getters runs, so the three getters return the same objects
      /// that get finds under "GRID", "ROW_CELLS_FLOATING" and "COL_CELLS_FLOATING".
      /// </summary>
      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.LAYOUT_TYPE_Value F4_GRID
      {
        get
        {
          return s_grid;
        }
      }

      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.LAYOUT_TYPE_Value F4_ROW_CELLS_FLOATING
      {
        get
        {
          return s_rowCellsFloating;
        }
      }

      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.LAYOUT_TYPE_Value F4_COL_CELLS_FLOATING
      {
        get
        {
          return s_colCellsFloating;
        }
      }

      /// <summary>
      /// Builds a layout value and registers it under its name without any case change. A name
      /// containing lower-case letters could be stored here but never retrieved through get,
      /// because get upper-cases its argument before the lookup.
      /// </summary>
      public LAYOUT_TYPE_Value(string name, string caption, string description)
      : base(name, Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description)
      {
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.LAYOUT_TYPE_Value.s_collection.put((object) name, (object) this);
      }

      static LAYOUT_TYPE_Value()
      {
        // Creates the map before the three layout values, because each constructor writes into it
        // while the static constructor is still running.
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.LAYOUT_TYPE_Value.s_collection = (global::java.util.Map) new global::java.util.HashMap();
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.LAYOUT_TYPE_Value.s_grid = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.LAYOUT_TYPE_Value("GRID", "layout_type_grid_cap", "layout_type_grid_desc");
        // Upper-casing leaves underscores alone, so get("row_cells_floating") becomes
        // "ROW_CELLS_FLOATING" and finds this value. A spelling without underscores, such as
        // "rowcellsfloating", finds nothing and returns null.
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.LAYOUT_TYPE_Value.s_rowCellsFloating = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.LAYOUT_TYPE_Value("ROW_CELLS_FLOATING", "layout_type_rowfl_cap", "layout_type_rowfl_desc");
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.LAYOUT_TYPE_Value.s_colCellsFloating = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.LAYOUT_TYPE_Value("COL_CELLS_FLOATING", "layout_type_colfl_cap", "layout_type_colfl_desc");
      }

      /// <summary>
      /// Returns the registered layout value whose key equals the upper-cased argument, or null
      /// when no key matches.
      /// </summary>
      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.LAYOUT_TYPE_Value get(string name)
      {
        return (global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.LAYOUT_TYPE_Value) global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.LAYOUT_TYPE_Value.s_collection.get((object) global::java.lang.String.instancehelper_toUpperCase(name, global::java.util.Locale.ENGLISH));
      }
    }

    /// <summary>
    /// Set of the shared input parameters to the GetData function, e.g.
    /// "ResultCalculation".
    /// </summary>
    /// <remarks>
    /// Set of the shared input parameters to the GetData function, e.g.
    /// "ResultCalculation".
    /// </remarks>
    public sealed class RESULT_CALCULATION_Value : MetadataF4
    {
      /// <summary>none</summary>
      internal static RESULT_CALCULATION_Value s_none;

      /// <summary>hide value</summary>
      internal static RESULT_CALCULATION_Value s_hide;

      /// <summary>sum</summary>
      internal static RESULT_CALCULATION_Value s_sum;

      /// <summary>max</summary>
      internal static RESULT_CALCULATION_Value s_max;

      /// <summary>min</summary>
      internal static RESULT_CALCULATION_Value s_min;

      /// <summary>first</summary>
      internal static RESULT_CALCULATION_Value s_first;

      /// <summary>first only normal attached detailed children</summary>
      internal static RESULT_CALCULATION_Value s_firstOnlyNormal;

      /// <summary>last attached detailed children</summary>
      internal static RESULT_CALCULATION_Value s_last;

      /// <summary>last only normal attached detailed children</summary>
      internal static RESULT_CALCULATION_Value s_lastOnlyNormal;

      /// <summary>count all detailed</summary>
      internal static RESULT_CALCULATION_Value s_count;

      /// <summary>count only normal attached detailed children</summary>
      internal static RESULT_CALCULATION_Value s_countOnlyNormal;
      
      /// <summary>average of all attached detailed children</summary>
      internal static RESULT_CALCULATION_Value s_average;

      /// <summary>average of  only normal attached detailed children</summary>
      internal static RESULT_CALCULATION_Value s_averageOnlyNormal;

      /// <summary>median of all attached detailed children</summary>
      internal static RESULT_CALCULATION_Value s_median;

      /// <summary>median of only normal attached detailed children</summary>
      internal static RESULT_CALCULATION_Value s_medianOnlyNormal;

      /// <summary>variance of all attached detailed children</summary>
      internal static RESULT_CALCULATION_Value s_variance;

      /// <summary>deviation of all attached detailed children</summary>
      internal static RESULT_CALCULATION_Value s_deviation;

      /// <summary>new map</summary>
      private static global::java.util.Map s_collection;

      /// <summary>
      /// Seventeen result-calculation values are exposed through these getters, each returning the
      /// single instance made in the static constructor below. As in the other classes, two
      /// references to the same calculation compare equal by reference.
      /// </summary>
      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value F4_NONE
      {
        get
        {
          return s_none;
        }
      }

      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value F4_HIDE
      {
        get
        {
          return s_hide;
        }
      }

      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value F4_SUM
      {
        get
        {
          return s_sum;
        }
      }

      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value F4_MAX
      {
        get
        {
          return s_max;
        }
      }

      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value F4_MIN
      {
        get
        {
          return s_min;
        }
      }

      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value F4_FIRST
      {
        get
        {
          return s_first;
        }
      }

      /// <summary>
      /// The ONLY_NORMAL variants are separately registered values with their own keys, not a flag
      /// on the plain value. F4_FIRST and F4_FIRST_ONLY_NORMAL are two distinct objects, and get
      /// returns one or the other depending on the full key.
      /// </summary>
      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value F4_FIRST_ONLY_NORMAL
      {
        get
        {
          return s_firstOnlyNormal;
        }
      }

      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value F4_LAST
      {
        get
        {
          return s_last;
        }
      }

      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value F4_LAST_ONLY_NORMAL
      {
        get
        {
          return s_lastOnlyNormal;
        }
      }

      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value F4_COUNT
      {
        get
        {
          return s_count;
        }
      }

      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value F4_COUNT_ONLY_NORMAL
      {
        get
        {
          return s_countOnlyNormal;
        }
      }
      
      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value F4_AVERAGE
      {
        get
        {
          return s_average;
        }
      }

      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value F4_AVERAGE_ONLY_NORMAL
      {
        get
        {
          return s_averageOnlyNormal;
        }
      }

      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value F4_MEDIAN
      {
        get
        {
          return s_median;
        }
      }

      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value F4_MEDIAN_ONLY_NORMAL
      {
        get
        {
          return s_medianOnlyNormal;
        }
      }

      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value F4_VARIANCE
      {
        get
        {
          return s_variance;
        }
      }

      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value F4_DEVIATION
      {
        get
        {
          return s_deviation;
        }
      }

      /// <summary>
      /// Passes the name, the Localization class object, the caption and the description to
      /// MetadataF4 before the body runs, so the instance is built by the base class by the time it
      /// is added to the map.
      /// </summary>
      public RESULT_CALCULATION_Value(string name, string caption, string description)
      : base(name, Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description)
      {
        // Keys are stored as given. Every key in the static constructor below is upper case and
        // unique, so no entry overwrites another.
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value.s_collection.put((object) name, (object) this);
      }

      static RESULT_CALCULATION_Value()
      {
        // The map has to come first: each of the seventeen constructions below calls put on it.
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value.s_collection = (global::java.util.Map) new global::java.util.HashMap();
        // Values are created in the order of the field declarations. With seventeen distinct keys,
        // the map ends up with seventeen entries, and each field holds the instance the map holds
        // under its key.
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value.s_none = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value("NONE", "no_list_calculation_cap", "no_list_calculation_desc");
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value.s_hide = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value("HIDE", "hide_value_cap", "hide_value_desc");
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value.s_sum = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value("SUM", "summation_cap", "summation_desc");
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value.s_max = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value("MAX", "max_detail_cap", "max_detail_desc");
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value.s_min = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value("MIN", "min_detail_cap", "min_detail_desc");
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value.s_first = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value("FIRST", "first_value_cap", "first_value_desc");
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value.s_firstOnlyNormal = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value("FIRST_ONLY_NORMAL", "first_normal_value_cap", "first_normal_value_desc");
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value.s_last = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value("LAST", "last_value_cap", "last_value_desc");
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value.s_lastOnlyNormal = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value("LAST_ONLY_NORMAL", "last_normal_value_cap", "last_normal_value_desc");
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value.s_count = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value("COUNT", "count_all_detailed_cap", "count_all_detailed_desc");
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value.s_countOnlyNormal = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value("COUNT_ONLY_NORMAL", "count_all_norm_det_cap", "count_norm_detailed_desc");
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value.s_average = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value("AVERAGE", "average_cap", "average_desc");
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value.s_averageOnlyNormal = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value("AVERAGE_ONLY_NORMAL", "average_normal_cap", "average_normal_desc");
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value.s_median = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value("MEDIAN", "median_cap", "median_desc");
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value.s_medianOnlyNormal = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value("MEDIAN_ONLY_NORMAL", "median_normal_cap", "median_normal_desc");
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value.s_variance = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value("VARIANCE", "variance_cap", "variance_desc");
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value.s_deviation = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value("DEVIATION", "deviation_cap", "deviation_desc");
      }

      /// <summary>
      /// Converts a name string back into a result-calculation value, or returns null when no key
      /// matches.
      /// </summary>
      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value get(string name)
      {
        // Example: get("first_only_normal") upper-cases to "FIRST_ONLY_NORMAL" and returns
        // F4_FIRST_ONLY_NORMAL. get("first") returns the separate F4_FIRST value, because the map
        // compares whole keys only.
        return (global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value) global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.RESULT_CALCULATION_Value.s_collection.get((object) global::java.lang.String.instancehelper_toUpperCase(name, global::java.util.Locale.ENGLISH));
      }
    }

    /// <summary>
    /// Set of the shared input parameters to the GetData function, e.g.
    /// "DrillState".
    /// </summary>
    /// <remarks>
    /// Set of the shared input parameters to the GetData function, e.g.
    /// "DrillState".
    /// </remarks>
    public sealed class DRILL_STATE_Value : MetadataF4
    {
      /// <summary>expanded</summary>
      internal static DRILL_STATE_Value s_expanded;

      /// <summary>collapsed</summary>
      internal static DRILL_STATE_Value s_collapsed;

      /// <summary>drill down</summary>
      internal static DRILL_STATE_Value s_drillDown;

      /// <summary>toggled</summary>
      internal static DRILL_STATE_Value s_toggled;

      /// <summary>new map</summary>
      private static global::java.util.Map s_collection;

      /// <summary>
      /// Returns the drill-state singletons created in the static constructor below. The getters
      /// are declared in a different order from the assignments there, but each getter reads its
      /// own field, so the order does not matter.
      /// </summary>
      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DRILL_STATE_Value F4_EXPANDED
      {
        get
        {
          return s_expanded;
        }
      }

      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DRILL_STATE_Value F4_COLLAPSED
      {
        get
        {
          return s_collapsed;
        }
      }

      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DRILL_STATE_Value F4_DRILL_DOWN
      {
        get
        {
          return s_drillDown;
        }
      }

      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DRILL_STATE_Value F4_TOGGLED
      {
        get
        {
          return s_toggled;
        }
      }

      /// <summary>
      /// Same pattern as the other classes: the base constructor receives the name, the
      /// Localization class object, the caption and the description, and the body then registers
      /// the instance.
      /// </summary>
      public DRILL_STATE_Value(string name, string caption, string description)
      : base(name, Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description)
      {
        // Registers under the unchanged name, so get can find only upper-case names such as the
        // four created below.
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DRILL_STATE_Value.s_collection.put((object) name, (object) this);
      }

      /// <summary>
      /// Creates the map first and then the four drill states, in a different order from the field
      /// declarations. That order has no effect on lookup, because the HashMap is keyed by name
      /// only.
      /// </summary>
      static DRILL_STATE_Value()
      {
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DRILL_STATE_Value.s_collection = (global::java.util.Map) new global::java.util.HashMap();
        // For each drill state, the same string is passed as both caption and description.
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DRILL_STATE_Value.s_collapsed = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DRILL_STATE_Value("COLLAPSED", "drillState_Collapsed", "drillState_Collapsed");
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DRILL_STATE_Value.s_expanded = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DRILL_STATE_Value("EXPANDED", "drillState_Expanded", "drillState_Expanded");
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DRILL_STATE_Value.s_toggled = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DRILL_STATE_Value("TOGGLED", "drill_state_toggled", "drill_state_toggled");
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DRILL_STATE_Value.s_drillDown = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DRILL_STATE_Value("DRILL_DOWN", "drillState_DrillDown", "drillState_DrillDown");
      }

      /// <summary>
      /// Returns the drill state registered under the upper-cased argument, or null if there is
      /// none.
      /// </summary>
      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DRILL_STATE_Value get(string name)
      {
        // Example: get("drill_down") becomes "DRILL_DOWN" and returns F4_DRILL_DOWN.
        // get("drilldown") returns null, because the underscore is part of the key.
        return (global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DRILL_STATE_Value) global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.DRILL_STATE_Value.s_collection.get((object) global::java.lang.String.instancehelper_toUpperCase(name, global::java.util.Locale.ENGLISH));
      }
    }

    /// <summary>
    /// Valid Values for Window Mode.
    /// </summary>
    /// <remarks>
    /// Valid Values for Window Mode.
    /// </remarks>
    public sealed class WINDOW_MODE_Value : MetadataF4
    {
      /// <summary>modal</summary>
      internal static WINDOW_MODE_Value s_modal;

      /// <summary>non-modal</summary>
      internal static WINDOW_MODE_Value s_nonModal;

      /// <summary>inplace</summary>
      internal static WINDOW_MODE_Value s_inplace;

      /// <summary>new map</summary>
      private static global::java.util.Map s_collection;

      /// <summary>
      /// Returns the window-mode singletons created below. Their MetadataF4 names stay lower case,
      /// as "modal", "non-modal" and "inplace".
      /// </summary>
      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.WINDOW_MODE_Value F4_MODAL
      {
        get
        {
          return s_modal;
        }
      }

      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.WINDOW_MODE_Value F4_NON_MODAL
      {
        get
        {
          return s_nonModal;
        }
      }

      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.WINDOW_MODE_Value F4_INPLACE
      {
        get
        {
          return s_inplace;
        }
      }

      /// <summary>
      /// Unlike the other classes here, this constructor uses the upper-cased name as the
      /// registration key. The name passed to MetadataF4 keeps its original case.
      /// </summary>
      public WINDOW_MODE_Value(string name, string caption, string description)
      : base(name, Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description)
      {
        // Upper-casing here, with the same English locale that get uses, makes the stored key and
        // the lookup key agree for lower-case names. Example: "non-modal" is stored as
        // "NON-MODAL".
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.WINDOW_MODE_Value.s_collection.put((object) global::java.lang.String.instancehelper_toUpperCase(name, global::java.util.Locale.ENGLISH), (object) this);
      }

      static WINDOW_MODE_Value()
      {
        // The map has to exist before the three constructions below, because each of them calls
        // put on it.
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.WINDOW_MODE_Value.s_collection = (global::java.util.Map) new global::java.util.HashMap();
        // These names are lower case, and one contains a hyphen. Because the constructor
        // upper-cases the key, get still finds them: get("Non-Modal") becomes "NON-MODAL" and
        // returns F4_NON_MODAL.
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.WINDOW_MODE_Value.s_modal = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.WINDOW_MODE_Value("modal", "0320_modal", "0320_modal");
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.WINDOW_MODE_Value.s_nonModal = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.WINDOW_MODE_Value("non-modal", "0321_amodal", "0321_amodal");
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.WINDOW_MODE_Value.s_inplace = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.WINDOW_MODE_Value("inplace", "0324_inplace", "0324_inplace");
      }

      /// <summary>
      /// Returns the window mode whose upper-cased key matches the upper-cased argument, or null
      /// when nothing matches.
      /// </summary>
      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.WINDOW_MODE_Value get(string name)
      {
        // Both sides are upper-cased with Locale.ENGLISH. Example: get("INPLACE") and
        // get("inplace") both find F4_INPLACE, while "in-place" returns null because the hyphen
        // makes it a different key.
        return (global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.WINDOW_MODE_Value) global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.WINDOW_MODE_Value.s_collection.get((object) global::java.lang.String.instancehelper_toUpperCase(name, global::java.util.Locale.ENGLISH));
      }
    }

    /// <summary>
    /// Valid values for Use Scrollbars.
    /// </summary>
    /// <remarks>
    /// Valid values for Use Scrollbars.
    /// </remarks>
    public sealed class USE_SCROLLBARS_Value : MetadataF4
    {
      /// <summary>automatic</summary>
      internal static USE_SCROLLBARS_Value s_automatic;

      /// <summary>enabled</summary>
      internal static USE_SCROLLBARS_Value s_enabled;

      /// <summary>disabled</summary>
      internal static USE_SCROLLBARS_Value s_disabled;

      /// <summary>new map</summary>
      private static global::java.util.Map s_collection;

      /// <summary>
      /// Returns the scrollbar singletons created in the static constructor below. Each getter
      /// returns the same object on every call.
      /// </summary>
      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.USE_SCROLLBARS_Value F4_AUTOMATIC
      {
        get
        {
          return s_automatic;
        }
      }

      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.USE_SCROLLBARS_Value F4_ENABLED
      {
        get
        {
          return s_enabled;
        }
      }

      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.USE_SCROLLBARS_Value F4_DISABLED
      {
        get
        {
          return s_disabled;
        }
      }

      /// <summary>
      /// Registers the new instance under the name as given after the base constructor has run.
      /// Only upper-case names can be found again through get.
      /// </summary>
      public USE_SCROLLBARS_Value(string name, string caption, string description)
      : base(name, Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description)
      {
        // A later instance built with "AUTOMATIC", "ENABLED" or "DISABLED" would replace the entry
        // here, so get would return the newer object, while F4_AUTOMATIC, F4_ENABLED and
        // F4_DISABLED keep returning the originals.
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.USE_SCROLLBARS_Value.s_collection.put((object) name, (object) this);
      }

      static USE_SCROLLBARS_Value()
      {
        // The map is created before the three values because each constructor writes into it.
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.USE_SCROLLBARS_Value.s_collection = (global::java.util.Map) new global::java.util.HashMap();
        // Each value passes one lower-case word as both caption and description, while the key is
        // the same word in upper case.
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.USE_SCROLLBARS_Value.s_automatic = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.USE_SCROLLBARS_Value("AUTOMATIC", "automatic", "automatic");
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.USE_SCROLLBARS_Value.s_enabled = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.USE_SCROLLBARS_Value("ENABLED", "enabled", "enabled");
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.USE_SCROLLBARS_Value.s_disabled = new global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.USE_SCROLLBARS_Value("DISABLED", "disabled", "disabled");
      }

      /// <summary>
      /// Returns the scrollbar value registered under the upper-cased argument, or null when none
      /// matches.
      /// </summary>
      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.USE_SCROLLBARS_Value get(string name)
      {
        // Example: get("enabled") upper-cases to "ENABLED" and returns F4_ENABLED, and get("on")
        // returns null.
        return (global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.USE_SCROLLBARS_Value) global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.USE_SCROLLBARS_Value.s_collection.get((object) global::java.lang.String.instancehelper_toUpperCase(name, global::java.util.Locale.ENGLISH));
      }
    }

    /// <summary>
    /// Valid Values for New Lines Position.
    /// </summary>
    /// <remarks>
    /// Valid Values for New Lines Position.
    /// </remarks>
    public sealed partial class NEW_LINES_POSITION_Value : MetadataF4
    {
      /// <summary>TOP</summary>
      internal static NEW_LINES_POSITION_Value s_top;

      /// <summary>BOTTOM</summary>
      internal static NEW_LINES_POSITION_Value s_bottom;

      /// <summary>new map</summary>
      private static global::java.util.Map s_collection;

      /// <summary>
      /// These getters are named TOP and BOTTOM, without the F4_ prefix that the other classes use.
      /// They only read s_top and s_bottom and never create an instance, so they return null until
      /// those fields are assigned.
      /// </summary>
      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NEW_LINES_POSITION_Value TOP
      {
        get
        {
          return s_top;
        }
      }

      public static global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NEW_LINES_POSITION_Value BOTTOM
      {
        get
        {
          return s_bottom;
        }
      }

      /// <summary>
      /// Like most classes here, this constructor registers the instance under its unchanged name.
      /// s_collection must already hold a map before the first NEW_LINES_POSITION_Value is built,
      /// otherwise the put below is called on null.
      /// </summary>
      public NEW_LINES_POSITION_Value(string name, string caption, string description)
      : base(name, Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), caption, description)
      {
        global::dramevel.ip.bi.web.metadata.v070.SharedMetadataParameter.NEW_LINES_POSITION_Value.s_collection.put((object) name, (object) this);
      }
    }
  }
}

using java.lang;
using java.util;

using dramevel.ip.bi.@base.constants;

namespace dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies
{
  /// <summary>
  ///  Operate two <seealso cref="ITransientHierarchy"/> by yielding a combined one.
  ///  E.g.  A.intersect( B )
  /// </summary>
  public class MultiTransientHierarchySelectionOperator : Constant
  {

    public static MultiTransientHierarchySelectionOperator INTERSECTION
    {
      get
      {
        return INTERSECTION_Renamed;
      }
    }

    public static MultiTransientHierarchySelectionOperator UNION
    {
      get
      {
        return UNION_Renamed;
      }
    }

    public static MultiTransientHierarchySelectionOperator EQUALS
    {
      get
      {
        return EQUALS_Renamed;
      }
    }

    public static MultiTransientHierarchySelectionOperator COMPLEMENT
    {
      get
      {
        return COMPLEMENT_Renamed;
      }
    }

    /// <summary>
    /// Every instance registers itself under its constant name, so a second instance with the same
    /// name replaces the first in the lookup map.
    /// </summary>
    protected internal MultiTransientHierarchySelectionOperator(string constant) : base(constant)
    {
      // The map is created lazily here because the static instances below are built before the map
      // field's own declaration is reached, and that declaration has no initializer to overwrite
      // it.
      if (instances == null)
      {
        instances = new TreeMap();
      }
      instances.put(constant,this);
    }



    internal static MultiTransientHierarchySelectionOperator INTERSECTION_Renamed = new MultiTransientHierarchySelectionOperator("INTERSECTION");

    internal static MultiTransientHierarchySelectionOperator UNION_Renamed = new MultiTransientHierarchySelectionOperator("UNION");

    internal static MultiTransientHierarchySelectionOperator EQUALS_Renamed = new MultiTransientHierarchySelectionOperator("EQUALS");

    internal static MultiTransientHierarchySelectionOperator COMPLEMENT_Renamed = new MultiTransientHierarchySelectionOperator("COMPLEMENT");

    /// <summary>
    /// Must stay without an initializer, or it would reset the map after the constants registered
    /// themselves.
    /// </summary>
    private static Map instances;

    /// <summary>
    /// Lookup a `enum constant' of MultiTransientHierarchySelectionOperator by name.
    /// </summary>
    /// <param name = "name"> The name. </param>
    /// <returns> The MultiTransientHierarchySelectionOperator which name matches. The value might be
    /// null if no MultiTransientHierarchySelectionOperator with this name could be found.  </returns>
    public static MultiTransientHierarchySelectionOperator get(string name)
    {
      // Lookup is by exact name and returns null for unknown names.
      return (MultiTransientHierarchySelectionOperator) instances.get(name);
    }
  }
}

/*
 * Holds a Java-style enumeration with a single constant,
 * HIDE_TOP_PARENT_FOR_ALL_HIERARCHY_NAVIGATIONS. The static constructor creates it with ordinal 0
 * and stores it both in its own field and in the array that values copies. The nested __Enum gives
 * the same constant as a .NET enum value.
 */
namespace dramevel.ip.bi.bics.poly.api.types
{
  public sealed class PolyGlobalFlag : java.lang.Enum
  {
    internal static PolyGlobalFlag hideTopParentForAllHierarchyNavigations;
    private static PolyGlobalFlag[] enumValues;

    public static PolyGlobalFlag HIDE_TOP_PARENT_FOR_ALL_HIERARCHY_NAVIGATIONS
    {
      get
      {
        return PolyGlobalFlag.hideTopParentForAllHierarchyNavigations;
      }
    }

    #region Public Methods

    public static PolyGlobalFlag[] values()
    {
      // A fresh copy is returned each time, so callers cannot change the shared array.
      PolyGlobalFlag[] copy = new PolyGlobalFlag[PolyGlobalFlag.enumValues.Length];
      java.lang.System2.arraycopy((object) PolyGlobalFlag.enumValues, 0, (object) copy, 0, copy.Length);
      return copy;
    }

    public static PolyGlobalFlag valueOf(string s)
    {
      // Matching is by exact name; java.lang.Enum.valueOf throws IllegalArgumentException for an
      // unknown name.
      return (PolyGlobalFlag) java.lang.Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof (PolyGlobalFlag).TypeHandle), s);
    }
    #endregion

    #region Private Methods

    private PolyGlobalFlag(string name, int ordinal)
      : base(name, ordinal)
    {
      System.GC.KeepAlive((object) this);
    }
    #endregion

    #region Static Methods

    static PolyGlobalFlag()
    {
      PolyGlobalFlag polyGlobalFlag = new PolyGlobalFlag("HIDE_TOP_PARENT_FOR_ALL_HIERARCHY_NAVIGATIONS", 0);
      PolyGlobalFlag.hideTopParentForAllHierarchyNavigations = polyGlobalFlag;
      PolyGlobalFlag[] polyGlobalFlagArray = new PolyGlobalFlag[1]
      {
        polyGlobalFlag
      };
      PolyGlobalFlag.enumValues = polyGlobalFlagArray;
    }
    #endregion

    [System.Serializable]
    public enum __Enum
    {
      HIDE_TOP_PARENT_FOR_ALL_HIERARCHY_NAVIGATIONS = 0,
    }
  }
}

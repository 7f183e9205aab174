/*
 * Defines three named visibility constants, each built by the static constructor and registered in
 * a shared map under its first id, so that get looks one up by that id and getAllConstants lists
 * them all. The second id and the SharedText class go to the Constant base.
 */
using java.lang;
using java.util;
using dramevel.ip.bi.@base.constants;
using dramevel.ip.bi.shared;

namespace dramevel.ip.bi.bics.dataaccess.@base.constants
{
  public class Visibility : Constant
  {
    internal static Visibility hidden;
    internal static Visibility visible;
    internal static Visibility conditional;
    private static Map instances;

    public static Visibility HIDDEN
    {
      get
      {
        return Visibility.hidden;
      }
    }

    public static Visibility VISIBLE
    {
      get
      {
        return Visibility.visible;
      }
    }

    public static Visibility CONDITIONAL
    {
      get
      {
        return Visibility.conditional;
      }
    }

    #region Public Methods

    /// <summary>
    /// The lookup key is the first id, such as "HIDDEN"; an unknown id returns null.
    /// </summary>
    public static Visibility get(string name)
    {
      return (Visibility) Visibility.instances.get(name);
    }

    public static Visibility[] getAllConstants()
    {
      // TreeMap keeps its keys sorted, so the result is CONDITIONAL, HIDDEN, VISIBLE rather than
      // creation order.
      return (Visibility[]) Visibility.instances.values().toArray(new Visibility[0]);
    }
    #endregion

    #region Private Methods

    private Visibility(string id1, string id2)
      : base(id1, ikvm.runtime.Util.getClassFromTypeHandle(typeof (SharedText).TypeHandle), id2)
    {
      // The map has no initializer, so the first constructor call creates it.
      if (Visibility.instances == null)
        Visibility.instances = (Map) new TreeMap();
      Visibility.instances.put((object) id1, (object) this);
    }
    #endregion

    #region Static Methods

    static Visibility()
    {
      Visibility.hidden = new Visibility("HIDDEN", "hidden");
      Visibility.conditional = new Visibility("CONDITIONAL", "cond_visibility");
      Visibility.visible = new Visibility("VISIBLE", "0259_visible");
    }
    #endregion
  }
}

/*
 * Base for the kinds of UI artefact. Each one has a string id and a localized caption. Equality
 * and hashing use only the id, so two instances with the same id act as the same key in sets and
 * dictionaries. One shared instance of each of the four kinds is exposed as a static field. These
 * instances are built through private proxy subclasses, because three of the kinds have protected
 * constructors.
 */
using System.Collections.ObjectModel;
using DrameVel.Cof.Interfaces.Office;

namespace DrameVel.Cof.ApplicationBuilder.Model
{
  public abstract class CofArtefact
  {
    private readonly string _caption;
    private readonly string _id;
    public abstract ReadOnlyCollection<OfficeApplicationEnum> SupportedOfficeApplication { get; }

    protected CofArtefact(string id, string caption)
    {
      _id = id;
      _caption = caption;
    }

    public string Caption => _caption;

    public string Id => _id;

    /// <summary>
    /// Stays consistent with Equals because both use only _id.
    /// </summary>
    public override int GetHashCode()
    {
      return _id.GetHashCode();
    }

    public override bool Equals(object obj)
    {
      CofArtefact other = obj as CofArtefact;
      if (other == null)
      {
        return false;
      }
      // Uses string equality, so the caption plays no part in the comparison.
      return _id == other._id;
    }

    /// <summary>
    /// These are built once, when the type is first used. Each caption is therefore localized at
    /// that moment and then stays fixed.
    /// </summary>
    public static CofArtefact RibbonArtefact = new RibbonArtefactProxy();
    public static CofArtefact ContextMenuArtefact = new ContextMenuArtefactProxy();
    public static CofArtefact BackstageArtefact = new BackstageArtefactProxy();
    public static CofArtefact SidePanelArtefact = new SidePanelArtefactProxy();

    private class RibbonArtefactProxy : CofRibbonArtefact { }
    private class ContextMenuArtefactProxy : CofContextMenuArtefact { }
    private class BackstageArtefactProxy : CofBackstageArtefact { }
    private class SidePanelArtefactProxy : CofSidePanelArtefact { }
  }
}

using System;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.views;

namespace dramevel.ip.bi.pioneer.controls.NavigationPane
{
  /// <summary>
  /// This class implements the view of the navigation pane. This is a serializable version that contains the
  /// persisted data of the navigation pane for a context pane.
  /// There's an instance of this view for each context pane for which the navigation pane was shown, even if
  /// there is an active connection (the view is just empty in this case). This is because a navigation pane can
  /// be shown for several context panes at the same time.
  /// </summary>
  [Serializable]
  public class CnNavigationPaneView : ICoPasteable, ICoSelectable
  {
    /// <summary>
    /// Key and tree default to empty strings rather than null.
    /// </summary>
    private string mKey = "";
    private string mTree = "";
    [NonSerialized]
    private ICoModel mModelObject = null;

    public CnNavigationPaneView()
    {
    }

    /// <see>ICoSelectable.Key</see>
    public string Key
    {
      get { return mKey; }
      set { mKey = value; }
    }

    /// <summary>
    /// The model object belonging to this view. With this property we can get the underlying object model for
    /// this view, even if we get the object model for this view as a drag-drop object.
    /// </summary>
    public ICoModel ModelObject
    {
      get { return mModelObject; }
      set { mModelObject = value; }
    }

    public string Tree
    {
      get { return mTree; }

      set { mTree = value; }
    }

    /// <summary>
    /// <see cref="ICoSelectable.CommandAllowed"/>
    /// redirect call to model object
    /// </summary>
    public bool CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext)
    {
      CoeCommandAllowed lAllowed = CoeCommandAllowed.Nil;
      // Without a model object the result stays DONT_CARE, so every command is refused; only an
      // explicit YES from the model allows it.
      if (mModelObject != null)
        mModelObject.CommandAllowed(iCommand, iCommandContext, ref lAllowed);

      return lAllowed == CoeCommandAllowed.Yes;
    }

    /// <summary>
    /// <see cref="ICoPasteable.PasteAllowed(CoPasteInfo)	"/>
    ///
    /// convert the paste locations from model to view
    /// CoPastePosition.BETWEEN = 0 is not supported
    /// </summary>
    public CoPasteLocations PasteAllowed(CoPasteInfo iPasteInfo)
    {
      // An empty set is returned when the model object is missing or does not support pasting, so
      // no paste location is offered.
      CoPasteLocations locations = new CoPasteLocations();

      if (mModelObject is ICoModelPasteable)
      {
        foreach (CoePastePosition position in ((ICoModelPasteable)mModelObject).PasteAllowed(iPasteInfo).AllowedPositions)
        {
          CoPasteLocation lLocation = new CoPasteLocation();

          lLocation.Position = position;

          switch (position)
          {
            case CoePastePosition.Before:
              lLocation.Location = CoePasteLocation.Top;
              break;
            // BETWEEN leaves Location at its default, so it still adds one entry keyed by that
            // default location.
            case CoePastePosition.BETWEEN:
              // not supported in views
              break;
            case CoePastePosition.After:
              lLocation.Location = CoePasteLocation.Bottom;
              break;
            case CoePastePosition.OnElement:
              lLocation.Location = CoePasteLocation.Center;
              break;
          }

          // Several model positions can map to the same location; only the first one for a
          // location is kept, since Add would throw on a duplicate key.
          if (!locations.Dictionary.ContainsKey(lLocation.Location))
            locations.Dictionary.Add(lLocation.Location, lLocation);
        }
      }

      return locations;
    }

    /// <summary>
    /// <see cref="ICoSelectable.Clone"/>
    /// </summary>
    public ICoSelectable Clone()
    {
      CnNavigationPaneView clone = new CnNavigationPaneView();
      clone.Key = this.mKey;
      clone.Tree = this.mTree;
      // The model object is shared, not copied; it is also not serialized, so a deserialized view
      // has a null model object until it is set again.
      clone.mModelObject = this.mModelObject;

      return clone;
    }
  }
}

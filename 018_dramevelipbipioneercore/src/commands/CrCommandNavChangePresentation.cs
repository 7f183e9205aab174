/*
 * A member-display command that reuses the base change-or-remove presentation behaviour only while
 * the application's refresh is paused. UpdateVisibleState resolves an object from the first view's
 * model object and reaches the application through its DataProvider. If the object exists and
 * refresh is paused, the base decides visibility. Otherwise the command is hidden and disabled
 * everywhere, and a command-changed event is raised for the context-menu flag.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using System;

namespace dramevel.ip.bi.pioneer.core.commands
{
  [Serializable]
  public class CrCommandNavChangePresentation : CrCommandChangeOrRemovePresentation
  {
    protected override void Init()
    {
      Init("dramevel.ip.bi.pioneer.core.command.NavChangePresentation", 183, CoLanguageOptions.GetLocalizedText("btn.xl.rb.dis.msrdis.lbl", "Member Display"));
    }

    /// <summary>
    /// Creates a new instance of the <code>CrCommandNavChangePresentation</code> class.
    /// </summary>
    /// <param name="iCommandProcessor">the corresponding command processor.</param>
    public CrCommandNavChangePresentation(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
    {
    }
    /// <summary>
    /// Constructor which creates a copy of an existing command.
    /// </summary>
    /// <param name="iCommand">the <code>CrCommandNavChangePresentation</code> object to copy.</param>
    public CrCommandNavChangePresentation(CoCommandBase iCommand) : base(iCommand)
    {
    }

    public override void UpdateVisibleState(CoCommandContext iCommandContext)
    {
      var visibilityUpdated = false;
      if (iCommandContext != null && iCommandContext.FirstView != null && iCommandContext.FirstView.ModelObject != null)
      {
        // The paused-refresh check goes through the resolved object's DataProvider to its
        // ModelApplication.
        var dataProvider = CrTypes.Instance.TryGetCrQvCharacteristic(iCommandContext.FirstView.ModelObject);
        if (dataProvider != null && dataProvider.DataProvider.ModelApplication.IsRefreshPaused)
        {
          base.UpdateVisibleState(iCommandContext);
          visibilityUpdated = true;
        }
      }

      // This covers a null context, a missing view or model object, an unresolved object, and a
      // refresh that is not paused.
      if (!visibilityUpdated)
      {
        Visible = false;
        Enabled = false;
        VisibleInContextMenu = false;
        // Only this forced-off path raises the event here, so listeners update the context menu
        // after the state changes.
        OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.VisibleInContextMenu));
      }
    }
  }
}

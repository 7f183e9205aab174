/*
 * Removes a user style set as an undoable command. Execution either takes a set placed beforehand
 * in StyleSet or lets the user pick one in a dialog owned by the Office window, then asks the
 * session's styles manager to remove it. The set stays in mStyleSet, so Undo can add it back and
 * Redo can remove it again. CommandAllowed enables the command from the current view's model
 * application, while UpdateVisibleState enables it from the styles manager's state.
 */
using System;
using System.Windows.Forms;
using DrameVel.Cof.FrameworkExt.UI.Utilities.Dpi.ThreadContextBlocks;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.formatting;
using dramevel.ip.bi.pioneer.excel.formatting.controls;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;

namespace dramevel.ip.bi.pioneer.excel.commands
{
  [Serializable]
  public class EaCommandDeleteStyleSet : CoCommandBase
  {
    /// <summary>
    /// Set before execution to skip the dialog, or filled from the dialog's selection; Undo and
    /// Redo both act on this same object, so it has to stay set after execution.
    /// </summary>
    private EaStyleSet mStyleSet;

    protected override void Init()
    {
        Init(CoSharedConstants.DeleteStyleSet, -1, "lbl.xl.styles.delete".GetLocalizedText("Delete User Style Set"));
    }

    protected override void Init(string iName, int iIconId, string iText)
    {
      base.Init(iName, iIconId, iText);
      IsContextDependent = false;
      Visible = true;
      IsForcingExecution = true;
      ForceUpdateCommandState = true;
      IsUndoable = true;
    }

    public EaCommandDeleteStyleSet(CoCommandProcessor iCommandProcessor)
      : base(iCommandProcessor)
    { }

    public EaCommandDeleteStyleSet(CoCommandBase iCommand)
      : base(iCommand)
    { }

    public EaStyleSet StyleSet
    {
      get { return mStyleSet; }
      set { mStyleSet = value; }
    }

    protected override bool ExecuteCommand()
    {
      try
      {
        // Without a model application for the first view, nothing is removed and the method falls
        // through to return false.
        var lModelApplication = EaTypes.Instance.TryGetCrModelApplication(this.CommandContext.FirstView.ModelObject);
        var lStylesManager = EaSession.Instance.StylesManager;

        if (lModelApplication != null)
        {
          var lWbApplication = (EaModelWbApplication)lModelApplication;

          // The dialog is shown only when no style set was preset, for example through the
          // StyleSet property. If a set was preset, that set is removed without a dialog.
          if (mStyleSet == null)
          {
              using (new DefaultWinFormsDpiContextBlock())
              {
                  EaApplyStyleSetControl lControl = new EaApplyStyleSetControl();
                  lControl.Text = "lbl.xl.styles.delete".GetLocalizedText("Delete User Style Set");
                  // The control is the one named for applying style sets, so two of its options
                  // are switched off here for deletion.
                  lControl.SetIncludeSapStyles(false);
                  lControl.SetShowAsDefaultCheckBox(false);
                  lControl.SetStylesManager(lStylesManager);

                  DialogResult lResult = lControl.ShowDialog(new CrWin32Window(new IntPtr(EaSession.Instance.OfficeApplication.Hwnd)));
                  // The wait cursor is set as soon as the dialog closes, whatever the result.
                  Cursor.Current = Cursors.WaitCursor;

                  // Cancel, or any result other than OK, reports failure with mStyleSet still
                  // null.
                  if (lResult != DialogResult.OK)
                      return false;

                  mStyleSet = lControl.GetSelectedStyleSetName();

                  // Closing with no selection also counts as failure.
                  if (mStyleSet == null)
                      return false;

                  lStylesManager.RemoveUserStyleSet(mStyleSet);

                  lControl.Dispose();
              }
          }
          else
          {
              lStylesManager.RemoveUserStyleSet(mStyleSet);
          }

          return true;
        }
      }
      catch (Exception exc)
      {
        // Errors go to the session messenger and the command returns false instead of throwing.
        EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Nil, exc));
      }
      return false;
    }

    /// <summary>
    /// Adds the stored set back; returns false when no workbook application is active, when no set
    /// was recorded, or when an exception reaches the messenger.
    /// </summary>
    public override bool Undo()
    {
      bool lRet = false;
      try
      {
        if (EaSession.Instance.ActiveWbApplication != null &&
            mStyleSet != null)
        {
          EaSession.Instance.StylesManager.AddUserStyleSet(mStyleSet);
          lRet = true;
        }
      }
      catch (Exception exc)
      {
        EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Nil, exc));
      }
      return lRet;
    }

    /// <summary>
    /// The reverse of Undo: removes the stored set again under the same conditions.
    /// </summary>
    public override bool Redo()
    {
      bool lRet = false;
      try
      {
        if (EaSession.Instance.ActiveWbApplication != null &&
            mStyleSet != null)
        {
          EaSession.Instance.StylesManager.RemoveUserStyleSet(mStyleSet);
          lRet = true;
        }
      }
      catch (Exception exc)
      {
        EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Nil, exc));
      }
      return lRet;
    }

    protected override void CommandAllowed(CoCommandContext iContext)
    {
      // Enabled only when the first view's model object resolves to a model application.
      this.Enabled = EaTypes.Instance.TryGetCrModelApplication(iContext.FirstView.ModelObject) != null;
    }

    public override void UpdateVisibleState(CoCommandContext iCommandContext)
    {
      // The context is ignored; the state depends only on the styles manager.
      UpdateVisibleState();
    }

    /// <summary>
    /// Enabled while user sets are not loaded yet, or once they are loaded and at least one exists;
    /// zero loaded sets disables the command.
    /// </summary>
    public override void UpdateVisibleState()
    {
      bool lIsEnabled = false;

      EaStylesManager lStylesManager = EaSession.Instance.StylesManager;
      if (!lStylesManager.UserStyleSetsLoaded)
      {
        lIsEnabled = true;
      }
      else if (lStylesManager.GetUserStyleSets().Length > 0)
      {
        lIsEnabled = true;
      }
      this.Enabled = lIsEnabled;
    }
  }
}

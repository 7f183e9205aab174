/*
 * Re-runs variable prompting for the single data provider in the current view, as an undoable step
 * when that provider is ready. ExecuteCommand stores the provider's key in a variable-context
 * change helper, prepares navigation-state undo info, and shows the variable prompt. If prompting
 * returns false, it either cancels through the variable processor, when configuration and
 * processor allow it, or reassigns the provider without a prompt from its before-state. A provider
 * that is not ready goes through the base command instead. Afterwards the dependents of master
 * dimensions are synchronized. Undo and Redo unassign the stored providers, restore the before- or
 * after-list, and reassign them without prompting.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;

using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.core.commands
{
  /// <summary>
  /// Recalculate the active datasource with variable prompts.
  /// </summary>
  [Serializable]
  public class CrCommandSingleDpPrompt : CrCommandRefreshSingleDp
  {

    protected override void Init()
    {
      Init("dramevel.ip.bi.pioneer.core.command.SingleDpPrompt", 207, CoLanguageOptions.GetLocalizedText("btn.xl.rb.da.pomptssgldp.lbl", "Prompts"));
    }

    protected override void Init(string iName, int iIconId, string iText)
    {
      base.Init(iName, iIconId, iText);

      // Starts non-undoable; ExecuteCommand raises this only when a ready provider is found.
      IsUndoable = false;
      Visible = true;
      IsContextDependent = true;
      Enabled = true;
      IsSyncComments = true;
      IsTransferringPlanValues = true;
    }

    /// <summary>
    /// Creates a new instance of the <code>CrCommandSingleDpPrompt</code> class.
    /// </summary>
    /// <param name="iCommandProcessor">the corresponding command processor.</param>
    public CrCommandSingleDpPrompt(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
    {
    }

    /// <summary>
    /// Constructor which creates a copy of an existing command.
    /// </summary>
    /// <param name="iCommand">the <code>CrCommandSingleDpPrompt</code> object to copy.</param>
    public CrCommandSingleDpPrompt(CoCommandBase iCommand) : base(iCommand)
    {
    }

    protected override bool ExecuteCommand()
    {
      var bResult = false;

      // Set before either branch runs, including the call to the base command below.
      mWithPrompt = CreWithVariablePrompt.Yes;

      var activeApp = CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);
      if (activeApp != null)
      {
        var activeDp = CrTypes.Instance.TryGetDataProvider(CommandContext.FirstView.ModelObject);
        // Created whenever an application is found, even if no provider exists or the base path
        // runs later. Undo and Redo act whenever this field is non-null.
        mVarContextChangeHelper = new CrVarContextChangeCommandHelper(activeApp);

        if (activeDp != null)
        {
          if (activeDp.IsReady())
          {
            // Nothing in this class sets it back to false afterwards.
            IsUndoable = true;

            // The helper works on key lists; here the list holds the one active provider's key.
            List<string> lstDpKey = new List<string>();
            lstDpKey.Add(activeDp.Key.StringValue);
            mVarContextChangeHelper.ListOfActiveDpKeys = lstDpKey;
            // The navigation state is captured before prompting, so both the fallback below and
            // Undo can return to it.
            mVarContextChangeHelper.PrepareDpsBeforeExecute(mVarContextChangeHelper.ListOfActiveDpKeys, CrDpUndoInfo.InfoType.NavState);

            // If no variable screen is possible, bResult stays false and this branch does nothing
            // further.
            bResult = activeApp.VariableContainer.VariableScreenPossible(activeDp);

            if (bResult)
            {
              bResult = activeApp.VariableContainer.ShowVariablePromptIfPossible(activeDp);

              if (!bResult)
              {
                var varProcessor = activeDp.GetBicsSelector().getVariableProcessor();

                // Cancelling is used only when the configuration enables it and the processor
                // exists and supports it; otherwise the fallback path runs.
                if (new DocumentConfiguration().SupportCancelVariable.Value == true &&
                  varProcessor != null &&
                  varProcessor.supportsVariableCancel())
                {
                  varProcessor.cancel();
                }
                else
                {
                  // Fallback order: unassign, restore the before-list, mark the navigation state
                  // for reapplying, then assign completely without a prompt.
                  activeApp.UnAssignDps(mVarContextChangeHelper.ListOfActiveDpKeys, true);
                  mVarContextChangeHelper.BackToBeforeDpList(mVarContextChangeHelper.ListOfActiveDpKeys);

                  var promptShown = CrePromptShown.No;
                  mVarContextChangeHelper.MarkInRestartReapplyNavStateAfterSubmit(mVarContextChangeHelper.ListOfActiveDpKeys);
                  activeApp.AssignDpsCompletely(mVarContextChangeHelper.ListOfActiveDpKeys, CreWithVariablePrompt.No, false, out promptShown);

                }
              }
            }
          }
          else
          {
            bResult = base.ExecuteCommand();
          }

          // Runs for ready and non-ready providers alike, whatever bResult is. Each dependent of a
          // master characteristic that has a CrQvCharacteristic is synced to the master.
          foreach (var ds in activeDp.DimensionSynchronizationState.Characteristics.Values)
          {
            if (ds.IsMaster)
            {

              foreach (var dsDependent in ds.Dependents)
              {
                if (dsDependent.CrQvCharacteristic != null)
                {
                  dsDependent.CrQvCharacteristic.SyncWithMasterDimension();
                }
              }

            }
          }
        }
      }

      return bResult;
    }

    public override bool Undo()
    {
      var bResult = true;
      // Undo uses the session's active application rather than the one resolved in ExecuteCommand.
      // It returns true even when the helper is null.
      var app = CrSession.Instance.ActiveApplication;
      if (mVarContextChangeHelper != null)
      {
        // Undo info is prepared before unassigning, and the before-list is then restored for
        // reassignment.
        mVarContextChangeHelper.PrepareDpsBeforeUndo(mVarContextChangeHelper.ListOfActiveDpKeys, CrDpUndoInfo.InfoType.NavState);
        app.UnAssignDps(mVarContextChangeHelper.ListOfActiveDpKeys, true);

        mVarContextChangeHelper.BackToBeforeDpList(mVarContextChangeHelper.ListOfActiveDpKeys);
        var dpnavekeys = new List<string>();
        // A copy of the key list is passed here, while Redo passes the helper's own list.
        dpnavekeys.AddRange(mVarContextChangeHelper.ListOfActiveDpKeys);
        var promptShown = CrePromptShown.No;
        app.AssignDpsCompletely(dpnavekeys, CreWithVariablePrompt.No, false, out promptShown);
      }

      return bResult;
    }

    public override bool Redo()
    {
      var execute = true;
      var app = CrSession.Instance.ActiveApplication;
      if (mVarContextChangeHelper != null)
      {
        app.UnAssignDps(mVarContextChangeHelper.ListOfActiveDpKeys, true);
        // Redo restores the after-list and has no prepare step, unlike Undo.
        mVarContextChangeHelper.BackToAfterDpList(mVarContextChangeHelper.ListOfActiveDpKeys);
        var promptShown = CrePromptShown.No;
        app.AssignDpsCompletely(mVarContextChangeHelper.ListOfActiveDpKeys, CreWithVariablePrompt.No, false, out promptShown);
      }

      return execute;
    }

    /// <summary>
    /// Update the visible state of the command based on the given command context.
    /// </summary>
    /// <param name="iCommandContext">the command context.</param>
    public override void UpdateVisibleState(CoCommandContext iCommandContext)
    {
      CrModelApplication application = null;
      var visible = false;

      // With no first view or model object, VisibleInContextMenu and Enabled keep their previous
      // values.
      if (iCommandContext.FirstView != null && iCommandContext.FirstView.ModelObject != null)
      {
        application = CrTypes.Instance.TryGetCrModelApplication(iCommandContext.FirstView.ModelObject);
        if (application == null)
        {
          visible = false;
        }
        else
        {
          var dataProvider = CrTypes.Instance.TryGetDataProvider(iCommandContext.FirstView.ModelObject);
          if (dataProvider != null)
          {
            if (dataProvider.IsReady())
            {
              if (application.VariableContainer.VariableScreenPossible(dataProvider))
              {
                visible = true;
              }
              else
              {
                visible = false;
              }
            }
            else
            {
              // A provider that is not ready still shows the command; ExecuteCommand sends that
              // case to the base command.
              visible = true;
            }
          }
          else
          {
            visible = false;
          }
          // A merged runtime hides the command whatever the earlier checks decided.
          if (application.VariableContainer.MergedRuntime)
          {
            visible = false;
          }
        }
        VisibleInContextMenu = visible;
        Enabled = visible;
      }
    }
  }
}

/*
 * Toggles the application's merge-variables flag as an undoable command. When no data provider has
 * a sync request that is pending and not failed, ExecuteCommand flips the boolean directly.
 * Otherwise it hands the change to a variable-context change helper that runs with a variable
 * prompt. Undo and Redo read the helper field to choose their path: they flip the flag again when
 * it is null and delegate to the helper when it is not. The undo/redo label is built from the
 * flag's text and its value after execution.
 */
using dramevel.ip.bi.pioneer.core.utils;
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.common.models;

namespace dramevel.ip.bi.pioneer.core.commands
{
  [Serializable]
  public class CrCommandChangeMerge : CoCommandBase
  {
    /// <summary>
    /// Set only on the sync-requested path of ExecuteCommand. Undo and Redo treat null as the
    /// signal that the direct toggle was used. Marked NonSerialized, so it is not carried through
    /// serialization.
    /// </summary>
    [NonSerialized]
    protected CrVarContextChangeCommandHelper mVarContextChangeHelper;
    /// <summary>
    /// Stored by ExecuteCommand so that Undo and Redo toggle the flag on the same application
    /// later.
    /// </summary>
    [NonSerialized]
    protected CrModelApplication mWbApp;

    protected override void Init()
    {
      Init("dramevel.ip.bi.pioneer.core.command.changeMerge", 207, CoLanguageOptions.GetLocalizedText("btn.xl.rb.da.pompts.lbl", "Prompts"));
    }

    protected override void Init(string iName, int iIconId, string iText)
    {
      base.Init(iName, iIconId, iText);

      IsSyncComments = true;
      IsTransferringPlanValues = true;
      IsUndoable = true;
    }

    /// <summary>
    /// Creates a new instance of the <code>CrCommandChangeMerge</code> class.
    /// </summary>
    /// <param name="iCommandProcessor">the corresponding command processor.</param>
    public CrCommandChangeMerge(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
    {
    }

    /// <summary>
    /// Constructor which creates a copy of an existing command.
    /// </summary>
    /// <param name="iCommand">the <code>CrCommandChangeMerge</code> object to copy.</param>
    public CrCommandChangeMerge(CoCommandBase iCommand) : base(iCommand)
    {
    }

    public override string UndoRedoDisplayText
    {
      get
      {
        // TextUndoRedo is assigned at the end of ExecuteCommand, so the label shows the flag value
        // as it stood after execution.
        return TextUndoRedo;
      }
    }

    /// <summary>
    /// This function will be called by the command framework if the command execution should be performed.
    /// </summary>
    /// <returns><b>true</b> if the command was successfully executed.
    /// <b>false</b> if the command execution failed.</returns>
    protected override bool ExecuteCommand()
    {
      var execute = false;
      mWbApp = CrTypes.Instance.TryGetCrModelApplication(CommandContext.FirstView.ModelObject);
      if (mWbApp != null)
      {
        // With zero pending sync requests only the flag needs changing. For example, false becomes
        // true and no data provider is touched.
        if (mWbApp.DataProviderManager.CountSyncRequestedAndNotFailed() == 0)
        {
          mWbApp.VariableContainer.MergeVariables.BoolValue = !mWbApp.VariableContainer.MergeVariables.BoolValue;
          execute = true;
        }
        else
        {
          // The helper is filled from the application before Execute runs, and it is kept so that
          // Undo and Redo can delegate to it.
          mVarContextChangeHelper = new CrVarContextChangeCommandHelper(mWbApp);
          mVarContextChangeHelper.FillFromApplication();
          execute = mVarContextChangeHelper.Execute(CreWithVariablePrompt.Yes, false, true);
        }
        // Produces a label such as "<flag text>: True". The value is read after either branch, so
        // it reflects the new state.
        TextUndoRedo = mWbApp.VariableContainer.MergeVariables.Text + ": " + mWbApp.VariableContainer.MergeVariables.BoolValue.ToString();
      }
      return execute;
    }

    public override bool Undo()
    {
      var undo = false;
      // A null helper means the direct path ran. Flipping a bool again restores it, so the same
      // flip serves as the undo.
      if (mVarContextChangeHelper == null)
      {
        if (mWbApp != null)
        {
          mWbApp.VariableContainer.MergeVariables.BoolValue = !mWbApp.VariableContainer.MergeVariables.BoolValue;
          undo = true;
        }
      }
      else
      {
        // On the helper path the flag is not touched here; restoring it is left to the helper.
        undo = mVarContextChangeHelper.Undo();
      }
      return undo;
    }

    public override bool Redo()
    {
      var redo = false;
      if (mVarContextChangeHelper == null)
      {
        if (mWbApp != null)
        {
          // Redo repeats the same flip, e.g. true back to false after an undo that restored true.
          mWbApp.VariableContainer.MergeVariables.BoolValue = !mWbApp.VariableContainer.MergeVariables.BoolValue;
          redo = true;
        }
      }
      else
      {
        redo = mVarContextChangeHelper.Redo();
      }
      return redo;
    }

    /// <summary>
    /// Update the visible state of the command based on the given command context.
    /// </summary>
    /// <param name="iCommandContext">the command context.</param>
    public override void UpdateVisibleState(CoCommandContext iCommandContext)
    {
      CrModelApplication application = null;
      CrDataProviderManager datasources = null;

      // If there is no first view or model object, Enabled keeps whatever value it had before.
      if (iCommandContext.FirstView != null && iCommandContext.FirstView.ModelObject != null)
      {
        application = CrTypes.Instance.TryGetCrModelApplication(iCommandContext.FirstView.ModelObject);
        if (application == null)
        {
          Enabled = false;
          return;
        }


        datasources = application.DataProviderManager;
        // When sync is requested for all data providers, enablement depends only on whether a
        // variable screen is possible.
        if (datasources.IsSyncRequestedForAll())
        {
          if (application.VariableContainer.VariableScreenPossible())
          {
            Enabled = true;
            return;
          }
          Enabled = false;
          return;
        }

        // Otherwise, at least one data provider or one planning object is enough to enable the
        // command.
        if (datasources.Count > 0 || application.PlanningObjectManager.Count > 0)
        {
          Enabled = true;
          return;
        }

        Enabled = false;
      }
    }
  }
}

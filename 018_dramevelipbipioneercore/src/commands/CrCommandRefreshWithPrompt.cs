using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using System;

namespace dramevel.ip.bi.pioneer.core.commands
{
   /// <summary>
   /// This command refreshes a model / document 
   /// </summary>
   [Serializable]
   public class CrCommandRefreshWithPrompt : CrCommandRefreshAll
   {
      #region Initialization
      /// <summary>
      /// Initializes the command internally.
      /// </summary>
      protected override void Init()
      {
         Init("dramevel.ip.bi.pioneer.core.command.refreshWithPrompt", (int)CrResourceIcon.WITH_PROMPT, CoLanguageOptions.GetLocalizedText("btn.pompts.lbl", "Prompts"));
      }

      /// <summary>
      /// Initializes the command internally.
      /// </summary>
      /// <param name="name">Internal name of the command</param>
      /// <param name="iconId">Id of the icon to be shown</param>
      /// <param name="text">display text for command</param>
      protected override void Init(string name, int iconId, string text)
      {
         base.Init(name, iconId, text);

         IsSyncComments = true;
         IsTransferringPlanValues = true;
         IsCheckingNewLinesValuesTransfer = true;

      }

      /// <summary>
      /// Initializes a new instance of CrCommandRefreshWithPrompt.
      /// </summary>
      /// <param name="iCommandProcessor">the command processor</param>
      public CrCommandRefreshWithPrompt(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
      {
        // Only the processor constructor sets the prompt flags; the copy constructor takes data
        // from the given command instead.
        _withMsgIfNoVar = true;
        _showPrompts = CreWithVariablePrompt.Yes;
      }

      /// <summary>
      /// Initializes a new instance of this command while taking data for the new one out of the given one.
      /// </summary>
      /// <param name="command">the command to be used for data initialization</param>
      public CrCommandRefreshWithPrompt(CoCommandBase command)
         : base(command)
      {
      }
      #endregion

      /// <summary>
      /// Executes the command.
      /// </summary>
      /// <returns>true on success, false otherwise</returns>
      protected override bool ExecuteCommand()
      {
         CrModelApplication crModelApplication;
         bool result = false;
         crModelApplication = CrTypes.Instance.TryGetCrModelApplication(base.CommandContext.FirstView.ModelObject);
         //no dataprovider is asynchron assigned, prompt is possible
         if (crModelApplication != null)
         {
            // The base refresh with prompt runs only when no provider is synchronised without
            // failure; otherwise the prompt is shown here directly.
            if (crModelApplication.DataProviderManager.CountSyncRequestedAndNotFailed() == 0)
            {
               result = base.ExecuteCommand();
            }
            //some dps are asynchron changed and assigned,  prompt is not possible
            else
            {

               // This path is undoable because the providers' navigation state is captured before
               // the prompt.
               IsUndoable = true;

               _varContextChangeHelper = new CrVarContextChangeCommandHelper(crModelApplication);
               _varContextChangeHelper.FillFromApplication();  //FillFromApplication for listener/ dp handling 
               _varContextChangeHelper.PrepareDpsBeforeExecute(_varContextChangeHelper.ListOfActiveDpKeys, CrDpUndoInfo.InfoType.NavState);

               // When the prompt is shown, the assignment happens later when the variables are
               // submitted, not here.
               result = crModelApplication.VariableContainer.ShowVariablePromptIfPossible();

               if (result)
               {
                  _varContextChangeHelper.GeneralVarscreenShown = true;
                  // The clipboard and dragboard are cleared because they may refer to state that
                  // the submit replaces.
                  base.CommandProcessor.CommandManager.Clipboard = null;
                  base.CommandProcessor.CommandManager.Dragboard = null;
                  
                  // When the planning mode setting is absent, queries are also switched to edit
                  // status.
                  if (crModelApplication.PlanningModeSetToChangeMode == null || crModelApplication.PlanningModeSetToChangeMode.BoolValue)
                  {
                     crModelApplication.DataProviderManager.ChangeQueriesToEditStatus();
                  }

                  //assignment will happen in document listener dEventSubmit (document handler EventAfterVariablesSubmit/dEventSubmit)
               }
               else
               {
                  //withPrompt -> submit
                  if (crModelApplication.VariableContainer.SupportsCancel(_varContextChangeHelper.ListOfActiveDpKeys))
                  {
                     // Without a prompt, the run is cancelled when the container supports it;
                     // otherwise providers are unassigned, restored and reassigned without a
                     // prompt.
                     crModelApplication.VariableContainer.Cancel(_varContextChangeHelper.ListOfActiveDpKeys);
                  }
                  else
                  {
                     crModelApplication.UnAssignDps(_varContextChangeHelper.ListOfActiveDpKeys, true);
                     _varContextChangeHelper.BackToBeforeDpList(_varContextChangeHelper.ListOfActiveDpKeys);

                     CrePromptShown iWithPromptCreShown = CrePromptShown.No;
                     _varContextChangeHelper.MarkInRestartReapplyNavStateAfterSubmit(_varContextChangeHelper.ListOfActiveDpKeys);
                     crModelApplication.AssignDpsCompletely(_varContextChangeHelper.ListOfActiveDpKeys, CreWithVariablePrompt.No, false, out iWithPromptCreShown);

                  }
               }
            } 
               
            if (result)
            {
               foreach (ICrDataProvider item in crModelApplication.DataProviderManager)
               {
                  // Only masters push to their dependents here; DimensionSynchronizationState is
                  // used without a null check.
                  foreach (CrDimensionSyncCharacteristic cr in item.DimensionSynchronizationState.Characteristics.Values)
                  {
                     if (cr.IsMaster)
                     {

                        foreach (CrDimensionSyncCharacteristic cr1 in cr.Dependents)
                        {
                           if (cr1.CrQvCharacteristic != null)
                              cr1.CrQvCharacteristic.SyncWithMasterDimension();
                        }
                     }
                  }
               }
            }
         }

         return result;
      }
      /// <summary>
      /// Updates the enabled state of this command.
      /// </summary>
      /// <param name="commandContext">the command context</param>
      public override void UpdateVisibleState(CoCommandContext commandContext)
      {

         // commandContext itself is not checked for null; Enabled keeps its previous value when
         // there is no view.
         if (commandContext.FirstView != null && commandContext.FirstView.ModelObject != null)
         {
            CrModelApplication crModelApplication = CrTypes.Instance.TryGetCrModelApplication(commandContext.FirstView.ModelObject);
            
            if (crModelApplication == null)
            {
               Enabled = false;
            }
            else
            {
               CrDataProviderManager mgr = crModelApplication.DataProviderManager;
               // When all providers are synchronised, the command is enabled only if a variable
               // screen is possible.
               if (mgr.IsSyncRequestedForAll())
               {
                  //because we also need to show prompts when nothing is synced 
                  if (crModelApplication.VariableContainer.VariableScreenPossible())
                  {
                     Enabled = true;
                  }
                  else
                  {
                     Enabled = false;
                  }
               }
               else
               {
                  // Otherwise any data provider or planning object is enough to enable it.
                  if (mgr.Count > 0 || crModelApplication.PlanningObjectManager.Count > 0)
                  {
                     Enabled = true;
                  }
                  else
                  {
                     Enabled = false;
                  }
               }
            }
         }
      }
   }
}

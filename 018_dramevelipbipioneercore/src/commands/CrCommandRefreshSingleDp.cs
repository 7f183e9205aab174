using dramevel.ip.bi.bics.dataaccess;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.statistic;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.conditions;
using dramevel.ip.bi.pioneer.core.models.grid;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
using dramevel.ip.bi.pioneer.core.statistic;
using dramevel.ip.bi.pioneer.core.utils;
using System;

namespace dramevel.ip.bi.pioneer.core.commands
{
   /// <summary>
   /// This command refreshes a model / document 
   /// </summary>
   [Serializable]
   public class CrCommandRefreshSingleDp : CoCommandBase
   {
      private string mDpKey;
      /// <summary>
      /// QvXml.
      /// Used to allow restoring the definition of the QvXLM in 2.0 protocol. Needs to be called before running the command.
      /// </summary>
      private string mQvXml;
      /// <summary>
      /// helper class for command execution invocation of iListener in Document afterwards the dps assigned queries are refreshed (called in ExecuteCommand)
      /// </summary>
      protected CrVarContextChangeCommandHelper mVarContextChangeHelper;
      /// <summary>
      /// true if data shall be loaded after refresh.
      /// </summary>
      protected bool mRefreshData;

      /// <summary>
      /// Refreshed data provider by key. Default, if null, the dp from context is refreshed.
      /// Can be set before runing the command
      /// </summary>
      public string DpKey
      {
         get { return mDpKey; }
         set { mDpKey = value; }
      }
      /// <summary>
      /// QvXml.
      /// Used to allow restoring the definition of the QvXLM in 2.0 protocol. Needs to be called before running the command.
      /// </summary>
      public string QvXml
      {
         get { return mQvXml; }
         set { mQvXml = value; }
      }

      /// <summary>
      /// Determines if only the cache should be cleared (pressing refresh while pressing shift key). Otherwise pressing refresh all command.
      /// </summary>
      public bool RefreshData
      {
         get
         {
            return mRefreshData;
         }
         set
         {
            mRefreshData = value;
         }
      }

      /// <summary>
      /// Initializes the command internally.
      /// </summary>
      protected override void Init()
      {
         Init("dramevel.ip.bi.pioneer.core.command.refreshSingleDp", (int)CrResourceIcon.REFRESH, CoLanguageOptions.GetLocalizedText("btn.xl.rb.dc.refsingle.lbl", "Refresh"));
      }

      /// <summary>
      /// Initializes the command internally.
      /// </summary>
      /// <param name="iName">Internal name of the command</param>
      /// <param name="iIconId">Id of the icon to be shown</param>
      /// <param name="iText">display text for command</param>
      protected override void Init(string iName, int iIconId, string iText)
      {
         base.Init(iName, iIconId, iText);
          
         IsUndoable = false;
         Visible = true;
         IsContextDependent = true;
         Enabled = false;
         IsSyncComments = true;
         IsTransferringPlanValues = true;
         IsChanging = true;
         mRefreshData = true;
         IsInvalidatingNewLinesContent = false;
         IsCheckingNewLinesValuesTransfer = true;
      }
      protected CreWithVariablePrompt mWithPrompt = CreWithVariablePrompt.No;

      /// <summary>
      /// Initializes a new instance of CrCommandRefreshSingleDp.
      /// </summary>
      /// <param name="iCommandProcessor">the command processor</param>
      public CrCommandRefreshSingleDp(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
      {
      }

      /// <summary>
      /// Initializes a new instance of this command while taking data for the new one out of the given one.
      /// </summary>
      /// <param name="iCommand">the command to be used for data initialization</param>
      public CrCommandRefreshSingleDp(CoCommandBase iCommand) : base(iCommand)
      {
      }

      /// <summary>
      /// Executes the command.
      /// </summary>
      /// <returns>true on success, false otherwise</returns>
      protected override bool ExecuteCommand()
      {
         bool result = true;
         try
         {
            CrStatisticManager crStatisticManager = null;
            bool statisticSessionStarted = false;
            CrModelApplication activeApplication = CrSession.Instance.ActiveApplication;
            ICrDataProvider iDataProvider = null;
            // With no explicit key, the data provider of the clicked view is refreshed, which
            // requires a non-null FirstView.
            if ((object)mDpKey == null)
            {
               iDataProvider = CrTypes.Instance.TryGetDataProvider(base.CommandContext.FirstView.ModelObject);
            }
            else
            {
               iDataProvider = activeApplication.DataProviderManager.GetDataProvider(mDpKey);
            }

            if (iDataProvider != null)
            {
               // The optional versions manager is updated asynchronously and is skipped when
               // absent.
               activeApplication.SacVersionsManager?.UpdateCachedVersionsListOfDataProviderAsync(iDataProvider);
               iDataProvider.ModelApplication.AssignConnectivityContext(false);
               crStatisticManager = iDataProvider.ModelApplication.ConnectivityContext.StatisticManager;
               // An existing scenario type is kept, so a caller that already opened a statistic
               // scenario is not relabelled as REFRESH.
               if (string.IsNullOrEmpty(crStatisticManager.ScenarioType))
               {
                  crStatisticManager.ScenarioType = "REFRESH";
               }

               crStatisticManager.DocumentName = iDataProvider.ModelApplication.Document?.Name;
               // When a statistic session is already running, no nested event is started below.
               statisticSessionStarted = crStatisticManager.StatisticSessionStarted;
               // A provider that is already synchronised only reloads data and redisplays; it
               // skips logon, undo clearing and reassignment.
               if (iDataProvider.SyncRequested && !iDataProvider.InstantiationFailed)
               {
                  result = true;
                  // Data is reloaded only when RefreshData is set and a result set exists that
                  // supports refresh; otherwise only a redisplay is raised.
                  if (RefreshData && iDataProvider.CrQueryView != null && iDataProvider.CrQueryView.QueryView != null &&
                    !iDataProvider.CrQueryView.IsResultSetNull() && iDataProvider.CrQueryView.QueryView.supportsDataRefresh())
                  {
                     iDataProvider.CrQueryView.QueryView.refreshData();
                  }
                  iDataProvider.RaiseRedisplayNecessary();
               }
               else
               {
                  // A full reassignment invalidates the undo history, so the stack is cleared
                  // before it.
                  base.CommandProcessor.ClearUndoRedoStack();

                  // The key is pinned so that a re-execution targets the same provider even if the
                  // context changes.
                  mDpKey = iDataProvider.Key.StringValue;

                  result = iDataProvider.EnsureLogon();
                  // Busy display starts even if logon failed; the assignment below is then
                  // skipped.
                  base.CommandProcessor.DisplayBusy(true, this);

                  if (result)
                  {
                     iDataProvider.Cleaned.BoolValue = false;
                     ICoStatisticEvent coStatisticEvent = null;
                     try
                     {
                        if (!statisticSessionStarted)
                        {
                           coStatisticEvent = crStatisticManager.StartEvent(CrStatisticManager.APPLICATION_COMMAND, GetType().Name, true);
                        }

                        //definition of helper class mVarContextChangeHelper before assignment. In constructor:
                        //FillFromApplication to register as dp listener, then trigger, execute refresh and run document listener completed
                        mVarContextChangeHelper = new CrVarContextChangeCommandHelper(iDataProvider.ModelApplication); 
                        // The helper is created just before assignment because its constructor
                        // registers it as a listener on the application's providers.
                        result = iDataProvider.AssignCompletely(mVarContextChangeHelper, mWithPrompt);
                         
                     }
                     finally
                     {
                        // The event is ended in finally so a failing or cancelled assignment still
                        // closes the statistic event.
                        if (coStatisticEvent != null)
                        {
                           crStatisticManager.EndEvent(coStatisticEvent);
                        }
                     }
                  }

                  // After reassignment, dependent characteristics are realigned with their master
                  // dimension. A master syncs all its dependents and a dependent syncs itself, so
                  // one dependent can be synced twice.
                  if (iDataProvider.DimensionSynchronizationState != null)
                  {
                     foreach (CrDimensionSyncCharacteristic value in iDataProvider.DimensionSynchronizationState.Characteristics.Values)
                     {
                        if (value.IsMaster)
                        {
                           foreach (CrDimensionSyncCharacteristic dependent in value.Dependents)
                           {
                              CrQvCharacteristic crCharacteristic = dependent.CrQvCharacteristic;
                              if (crCharacteristic != null)
                              {
                                 crCharacteristic.SyncWithMasterDimension();
                              }
                           }
                        }
                        else if (value.IsDependent)
                        {
                           CrQvCharacteristic crCharacteristic2 = value.CrQvCharacteristic;
                           if (crCharacteristic2 != null)
                           {
                              crCharacteristic2.SyncWithMasterDimension();
                           }
                        }
                     }
                  }
               }
            }
         }
         catch (OperationCanceledException e)
         {
            // Cancellation is reported as a message and returns false instead of propagating.
            CrSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Warning, e), null);
            return false;
         }

         return result;
      }

      /// <summary>
      /// Updates the command to reflect the current state of its visible status.
      /// </summary>
      /// <param name="iCommandContext">the command context</param>
      public override void UpdateVisibleState(CoCommandContext iCommandContext)
      {
         bool enabled = false;
         ICrDataProvider dataProviderFromContext = GetDataProviderFromContext(iCommandContext);
         if (dataProviderFromContext != null && !((ICrModel)dataProviderFromContext).ModelApplication.IsRefreshPaused && !dataProviderFromContext.IsRedisplayPaused)
         {
            CrModelApplication crModelApplication = CrTypes.Instance.TryGetCrModelApplication(iCommandContext.FirstView.ModelObject);
            // When the subsequent refresh default is log off and reconnect, the command is offered
            // only while the query view is not ready yet.
            if (crModelApplication.SubsequentRefreshDefault == null || crModelApplication.SubsequentRefreshDefault.StringValue != CoConstants.SUBSEQUENT_REFRESH_LOGOFF_AND_RECONNECT || !dataProviderFromContext.IsQueryViewReady())
            {
               enabled = true;
            }
         }

         VisibleInContextMenu = enabled;
         Enabled = enabled;
      }

      private ICrDataProvider GetDataProviderFromContext(CoCommandContext iCommandContext)
      {
         if (iCommandContext == null)
         {
            return null;
         }

         if (iCommandContext.FirstView == null)
         { 
            return null;
         }

         // In the main processor the model object is resolved through CrTypes; other processors
         // expect the object to be a data provider itself.
         if (IsRunningInMainCommandProcessor())
         {
            return CrTypes.Instance.TryGetDataProvider(iCommandContext.FirstView.ModelObject);
         }

         return iCommandContext.FirstView.ModelObject as ICrDataProvider;
      }

      private bool IsRunningInMainCommandProcessor()
      {
         if (CommandProcessor == CommandProcessor.CommandManager.MainCommandProcessor)
         {
            return true;
         }

         return false;
      }
   }
}

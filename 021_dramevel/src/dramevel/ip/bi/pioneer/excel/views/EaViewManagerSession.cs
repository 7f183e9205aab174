using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using DrameVel.Cof.Interfaces.Logging;
using CrStatistic = dramevel.ip.bi.pioneer.common.statistic;

namespace dramevel.ip.bi.pioneer.excel.views
{
    using System.Windows.Forms;
    using dramevel.ip.bi.pioneer.common.statistic;
    using GalaSoft.MvvmLight.Messaging;
    using ICommandProcessor = dramevel.ip.bi.pioneer.common.commands.CoCommandProcessor;
    using ExcelContextMenu = dramevel.ip.bi.pioneer.controls.cbar.EaExcelContextMenu;
    /// <summary>Implementing the view manager.</summary>
    public class EaViewManagerSession
    {
        private EaSession _session;

        private EaContextMenuManagerBase _contextMenuManager = null;

        /// <summary>Constructor.</summary>
        /// <param name="session">The session.</param>
        public EaViewManagerSession(EaSession session)
        {
            _session = session;
            // The session can ask for a redisplay outside command processing; this routes it
            // through the same path as a finished command, with null event args.
            session.RedisplayNecessary += OnRedisplayNecessary;
        }

        /// <summary>Registers the command processor.</summary>
        /// <param name="commandProcessor">The command processor.</param>
        public void RegisterCommandProcessor(ICommandProcessor commandProcessor)
        {            
            commandProcessor.ProcessingStarted += OnProcessingStarted;
            // Wrapped in a lambda so that the handler's optional modelApplication parameter stays
            // at its default, which means the active workbook.
            commandProcessor.ProcessingFinished += (sender, eventArgs) => OnProcessingFinished(sender, eventArgs);
            commandProcessor.CursorChanged += OnCursorChanged;

            // Blocking is wired only when a COM service exists at registration time. A processor
            // registered earlier does not get it later.
            if (CrCofGlobals.ComService != null)
            {
                commandProcessor.ProcessingStarted += ComServiceBlock;
                commandProcessor.ProcessingFinished += ComServiceUnblock;
            }

            // Context-change forwarding is attached only to the main command processor, so menus
            // and the task pane react to the main context alone.
            if (commandProcessor.Equals(EaSession.Instance.CommandManager.MainCommandProcessor))
            {
                commandProcessor.ContextChanged += OnContextChangedHandler;
            }


        }

        /// <summary>
        /// Returns false only when transferring plan values fails, and the caller then cancels the
        /// command. A missing workbook, paused refresh or no transfer request all count as success.
        /// </summary>
        public bool DoUserActionPreparation(bool clearMessages, bool syncComments, bool transferPlanValues, bool addFailMessage = true, bool checkEditMode = false, bool invalidatingNewLinesContent = true, bool checkNewLinesValuesTransfer = false)
        {
            var transferResult = true;
            // Keeping new-line content, the opposite of invalidating it, is what decides whether
            // new lines are saved during the check.
            var saveNewLines = !invalidatingNewLinesContent;
            var wbApplication = _session.ActiveWbApplication;

            if (wbApplication == null)
            {
                return true;
            }

            if (clearMessages)
            {
                EaSession.Instance.MessageUi.ClearMessages(); // 104595, clear previous error messages at the very beginning    
            }

            // Write comments to BICS API before calling DoUserActionPreparation to ensure new line comments are written correctly
            if (syncComments)
            {
                wbApplication.ItemManager.UpdateCommentsFromGrid(checkEditMode); // @performance sync comments    
            }

            // Comments have already been synced by this point, even when the value transfer is
            // skipped.
            if (!transferPlanValues || wbApplication.IsRefreshPaused)
            {
                return true;
            }

            if (wbApplication.DataProviderManager.HasNewValuesAtClient())
            {
                
                // Records the queue length so the failure message can be inserted ahead of any
                // messages the checks below add.
                var idxBeforePreCheck = EaSession.Instance.Messenger.GetMessageQueue().Count;

                // deltalink -> Sets new values for existing cells, creates comments (only in write mode?) and flags errors
                transferResult = wbApplication.CheckNewValues()
                    && wbApplication.CheckNewValuesOfNewLines(true, true, saveNewLines, checkNewLinesValuesTransfer);

                if (!transferResult && addFailMessage)
                {
                    EaSession.Instance.Messenger.Add(
                        new CoMessengerConfig(CoeMessageType.Error, 103035)
                        {
                            InsertAtPosition = idxBeforePreCheck
                        });
                }
            }
            else
            {
                // Nothing new was entered, so the next buffering of new lines is skipped.
                wbApplication.SkipNextSaveNewLinesToBuffer();
            }

            return transferResult;
        }

        /// <summary>Registers the context menu.</summary>
        /// <param name="contextMenuManager">Manager for context menu.</param>
        public void RegisterContextMenu(EaContextMenuManagerBase contextMenuManager)
        {
            _contextMenuManager = contextMenuManager;
        }

        /// <summary>Executes the CursorChanged event.</summary>
        /// <param name="sender">The sender of the cursor changed event.</param>
        /// <param name="eventArgs">The event arguments.</param>
        private void OnCursorChanged(object sender, CoCursorChangedEventArgs eventArgs)
        {
            Cursor.Current = eventArgs.Cursor;
        }

        /// <summary>
        /// Executes the ProcessingStarted event.
        /// </summary>
        /// <param name="sender">The sender of the processing started event.</param>
        /// <param name="eventArgs">The event arguments.</param>
        private void ComServiceBlock(object sender, CoProcessingStartedEventArgs eventArgs)
        {
            // Covers both a null command and inner commands; only top-level commands block COM.
            if (eventArgs.Command?.IsInnerCommand != false)
            {
                return;
            }
            // 123913: underlying message box pops up when left clicking to select a member. 
            // this happens when COM service was blocked in a context, and event handler which was added there unblocks com service. 
            // however, event handler is not removed and stays even in other contexts -> life is blocked
            // therefore, don't take CoCommandDrag: it's blocking and unblocking from different contexts on left mouse up
            if (eventArgs.Command?.GetType() != typeof(CoCommandDrag))
            {
                CrCofGlobals.ComService.Block();
            }
        }

        /// <summary>
        /// Executes the ProcessingFinished event.
        /// </summary>
        /// <param name="sender">The sender of the processing started event.</param>
        /// <param name="eventArgs">The event arguments.</param>
        private void ComServiceUnblock(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            // A null event args value, such as a redisplay request from the session, also
            // unblocks, so the block count can differ from the Block calls made in
            // ComServiceBlock.
            if (eventArgs == null || !eventArgs.Command.IsInnerCommand)
            {
                CrCofGlobals.ComService.Unblock();
            }
        }

        /// <summary>
        /// Executes the ProcessingStarted event.
        /// </summary>
        /// <param name="sender">The sender of the processing started event.</param>
        /// <param name="eventArgs">The event arguments.</param>
        private void OnProcessingStarted(object sender, CoProcessingStartedEventArgs eventArgs)
        {
            try
            {
                if (eventArgs == null || eventArgs.Command == null)
                {
                    // the command is null at the creation of the workbook, what actually should not happen. Keep the code here for reaction in this case.
                    DoUserActionPreparation(true, true, true, true);
                    return;
                }

                // Inner commands run inside an outer command whose preparation has already
                // happened.
                if (eventArgs.Command.IsInnerCommand)
                {
                    return;
                }

                // Opening and saving skip pending workbook activation; if activation fails for any
                // other command, that command is cancelled.
                if (!eventArgs.Command.IsOpeningOrSavingDocument && !EaSession.Instance.FinishWorkbookActivationIfNeeded())
                {
                    eventArgs.Cancel = true;
                    return;
                }

                var command = eventArgs.Command;
                eventArgs.Cancel = !DoUserActionPreparation(
                        command.IsClearingMessageQueue,
                        command.IsSyncComments,
                        command.IsTransferringPlanValues,
                        true,
                        command.IsCheckingEditModeWhenSyncComments,
                        command.IsInvalidatingNewLinesContent,
                        command.IsCheckingNewLinesValuesTransfer
                    );
            }
            catch (System.Exception e)
            {
                // Any failure during preparation escalates to a restart exception instead of
                // letting the command run on a half-prepared state.
                _session.ExceptionHelper.ThrowRestartException(e);
            }
        }

        /// <summary>
        /// Executes the ProcessingFinished event.
        /// </summary>
        /// <param name="sender">The sender of the processing started event.</param>
        /// <param name="eventArgs">The event arguments.</param>
        /// <param name="modelApplication">The model Application to redisplay (if not set the ActiveWbApplication is taken)</param>
        private void OnProcessingFinished(object sender, CoProcessingFinishedEventArgs eventArgs, ICoModel modelApplication = null)
        {
            // The model passed by a redisplay request wins; without one, or when it is not a
            // workbook application, the active workbook is used.
            var wbApplication = (modelApplication as EaModelWbApplication) ?? _session.ActiveWbApplication;

            // No redisplay while a callback is running, which avoids re-entering the workbook
            // during its own callback.
            if (wbApplication == null || wbApplication.IsCallbackRunning)
            {
                return;    
            }

            try
            {
                if (eventArgs != null && eventArgs.Command.IsInnerCommand)
                {
                    return;
                }

                var ce = _session.StatisticAdaptor.StartProfilingEvent(null, "Workbook Prepare Redisplay (EaViewManager)");
                try
                {
                    // Pending calculations run on every finished outer command, even when no
                    // redisplay follows.
                    wbApplication.DoPendingCalculations();
                }
                finally
                {
                    _session.StatisticAdaptor.EndEvent(null, ce);
                }

                // decide whether we have to redisplay everything
                bool needToRedisplay = IsNeedToRedisplay(eventArgs, wbApplication);

                if (needToRedisplay)
                {
                    ce = _session.StatisticAdaptor.StartProfilingEvent(null, "Workbook Redisplay (EaViewManager)");
                    var meProfileMethod = CrCofGlobals.CofApplication?.ProfilingService?.Start(this, DrameVel.Cof.Interfaces.Profiling.ProfilingTimeType.Rendering, "Redisplay Workbook");
                    try
                    {
                        wbApplication.Redisplay(sender, eventArgs);
                    }
                    finally
                    {
                        _session.StatisticAdaptor.EndEvent(null, ce);
                        meProfileMethod?.Dispose();
                    }
                }


                // The task pane is always told about the finished command, whether or not the
                // workbook was redisplayed.
                ce = _session.StatisticAdaptor.StartProfilingEvent(null, "Redisplay Task Panel");
                var profilingAfterRedisplay = CrCofGlobals.CofApplication?.ProfilingService?.Start(this, DrameVel.Cof.Interfaces.Profiling.ProfilingTimeType.Rendering, "Redisplay Task Panel");
                try
                {
                    if (_session.TaskpaneManager.GetActiveTaskpane() != null)
                    {
                        _session.TaskpaneManager.GetActiveTaskpane().ProcessingFinished(sender, eventArgs);
                    }
                }
                finally
                {
                    _session.StatisticAdaptor.EndEvent(null, ce);
                    profilingAfterRedisplay?.Dispose();
                }

                if (needToRedisplay)
                {
                    wbApplication.AfterRedisplay();

                    // the were no events or we add something to the workbook -> refresh appstate in appData
                    if (eventArgs == null
                        || eventArgs.Command.IsChanging
                        || eventArgs.Command.IsStoringAppState
                        || eventArgs.Command.IsOpeningOrSavingDocument)
                    {
                        // No state is stored while variable submission is paused. A failure to
                        // store is only logged, so the redisplay still counts as successful.
                        if (!wbApplication.PauseVariableSubmit)
                        {
                            try
                            {
                                _session.StoreApplicationStateForRecoveryOnError(wbApplication);
                            }
                            catch (System.Exception storeException)
                            {
                                CoLogger.Write(storeException, CoLogger.Severity.Error);
                            }
                        }
                    }
                }

                // After opening or saving, the document is marked as saved so that the redisplay
                // writes do not leave it dirty.
                if (eventArgs?.Command != null && eventArgs.Command.IsOpeningOrSavingDocument)
                {
                    var document = wbApplication.Document;
                    if (document != null)
                    {
                        CoLogger.Write("Setting Workbook.Saved = true", CoLogger.Severity.Information);
                        document.Saved = true;
                    }
                }
            }
            catch (System.Exception e)
            {
                CoLogger.Write(string.Format("Exception while in {0} event handler: {1}", "OnProcessingFinished", e), CoLogger.Severity.Error);
                _session.ExceptionHelper.ThrowRestartException(e);
            }
        }

        /// <summary>
        /// Returns true by default unless refresh is paused, so any new command redisplays the
        /// workbook unless it is excluded here or sets PreventRedisplay.
        /// </summary>
        bool IsNeedToRedisplay(CoProcessingFinishedEventArgs eventArgs, EaModelWbApplication modelWbApplication)
        {
            // !!! All following ifs are to prevent redisplay of the workbook when the commands are just executed
            // after an element was clicked in the grid. Therefore, as soon as we add a new command and need to redisplay
            // after its processing, don't forget to update the below ifs properly

            if (modelWbApplication == null || !modelWbApplication.IsPioneerObject)
            {
                return false;
            }

            // avoid redisplay after certain commands (e.g. drag)
            if (eventArgs?.Command?.PreventRedisplay == true)
            {
                return false;
            }

            var commandName = eventArgs?.Command?.Name;

            // Toggling the pause must redisplay even while refresh is paused, so the pause state
            // change becomes visible.
            var togglingRefresh = "dramevel.ip.bi.pioneer.core.command.togglePauseAutoRefresh".Equals(commandName);

            // avoid redisplay when the refresh on enter is paused (exception: forced document redisplay)
            return !modelWbApplication.IsRefreshPaused
                   || modelWbApplication.IsForceDocumentRedisplay
                   || togglingRefresh;
        }

        /// <summary>Executes the ContextChanged event.</summary>
        /// <param name="sender">The sender.</param>
        /// <param name="eventArgs">The event theArgs.</param>
        private void OnContextChangedHandler(object sender, CoContextChangedEventArgs eventArgs)
        {
            if (CoLogger.IsLogged(CoLogger.Severity.Information))
            {
                CoTicker.StartTime("EaViewManagerSession.OnContextChangedHandler" + EaSession.Instance.CallBackCount);
            }

            var ecm = _contextMenuManager?.GetActiveContextMenu();

            ecm?.ContextChanged(sender, eventArgs);

            if (_session.TaskpaneManager.GetActiveTaskpane() != null)
            {
                _session.TaskpaneManager.GetActiveTaskpane().ContextChanged(sender, eventArgs);
            }

            // Forward context change to event useful for MVVM pattern
            if (Messenger.Default != null)
            {
                // The token "MainCommandProcessor" must match the token that receivers register
                // with, or they get nothing.
                Messenger.Default.Send(new GalaSoft.MvvmLight.Messaging.GenericMessage<CoContextChangedEventArgs>(sender, eventArgs), "MainCommandProcessor");
            }

            if (CoLogger.IsLogged(CoLogger.Severity.Information))
            {
                CoLogger.Write(string.Concat(CoTicker.EndTime("EaViewManagerSession.OnContextChangedHandler" + EaSession.Instance.CallBackCount), ": EaViewManagerSession.OnContextChangedHandler"), CoLogger.Severity.Information);
            }

            // Runs on every context change, after all listeners have been notified.
            ProtectionCheck.Instance.Reset();
        }

        private void OnRedisplayNecessary(ICoModel modelApplication)
        {
            OnProcessingFinished(null, null, modelApplication);
        }
    }
}

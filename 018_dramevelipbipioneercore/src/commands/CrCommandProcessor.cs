/*
 * Runs commands for the core layer on top of the common command processor, with each processor
 * carrying a core command context and registered in the manager by id. Execution checks processor
 * state and change permission first, then wraps the base execution in statistics steps and,
 * through the start and finish hooks, in profiling entries kept in two fields between those hooks.
 * Undo of commands that record query-view state is extended so that consecutive such commands on
 * the same data provider undo as one step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.statistic;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.statistic;
using dramevel.ip.bi.pioneer.core.main;
using DrameVel.Cof.Interfaces.Profiling;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.core.commands
{
    public class CrCommandProcessor : CoCommandProcessor
    {
        /// <summary>
        /// Set in OnProcessingStarted and disposed in OnProcessingFinished; null when the command
        /// is not a statistics step or no profiling service exists.
        /// </summary>
        private IProfilingEntry _executionProfEntry = null;
        private IProfilingEntry _overallProfEntry = null;

        private CrCommandProcessor(CoCommandManager commandManager, bool withUndoStack, string id)
            : base(commandManager, withUndoStack, id)
        {
            CommandContext = new CrCommandContext();
        }

        /// <summary>
        /// The registry lookup comes first, so asking twice for the same id yields the same
        /// instance and the first call's undo-stack choice stays in force.
        /// </summary>
        public static CoCommandProcessor Create(CoCommandManager commandManager, bool withUndoStack, string id)
        {
            CoCommandProcessor processor = commandManager.GetCommandProcessor(id);
            if (processor != null)
            {
                return processor;
            }

            processor = new CrCommandProcessor(commandManager, withUndoStack, id);
            commandManager.AddProcessor(processor, id);
            return processor;
        }

        /// <summary>
        /// Returns the "Main" processor; one created here has no undo stack, while an already
        /// registered main processor is returned unchanged.
        /// </summary>
        public static CoCommandProcessor Create(CoCommandManager commandManager)
        {
            return CrCommandProcessor.Create(commandManager, false, "Main");
        }

        public new CrCommandContext CommandContext
        {
            // The cast relies on the stored context being a core context, as the constructor sets
            // it and CalculateContext supplies it.
            get { return (CrCommandContext)base.CommandContext; }
            set { base.CommandContext = value; }
        }

        public override void CalculateContext(List<ICoSelectable> views)
        {
            base.CalculateContext(new CrCommandContext(views));
        }

        public override void UpdateAllCommandStates(Boolean updateAllCommands, CoCommandContext commandContext)
        {
            if (CrSession.Instance.ActiveApplication != null)
            {
                // Disable commands triggered from navigation pane & Query Panel if user doesn't have change permission.
                // (AuthState will be reset after process chain start/finish, So change permission should be checked while triggering process chaing
                // not during navigation)
                base.CommandManager.DisableChangingCommands = !CrSession.Instance.ActiveApplication.IsChangingAllowed();
            }

            // The changing-commands flag is set before the base update so that enable states
            // computed there already reflect the permission; with no active application the flag
            // keeps its previous value.
            base.UpdateAllCommandStates(updateAllCommands, commandContext);
        }

        public override void DoExecuteCommand(CoCommandBase command, CoCommandParameters parameters)
        {
            // Commands arriving while the processor is not in the Execute state are only logged
            // and then dropped.
            if (State != CoeCommandProcessorState.Execute)
            {
                CoLogger.Write("command processor is still initializing - command execution not possible", CoLogger.Severity.Verbose);
                return;
            }

            // null is sent only when there is no command registered
            if (command == null)
            {
                return;
            }
            // Check Change Permissions
            if (command.IsChanging && (CrSession.Instance.ActiveApplication != null) && (!CrSession.Instance.ActiveApplication.IsChangingAllowed()))
            {
                // Changing commands are refused with an error message before any statistics step
                // starts, so a refused command opens no step.
                int iCPtextId = 107011;
                CoMessengerConfig messengerConfig = new CoMessengerConfig(CoeMessageType.Error, iCPtextId);
                CoSession.Instance.Messenger.Add(messengerConfig);
                return;
            }
            #region profiling
            ICoStatisticEvent statisticStep = null;

            CrConnectivityContext cctx = CrSession.Instance.ActiveConnectivityContext;
            // Counts as the first application step when no connectivity context exists yet or,
            // below, when the context has no Bics application.
            bool new1stStep = (cctx == null);
            bool skipped = false;
            
            try
            {
                if ((command.IsStatisticsApplicationStep) && (cctx != null))
                {
                    if (cctx.BicsApplication == null)
                    {
                        new1stStep = true;
                    }

                    cctx.StatisticManager.StartApplicationStep();
                    statisticStep = cctx.StatisticManager.StartEvent(CrStatisticManager.APPLICATION_COMMAND, command.GetType().Name, true);
                }

                base.DoExecuteCommand(command, parameters);
            }
            catch (Exception e)
            {
                // Cancellation is rethrown like any other exception but marked as skipped, so the
                // finally block closes no statistics event or step for it.
                if (CrSession.Instance.ExceptionHelperCr.IsCancelException(e))
                {
                    skipped = true;
                }
                throw;
            }
            finally
            {
                if (!skipped)
                {
                    if (cctx == null)
                    {
                        // The command itself may have created the connectivity context, so it is
                        // read again; a first command run without a connection starts no step but
                        // then finds the new context and ends the first application step.
                        cctx = CrSession.Instance.ActiveConnectivityContext;
                    }

                    if ((command.IsStatisticsApplicationStep) && (cctx != null))
                    {
                        if (statisticStep != null)
                        {
                            cctx.StatisticManager.EndEvent(statisticStep);
                        }

                        // Regular steps always end here; a first step is only ended by an outer
                        // command, so inner commands running during it leave it open.
                        if (new1stStep == false)
                        {
                            cctx.StatisticManager.SetTextForCurrentStep(command.UndoRedoDisplayText);
                            cctx.StatisticManager.EndApplicationStep();
                        }
                        else if (!command.IsInnerCommand)
                        {
                            cctx.StatisticManager.SetTextForCurrentStep(command.UndoRedoDisplayText);
                            cctx.StatisticManager.End1stApplicationStep();                            
                        }
                    }
                }
            }
            #endregion
        }

        protected override bool OnProcessingStarted(CoCommandBase command)
        {
            #region

            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoLogger.Write("Processing STARTED command: " + command.GetType().Name, CoLogger.Severity.Verbose);
            }

            if (command.IsStatisticsApplicationStep)
            {
                // Both entries start together; the execution entry is closed before the UI update
                // and the overall one after it.
                _executionProfEntry = CrCofGlobals.CofApplication?.ProfilingService?.Start(this, ProfilingTimeType.CommandExecution, string.Empty);
                _overallProfEntry = CrCofGlobals.CofApplication?.ProfilingService?.Start(this, ProfilingTimeType.CommandExecution, string.Empty);
            }

            #endregion

            return base.OnProcessingStarted(command);
        }

        protected override void OnProcessingFinished(CoProcessingFinishedEventArgs eventArgs)
        {
            CoCommandBase command = eventArgs.Command;
            #region

            if (command.IsStatisticsApplicationStep && !eventArgs.ProcessingStartedSkipped)
            {
                // Disposing here ends the execution measurement before the base finish handling,
                // whose UI update is timed separately as rendering.
                using (_executionProfEntry)
                {
                    _executionProfEntry?.SetMessage(command.UndoRedoDisplayText + " Execution");
                }
            }

            using (CrCofGlobals.CofApplication?.ProfilingService?.Start(this, ProfilingTimeType.Rendering, " Update UI"))
            {
                base.OnProcessingFinished(eventArgs);
            }

            // Disposed last so its span covers execution and UI update together.
            using (_overallProfEntry)
            {
                _overallProfEntry?.SetMessage(command.UndoRedoDisplayText + " Overall");
            }

            #endregion

            if (CoLogger.IsLogged(CoLogger.Severity.Verbose))
            {
                CoLogger.Write("Command Processing FINISHED command: " + command.GetType().Name, CoLogger.Severity.Verbose);
                string logFileContent = GetDocumentationFileContent(command);
                CoLogger.Write("  with arguments:  " + logFileContent, CoLogger.Severity.Verbose);
            }
        }

        private String GetDocumentationFileContent(CoCommandBase command)
        {
            String res = String.Empty;

            if (command != null)
            {
                String log = command.GetLogFileContent() as String;
                // Falls back from the command's log content to its undo text and then to its plain
                // text; a command with empty log content and empty undo text logs its Text.
                res = (String.IsNullOrEmpty(log)) ? command.UndoRedoDisplayText : log.ToString();
                if (String.IsNullOrEmpty(res))
                {
                    res = command.Text;
                }
            }

            return res;
        }

        protected override CoCommandBase GetUndoCommand(CoCommandBase command, int currentStep, int steps)
        {
            // Only commands that record query-view state are merged; any other undo target is
            // returned as the base chose it.
            CoCommandBase undoneCommand = base.GetUndoCommand(command, currentStep, steps);
            ICrUndoByQueryViewStateXML currentCommand = undoneCommand as ICrUndoByQueryViewStateXML;
            if (currentCommand == null)
            {
                return undoneCommand;
            }

            //-----------------------------------------------

            int diff = steps - currentStep;
            // The look-ahead stops when the command is last on the stack or its index reaches
            // steps minus currentStep; with steps 3 and currentStep 1 the limit is 2, so index 1
            // may still look ahead but index 2 may not.
            int indexCommandIndex = UndoStack.IndexOf(command);
            if ((indexCommandIndex + 1 >= UndoStack.Count) || (indexCommandIndex >= diff))
            {
                return undoneCommand;
            }

            CoCommandBase nextCommand = UndoStack[indexCommandIndex + 1];
            ICrUndoByQueryViewStateXML nextCrCommand = nextCommand as ICrUndoByQueryViewStateXML;
            if (nextCrCommand == null)
            {
                return undoneCommand;
            }

            //-----------------------------------------------

            if (currentCommand.UndoQueryViewStateChange.GetDataProviderID() == nextCrCommand.UndoQueryViewStateChange.GetDataProviderID())
            {
                // When the next command works on the same data provider, the search continues from
                // it, so a run of such commands collapses into one undo target at the last match.
                undoneCommand = GetUndoCommand(nextCommand, currentStep, steps);
            }

            return undoneCommand;
        }

        public override bool UndoCommand(CoCommandBase currentCommand, CoCommandBase undoCommand, bool withPostProcessing, int currentStep, int steps)
        {
            bool doUndo = false;

            if (undoCommand is ICrUndoByQueryViewStateXML)
            {
                // The current command is cast to the state interface as well, so it is expected to
                // record query-view state whenever the undo target does.
                CrUndoQueryViewStateChange undoQueryViewStateChange = ((ICrUndoByQueryViewStateXML)currentCommand).UndoQueryViewStateChange;

                CoCommandBase nextCommand = null;
                if (RedoStack.Count > 0)
                {
                    nextCommand = RedoStack.Peek() as CoCommandBase;
                }

                // With no state command on top of the redo stack, the redo buffer is captured
                // fresh from the live query view; otherwise it takes over the undo buffer of that
                // next command.
                ICrUndoByQueryViewStateXML nextCrCommand = nextCommand as ICrUndoByQueryViewStateXML;
                if (nextCrCommand == null)
                {
                    CrQueryView queryView = undoQueryViewStateChange.GetQueryView();
                    undoQueryViewStateChange.RedoBuffer = CrUndoQueryViewStateChange.CaptureState(queryView.QueryView, true);
                    undoQueryViewStateChange.IsMultiStepUndo = true;
                    doUndo = true;
                }
                else
                {
                    CrUndoQueryViewStateChange redoQueryViewStateChange = nextCrCommand.UndoQueryViewStateChange;
                    undoQueryViewStateChange.RedoBuffer = redoQueryViewStateChange.UndoBuffer;
                    undoQueryViewStateChange.IsMultiStepUndo = true;
                    doUndo = true;
                }
            }

            // The base undo runs only when the target is the current command; for other targets a
            // state command still reports true once its redo buffer is prepared, and any other
            // command reports false.
            if (currentCommand == undoCommand)
            {
                doUndo = base.UndoCommand(currentCommand, undoCommand, withPostProcessing, currentStep, steps);
            }

            return doUndo;
        }
    }
}

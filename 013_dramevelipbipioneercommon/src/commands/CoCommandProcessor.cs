using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.views;

namespace dramevel.ip.bi.pioneer.common.commands
{
    /// <summary>
    /// FRAMEWORK CLASS --
    /// The command processor. It holds the shared instances of its commands (registered by
    /// <see cref="AddCommand"/>), the current command context and, when created with an undo stack,
    /// the undo and redo stacks. A command is run by <see cref="DoExecuteCommand(CoCommandBase, CoCommandParameters)"/>:
    /// ProcessingStarted, the command itself, then the post processing (undo stack, command states,
    /// ProcessingFinished).
    /// </summary>
    public class CoCommandProcessor : ICoCommandProcessor
    {
        #region delegates

        public delegate void ProcessingStartedEventHandler(object sender, CoProcessingStartedEventArgs eventArgs);

        public delegate void ProcessingFinishedEventHandler(object sender, CoProcessingFinishedEventArgs eventArgs);

        public delegate void ContextChangedEventHandler(object sender, CoContextChangedEventArgs eventArgs);

        public delegate void CommandDeserializedEventHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs eventArgs);

        public delegate void ContextDeserializedEventHandler(CoCommandProcessor commandProcessor, CoContextDeserializedEventArgs eventArgs);

        public delegate void CursorChangedEventHandler(object sender, CoCursorChangedEventArgs eventArgs);

        #endregion

        #region events

        /// <summary>
        /// Raised before a command runs; a handler may set Cancel to skip the command body.
        /// </summary>
        public event ProcessingStartedEventHandler ProcessingStarted;

        /// <summary>
        /// Raised after the post processing of a command, also when its start was cancelled.
        /// </summary>
        public event ProcessingFinishedEventHandler ProcessingFinished;

        /// <summary>
        /// Raised by <see cref="CalculateContext(CoCommandContext, bool)"/> with the new context.
        /// </summary>
        public event ContextChangedEventHandler ContextChanged;

        /// <summary>
        /// Raised by <see cref="OnCommandDeserialized"/>.
        /// </summary>
        public event CommandDeserializedEventHandler CommandDeserialized;

        public event ContextDeserializedEventHandler ContextDeserialized;

        /// <summary>
        /// Raised by <see cref="DisplayBusy"/> with the cursor to show.
        /// </summary>
        public event CursorChangedEventHandler CursorChanged;

        #endregion

        #region attributes

        private readonly string mID;
        private readonly bool mWithUndoStack;
        private readonly CoCommandManager mCommandManager;

        /// <summary>
        /// The shared command instances by name.
        /// </summary>
        private readonly Dictionary<string, CoCommandBase> mCommands = new Dictionary<string, CoCommandBase>();

        /// <summary>
        /// The commands between their start and their post processing (async commands until they
        /// call their post processing themselves).
        /// </summary>
        private readonly List<CoCommandBase> mExecutingCommands = new List<CoCommandBase>();

        private ICoUndoRedoView mUndoRedoView;

        #endregion

        #region construction

        /// <summary>
        /// Use <see cref="Create"/>, which registers the processor at the command manager.
        /// </summary>
        protected CoCommandProcessor(CoCommandManager commandManager, bool withUndoStack, string id)
        {
            mCommandManager = commandManager;
            mWithUndoStack = withUndoStack;
            mID = id;
            UndoStack = new List<CoCommandBase>();
            RedoStack = new Stack<CoCommandBase>();
            CommandContext = new CoCommandContext();
            State = CoeCommandProcessorState.Uninitialized;
        }

        /// <summary>
        /// Returns the processor registered under the id at the command manager; creates and
        /// registers one when there is none. The undo stack flag only counts on creation.
        /// </summary>
        public static CoCommandProcessor Create(CoCommandManager commandManager, bool withUndoStack, string id)
        {
            CoCommandProcessor processor = commandManager.GetCommandProcessor(id);
            if (processor != null)
            {
                return processor;
            }

            processor = new CoCommandProcessor(commandManager, withUndoStack, id);
            commandManager.AddProcessor(processor, id);
            return processor;
        }

        /// <summary>
        /// Ends the initialization: the commands added so far get their first state, and the
        /// processor is ready to execute commands.
        /// </summary>
        public void EndInit()
        {
            State = CoeCommandProcessorState.Ready;
            UpdateAllCommandStates(true, CommandContext);
        }

        #endregion

        #region properties

        public string ID => mID;

        public CoCommandManager CommandManager => mCommandManager;

        public CoeCommandProcessorState State { get; private set; }

        /// <summary>
        /// The context of the current selection, set by <see cref="CalculateContext(CoCommandContext, bool)"/>.
        /// </summary>
        public CoCommandContext CommandContext { get; protected set; }

        /// <summary>
        /// True while a command of this processor is running.
        /// </summary>
        public bool IsExecutingCommand => mExecutingCommands.Count > 0;

        /// <summary>
        /// The undo stack; index 0 holds the most recent command.
        /// </summary>
        protected List<CoCommandBase> UndoStack { get; }

        protected Stack<CoCommandBase> RedoStack { get; }

        public int UndoCount => UndoStack.Count;

        public int RedoCount => RedoStack.Count;

        /// <summary>
        /// The undo entries, most recent first.
        /// </summary>
        public IEnumerable<CoCommandValue> UndoValues => UndoStack.Select(CreateUndoRedoValue).ToList();

        /// <summary>
        /// The redo entries, the next one to redo first.
        /// </summary>
        public IEnumerable<CoCommandValue> RedoValues => RedoStack.Select(CreateUndoRedoValue).ToList();

        /// <summary>
        /// A view that shows the undo and redo stacks; its clicks undo or redo the given number of
        /// steps.
        /// </summary>
        public ICoUndoRedoView UndoRedoView
        {
            get { return mUndoRedoView; }
            set
            {
                if (mUndoRedoView != null)
                {
                    mUndoRedoView.UndoClick -= UndoRedoView_UndoClick;
                    mUndoRedoView.RedoClick -= UndoRedoView_RedoClick;
                }

                mUndoRedoView = value;
                if (mUndoRedoView != null)
                {
                    mUndoRedoView.UndoClick += UndoRedoView_UndoClick;
                    mUndoRedoView.RedoClick += UndoRedoView_RedoClick;
                }
            }
        }

        #endregion

        #region commands

        /// <summary>
        /// Registers the shared instance of a command under its name. A name that is registered
        /// already keeps its first command. After <see cref="EndInit"/> the command gets its state
        /// at once.
        /// </summary>
        public void AddCommand(CoCommandBase command)
        {
            if (mCommands.ContainsKey(command.Name))
            {
                CoLogger.Write(String.Format("Command '{0}' already added to processor '{1}'", command.Name, ID), CoLogger.Severity.Verbose);
                return;
            }

            mCommands.Add(command.Name, command);
            if (State == CoeCommandProcessorState.Ready)
            {
                UpdateCommandState(command, CommandContext);
            }
        }

        public void AddCommands(IEnumerable<CoCommandBase> commands)
        {
            foreach (CoCommandBase command in commands)
            {
                AddCommand(command);
            }
        }

        /// <summary>
        /// Removes the commands that are registered with these very instances, and disposes them
        /// when asked.
        /// </summary>
        public void RemoveCommands(IEnumerable<CoCommandBase> commands, bool dispose)
        {
            foreach (CoCommandBase command in commands)
            {
                CoCommandBase registeredCommand;
                if (mCommands.TryGetValue(command.Name, out registeredCommand) && ReferenceEquals(registeredCommand, command))
                {
                    mCommands.Remove(command.Name);
                    if (dispose)
                    {
                        command.Dispose();
                    }
                }
            }
        }

        public bool HasCommand(string commandName)
        {
            return mCommands.ContainsKey(commandName);
        }

        /// <summary>
        /// Gets the shared instance registered by the name, or null.
        /// </summary>
        public CoCommandBase GetCommand(string commandName)
        {
            CoCommandBase command;
            mCommands.TryGetValue(commandName, out command);
            return command;
        }

        /// <summary>
        /// Gets an executable clone of the command, in the current context.
        /// </summary>
        public CoCommandBase GetCommandClone(string commandName)
        {
            return GetCommandClone(commandName, CommandContext);
        }

        /// <summary>
        /// Gets an executable clone of the command with a clone of the given context, or null for
        /// an unknown name.
        /// </summary>
        public CoCommandBase GetCommandClone(string commandName, CoCommandContext commandContext)
        {
            return GetCommand(commandName)?.Clone(commandContext);
        }

        public Dictionary<string, CoCommandBase> Commands()
        {
            return mCommands;
        }

        #endregion

        #region context and command states

        public virtual void CalculateContext(List<ICoSelectable> views)
        {
            CalculateContext(new CoCommandContext(views));
        }

        /// <summary>
        /// Makes the context the current one, updates the command states for it and raises
        /// ContextChanged.
        /// </summary>
        public virtual void CalculateContext(CoCommandContext commandContext, bool updateAllCommands = false)
        {
            CommandContext = commandContext;
            UpdateAllCommandStates(updateAllCommands, commandContext);
            OnContextChanged(new CoContextChangedEventArgs(commandContext));
        }

        /// <summary>
        /// Updates the states of the commands for the context (the current one when null): of all
        /// commands, or else of the context dependent ones and those that force their update.
        /// </summary>
        public virtual void UpdateAllCommandStates(bool updateAllCommands = true, CoCommandContext commandContext = null)
        {
            CoCommandContext context = commandContext ?? CommandContext;
            foreach (CoCommandBase command in mCommands.Values.ToList())
            {
                if (updateAllCommands || command.IsContextDependent || command.ForceUpdateCommandState || command.AlwaysUpdate)
                {
                    UpdateCommandState(command, context);
                }
            }
        }

        /// <summary>
        /// Commands that change data stay disabled while the command manager disables them.
        /// </summary>
        private void UpdateCommandState(CoCommandBase command, CoCommandContext commandContext)
        {
            command.UpdateVisibleState(commandContext);
            if (command.IsChanging && CommandManager != null && CommandManager.DisableChangingCommands)
            {
                command.Enabled = false;
            }
        }

        protected virtual void OnContextChanged(CoContextChangedEventArgs eventArgs)
        {
            ContextChanged?.Invoke(this, eventArgs);
        }

        #endregion

        #region execution

        public void DoExecuteCommand(CoCommandBase command)
        {
            DoExecuteCommand(command, null);
        }

        /// <summary>
        /// Runs a command: a shared command is cloned in the current context first, and the
        /// parameters are set on it. ProcessingStarted may cancel the command body; the post
        /// processing follows in any case, for an async command when it calls it itself.
        /// </summary>
        public virtual void DoExecuteCommand(CoCommandBase command, CoCommandParameters parameters)
        {
            if (command == null)
            {
                return;
            }

            if (command.IsSharedCommand)
            {
                command = command.Clone(CommandContext);
            }

            if (parameters != null)
            {
                command.SetParameters(parameters);
            }

            mExecutingCommands.Add(command);
            bool processingStartedSkipped = false;
            bool handedOver = false;
            try
            {
                processingStartedSkipped = !OnProcessingStarted(command);
                if (!processingStartedSkipped)
                {
                    command.Execute();
                    handedOver = command.IsAsync;
                }
            }
            finally
            {
                if (!handedOver)
                {
                    CommandPostprocessing(command, processingStartedSkipped);
                }
            }
        }

        /// <summary>
        /// Raises ProcessingStarted; returns false when a handler cancelled the processing.
        /// </summary>
        protected virtual bool OnProcessingStarted(CoCommandBase command)
        {
            var eventArgs = new CoProcessingStartedEventArgs(command);
            ProcessingStarted?.Invoke(this, eventArgs);
            return !eventArgs.Cancel;
        }

        /// <summary>
        /// The post processing of a command: a successful undoable command that is no inner
        /// command goes onto the undo stack (when the processor keeps one) and empties the redo
        /// stack; then the command states are updated and ProcessingFinished is raised.
        /// </summary>
        public void CommandPostprocessing(CoCommandBase processedCommand, bool processingStartedSkipped)
        {
            mExecutingCommands.Remove(processedCommand);

            bool pushed = false;
            if (mWithUndoStack && !processingStartedSkipped && processedCommand.ExecutionResult
                && processedCommand.IsUndoable && !processedCommand.IsInnerCommand)
            {
                UndoStack.Insert(0, processedCommand);
                UndoRedoView?.UndoAdd(processedCommand.UndoRedoDisplayText);
                RedoStack.Clear();
                UndoRedoView?.RedoClear();
                pushed = true;
            }

            FinishProcessing(processedCommand, processingStartedSkipped);

            // The handlers of ProcessingFinished still see the models of the command's contexts.
            if (pushed)
            {
                processedCommand.PrepareForUndoStack();
            }
        }

        private void FinishProcessing(CoCommandBase command, bool processingStartedSkipped)
        {
            UpdateAllCommandStates(false, CommandContext);
            CommandManager?.CommandPostprocessing(command);
            OnProcessingFinished(new CoProcessingFinishedEventArgs(command, processingStartedSkipped));
        }

        protected virtual void OnProcessingFinished(CoProcessingFinishedEventArgs eventArgs)
        {
            ProcessingFinished?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// Shows (or ends) the wait cursor for a running command.
        /// </summary>
        public void DisplayBusy(bool isActive, CoCommandBase command)
        {
            CursorChanged?.Invoke(this, new CoCursorChangedEventArgs(isActive ? Cursors.WaitCursor : Cursors.Default));
        }

        public void OnCommandDeserialized(CoCommandBase command)
        {
            CommandDeserialized?.Invoke(this, new CoCommandDeserializedEventArgs(command));
        }

        #endregion

        #region undo / redo

        /// <summary>
        /// Undoes up to undoSteps commands from the top of the undo stack and moves them onto the
        /// redo stack; stops at the first undo that fails. Returns the context of the last undone
        /// command. The flags of the undone commands are collected in undoInfo.
        /// </summary>
        public virtual CoCommandContext DoUndoCommand(int undoSteps, bool withPostProcessing, CoUndoRedoInfo undoInfo)
        {
            CoCommandContext context = null;
            int steps = Math.Min(undoSteps, UndoStack.Count);
            int currentStep = 1;
            while (currentStep <= steps && UndoStack.Count > 0)
            {
                // The command whose undo covers the commands above it (the top one itself, unless
                // a derived processor merges entries).
                CoCommandBase undoCommand = GetUndoCommand(UndoStack[0], currentStep, steps);
                CoCommandBase currentCommand;
                do
                {
                    currentCommand = UndoStack[0];
                    if (!UndoCommand(currentCommand, undoCommand, withPostProcessing, currentStep, steps))
                    {
                        return context;
                    }

                    UndoStack.RemoveAt(0);
                    UndoRedoView?.UndoRemove();
                    RedoStack.Push(currentCommand);
                    UndoRedoView?.RedoAdd(currentCommand.UndoRedoDisplayText);
                    CollectUndoRedoInfo(undoInfo, currentCommand);
                    context = currentCommand.CommandContext;
                    currentStep++;
                }
                while (currentCommand != undoCommand && UndoStack.Count > 0);
            }

            return context;
        }

        /// <summary>
        /// Gets the command of the undo stack whose undo is run for the command at step
        /// currentStep (1-based) of steps.
        /// </summary>
        protected virtual CoCommandBase GetUndoCommand(CoCommandBase command, int currentStep, int steps)
        {
            return command;
        }

        /// <summary>
        /// Undoes undoCommand when it is the current command of the undo stack; with post
        /// processing it is framed by ProcessingStarted and ProcessingFinished.
        /// </summary>
        public virtual bool UndoCommand(CoCommandBase currentCommand, CoCommandBase undoCommand, bool withPostProcessing, int currentStep, int steps)
        {
            if (currentCommand != undoCommand)
            {
                return true;
            }

            bool processingStartedSkipped = withPostProcessing && !OnProcessingStarted(undoCommand);
            bool result = false;
            mExecutingCommands.Add(undoCommand);
            try
            {
                if (!processingStartedSkipped)
                {
                    result = undoCommand.Undo();
                }
            }
            finally
            {
                mExecutingCommands.Remove(undoCommand);
            }

            if (withPostProcessing)
            {
                FinishProcessing(undoCommand, processingStartedSkipped);
            }

            return result;
        }

        /// <summary>
        /// Redoes up to redoSteps commands from the top of the redo stack and moves them back onto
        /// the undo stack; stops at the first redo that fails. Returns the context of the last
        /// redone command.
        /// </summary>
        public virtual CoCommandContext DoRedoCommand(int redoSteps, bool withPostProcessing, CoUndoRedoInfo redoInfo)
        {
            CoCommandContext context = null;
            for (int step = 0; step < redoSteps && RedoStack.Count > 0; step++)
            {
                CoCommandBase command = RedoStack.Peek();
                if (!RedoCommand(command, withPostProcessing))
                {
                    break;
                }

                RedoStack.Pop();
                UndoRedoView?.RedoRemove();
                UndoStack.Insert(0, command);
                UndoRedoView?.UndoAdd(command.UndoRedoDisplayText);
                command.PrepareForUndoStack();
                CollectUndoRedoInfo(redoInfo, command);
                context = command.CommandContext;
            }

            return context;
        }

        /// <summary>
        /// Redoes the command; with post processing it is framed by ProcessingStarted and
        /// ProcessingFinished.
        /// </summary>
        public virtual bool RedoCommand(CoCommandBase command, bool withPostProcessing)
        {
            bool processingStartedSkipped = withPostProcessing && !OnProcessingStarted(command);
            bool result = false;
            mExecutingCommands.Add(command);
            try
            {
                if (!processingStartedSkipped)
                {
                    result = command.Redo();
                }
            }
            finally
            {
                mExecutingCommands.Remove(command);
            }

            if (withPostProcessing)
            {
                FinishProcessing(command, processingStartedSkipped);
            }

            return result;
        }

        public void ClearUndoRedoStack()
        {
            UndoStack.Clear();
            RedoStack.Clear();
            UndoRedoView?.UndoClear();
            UndoRedoView?.RedoClear();
        }

        /// <summary>
        /// Comments are synchronized when one undone or redone command synchronizes them; the
        /// message queue is cleared only when all of them clear it.
        /// </summary>
        private static void CollectUndoRedoInfo(CoUndoRedoInfo undoRedoInfo, CoCommandBase command)
        {
            if (undoRedoInfo == null)
            {
                return;
            }

            undoRedoInfo.SyncComments = undoRedoInfo.SyncComments || command.IsSyncComments;
            undoRedoInfo.IsClearingMessageQueue = undoRedoInfo.IsClearingMessageQueue && command.IsClearingMessageQueue;
        }

        private static CoCommandValue CreateUndoRedoValue(CoCommandBase command)
        {
            return new CoCommandValue(command.Name, command.UndoRedoDisplayText, command, true, command.IconId);
        }

        private void UndoRedoView_UndoClick(ICoUndoRedoView sender, int steps)
        {
            DoUndoCommand(steps, true, null);
        }

        private void UndoRedoView_RedoClick(ICoUndoRedoView sender, int steps)
        {
            DoRedoCommand(steps, true, null);
        }

        #endregion
    }
}

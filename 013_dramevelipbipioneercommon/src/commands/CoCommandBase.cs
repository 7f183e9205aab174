/*
 * Base for commands that a command processor runs. A processor-bound constructor makes a shared
 * template instance, and the copies and clones made from it are the non-shared instances that
 * execute. Execute runs BeforeCommandExecute, ExecuteCommand and AfterCommandExecute in order and
 * keeps the result in ExecutionResult. WPF callers go through Execute(object), which hands the
 * command to its processor instead. The Text, icon, Enabled, Visible and toggle setters raise
 * CommandChanged only on real changes, and the static DisableAllCommands switch masks Enabled on
 * every instance at once. Cloning round-trips the command through BinaryFormatter, then
 * re-attaches the processor and sets a fresh copy of the given context.
 */
#region Using Directives

using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;

using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows;
using System.Windows.Input;

#endregion

namespace dramevel.ip.bi.pioneer.common.commands
{
    /// <summary>
    /// BinaryFormatter needs every type in the object graph to be serializable, so Clone works only
    /// if derived commands and the objects they hold are serializable too.
    /// </summary>
    [Serializable]
    public abstract class CoCommandBase : ICloneable, IDisposable, ICommand
    {
        #region delegates

        public delegate void CommandChangedEventHandler(CoCommandBase sender, CoCommandChangedEventArgs eventArgs);

        #endregion

        /// <summary>
        /// Called from both processor-bound constructors, so an override runs inside the base
        /// constructor, before the derived constructor body; at that point only the derived class's
        /// field initializers have run.
        /// </summary>
        protected abstract void Init();

      #region Command changed event

        /// <summary>
        /// Handlers are excluded from serialization, so clones start with no subscribers and must
        /// be subscribed to again.
        /// </summary>
        [field: NonSerialized]
        public event CommandChangedEventHandler CommandChanged;

        protected virtual void OnCommandChanged(CoCommandChangedEventArgs eventArgs)
        {
            CommandChanged?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// Dispose(true) calls this only for non-shared commands; shared instances keep their
        /// subscribers.
        /// </summary>
        protected virtual void RemoveEventHandlers()
        {
            CommandChanged = null;
        }

        #endregion

        #region Disable Command event

        /// <summary>
        /// Raised with a null sender whenever DisableAllCommands changes. Instances listen through
        /// WeakEventManager, so this static event does not keep them alive.
        /// </summary>
        [field: NonSerialized]
        public static event EventHandler DisableAll;

        /// <summary>
        /// Registers for DisableAll, then resets the flags to their defaults: hidden, disabled, and
        /// marked as invalidating new-lines content. Each assignment goes through the property
        /// setters, so a handler already on CommandChanged sees the changes. Both icon ids get the
        /// same value, so a different large icon has to be set afterwards.
        /// </summary>
        protected virtual void Init(string name, int iconId, string text)
        {
            // A null source is how WeakEventManager addresses a static event. The handler is held
            // weakly, so the command can still be collected.
            WeakEventManager<CoCommandBase, EventArgs>.AddHandler(null, "DisableAll", DisableAllHandler);
            Name = name;
            Text = text;
            IconId = iconId;
            IconIdLarge = iconId;
            Visible = false;
            Enabled = false;
            IsContextDependent = false;
            IsForcingExecution = false;
            IsUndoable = false;
            IsInvalidatingNewLinesContent = true;
            IsCheckingNewLinesValuesTransfer = false;
            IsAsync = false;
            IsChanging = false;
            IsStoringAppState = false;
            IsNewCommandContext = false;
        }

        #endregion


        #region ICommand combined property

        /// <summary>
        /// Both icon ids start at -1 until Init or a setter assigns them; the setters raise Image
        /// only when the value actually differs.
        /// </summary>
        private int _iconId = -1;
        private int _iconIdLarge = -1;
        public bool IsStatisticsApplicationStep { get; protected set; } = true;

        public bool IsClearingMessageQueue { get; set; } = true;

        #endregion

        /// <summary>
        /// Creates the shared instance held by a processor and copies the processor's ID. Execute
        /// asserts against running shared instances, so only copies and clones are meant to run.
        /// </summary>
        protected CoCommandBase(ICoCommandProcessor commandProcessor)
        {
            _commandProcessor = commandProcessor;
            CommandProcessorID = _commandProcessor.ID;
            IsSharedCommand = true;
            Init();
        }

        /// <summary>
        /// Shares the source's processor and the same context reference (the context is not
        /// cloned). The copy is marked non-shared, so it may be executed.
        /// </summary>
        protected CoCommandBase(CoCommandBase command)
        {
            _commandProcessor = command.CommandProcessor;
            CommandProcessorID = _commandProcessor.ID;
            CommandContext = command.CommandContext;
            IsSharedCommand = false;
            Init();
        }

        /// <summary>
        /// Leaves the processor null and skips Init. Execute(object) on such a command logs an
        /// error and returns, and CommandPostprocessing would dereference the null processor.
        /// </summary>
        protected CoCommandBase()
        {
        }

        /// <summary>
        /// On the finalizer path, only the weak DisableAll registration is removed; CommandChanged
        /// handlers are left untouched.
        /// </summary>
        ~CoCommandBase()
        {
            Dispose(false);
        }

        #region DisableAllCommands

        private static bool _disableAllCommands;

        /// <summary>
        /// Global switch over all commands. Getters AND the stored flag with its negation, so each
        /// command's own flag stays as it was. The event fires only on an actual change, and each
        /// instance's DisableAllHandler then raises Enabled so bound UI re-reads the value.
        /// </summary>
        public static bool DisableAllCommands
        {
            get { return _disableAllCommands; }
            set
            {
                if (_disableAllCommands != value)
                {
                    _disableAllCommands = value;
                    DisableAll?.Invoke(null, EventArgs.Empty);
                }
            }
        }

        #endregion

        #region ID

        /// <summary>
        /// Set by the copy constructor, which shares the reference, and by Clone, which stores a
        /// deep copy.
        /// </summary>
        public CoCommandContext CommandContext { get; protected set; }

        #endregion

        #region CommandProcessor

        /// <summary>
        /// Not serialized, so a deserialized command has no processor until Clone assigns it again.
        /// </summary>
        [NonSerialized]
        private ICoCommandProcessor _commandProcessor;

        public ICoCommandProcessor CommandProcessor => _commandProcessor;

        /// <summary>
        /// Kept as a serializable string because the processor reference itself is not serialized,
        /// so clones still carry the ID.
        /// </summary>
        public string CommandProcessorID { get; protected set; }

        #endregion

        #region Name

        public string Name { get; protected set; }

        #endregion

        private string _text;

        public virtual string Text
        {
            get { return _text; }
            set
            {
                if (value != _text)
                {
                    _text = value;
                    OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Text));
                }
            }
        }

        protected string TextUndoRedo { get; set; }

        /// <summary>
        /// Falls back to Text when no undo/redo text is set or it is empty.
        /// </summary>
        public virtual string UndoRedoDisplayText => !string.IsNullOrEmpty(TextUndoRedo) ? TextUndoRedo : Text;

        #region IconID

        public int IconId
        {
            get { return _iconId; }
            set
            {
                if (value != _iconId)
                {
                    _iconId = value;
                    OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Image));
                }
            }
        }

        #endregion


        /// <summary>
        /// Init gives it the same id as IconId, and it raises the same Image flag, so listeners
        /// cannot tell which icon changed.
        /// </summary>
        public int IconIdLarge
        {
            get { return _iconIdLarge; }
            set
            {
                if (value != _iconIdLarge)
                {
                    _iconIdLarge = value;
                    OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Image));
                }
            }
        }

        #region Enabled

        private bool _enabled;


        /// <summary>
        /// The getter masks the stored flag with DisableAllCommands. While all commands are
        /// disabled, setting true stores false but still raises Enabled. Once the switch is
        /// cleared, the command stays disabled until Enabled is set to true again.
        /// </summary>
        public bool Enabled
        {
            get { return (!DisableAllCommands && _enabled); }
            set
            {
                if (value != _enabled)
                {
                    _enabled = (value && !DisableAllCommands);
                    OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Enabled));
                }
            }
        }

        #endregion

        #region Visible

        private bool _visible;

        public bool Visible
        {
            get { return _visible; }
            set
            {
                if (value != _visible)
                {
                    _visible = value;
                    OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Visible));
                }
            }
        }

        #endregion

        #region VisibleInContextMenu

        private bool _visibleInContextMenu;

        /// <summary>
        /// Raises the same Visible flag as Visible, so the flag alone does not tell the two apart.
        /// </summary>
        public bool VisibleInContextMenu
        {
            get { return _visibleInContextMenu; }
            set
            {
                if (value != _visibleInContextMenu)
                {
                    _visibleInContextMenu = value;
                    OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Visible));
                }
            }
        }

        #endregion

        #region ToggleState

        private bool _toggleState;

        
        public bool ToggleState
        {
            get { return _toggleState; }
            set
            {
                if (value != _toggleState)
                {
                    _toggleState = value;
                    OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.ToggleState));
                }
            }
        }

        #endregion

        #region Context dependent

        public virtual bool IsContextDependent { get; protected set; }

        #endregion

        #region IsSharedCommand

        /// <summary>
        /// True only for the instance from the processor constructor; copies and clones set it to
        /// false. Execute asserts on it, and Dispose keeps CommandChanged subscribers when it is
        /// true.
        /// </summary>
        public bool IsSharedCommand { get; protected set; }

        #endregion

        public bool IsForcingExecution { get; set; }

        public bool ExecutionResult { get; protected set; }

        #region IsUndoable

        public virtual bool IsUndoable { get; set; }

        #endregion

        #region Changes new lines content

        public virtual bool IsInvalidatingNewLinesContent { get; protected set; }

        #endregion

        #region IsAsync

        public virtual bool IsAsync { get; protected set; }

        #endregion

        #region Command changes data model

        public virtual bool IsChanging { get; set; }

        #endregion

        #region Command stores application state in undostack

        public virtual bool IsStoringAppState { get; protected set; }

        #endregion

        #region Command for opening/loading new document

        public virtual bool IsNewCommandContext { get; protected set; }

        #endregion

        #region Context after execution

        [NonSerialized]
        private CoCommandContext _newCommandContext;


        /// <summary>
        /// Not serialized, so clones start with no NewCommandContext.
        /// </summary>
        public virtual CoCommandContext NewCommandContext
        {
            get { return _newCommandContext; }
            protected set { _newCommandContext = value; }
        }

        #endregion

        #region The external call to ProcessingFinished() will be forced

        public virtual bool ForceProcessingFinished { get; protected set; }

        #endregion

        #region The external call to UpdateCommandState() of the command will be forced

        public virtual bool ForceUpdateCommandState { get; protected set; }

        #endregion

        #region IsCancelable

        public virtual bool IsCancelable { get; protected set; }

        #endregion

        #region IsInnerCommand

        public bool IsInnerCommand { get; set; }

        #endregion

        public bool IsOpeningOrSavingDocument { get; set; }

        #region IsSyncComments

        public bool IsSyncComments { get; set; }

        #endregion

        #region IsCheckingEditModeWhenSyncComments

        public bool IsCheckingEditModeWhenSyncComments { get; protected set; }

        #endregion

        #region IsTransferringPlanValues

        public virtual bool IsTransferringPlanValues { get; set; }

        #endregion

        #region IsCheckingNewLinesValuesTransfer

        public virtual bool IsCheckingNewLinesValuesTransfer { get; set; }

        #endregion

        #region Always update command own state incl. ExportVisible/Enabled

        public bool AlwaysUpdate { get; protected set; }

        #endregion

        #region SyncWithMaster

        public bool SyncWithMaster { get; set; }

        #endregion

        #region PreventRedisplay

        public bool PreventRedisplay { get; set; }

        #endregion

        public virtual void SetParameters(CoCommandParameters parameters)
        {
        }

        #region Execute

        /// <summary>
        /// ExecutionResult is reset first, so a command whose BeforeCommandExecute returns false
        /// reports false. AfterCommandExecute runs after ExecuteCommand whatever that returned.
        /// </summary>
        public bool Execute()
        {
            Trace.Assert(!IsSharedCommand, CoUtils.DisplayClassAndMethod() + " - Shared command cannot be executed");
            ExecutionResult = false;
            if (BeforeCommandExecute())
            {
                ExecutionResult = ExecuteCommand();
                AfterCommandExecute();
            }

            return ExecutionResult;
        }

        protected virtual bool BeforeCommandExecute()
        {
            return true;
        }

        protected virtual void AfterCommandExecute()
        {
        }

        /// <summary>
        /// The default reports failure through CommandNotImplemented.
        /// </summary>
        protected virtual bool ExecuteCommand()
        {
            return CommandNotImplemented();
        }

        #endregion

        #region Helper methods

        /// <summary>
        /// For async commands, this still calls CommandPostprocessing, where the processor is
        /// notified and the busy display is switched off. Synchronous commands just return false.
        /// </summary>
        protected bool CommandNotImplemented()
        {
            if (IsAsync)
            {
                CommandPostprocessing();
            }

            return false;
        }

        #endregion

        #region Undo/Redo

        public virtual bool Undo()
        {
            return false;
        }

        /// <summary>
        /// Redo re-runs the whole Execute sequence, including BeforeCommandExecute.
        /// </summary>
        public virtual bool Redo()
        {
            return Execute();
        }

        #endregion

        /// <summary>
        /// Hands the command back to its processor, then clears the busy display for async
        /// commands. It needs a processor, so commands built by the parameterless constructor
        /// cannot use it.
        /// </summary>
        protected void CommandPostprocessing()
        {
            _commandProcessor.CommandPostprocessing(this, false);
            if (IsAsync) _commandProcessor.DisplayBusy(false, this);
        }

        /// <summary>
        /// Logs the cancel request with the command name and returns the result of CancelCommand,
        /// whose default accepts the cancel.
        /// </summary>
        public bool Cancel()
        {
            bool isValidCaller =
                CoUtils.CheckCaller(typeof(CoCommandProcessor), false, string.Empty) ||
                CoUtils.CheckCaller(typeof(CoCommandBase), true, string.Empty);

            Trace.WriteLine(CoUtils.DisplayClassAndMethod() + " - " + Name);

            return CancelCommand();
        }

        protected virtual bool CancelCommand()
        {
            return true;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone(CommandContext);
        }

        /// <summary>
        /// The BinaryFormatter round trip deep-copies the serializable state, and non-serialized
        /// fields come back empty. So the processor is re-attached, the given context is cloned
        /// (null stays null) and the copy is marked non-shared. Only then does the protected Clone
        /// hook run on the new object.
        /// </summary>
        public virtual CoCommandBase Clone(CoCommandContext commandContext)
        {
            CoCommandBase newObject;

            using (var serializedObject = Serialize(this))
            {
                newObject = Deserialize(serializedObject);
            }

            newObject.CommandContext = commandContext != null ? commandContext.Clone() : null;
            newObject._commandProcessor = CommandProcessor;
            newObject.IsSharedCommand = false;
            Clone(newObject);
            return newObject;
        }

        /// <summary>
        /// Hook for subclasses to copy into the new object any state the serialization round trip
        /// did not carry.
        /// </summary>
        protected virtual void Clone(CoCommandBase command)
        {
        }

        #endregion

        #region serialization

        /// <summary>
        /// The stream is rewound to 0 so it can be read straight back; the caller owns and disposes
        /// it.
        /// </summary>
        public static MemoryStream Serialize(CoCommandBase command)
        {
            var memoryStream = new MemoryStream();
            var formatter = new BinaryFormatter();
            formatter.Serialize(memoryStream, command);
            memoryStream.Position = 0;
            return memoryStream;
        }

        /// <summary>
        /// Reads from the stream's current position and throws InvalidCastException if the object
        /// read is not a command.
        /// </summary>
        public static CoCommandBase Deserialize(MemoryStream memoryStream)
        {
            var formatter = new BinaryFormatter();
            object deserializedObject = formatter.Deserialize(memoryStream);
            return (CoCommandBase) deserializedObject;
        }

        #endregion

        #region IDisposable Member

        private bool _disposedValue;


        /// <summary>
        /// The guard makes repeated calls no-ops. Shared commands keep their CommandChanged
        /// subscribers. The weak DisableAll registration is removed on both the explicit path and
        /// the finalizer path.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposedValue)
            {
                if (disposing)
                {
                    if (!IsSharedCommand)
                    {
                        RemoveEventHandlers();
                    }
                }

                WeakEventManager<CoCommandBase, EventArgs>.RemoveHandler(null, "DisableAll", DisableAllHandler);
            }

            _disposedValue = true;
        }

        void IDisposable.Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Same as the explicit IDisposable implementation: both run cleanup and then suppress the
        /// finalizer.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region State (visibility/enabled)

        /// <summary>
        /// enabled is masked with DisableAllCommands before comparing, because the Enabled getter
        /// is masked too. Example: with the switch on, SetVisibility(true, true, false) on a
        /// visible disabled command compares false with false and does nothing. When something
        /// differs or force is set, both setters raise their own events, and then a combined
        /// Enabled|Visible event follows.
        /// </summary>
        public void SetVisibility(bool visible, bool enabled, bool force)
        {
            enabled = enabled && !DisableAllCommands;
            if (visible != Visible || enabled != Enabled || force)
            {
                Visible = visible;
                Enabled = enabled;
                OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Enabled |
                                                               CoeCommandChangedFlags.Visible));
            }
        }

        public virtual void UpdateVisibleState()
        {
            UpdateVisibleState(false);
        }

        /// <summary>
        /// Default state for commands that do not override it: visible but disabled.
        /// </summary>
        public virtual void UpdateVisibleState(bool force)
        {
            SetVisibility(true, false, force);
        }

        /// <summary>
        /// Context-dependent commands ask the views of the given context; all others fall back to
        /// UpdateVisibleState().
        /// </summary>
        public virtual void UpdateVisibleState(CoCommandContext commandContext)
        {
            if (IsContextDependent)
            {
                CommandAllowed(commandContext);
            }
            else
            {
                UpdateVisibleState();
            }
        }

        /// <summary>
        /// Only re-raises Enabled, because the getter already reflects the new DisableAllCommands
        /// value.
        /// </summary>
        private void DisableAllHandler(object sender, EventArgs e)
        {
            OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Enabled));
        }

        /// <summary>
        /// Hidden commands keep their state, and with no context or no views
        /// UpdateVisibleState(false) decides. Otherwise the command is enabled only if every view
        /// allows it. The loop stops at the first refusal: views answering yes, no, yes stop after
        /// the second and disable the command.
        /// </summary>
        protected virtual void CommandAllowed(CoCommandContext commandContext)
        {
            if (!Visible)
            {
                return;
            }

            #region checks if a selected view allows this command in the current command context

            if (commandContext?.Views == null || commandContext.Views.Count == 0)
            {
                UpdateVisibleState(false);
                return;
            }

            bool commandStateEnabled = true;
            foreach (ICoSelectable iView in commandContext.Views)
            {
                commandStateEnabled = iView.CommandAllowed(this, commandContext);
                if (!commandStateEnabled)
                {
                    break;
                }
            }

            Enabled = commandStateEnabled;

            #endregion
        }

        public virtual string GetLogFileContent()
        {
            return string.Empty;
        }

        /// <summary>
        /// Drops the model reference of each view in both the original and the new context before
        /// the command is kept on the undo stack.
        /// </summary>
        public virtual void PrepareForUndoStack()
        {
            if (CommandContext?.Views != null)
            {
                foreach (ICoSelectable iSelectable in CommandContext.Views)
                {
                    iSelectable.ModelObject = null;
                }
            }

            if (NewCommandContext?.Views != null)
            {
                foreach (ICoSelectable iSelectable in NewCommandContext.Views)
                {
                    iSelectable.ModelObject = null;
                }
            }
        }

        #endregion

        #region ICommand Members

        #region ICommand

        /// <summary>
        /// Returns the masked Enabled value, so DisableAllCommands also blocks WPF bindings.
        /// </summary>
        public virtual bool CanExecute(object parameter)
        {
            return Enabled;
        }

        /// <summary>
        /// Hands the command to its processor instead of calling Execute directly. A parameter that
        /// is not a CoCommandParameters is treated like no parameter.
        /// </summary>
        public virtual void Execute(object parameter)
        {
            var commandParameters = parameter as CoCommandParameters;
            if (CommandProcessor == null)
            {
                CoLogger.Write(
                    String.Format(
                        "Couldn't execute command \"{0}\" via ICommand implementation. CommandProcessor not set",
                        Name),
                    CoLogger.Severity.Error);
                return;
            }
            if (commandParameters == null)
            {
                CommandProcessor.DoExecuteCommand(this);
            }
            else
            {
                CommandProcessor.DoExecuteCommand(this, commandParameters);
            }
        }

        /// <summary>
        /// Raises no notification of its own; WPF re-queries CanExecute whenever CommandManager
        /// raises RequerySuggested.
        /// </summary>
        public virtual event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        #endregion

        #endregion
    }
}

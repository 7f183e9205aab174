using System;
using System.Linq;
using dramevel.ip.bi.pioneer.common.main;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;

namespace dramevel.ip.bi.pioneer.common.commands
{
    /// <summary>
    /// A command for pasting a clipboard content onto a paste target.
    /// </summary>
    [System.Serializable]
    public class CoCommandPaste : CoCommandBase
    {
        // Only serialized to make it work with Seal file based undo/redo.
        private string _pasteTargetRefKey = string.Empty;

        // Cannot persist (e.g. via Mobile Copy) everything needed if we would persist the reference to paste target.
        // So we need to store the data needed to call Undo and Redo on the paste target prior to command execution.
        // Those information we store in _undoBuffer and _redoBuffer before executing the command.
        [NonSerialized]
        private string _undoBuffer = string.Empty;
        [NonSerialized]
        private string _redoBuffer = string.Empty;

        // Do not serialize this field in case the paste target has no alternative way to implement IDimensionSyncStateUndoRedoHelper.
        // In this case, the undo operation will execute without an IDimensionSyncStateUndoRedoHelper.
        // If you need to support this in the future, please change the correpsonding objects to be serializable.
        [NonSerialized]
        private Type _pasteTargetType;
        [NonSerialized]
        private ICoModelPasteable _pasteTarget;
        [NonSerialized]
        private ICoDimensionSyncStateUndoRedoHelper _crDimensionSyncStateUndoRedoHelper;

        [NonSerialized]
        private string _textUndoRedoSource = string.Empty;
        [NonSerialized]
        private string _textUndoRedoTarget = string.Empty;

        /// <summary>
        /// A value indicating the position where the paste target has to be inserted.
        /// </summary>
        public CoePastePosition PastePosition { get; set; } = CoePastePosition.OnElement;

        /// <summary>
        /// The CoCommandPaste constructor.
        /// This level still implements a constructor with one initializing parameter.
        /// </summary>
        /// <param name="commandProcessor">The command processor of the command.</param>
        public CoCommandPaste(CoCommandProcessor commandProcessor) : base(commandProcessor) { }

        /// <summary>
        /// The command constructor.
        /// </summary>
        /// <param name="command">An instance of the command to be created.</param>
        public CoCommandPaste(CoCommandBase command) : base(command) { }

        /// <summary>
        /// Contains all command specific logic and is called during command execution.
        /// </summary>
        /// <returns>True if command got executed successfully, otherwise false.</returns>
        protected override bool ExecuteCommand()
        {
            // Stays false on every early exit, so a missing target view or a non-pasteable model
            // reports the command as not executed.
            bool vCmdSuccess = false;
            CoPasteInfo vPasteInfo = InitPasteInfo();

            // Both a null target context and a context without a first view end here, before
            // anything is recorded for undo.
            if (vPasteInfo.TargetContext?.FirstView == null)
                return vCmdSuccess;

            ICoSelectable vTargetView = vPasteInfo.TargetContext.FirstView;
            if (!(vTargetView.ModelObject is ICoModelPasteable vPasteTarget))
                return vCmdSuccess;

            // An explicitly assigned PasteTarget overrides the model of the first target view; the
            // view is still used for the display text below.
            if (PasteTarget != null)
                vPasteTarget = PasteTarget;

            // Target caption for the undo/redo list: the view's own text wins over the model's
            // text, and ToString is the last resort.
            if (vTargetView is ICoNameTextSupport vTextSupportView)
                TextUndoRedoTarget = vTextSupportView.GetText();
            else if (vPasteTarget is ICoNameTextSupport vTextSupportPasteable)
                TextUndoRedoTarget = vTextSupportPasteable.GetText();
            else
                TextUndoRedoTarget = vPasteTarget.ToString();

            // Source caption stays empty when the source context has no views, so the display text
            // then shows nothing for the source.
            if (vPasteInfo.SourceContext?.Views != null)
            {
                string displayText = string.Empty;
                if (vPasteInfo.SourceContext.Views.Count > 0)
                {
                    // The first source view may use its own text; later views only use their
                    // model's text or ToString.
                    var vSourceView = vPasteInfo.SourceContext.Views[0];
                    if (vSourceView.ModelObject != null)
                    {
                        if (vSourceView is ICoNameTextSupport vTextSupport)
                        {
                            displayText = vTextSupport.GetText();
                        }
                        else if (vSourceView.ModelObject is ICoNameTextSupport vModelTextSupport)
                        {
                            displayText = vModelTextSupport.GetText();
                        }
                        else
                        {
                            displayText = vSourceView.ModelObject.ToString();
                        }

                        // Captions are cut to 500 characters, with "... " appended only when
                        // something was cut off; for example, 620 characters become 500 plus "...
                        // ".
                        bool isEllipticalTextNeeded = displayText.Length > 500;
                        TextUndoRedoSource = new string(displayText.Take(500).ToArray());
                        if (isEllipticalTextNeeded)
                        {
                            TextUndoRedoSource += "... ";
                        }
                    }

                    // With several source views the names are joined with ", " and the whole
                    // string is truncated again, replacing the single-view caption set above.
                    if (vPasteInfo.SourceContext.Views.Count > 1)
                    {
                        for (int i = 1; i < vPasteInfo.SourceContext.Views.Count; i++)
                        {
                            vSourceView = vPasteInfo.SourceContext.Views[i];
                            if (vSourceView.ModelObject != null)
                            {
                                if (vSourceView.ModelObject is ICoNameTextSupport vModelTextSupport)
                                {
                                    // A view with a null model is skipped, so it adds no
                                    // separator.
                                    displayText += ", " + vModelTextSupport.GetText();
                                }
                                else
                                {
                                    displayText += string.Format(", {0}", vSourceView.ModelObject);
                                }
                            }
                        }

                        bool isEllipticalTextNeeded = displayText.Length > 500;
                        TextUndoRedoSource = new string(displayText.Take(500).ToArray());
                        if (isEllipticalTextNeeded)
                        {
                            TextUndoRedoSource += "... ";
                        }
                    }
                }
            }

            // The key and type are recorded before Paste so that undo and redo can look up the
            // target again later without holding a reference to it.
            _pasteTargetRefKey = vPasteTarget.RefKey;
            _pasteTargetType = vPasteTarget.GetType();

            // Paste fills _undoBuffer; TryGetPasteable refuses undo and redo while that buffer is
            // empty.
            vCmdSuccess = vPasteTarget.Paste(vPasteInfo, PastePosition, ref _undoBuffer);

            // The helper is fetched after the paste, so it reflects the state the paste produced;
            // undo and redo hand it back to the target.
            if (vPasteTarget is ICoSyncUndoRedoHelperRetriever vSyncUndoRedoHelperRetriever)
            {
                _crDimensionSyncStateUndoRedoHelper = vSyncUndoRedoHelperRetriever.GetDimensionSyncStateUndoRedoHelper();
            }

            return vCmdSuccess;
        }

        /// <summary>
        /// Initializes the <see cref="CoPasteInfo"/> object. Subclasses may extend this to add additional context. Example: See <see cref="CoCommandDrop.InitPasteInfo"/>.
        /// </summary>
        /// <returns>The <see cref="CoPasteInfo"/> object.</returns>
        protected virtual CoPasteInfo InitPasteInfo()
        {
            // Pastes from the clipboard into the command's own context; CoCommandDrop overrides
            // this to use the dragboard.
            var vPasteInfo = new CoPasteInfo()
            {
                SourceContext = CommandProcessor.CommandManager.Clipboard,
                TargetContext = CommandContext
            };

            return vPasteInfo;
        }

        /// <summary>
        /// Undo the command.
        /// </summary>
        /// <returns></returns>
        public override bool Undo()
        {
            // Undo consumes _undoBuffer and lets the target write _redoBuffer; Redo does the
            // reverse, so the two must alternate on the same instance.
            if (!PrepareUndoRedoExecution(out ICoModelPasteable vPasteTarget))
                return false;

            return vPasteTarget.Undo(_undoBuffer, ref _redoBuffer);
        }

        /// <summary>
        /// Redo the command.
        /// </summary>
        /// <returns></returns>
        public override bool Redo()
        {
            if (!PrepareUndoRedoExecution(out ICoModelPasteable vPasteTarget))
                return false;

            return vPasteTarget.Redo(ref _undoBuffer, _redoBuffer);
        }

        private bool PrepareUndoRedoExecution(out ICoModelPasteable pasteTarget)
        {
            // The target is resolved by key and type at every undo and redo, never taken from the
            // PasteTarget reference, which is cleared for the undo stack.
            if (!TryGetPasteable(out pasteTarget))
                return false;

            // The stored helper is pushed back before Undo or Redo runs on the target; it may be
            // null when the command was restored from serialized form.
            SetDimensionSyncStateUndoRedoHelperOfPasteTarget(pasteTarget);

            return true;
        }

        private void SetDimensionSyncStateUndoRedoHelperOfPasteTarget(ICoModelPasteable pasteTarget)
        {
            if (pasteTarget is ICoSyncUndoRedoHelperRetriever vSyncUndoRedoHelperRetriever)
            {
                vSyncUndoRedoHelperRetriever.SetDimensionSyncStateUndoRedoHelper(_crDimensionSyncStateUndoRedoHelper);
            }
        }

        private bool TryGetPasteable(out ICoModelPasteable pasteTarget)
        {
            pasteTarget = null;
            // All three must be present: an empty undo buffer means nothing was pasted or the
            // buffer was not restored, and a null type also means it was not restored.
            if (string.IsNullOrEmpty(_undoBuffer) || string.IsNullOrEmpty(_pasteTargetRefKey) || _pasteTargetType == null)
                return false;

            // Returns false when the session no longer holds an object for the key, for example
            // after the target was deleted.
            pasteTarget = CoSession.Instance.GetPasteable(_pasteTargetRefKey, null, _pasteTargetType);
            if (pasteTarget == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Updates visible state of the command.
        /// </summary>
        /// <param name="commandContext">The command context.</param>
        public override void UpdateVisibleState(CoCommandContext commandContext)
        {
            /*
			 *  IsContextDependent must be true for this method to be called
			 */

            bool vIsVisible = false;
            // Paste is offered only with a clipboard, at least one target view and a first view
            // whose model accepts this clipboard content.
            if (CommandProcessor?.CommandManager?.Clipboard != null)
            {
                if (commandContext.Views != null && commandContext.Views.Count > 0)
                {
                    var vPasteInfo = new CoPasteInfo()
                    {
                        SourceContext = CommandProcessor.CommandManager.Clipboard,
                        TargetContext = commandContext
                    };

                    if (commandContext.FirstView.ModelObject is ICoModelPasteable vPasteTarget)
                    {
                        // The target decides; PastePossible is true when at least one paste
                        // position is allowed.
                        vIsVisible = vPasteTarget.PasteAllowed(vPasteInfo).PastePossible;
                    }
                }
            }
            // Only Enabled is set, despite the method's name; Visible stays as Init left it.
            Enabled = vIsVisible;
        }

        /// <summary>
        /// Prepares the command for undo/redo stack.
        /// </summary>
        public override void PrepareForUndoStack()
        {
            base.PrepareForUndoStack();

            // The live target reference is dropped once the command enters the undo stack; undo
            // and redo resolve it again through _pasteTargetRefKey.
            _pasteTarget = null;
        }

        protected override void Init()
        {
            string vCommandCaption = CoLanguageOptions.GetLocalizedText("cmd.CoCommandPaste", "Paste");
            Init("dramevel.ip.bi.pioneer.common.command.Paste", -1, vCommandCaption);
        }

        protected override void Init(string name, int iconId, string text)
        {
            base.Init(name, iconId, text);

            // Context-dependent, so the context overload of UpdateVisibleState is the one called.
            IsContextDependent = true;
            Visible = true;
            VisibleInContextMenu = true;
            ForceUpdateCommandState = true;
            IsUndoable = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
            this.IsChanging = true;
        }

        /// <summary>
        /// Depending on PastePosition the command displays: undo-> Paste Some on Other | Paste Some after Other | Paste Some before Other
        /// </summary>
        public override string UndoRedoDisplayText
        {
            get
            {
                string baseText;
                // Remove shows only the source, since there is no target to name; any other
                // position falls back to the "on" wording.
                switch (this.PastePosition)
                {
                    case CoePastePosition.Before:
                        baseText = CoLanguageOptions.GetLocalizedText("cmd.CoCommandPasteBeforeUndo", "Paste {0} before {1}", TextUndoRedoSource, TextUndoRedoTarget);
                        break;
                    case CoePastePosition.After:
                        baseText = CoLanguageOptions.GetLocalizedText("cmd.CoCommandPasteAfterUndo", "Paste {0} after {1}", TextUndoRedoSource, TextUndoRedoTarget);
                        break;
                    case CoePastePosition.Remove:
                        baseText = CoLanguageOptions.GetLocalizedText("cmd.NavRemoveUndo", "Remove {0}", TextUndoRedoSource);
                        break;
                    default:
                        baseText = CoLanguageOptions.GetLocalizedText("cmd.CoCommandPasteUndo", "Paste {0} on {1}", TextUndoRedoSource, TextUndoRedoTarget);
                        break;
                }
                return baseText;
            }

        }

        // Only public, other property usages produce warnings (OBF Participant or BiEventCenter will access the property)
        public ICoModelPasteable PasteTarget
        {
            // Null unless set from outside; when set, it overrides the target taken from the
            // context.
            get { return _pasteTarget; }
            set { _pasteTarget = value; }
        }
        protected string TextUndoRedoSource
        {
            get { return _textUndoRedoSource; }
            set { _textUndoRedoSource = value; }
        }
        protected string TextUndoRedoTarget
        {
            get { return _textUndoRedoTarget; }
            set { _textUndoRedoTarget = value; }
        }
    }

    /// <summary>
    /// A command for cutting a content of the currently active selection.
    /// </summary>
    [System.Serializable]
    public class CoCommandCut : CoCommandCopy
    {
        protected override void Init()
        {
            string vCommandCaption = CoLanguageOptions.GetLocalizedText("cmd.CoCommandCut", "Cut");
            Init("dramevel.ip.bi.pioneer.common.command.Cut", -1, vCommandCaption);
        }

        protected override void Init(string name, int iconId, string text)
        {
            base.Init(name, iconId, text);

            // Cut reuses the copy logic; IsCut and IsChanging mark it as modifying the source.
            this.IsCut = true;
            this.IsChanging = true;
        }

        /// <summary>
        /// The CoCommandCut constructor.
        /// This level still implements a constructor with one initializing parameter.
        /// </summary>
        /// <param name="commandProcessor">The command processor of the command.</param>
        public CoCommandCut(CoCommandProcessor commandProcessor) : base(commandProcessor) { }

        /// <summary>
        /// The command constructor.
        /// </summary>
        /// <param name="command">An instance of the command to be created.</param>
        public CoCommandCut(CoCommandBase command) : base(command) { }
    }

    /// <summary>
    /// A command for pasting a dragboard content onto a paste target. 
    /// It's like the CoCommandPaste command with richer context: Possible paste targets (if drop target not set).
    /// </summary>
    [System.Serializable]
    public class CoCommandDrop : CoCommandPaste
    {
        protected override void Init()
        {
            string vCommandCaption = CoLanguageOptions.GetLocalizedText("cmd.CoCommandDrop", "Drop");
            Init("dramevel.ip.bi.pioneer.common.command.Drop", -1, vCommandCaption);
        }

        protected override void Init(string name, int iconId, string text)
        {
            base.Init(name, iconId, text);

            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        /// <summary>
        /// The CoCommandDrop constructor.
        /// This level still implements a constructor with one initializing parameter.
        /// </summary>
        /// <param name="commandProcessor">The command processor of the command.</param>
        public CoCommandDrop(CoCommandProcessor commandProcessor) : base(commandProcessor) { }

        /// <summary>
        /// The command constructor.
        /// </summary>
        /// <param name="command">An instance of the command to be created.</param>
        public CoCommandDrop(CoCommandBase command) : base(command) { }

        /// <summary>
        /// Sources come from the dragboard filled by CoCommandDrag, not from the clipboard.
        /// </summary>
        protected override CoPasteInfo InitPasteInfo()
        {
            var vPasteInfo = new CoPasteInfo();
            vPasteInfo.SourceContext = CommandProcessor.CommandManager.Dragboard;

            // With an explicit drop target, a standalone context is built around that model
            // instead of using the current selection.
            if (PasteTarget != null)
            {
                vPasteInfo.TargetContext = CoCommandContext.CreateUntraceableCommandContext((ICoModel)PasteTarget);
            }
            else
            {
                vPasteInfo.TargetContext = this.CommandContext;
            }
            // DropTarget may be null; the position is copied along so the target sees where the
            // drop landed.
            vPasteInfo.DropTarget = PasteTarget;
            vPasteInfo.PastePosition = PastePosition;

            return vPasteInfo;
        }
    }
}

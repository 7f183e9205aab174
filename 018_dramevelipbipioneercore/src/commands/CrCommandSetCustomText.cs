/*
 * An undoable command that writes a custom description into the BICS object behind the first
 * view's model. ExecuteCommand checks the text, the model and the object's custom-text support. It
 * captures the query view's state for undo, stops if the text is unchanged, sets the text, renames
 * the view key and requests a redisplay. Undo and Redo replay the captured state through
 * CrUndoQueryViewStateChange and rewrite the view key in the matching direction. Only mCustomText
 * is serialized. The undo state and old text exist only on the instance that executed.
 */
using System;

using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrCommandSetCustomText : CoCommandBase, ICrUndoByQueryViewStateXML
    {
        #region INSTANCE_VARIABLES
        /// <summary>
        /// Not serialized, so a deserialized copy has no undo state and its Undo and Redo return
        /// false.
        /// </summary>
        [NonSerialized()]
        private CrUndoQueryViewStateChange mUndoQueryViewStateChange = null;

        /// <summary>
        /// Set during execution and reused by Undo, Redo and the undo display text. It is null
        /// until then.
        /// </summary>
        [NonSerialized()]
        private string mOldText = null;

        /// <summary>
        /// Must be set through CustomText before execution. Null makes ExecuteCommand fail, while
        /// an empty string is accepted.
        /// </summary>
        private string mCustomText = null;
        #endregion INSTANCE_VARIABLES

        #region ACCESSORS
        public CrUndoQueryViewStateChange UndoQueryViewStateChange
        {
            get
            {
                return mUndoQueryViewStateChange;
            }
        }

        public string CustomText
        {
            get
            {
                return mCustomText;
            }
            set
            {
                mCustomText = value;
            }
        }

        public override string UndoRedoDisplayText
        {
            get
            {
                // Shows the description as it was before the change.
                return CoLanguageOptions.GetLocalizedText("cmd.SetCustomTextUndo", "Change description for {0}", mOldText);
            }
        }
        #endregion ACCESSORS

        #region CONSTRUCTORS
        public CrCommandSetCustomText(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }
        #endregion CONSTRUCTORS

        #region overriden_CONTROL_METHODS
        protected override void Init()
        {
            string text = CoLanguageOptions.GetLocalizedText("cmd.SetCustomText", "Change Description");
            this.Init("dramevel.ip.bi.pioneer.core.command.setCustomText", CoConstants.UNDEFINED_INT, text);
            // The flags are set after the three-argument Init, so they override whatever that call
            // assigns.
            IsUndoable = true;
            IsChanging = true;
            this.IsContextDependent = true;
            this.IsSyncComments = true;
            this.IsTransferringPlanValues = true;
        }

        protected override bool ExecuteCommand()
        {
            if (mCustomText == null)
                return false;

            CrBicsBase modelFromContext = GetModelFromContext(CommandContext);
            if (modelFromContext == null)
                return false;

            ICustomTextSupport customTextSupportFromModel = GetCustomTextSupportFromModel(modelFromContext);
            if (customTextSupportFromModel == null)
                return false;

            // State is captured before any change so Undo can restore it. If no query view is
            // found, nothing has been modified yet.
            CrQueryView crQueryView = CaptureUndoState(modelFromContext);
            if (crQueryView == null)
                return false;

            mOldText = modelFromContext.GetText();

            // An unchanged text returns false, although undo state was already captured.
            if (mOldText.Equals(mCustomText))
                return false;

            if (!((ICustomTextModifiable)customTextSupportFromModel).setCustomText(mCustomText))
                return false;

            // Example: key "Sales View", old text "Sales", new text "Revenue" gives "Revenue
            // View". String.Replace changes every occurrence.
            ChangeViewNameForUndo(mOldText);
            crQueryView.RaiseRedisplayNecessary();

            return true;
        }

        public override bool Undo()
        {
            // No captured state means ExecuteCommand never reached the capture step on this
            // instance.
            if (mUndoQueryViewStateChange == null)
                return false;

            if (!mUndoQueryViewStateChange.Undo())
                return false;

            // Replaces the new name in the view key with the old name, so key and text match again.
            if (CommandContext != null && CommandContext.FirstView != null && CommandContext.FirstView.Key != null
                && !String.IsNullOrEmpty(CustomText) && mOldText != null)
                CommandContext.FirstView.Key = CommandContext.FirstView.Key.Replace(CustomText, mOldText);
            // The redisplay runs only after a successful state restore.
            mUndoQueryViewStateChange.GetQueryView().RaiseRedisplayNecessary();
            return true;
        }

        public override bool Redo()
        {
            if (mUndoQueryViewStateChange == null)
                return false;

            if (!mUndoQueryViewStateChange.Redo())
                return false;

            // Redo applies the same old-to-new key rename as ExecuteCommand.
            ChangeViewNameForUndo(mOldText);
            mUndoQueryViewStateChange.GetQueryView().RaiseRedisplayNecessary();
            return true;
        }
        #endregion overriden_CONTROL_METHODS

        #region CONTROL_METHODS
        private CrQueryView CaptureUndoState(ICoModel iModel)
        {
            if (iModel == null)
                return null;

            CrQueryView queryView = CrTypes.Instance.TryGetCrQueryView(iModel);
            if (queryView == null)
                return null;

            // The undo object is built from the query view's reference key, and CaptureState
            // records its current state.
            mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(queryView.RefKey);
            mUndoQueryViewStateChange.CaptureState();

            return queryView;
        }

        /// <summary>
        /// Any model object that is not a CrBicsBase yields null, and the command then fails
        /// without changes.
        /// </summary>
        private CrBicsBase GetModelFromContext(CoCommandContext iCommandContext)
        {
            if (iCommandContext == null)
                return null;

            if (iCommandContext.FirstView == null)
                return null;

            return iCommandContext.FirstView.ModelObject as CrBicsBase;
        }

        /// <summary>
        /// The BICS object must implement ICustomTextSupport and also report supportsCustomText as
        /// true; otherwise null is returned.
        /// </summary>
        private ICustomTextSupport GetCustomTextSupportFromModel(CrBicsBase iModel)
        {
            if (iModel == null)
                return null;

            if (iModel.BicsObject == null)
                return null;

            ICustomTextSupport customTextSupport = iModel.BicsObject as ICustomTextSupport;
            if (customTextSupport == null)
                return null;

            if (!((ICustomTextSupportability)customTextSupport).supportsCustomText())
                return null;

            return customTextSupport;
        }

        private void ChangeViewNameForUndo(string iOldText)
        {
            if (CommandContext == null) return;
            if (CommandContext.FirstView == null) return;
            if (CommandContext.FirstView.Key == null) return;
            if (CustomText == null) return;
            // String.Replace throws on an empty search string, so an empty old text leaves the key
            // untouched.
            if (String.IsNullOrEmpty(iOldText)) return;
            CommandContext.FirstView.Key = CommandContext.FirstView.Key.Replace(iOldText, CustomText);
        }
        #endregion CONTROL_METHODS
    }
}

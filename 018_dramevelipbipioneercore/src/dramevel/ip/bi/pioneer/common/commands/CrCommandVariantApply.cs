/*
 * Applies a stored variant through the variants manager of the active application and collects the
 * messages raised during that call. When RepeatApplyWhenBicsWarning is set and a variable
 * container was supplied, any message at Warning severity or a value ordered below it triggers a
 * second attempt. That attempt deletes the first attempt's messages, checks the container's values
 * with true, and applies the variant again. The command is not undoable; on success, the variant
 * description becomes the undo/redo text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.messagehandling;
using dramevel.ip.bi.pioneer.core.models.variants;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.common.Logging;

namespace dramevel.ip.bi.pioneer.common.commands
{
    [Serializable]
    public class CrCommandVariantApply : CoCommandBase
    {

        #region init

        protected override void Init()
        {
            String text = CoLanguageOptions.GetLocalizedText("cmd.VariantApply", "Apply Variant");
            Init("dramevel.ip.bi.pioneer.common.command.Variant.Apply", -1, text);
        }
        protected override void Init(String iName, int iIconId, String iText)
        {
            base.Init(iName, iIconId, iText);
            Visible = true;
            Enabled = true;
            IsUndoable = false;
        }

        #endregion

        #region members

        /// <summary>
        /// Both references can only be written through the setters below and must be set before
        /// execution; without a variant the command returns false.
        /// </summary>
        [NonSerialized]
        private CrVariant mVariant = null;
        [NonSerialized]
        public CrVariableContainer _variableContainer;

        #endregion

        #region properties

        public CrVariant Variant
        {
            set { mVariant = value; }
        }

        public CrVariableContainer VariableContainer
        {
            set { _variableContainer = value; }
        }

        #endregion

        #region ctors

        public CrCommandVariantApply(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor) { }
        public CrCommandVariantApply(CoCommandBase iCommand) : base(iCommand) { }
        public bool RepeatApplyWhenBicsWarning;

        #endregion

        /// <summary>
        /// Only Enabled and context menu visibility are set here, so Visible stays as Init left it.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            Enabled = true;
            VisibleInContextMenu = false;
        }

        protected override bool ExecuteCommand()
        {
            bool lStatus = false;

            CrVariantsManager lManager = CrSession.Instance.ActiveApplication.VariantsManager;
            if (lManager != null && mVariant != null)
            {
                CrMessenger messenger = CrSession.Instance.Messenger;
                List<CoMessage> lMessages;
                int lCountBefore;
                // The message list and the earlier count returned here define the range of
                // messages deleted below if a retry happens.
                lStatus = messenger.GetNewMessages(() => { return lManager.ApplyVariant(mVariant); }, out lMessages, out lCountBefore);

                if (this.RepeatApplyWhenBicsWarning && _variableContainer != null)
                {
                    if (lMessages.Any(x => x.Severity <= CoeMessageType.Warning))
                    {
                        messenger.DeleteMessages(lCountBefore, lCountBefore + lMessages.Count);
                        CoLogger.Write("Synchronize with server and apply variant once again", CoLogger.Severity.Verbose);
                        _variableContainer.CheckValues(true);
                        // The retry's result replaces the first one, and messages raised by this
                        // retry are not removed here.
                        lStatus = lManager.ApplyVariant(mVariant);
                    }
                }
                if (lStatus)
                {
                    TextUndoRedo = mVariant.Description;
                }
            }

            return lStatus;
        }
    }
}

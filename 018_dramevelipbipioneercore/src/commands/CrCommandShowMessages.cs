/*
 * Drives a ribbon button that opens the message dialog and reflects the most severe pending
 * message. Both constructors subscribe to the session's message UI event, so each change to the
 * messages calls UpdateVisibleState. That method reads the messages meant for display and, when
 * there are none and the logging configuration does not clear the UI queue, falls back to the
 * unsuppressed messages in the full queue. It enables the button only if a most severe message is
 * found and sets its icon from that message's severity through GetIconId. Clicking the button
 * calls ShowErrorDialog on the session's message UI.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using System;
using System.Collections.Generic;
using System.Linq;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrCommandShowMessages : CoCommandBase
    {
        protected override void Init()
        {
            // The warning icon is the initial image, shown before any message has been evaluated.
            Init("dramevel.ip.bi.pioneer.core.command.showMessages", GetIconId(CoeMessageType.Warning), "btn.xl.rbn.messagesShort".GetLocalizedText("Messages"));
        }
        
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            base.IsContextDependent = false;
            Visible = true;

            IsChanging = false;
            // The button starts disabled and is enabled only by UpdateVisibleState;
            // ForceUpdateCommandState is set for the base class.
            Enabled = false;
            IsUndoable = false;
            IsStatisticsApplicationStep = false;
            IsClearingMessageQueue = false;

            ForceUpdateCommandState = true;           
        }

        public CrCommandShowMessages(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
            // This subscription is what keeps the button current as messages arrive.
            InitEvents();
        }

        public CrCommandShowMessages(CoCommandBase iCommand) : base(iCommand)
        {
            InitEvents();
        }

        protected override bool ExecuteCommand()
        {
            CrSession.Instance.MessageUi.ShowErrorDialog(false);
            return true;
        }

        public override void UpdateVisibleState(CoCommandContext context)
        {
            var messenger = CrSession.Instance.Messenger;

            bool hasMessages = false;

            var messages = messenger.GetMessagesForDisplay();

            // The fallback applies only when the display list is empty and ClearMessageUiQueue is
            // false; suppressed messages are filtered out.
            if (messages.Count < 1 && !common.Configuration.LoggingConfiguration.Instance.ClearMessageUiQueue.Value)
            {
                messages = (IReadOnlyList < CoMessage >)messenger.GetMessageQueue().Where(m => !m.IsSuppressed).ToList();
            }

            if (messages.Count > 0)
            {
                var mostSevereMessage = messenger.FindMostSevereMessageForDisplay(messages);

                // If FindMostSevereMessageForDisplay returns null, the button is disabled even
                // though messages exist.
                hasMessages = mostSevereMessage != null;

                if (hasMessages)
                {
                    this.IconId = GetIconId(mostSevereMessage.Severity);
                    this.IconIdLarge = this.IconId;
                }
            }

            // When the button is disabled, the icon is not reset and keeps its last value.
            Enabled = hasMessages;
        }

        private int GetIconId(CoeMessageType severity)
        {
            int result = -1;

            string iconName = String.Empty;

            // Critical and Error share the error icon. Any severity not listed leaves the name
            // empty, so both parse attempts fail and -1 is returned.
            switch (severity)
            {
                case CoeMessageType.Critical:
                case CoeMessageType.Error:
                    iconName = "Message_error";
                    break;
                case CoeMessageType.Warning:
                    iconName = "Message_warning";
                    break;
                case CoeMessageType.Success:
                    iconName = "Message_info";
                    break;
            }

            // From Office version 15 onward, the 2013 ribbon image set is tried first, matching
            // names case-insensitively.
            if ((int)CrCofGlobals.CofApplication.OfficeVersion >= 15
                && System.Enum.TryParse(iconName, true, out common.Images.CoSharedImageList.Ribbon_2013Enum icon2013))
            {
                result = (int)icon2013;
            }

            // If that lookup fails or the version is older, the default ribbon image set is used.
            // For example, Warning on version 14 goes straight to RibbonEnum.Message_warning.
            if (result < 0
                && System.Enum.TryParse(iconName, true, out common.Images.CoSharedImageList.RibbonEnum iconDefault))
            {
                result = (int)iconDefault;
            }

            return result;
        }
        
        private void InitEvents()
        {
            // If the session or its message UI does not exist yet, nothing is subscribed, and the
            // button is refreshed only by outside calls.
            if (CrSession.Instance != null)
            {
                if (CrSession.Instance.MessageUi != null)
                {
                    CrSession.Instance.MessageUi.Messages += MessageUi_Messages;
                }
            }
        }

        private void MessageUi_Messages(Object sender, EventArgs e)
        {
            UpdateVisibleState(CommandContext);
        }
    }
}

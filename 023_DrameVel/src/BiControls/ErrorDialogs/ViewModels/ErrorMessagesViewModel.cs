/*
 * Holds the messages shown in the error messages view and the detail text for the selected
 * message. SetMessages sorts the input, drops suppressed messages, fills MessageCollection, sets
 * the log-file and restart flags from notification ids, and shows the first message's details.
 * SelectionChangedCommand later refills the details for another message. For messages tied to a
 * system alias whose connection is an RFC system, PopulateDetail fetches a long text from the
 * backend and shows it in place of the local text.
 */
using BiControls.ErrorDialogs.ViewModels.Interfaces;

using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.utils;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Input;

using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.core.Connections;
using dramevel.ip.bi.pioneer.core.Connections.Rfc;
using dramevel.ip.bi.pioneer.core.main;

using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Office;

using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;


namespace BiControls.ErrorDialogs.ViewModels
{
    public class ErrorMessagesViewModel : ViewModelBase, IErrorMessagesViewModel, IDisposable
    {
        /// <summary>
        /// Holds the sorted input list, which is replaced by the unsuppressed subset once the
        /// collection has been filled.
        /// </summary>
        private List<CoMessage> _messages;
        private string _messageDetailsTitle;
        private string _messageDetailsRtf;
        private string _messageDetailsUnformatted;

        public ObservableCollection<CoMessage> MessageCollection { get; } = new ObservableCollection<CoMessage>();

        /// <summary>
        /// MvvmLight's Set raises PropertyChanged only when the value actually changes. The same
        /// holds for the other two detail properties.
        /// </summary>
        public string MessageDetailsTitle
        {
            get
            {
                return this._messageDetailsTitle;
            }
            set
            {
                this.Set(ref this._messageDetailsTitle, value);
            }
        }

        public string MessageDetailsUnformatted
        {
            get
            {
                return this._messageDetailsUnformatted;
            }
            set
            {
                this.Set(ref this._messageDetailsUnformatted, value);
            }
        }

        public string MessageDetailsRtf
        {
            get
            {
                return this._messageDetailsRtf;
            }
            set
            {
                this.Set(ref this._messageDetailsRtf, value);
            }
        }

        /// <summary>
        /// ShowLogFile, ShowRestart and EnableRestart are plain auto properties that raise no
        /// change notification.
        /// </summary>
        public bool ShowLogFile { get; set; }

        /// <summary>
        /// Each read returns a new RelayCommand, as do the other command properties.
        /// </summary>
        public ICommand LogFileCommand
        {
            get
            {
                return new RelayCommand(ExecuteLogFileCommand, CanExecuteLogFileCommand);
            }
        }

        private bool CanExecuteLogFileCommand()
        {
            return true;
        }

        private void ExecuteLogFileCommand()
        {
            var logFolder = Environment.ExpandEnvironmentVariables(
                TraceLog.GetDefaultLogFolderPath(AoPluginLogCategory.Default, true));
            Process.Start(logFolder);
        }

        public bool ShowRestart { get; set; }

        public bool EnableRestart { get; set; }

        public ICommand RestartCommand
        {
            get
            {
                return new RelayCommand(ExecuteRestartCommand, CanExecuteRestartCommand);
            }
        }

        private bool CanExecuteRestartCommand()
        {
            return true;
        }

        private void ExecuteRestartCommand()
        {
        }


        public ICommand SelectionChangedCommand
        {
            get
            {
                return new RelayCommand<CoMessage>(ExecuteSelectionChangedCommand, CanExecuteSelectionChangedCommand);
            }
        }

        /// <summary>
        /// A null selection disables the command, so PopulateDetail is never called with null from
        /// here.
        /// </summary>
        private bool CanExecuteSelectionChangedCommand(CoMessage message)
        {
            return message != null;
        }

        private void ExecuteSelectionChangedCommand(CoMessage message)
        {
            PopulateDetail(message);
        }

        public ICommand OkCommand
        {
            get
            {
                return new RelayCommand(ExecuteOkCommand, CanExecuteOkCommand);
            }
        }

        private bool CanExecuteOkCommand()
        {
            return true;
        }

        private void ExecuteOkCommand()
        {
        }

        /// <summary>
        /// Resets both button flags, which only the population pass switches on again.
        /// EnableRestart simply takes the argument.
        /// </summary>
        public void SetMessages(IEnumerable<CoMessage> messages, bool enableRestartButton = false)
        {
            MessageCollection.Clear();
            ShowLogFile = false;
            ShowRestart = false;
            EnableRestart = enableRestartButton;
            // Orders messages newest first, and breaks timestamp ties by ascending Severity.
            // Example: two messages stamped 10:00 with severities 2 and 1 put the severity-1
            // message first.
            _messages =
                messages
                    .OrderByDescending(m => m.Timestamp)
                    .ThenBy(m => m.Severity)
                    .ToList();
            PopulateMessageListChronologically();

        }

        private void PopulateMessageListChronologically()
        {
            var unsuppressedMessages = new List<CoMessage>();
            foreach (var message in _messages)
            {
                // Suppressed messages are neither shown nor kept in _messages, and cannot switch
                // on either flag.
                if (message.IsSuppressed)
                    continue;

                if (message.NotificationId == 102001)
                {
                    ShowLogFile = true;
                }

                // In PowerPoint, id 114200 gets a localised connection-lost text and no restart
                // button. In other applications, ids 111006, 114200 and 113014 switch the restart
                // button on. The new text is written into the caller's message object.
                if (CrCofGlobals.CofApplication.OfficeApplication == OfficeApplicationEnum.PowerPoint)
                {
                    if (message.NotificationId == 114200)
                        message.MessageText =
                            CoLanguageOptions.GetLocalizedText("msl.excp.ConnectionLostPpt",
                                    "Connection to Server has been lost. \r\n\r\nAll data sources have been disconnected.");
                }
                else
                {
                    if (message.NotificationId == 111006 ||
                        message.NotificationId == 114200 ||
                        message.NotificationId == 113014
                        )
                        ShowRestart = true;
                }
                unsuppressedMessages.Add(message);
                MessageCollection.Add(message);
            }

            _messages = unsuppressedMessages;
            // Shows the details of the first message in sort order, which is the newest. If no
            // unsuppressed message remains, the detail properties keep their previous values.
            if (_messages.Count > 0)
                PopulateDetail(_messages.First());
        }

        private void PopulateDetail(CoMessage message)
        {
            string longText = null;
            string systemId = null;
            var techDetailTextFormat = RfcTextFormats.Rtf | RfcTextFormats.Asc;

            // Only messages with a negative NotificationId and a non-empty Id are looked up
            // through their system alias.
            var hasAliasInfo = message.NotificationId < 0 && !string.IsNullOrEmpty(message.Id);
            if (hasAliasInfo)
            {
                var systemAlias = message.SystemAlias;
                if (!string.IsNullOrEmpty(systemAlias))
                {
                    CrConnection pioneerConnection = null;
                    pioneerConnection= CnSession.Instance.ConnectionManager.GetConnection(systemAlias);

                    if (pioneerConnection != null)
                    {
                        systemId = pioneerConnection.SystemInfo?.SystemId;
                    }

                    // ReSharper disable once MergeSequentialChecks
                    if (pioneerConnection?.SystemInfo is IBwRfcSystemInfo)
                    {
                        longText = CrRfcProxy.Call_BAPI_MESSAGE_GETDETAIL(pioneerConnection.SystemInfo.RuntimeId,
                            systemAlias, message.MessageClass, message.MessageNumber,
                            techDetailTextFormat, null, message.GetParameter(1),
                            message.GetParameter(2), message.GetParameter(3), message.GetParameter(4));
                    }
                }
            }

            var hasLongText = !string.IsNullOrEmpty(longText);
            // Example: message text "Load failed", Id "X1" and system id "S1" give the title "Load
            // failed (X1, S1):", show the long text as RTF and clear the plain details.
            if (hasAliasInfo && hasLongText)
            {
                var id = message.Id;
                if (!string.IsNullOrEmpty(systemId))
                    id += ", " + systemId;
                MessageDetailsUnformatted = string.Empty;
                MessageDetailsRtf = longText;
                MessageDetailsTitle = message.MessageText + " (" + id + "):";
            }
            else
            {
                var text = message.MessageText;
                string title = null;

                // Example: NotificationId 42 turns "Load failed" into "Load failed (ID-42)". A
                // negative id with Id "X1" gives "Load failed (X1)", with the system id added when
                // one was found.
                if (message.NotificationId >= 0)
                    text += string.Format(" (ID-{0})", message.NotificationId);
                else if (!string.IsNullOrEmpty(message.Id))
                    text += hasAliasInfo && !string.IsNullOrEmpty(systemId)
                        ? " (" + message.Id + ", " + systemId + ")"
                        : " (" + message.Id + ")";

                // When detail messages exist, the decorated text becomes the title and the detail
                // texts, one per line, become the body. Otherwise the title is null.
                if (message.Details != null && message.Details.Count > 0)
                {
                    title = text + ":";
                    text = string.Join("\n", message.Details.Select(d => d.MessageText));
                }

                MessageDetailsRtf = string.Empty;
                MessageDetailsUnformatted = text;
                MessageDetailsTitle = title;
            }
        }

        /// <summary>
        /// Clears both lists. A later SetMessages call fills them again.
        /// </summary>
        public void Dispose()
        {
            MessageCollection.Clear();
            _messages?.Clear();
        }
    }
}

/*
 * Shows a list of messages in a resizable dialog, newest first and grouped by arrival time, with a
 * bold-headed detail view of the selected entry. SetMessages runs on the UI thread, or is
 * marshalled there; it sorts the input, drops suppressed messages and fills the list. The
 * remaining messages keep the same order as the list items, so when the selection changes, the
 * selected item's index picks the message that PopulateDetail shows. For messages carrying a
 * system message Id, details are fetched through an RFC call and shown as rich text. Certain
 * notification IDs reveal a log-folder button or a Restart button, and the buttons and command
 * handlers close the dialog by setting DialogResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.core.Connections;
using dramevel.ip.bi.pioneer.core.Connections.Rfc;
using dramevel.ip.bi.pioneer.core.main;

using DrameVel.Cof.Framework.Utilities;
using DrameVel.Cof.Interfaces.Logging;
using DrameVel.Cof.Interfaces.Office;

namespace dramevel.ip.bi.pioneer.controls.errorDialogs
{
    /// <summary>
    ///  Dialog box displaying a list of error messages (with details) to the user.
    ///  
    ///  To use this dialog, create a dialog instance with a collection of <see cref="CoMessage"/>s, 
    ///  set it visible with a yes/no callback and enable it via the <see cref="CoVisibilityCommand"/>.
    /// </summary>
    public class CnErrorMessagesDialog : CnBaseDialog, ICnCommandEnabledDialog, ICnCommandEnabledControl
    {
        /// <summary>
        /// Notification IDs compared with CoMessage.NotificationId while the list is filled. The
        /// first shows the log-folder button. Outside PowerPoint the other three show the Restart
        /// button; in PowerPoint the connection-lost one swaps in different message text instead.
        /// </summary>
        private const int FatalNotificationId = 102001;
        private const int DataSourceChangedNotificationId = 111006;
        private const int ConnectionLostNotificationId = 114200;
        private const int ConnectedToDifferentHostNotificationId = 113014;

        /// <summary>
        /// Pixels taken by the list view's 3D border on both sides, subtracted from the column
        /// width. It stays 0 for any other border style.
        /// </summary>
        private readonly int _borderWidth;
        /// <summary>
        /// After PopulateMessageListChronologically it holds only the unsuppressed messages in
        /// list-item order, so a list index is also an index into it.
        /// </summary>
        private List<CoMessage> _messages;
        /// <summary>
        /// Severity labels indexed like the image list (0 Critical, 1 Error, 2 Warning, 3 Info), so
        /// an item's image index also picks its tooltip text.
        /// </summary>
        private readonly string[] _tooltips;
        /// <summary>
        /// True between ResizeBegin and ResizeEnd, so column resizing waits until a drag ends.
        /// </summary>
        private bool _currentlyResizing;

        private IContainer components;
        private CnLabel mErrorsListViewTitle;
        private CnListView _errorsListView;
        private CnLabel mDetailsListBoxTitle;
        private CnButton mOkButton;
        private CnRichTextBox _detailsTextBox;
        private CnButton _logFileButton;
        private ColumnHeader columnHeader1;
        private CnButton _restartButton;
        private SplitContainer mSplitterMessagesDetails;
        private Panel mPanelButtons;


        /// <summary>
        ///   Creates an instance of this dialog.
        /// </summary>
        public CnErrorMessagesDialog()
        {
            InitializeComponent();

            _logFileButton.Visible = false;
            _restartButton.Visible = false;

            _errorsListView.SelectedIndexChanged += ErrorsListView_SelectedIndexChanged;

            // Image order must match the imageIndex switch in PopulateMessageListChronologically.
            // Critical and Error share the error icon and differ only in their tooltip.
            var messagesImageList = new ImageList();
            messagesImageList.Images.Add(CoSharedImageList.GetImage(CoSharedImageList.MessagesEnum.Error, CoSharedImageList.ImageSizesEnum.Image16x16));
            messagesImageList.Images.Add(CoSharedImageList.GetImage(CoSharedImageList.MessagesEnum.Error, CoSharedImageList.ImageSizesEnum.Image16x16));
            messagesImageList.Images.Add(CoSharedImageList.GetImage(CoSharedImageList.MessagesEnum.Warning, CoSharedImageList.ImageSizesEnum.Image16x16));
            messagesImageList.Images.Add(CoSharedImageList.GetImage(CoSharedImageList.MessagesEnum.Info, CoSharedImageList.ImageSizesEnum.Image16x16));

            _errorsListView.SmallImageList = messagesImageList;

            _tooltips = new[]
                            {
                                CoLanguageOptions.GetLocalizedText("lbl.xl.fo.dynmsg.critic", "Critical"),
                                CoLanguageOptions.GetLocalizedText("lbl.xl.fo.dynmsg.err", "Error"),
                                CoLanguageOptions.GetLocalizedText("lbl.xl.fo.dynmsg.warn", "Warning"),
                                CoLanguageOptions.GetLocalizedText("lbl.xl.fo.dynmsg.info", "Info")
                            };

            if (_errorsListView.BorderStyle == BorderStyle.Fixed3D)
            {
                // Example: with a 3D border size of 2 pixels this is 4, one border on each side of
                // the list.
                _borderWidth = 2 * SystemInformation.Border3DSize.Width;
            }
        }

        /// <summary>
        ///   Sets messages to be displayed by this dialog.
        ///   This has the same effect as creating a new instance.
        /// </summary>
        /// <param name="messages">Messages to be displayed.</param>
        /// <param name="enableRestartButton">If true, a "Restart" button is shown and enabled in this dialog.</param>
        public void SetMessages(IEnumerable<CoMessage> messages, bool enableRestartButton = false)
        {
            // Invoke blocks until the UI thread has run the update, because the controls may only
            // be changed by the thread that created them; a worker-thread caller therefore waits
            // until the list is filled.
            if (InvokeRequired)
            {
                Invoke(new Action(() => SetMessagesInner(messages, enableRestartButton)));
                return;
            }

            SetMessagesInner(messages, enableRestartButton);
        }

        private void SetMessagesInner(IEnumerable<CoMessage> messages, bool enableRestartButton = false)
        {
            _restartButton.Enabled = enableRestartButton;

            // Blanks the detail pane so an earlier message's text does not remain when the new set
            // is empty and nothing gets selected.
            _detailsTextBox.Lines = null;

            // ListView.Clear removes the columns as well as the items, which is why a column is
            // added again below. Sorting then puts later timestamps first and, for equal times,
            // orders by the Severity enum ascending.
            _errorsListView.Clear();

            // sort by time, then by type
            _messages = messages
                        .OrderByDescending(m => m.Timestamp)
                        .ThenBy(m => m.Severity)
                        .ToList();

            // show messages, newest first
            PopulateMessageListChronologically();

            // We need to add at least one column to be able to view anything on the listview itself
            _errorsListView.Columns.Add("");

            // Must come after Columns.Add, since it sizes Columns[0] to the list's width.
            SetListViewWidth();

            // Selecting item 0 raises SelectedIndexChanged, which fills the detail pane. With no
            // unsuppressed messages the list stays empty and the pane stays blank.
            if (_messages.Count > 0)
            {
                // preselect the first message, i.e. newest
                _errorsListView.Items[0].Selected = true;
            }
        }

        /// <summary>
        ///   Notifies a ui that is not yet visible (until the show command is processed).
        /// </summary>
        /// <returns> true = command is handled via ui, false = command has to be removed from queue</returns>
        protected override bool CallMessageUiOnLoad()
        {
            // Returning false means, per the contract documented above, that a command arriving
            // before the dialog is shown is removed from the queue rather than handled here.
            return false;
        }


        private void OkButton_Click(object sender, EventArgs e)
        {
            CallOkHandler();
        }

        private void LogFileButton_Click(object sender, EventArgs e)
        {
            // Expands environment variables in the default log folder path and passes the result
            // to Process.Start, which opens the folder through the shell.
            System.Diagnostics.Process.Start(Environment.ExpandEnvironmentVariables(
                                                 TraceLog.GetDefaultLogFolderPath(
                                                     AoPluginLogCategory.Default, true)));
        }

        private void RestartButton_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it. Yes lets the caller tell a Restart
            // click apart from the OK and Cancel results set by the command handlers.
            DialogResult = DialogResult.Yes;
        }

        private void ErrorsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selectedIndices = _errorsListView.SelectedIndices;
            // MultiSelect is off, so there is at most one index. A deselection arrives with an
            // empty collection and is ignored, so the previous details stay visible.
            if (selectedIndices.Count > 0)
            {
                PopulateDetail(selectedIndices[0]);
            }
        }

        private void CnErrorMessagesDialog_ResizeBegin(object sender, EventArgs e)
        {
            _currentlyResizing = true;
        }

        private void CnErrorMessagesDialog_ResizeEnd(object sender, EventArgs e)
        {
            _currentlyResizing = false;
            SetListViewWidth();
        }

        private void CnErrorMessagesDialog_SizeChanged(object sender, EventArgs e)
        {
            // SizeChanged fires repeatedly during a drag. Here widths are recomputed only for
            // changes outside a drag, such as maximising; ResizeEnd covers the drag case.
            if (!_currentlyResizing)
            {
                SetListViewWidth();
            }
        }

        private void SetListViewWidth()
        {
            var vscrollwidth = 0;
            if (IsVerticalScrollbarVisible())
            {
                vscrollwidth = SystemInformation.VerticalScrollBarWidth;
            }
            // Stretches the single column to the visible width. Example: a 429-pixel list with a
            // 17-pixel scrollbar and 4 pixels of border gives a 408-pixel column.
            _errorsListView.Columns[0].Width = _errorsListView.Width - vscrollwidth - _borderWidth;
        }

        private bool IsVerticalScrollbarVisible()
        {
            int GWL_STYLE = -16;         /* window style */
            int WS_VSCROLL = 0x00200000; /* vertical scroll bar */

            // Reads the list view's native window style and tests the WS_VSCROLL bit, which
            // Windows sets while the vertical scrollbar is shown. Reading Handle creates the
            // native window if it does not exist yet.
            return (WindowsApi.GetWindowLong(_errorsListView.Handle, GWL_STYLE).ToInt32() & WS_VSCROLL) != 0;
        }

        private void PopulateMessageListChronologically()
        {
            // Both buttons start hidden and are shown only by matching messages, so an earlier
            // message set cannot leave them visible.
            _logFileButton.Visible = false;
            _restartButton.Visible = false;

            _errorsListView.ShowGroups = true;

            var filteredMessages = new List<CoMessage>();
            var viewTimestampGroups = new Dictionary<DateTime, ListViewGroup>();
            foreach (var message in _messages)
            {
                // Suppressed messages are left out of both the list and the filtered _messages,
                // which keeps their indices aligned.
                if (!message.IsSuppressed)
                {
                    if (message.NotificationId == FatalNotificationId)
                    {
                        // eCATT logs should be attached to a bug report in case of a Workbook Server Crash
                        _logFileButton.Visible = true;
                    }

                    if (CrCofGlobals.CofApplication.OfficeApplication != OfficeApplicationEnum.PowerPoint)
                    {
                        if (message.NotificationId == DataSourceChangedNotificationId ||
                            message.NotificationId == ConnectionLostNotificationId ||
                            message.NotificationId == ConnectedToDifferentHostNotificationId)
                        {
                            // Only visibility is set here; whether the button can be clicked comes
                            // from the enableRestartButton argument of SetMessages.
                            _restartButton.Visible = true;
                        }
                    }
                    else if (message.NotificationId == ConnectionLostNotificationId)
                    {
                        // different text for PowerPoint
                        message.MessageText = CoLanguageOptions.GetLocalizedText("msl.excp.ConnectionLostPpt", "Connection to Server has been lost. \r\n\r\nAll data sources have been disconnected.");
                    }

                    int imageIndex;

                    // Maps severity to an index shared by the image list and _tooltips. Any
                    // severity other than the first three, Info included, falls to the default
                    // case and gets 3.
                    switch (message.Severity)
                    {
                        case CoeMessageType.Critical:
                            imageIndex = 0;
                            break;
                        case CoeMessageType.Error:
                            imageIndex = 1;
                            break;
                        case CoeMessageType.Warning:
                            imageIndex = 2;
                            break;
                        default:
                            imageIndex = 3;
                            break;
                    }

                    // each timestamp gets its own group, so the messages can actually be grouped by the time they showed up
                    ListViewGroup listViewGroup;
                    // Groups are keyed by the full DateTime. Two messages in the same second but
                    // with different ticks get separate groups with the same HH:mm:ss header,
                    // while equal timestamps share one group. Because _messages is sorted by
                    // timestamp, each group's items are added together.
                    if (!viewTimestampGroups.TryGetValue(message.Timestamp, out listViewGroup))
                    {
                        listViewGroup = new ListViewGroup($"{message.Timestamp:HH:mm:ss}");
                        viewTimestampGroups[message.Timestamp] = listViewGroup;
                        _errorsListView.Groups.Add(listViewGroup);
                    }

                    AddListEntry(message.MessageText, imageIndex, message.Timestamp, listViewGroup);

                    filteredMessages.Add(message);
                }
            }

            // Replaces the sorted input with the unsuppressed messages, in the order their items
            // were added.
            _messages = filteredMessages;
        }

        private void AddListEntry(string message, int imageIndex, DateTime appearedOn, ListViewGroup group)
        {
            // Turns every line break into a space so the entry stays on one row. Example:
            // "Failed\r\nRetry" becomes "Failed\r\rRetry" and then "Failed  Retry", with two
            // spaces. The tooltip shows the full timestamp and the severity label for the same
            // index.
            var listItem = new ListViewItem(message.Replace('\n', '\r').Replace('\r', ' '), imageIndex)
            {
                ToolTipText = $"{appearedOn}\r\n{_tooltips[imageIndex]}",
                Group = group
            };

            _errorsListView.Items.Add(listItem);
        }


        private void PopulateDetail(int messageIndex)
        {
            // necessary to clear the contents of the textbox before assigning new content,
            // so formatting (bold vs. normal) is done correctly
            _detailsTextBox.Lines = null;

            // messageIndex comes from the list view, whose item order matches _messages after
            // filtering.
            var m = _messages[messageIndex];
            string detailsFromBapiMassageGetDetail = null;
            string systemId = null;
            RfcTextFormats rfcTextFormat = RfcTextFormats.Rtf;

            // A negative NotificationId together with a non-empty Id marks a message carrying a
            // system message Id instead of an own notification number. Only these messages are
            // looked up over RFC.
            bool isRfcMessage = (m.NotificationId < 0) && !string.IsNullOrEmpty(m.Id);

            if (isRfcMessage)
            {
                var alias = m.SystemAlias;
                if (!string.IsNullOrEmpty(alias))
                {
                    // The connection is found by the message's system alias. A missing connection
                    // or system info leaves systemId null and skips the detail call.
                    var connection = CnSession.Instance.ConnectionManager.GetConnection(alias);
                    systemId = connection?.SystemInfo?.SystemId;

                    if (connection?.SystemInfo is IBwRfcSystemInfo)
                    {
                        // Asks the connected system for the long text of this message class and
                        // number, filled with up to four parameters, in rfcTextFormat. An empty
                        // result falls through to the plain-text branch below.
                        detailsFromBapiMassageGetDetail = CrRfcProxy.Call_BAPI_MESSAGE_GETDETAIL(connection.SystemInfo.RuntimeId, alias, m.MessageClass, m.MessageNumber, rfcTextFormat,
                                                                                                 null, m.GetParameter(1), m.GetParameter(2), m.GetParameter(3), m.GetParameter(4));
                    }
                }
            }

            // Set details in TextBox
            var isDetailsFromBapiMassageGetDetailAvailable = !string.IsNullOrEmpty(detailsFromBapiMassageGetDetail);

            if (isRfcMessage && isDetailsFromBapiMassageGetDetailAvailable)
            {
                // The requested format decides whether the result goes to Text or Rtf.
                // rfcTextFormat stays Rtf throughout this method, so the Rtf setter is the one
                // reached.
                switch (rfcTextFormat)
                {
                    case RfcTextFormats.Asc:
                        _detailsTextBox.Text = detailsFromBapiMassageGetDetail;
                        break;
                    case RfcTextFormats.Rtf:
                        _detailsTextBox.Rtf = detailsFromBapiMassageGetDetail;
                        break;
                }

                var header = m.Id;

                if (!string.IsNullOrEmpty(systemId))
                {
                    header += ", " + systemId;
                }

                // Example: MessageText "Load failed", Id "ABC123" and systemId "SYS" give the bold
                // first line "Load failed (ABC123, SYS):" above the fetched text.
                SetHeaderInDetailsTextBox(m.MessageText + " (" + header + "):");
            }
            else
            {
                var detailsString = m.MessageText;
                string header = null;

                // Example: an own message "Saved" with NotificationId 42 reads "Saved (ID-42)".
                if (m.NotificationId >= 0)
                {
                    // Own Messages
                    detailsString += $" (ID-{m.NotificationId})";
                }
                else if (!string.IsNullOrEmpty(m.Id))
                {
                    // Message from Odbo-Layer
                    detailsString += isRfcMessage && !string.IsNullOrEmpty(systemId)
                                         ? " (" + m.Id + ", " + systemId + ")"
                                         : " (" + m.Id + ")";
                }

                // With a details list, the composed text becomes the bold header and the body
                // shows each detail's MessageText on its own line. Without one, the composed text
                // is shown alone with no bold line.
                if (m.Details != null && m.Details.Count > 0)
                {
                    // when the ErrorMessage contains a details-list then these Details are added into the displayed details
                    header = detailsString + ":";
                    detailsString = string.Join("\n", m.Details.Select(d => d.MessageText));
                }

                _detailsTextBox.Text = detailsString;

                if (header != null)
                {
                    // add a header into the textbox - maintaining formatting
                    SetHeaderInDetailsTextBox(header);
                }
            }
        }

        private void SetHeaderInDetailsTextBox(string header)
        {
            // add a header into the textbox - maintaining formatting

            // 1) Prepare formatting vor.
            _detailsTextBox.SelectionStart = 0;
            // A zero-length selection at 0 makes SelectedText insert at the very start. Setting
            // colour and bold font first applies them only to the inserted header, so the existing
            // text, including RTF from the detail call, keeps its formatting.
            _detailsTextBox.SelectionLength = 0;
            _detailsTextBox.SelectionColor = _detailsTextBox.ForeColor;
            _detailsTextBox.SelectionFont = new Font(_detailsTextBox.Font, FontStyle.Bold);

            // 2) Add header
            _detailsTextBox.SelectedText = header + "\n";
        }


        #region Implementation of ICnCommandEnabled

        /// <summary>
        /// Fixed name that identifies this dialog as a command processor.
        /// </summary>
        public string CommandProcessorName => "ErrorMessagesDialog";

        public void ProcessingFinishedHandler(Object sender, CoProcessingFinishedEventArgs eventArgs)
        {
        }

        public void OKHandler()
        {
            // Closes the dialog with OK when shown modally; CancelHandler does the same with
            // Cancel.
            DialogResult = DialogResult.OK;
        }

        public void CancelHandler()
        {
            DialogResult = DialogResult.Cancel;
        }

        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs e)
        {
        }

        public void ContextDeserializedHandler(CoCommandProcessor commandProcessor, CoContextDeserializedEventArgs e)
        {
        }

        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
        }

        #endregion

        /// <summary> 
        ///   Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer-owned components only on explicit disposal, then lets the base
            // form free its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. A horizontal splitter holds the titled list on top and the titled
        /// details below, with a button panel docked at the bottom. Docking runs in reverse order
        /// of Controls.Add, so the later-added title labels and button panel take their edges
        /// before the Fill controls take the rest, and Close sits at the far right with Restart to
        /// its left.
        /// </summary>
        private void InitializeComponent()
        {
            this.mErrorsListViewTitle = new CnLabel();
            this._errorsListView = new CnListView();
            this.columnHeader1 = new ColumnHeader();
            this.mDetailsListBoxTitle = new CnLabel();
            this.mOkButton = new CnButton();
            this._detailsTextBox = new CnRichTextBox();
            this._logFileButton = new CnButton();
            this._restartButton = new CnButton();
            this.mSplitterMessagesDetails = new SplitContainer();
            this.mPanelButtons = new Panel();
            ((ISupportInitialize)(this.mSplitterMessagesDetails)).BeginInit();
            this.mSplitterMessagesDetails.Panel1.SuspendLayout();
            this.mSplitterMessagesDetails.Panel2.SuspendLayout();
            this.mSplitterMessagesDetails.SuspendLayout();
            this.mPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // mErrorsListViewTitle
            // 
            this.mErrorsListViewTitle.AutoSize = true;
            this.mErrorsListViewTitle.Dock = DockStyle.Top;
            this.mErrorsListViewTitle.ImageListKey = "";
            this.mErrorsListViewTitle.Location = new Point(10, 10);
            this.mErrorsListViewTitle.Name = "mErrorsListViewTitle";
            this.mErrorsListViewTitle.Size = new Size(53, 13);
            this.mErrorsListViewTitle.TabIndex = 0;
            this.mErrorsListViewTitle.Text = "Message:";
            this.mErrorsListViewTitle.TextKey = "lbl.ErrorMsgDlgList";
            // 
            // _errorsListView
            // 
            this._errorsListView.Columns.AddRange(new ColumnHeader[] { this.columnHeader1 });
            this._errorsListView.ControlCommandProcessor = null;
            this._errorsListView.Dock = DockStyle.Fill;
            this._errorsListView.FullRowSelect = true;
            this._errorsListView.HeaderStyle = ColumnHeaderStyle.None;
            this._errorsListView.Location = new Point(10, 23);
            this._errorsListView.MultiSelect = false;
            this._errorsListView.Name = "_errorsListView";
            this._errorsListView.SelectionChangeViaIndex = true;
            this._errorsListView.ShowItemToolTips = true;
            this._errorsListView.Size = new Size(429, 200);
            this._errorsListView.TabIndex = 2;
            this._errorsListView.TraceSerializingForSelectedItemsOnly = false;
            this._errorsListView.UseCompatibleStateImageBehavior = false;
            this._errorsListView.View = View.Details;
            // 
            // mDetailsListBoxTitle
            // 
            this.mDetailsListBoxTitle.AutoSize = true;
            this.mDetailsListBoxTitle.Dock = DockStyle.Top;
            this.mDetailsListBoxTitle.ImageListKey = "";
            this.mDetailsListBoxTitle.Location = new Point(10, 10);
            this.mDetailsListBoxTitle.Name = "mDetailsListBoxTitle";
            this.mDetailsListBoxTitle.Size = new Size(42, 13);
            this.mDetailsListBoxTitle.TabIndex = 2;
            this.mDetailsListBoxTitle.Text = "Details:";
            this.mDetailsListBoxTitle.TextKey = "lbl.ErrorMsgDlgDetail";
            // 
            // mOkButton
            // 
            this.mOkButton.BorderColor = Color.Empty;
            this.mOkButton.Dock = DockStyle.Right;
            this.mOkButton.ImageListKey = "";
            this.mOkButton.Location = new Point(364, 0);
            this.mOkButton.Name = "mOkButton";
            this.mOkButton.Size = new Size(75, 26);
            this.mOkButton.TabIndex = 1;
            this.mOkButton.Text = "Close";
            this.mOkButton.TextKey = "btn.Close";
            this.mOkButton.UseVisualStyleBackColor = true;
            this.mOkButton.Click += new EventHandler(this.OkButton_Click);
            // 
            // _detailsTextBox
            // 
            this._detailsTextBox.BackColor = SystemColors.Control;
            this._detailsTextBox.Dock = DockStyle.Fill;
            this._detailsTextBox.Location = new Point(10, 23);
            this._detailsTextBox.Name = "_detailsTextBox";
            this._detailsTextBox.ReadOnly = true;
            this._detailsTextBox.ScrollBars = RichTextBoxScrollBars.Vertical;
            this._detailsTextBox.Size = new Size(429, 230);
            this._detailsTextBox.TabIndex = 3;
            this._detailsTextBox.Text = "";
            this._detailsTextBox.TextKey = "";
            // 
            // _logFileButton
            // 
            this._logFileButton.BorderColor = Color.Empty;
            this._logFileButton.Dock = DockStyle.Left;
            this._logFileButton.ImageListKey = "";
            this._logFileButton.Location = new Point(10, 0);
            this._logFileButton.Name = "_logFileButton";
            this._logFileButton.Size = new Size(177, 26);
            this._logFileButton.TabIndex = 1;
            this._logFileButton.Text = "Logfile Folder";
            this._logFileButton.TextKey = "lbl.usrPref.logFolder";
            this._logFileButton.UseVisualStyleBackColor = true;
            this._logFileButton.Click += new EventHandler(this.LogFileButton_Click);
            // 
            // _restartButton
            // 
            this._restartButton.BorderColor = Color.Empty;
            this._restartButton.Dock = DockStyle.Right;
            this._restartButton.ImageListKey = "";
            this._restartButton.Location = new Point(289, 0);
            this._restartButton.Name = "_restartButton";
            this._restartButton.Size = new Size(75, 26);
            this._restartButton.TabIndex = 4;
            this._restartButton.Text = "Restart";
            this._restartButton.TextKey = "btn.Restart";
            this._restartButton.UseVisualStyleBackColor = true;
            this._restartButton.Click += new EventHandler(this.RestartButton_Click);
            // 
            // mSplitterMessagesDetails
            // 
            this.mSplitterMessagesDetails.Dock = DockStyle.Fill;
            this.mSplitterMessagesDetails.Location = new Point(1, 1);
            this.mSplitterMessagesDetails.Name = "mSplitterMessagesDetails";
            this.mSplitterMessagesDetails.Orientation = Orientation.Horizontal;
            this.mSplitterMessagesDetails.Panel1.Controls.Add(this._errorsListView);
            this.mSplitterMessagesDetails.Panel1.Controls.Add(this.mErrorsListViewTitle);
            this.mSplitterMessagesDetails.Panel1.Padding = new Padding(10);
            this.mSplitterMessagesDetails.Panel2.Controls.Add(this._detailsTextBox);
            this.mSplitterMessagesDetails.Panel2.Controls.Add(this.mDetailsListBoxTitle);
            this.mSplitterMessagesDetails.Panel2.Padding = new Padding(10);
            this.mSplitterMessagesDetails.Size = new Size(449, 467);
            this.mSplitterMessagesDetails.SplitterDistance = 265;
            this.mSplitterMessagesDetails.TabIndex = 5;
            // 
            // mPanelButtons
            // 
            this.mPanelButtons.BackColor = Color.Transparent;
            this.mPanelButtons.Controls.Add(this._logFileButton);
            this.mPanelButtons.Controls.Add(this._restartButton);
            this.mPanelButtons.Controls.Add(this.mOkButton);
            this.mPanelButtons.Dock = DockStyle.Bottom;
            this.mPanelButtons.Location = new Point(1, 468);
            this.mPanelButtons.Name = "mPanelButtons";
            this.mPanelButtons.Padding = new Padding(10, 0, 10, 10);
            this.mPanelButtons.Size = new Size(449, 36);
            this.mPanelButtons.TabIndex = 4;
            // 
            // CnErrorMessagesDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(451, 555);
            this.Controls.Add(this.mSplitterMessagesDetails);
            this.Controls.Add(this.mPanelButtons);
            this.MinimumSize = new Size(360, 230);
            this.Name = "CnErrorMessagesDialog";
            this.Text = "Messages";
            this.TextKey = "tit.message";
            this.ResizeBegin += new EventHandler(this.CnErrorMessagesDialog_ResizeBegin);
            this.ResizeEnd += new EventHandler(this.CnErrorMessagesDialog_ResizeEnd);
            this.SizeChanged += new EventHandler(this.CnErrorMessagesDialog_SizeChanged);
            this.mSplitterMessagesDetails.Panel1.ResumeLayout(false);
            this.mSplitterMessagesDetails.Panel1.PerformLayout();
            this.mSplitterMessagesDetails.Panel2.ResumeLayout(false);
            this.mSplitterMessagesDetails.Panel2.PerformLayout();
            ((ISupportInitialize)(this.mSplitterMessagesDetails)).EndInit();
            this.mSplitterMessagesDetails.ResumeLayout(false);
            this.mPanelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

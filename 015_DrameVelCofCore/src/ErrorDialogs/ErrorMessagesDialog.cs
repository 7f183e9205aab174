/*
 * Shows a list of messages, each with a severity icon and tooltip, and the full text of the
 * selected one below it. SetMessages clears the view, keeps only unsuppressed messages in their
 * given order, and selects the first row, whose selection event fills the bold-headed details box.
 * The kept list replaces mMessages, so list view row i and mMessages[i] always match. Certain
 * notification ids show the log-file or restart buttons, and the restart button is never shown
 * under PowerPoint. The resize handlers fit the single column to the list view's width once a drag
 * ends, or on any other size change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DrameVel.Cof.Framework;
using DrameVel.Cof.Interfaces.Localisation;
using DrameVel.Cof.Interfaces.Messaging;
using DrameVel.Cof.Interfaces.Office;
using System.Reflection;

namespace DrameVel.Cof.Core.ErrorDialogs
{
    /// <summary>Klasse, um Exceptions, Fehlermeldungen und Meldungen anzuzeigen</summary>
    public partial class ErrorMessagesDialog : System.Windows.Forms.Form
    {
        #region Felder

        /// <summary>
        /// Makes the form visible on Load when set.
        /// </summary>
        private bool mInUnitTest;
        /// <summary>
        /// Pixels taken off the column width for the list view's 3D border; stays 0 for other
        /// border styles.
        /// </summary>
        private int mBorderWidth;
        /// <summary>
        /// After SetMessages, holds only the shown messages, in row order, so a selected row index
        /// maps straight to its message.
        /// </summary>
        private List<IMessage> mMessages;
        /// <summary>
        /// Tooltip per image index 0 to 3, in the same order as the images and the severity switch.
        /// </summary>
        private string[] mTooltips;
        /// <summary>
        /// True between ResizeBegin and ResizeEnd, so the column is not refitted on every step of a
        /// drag.
        /// </summary>
        private bool mCurrentlyResizing;
        #endregion

        #region Propertys
        /// <summary>Texte in der lokalen Sprache</summary>
        internal ILocalizedTextsService CofTexts { get; set; }

        /// <summary>
        /// Flag to set for UnitTests. 
        /// </summary>
        public bool InUnitTest
        {
            get { return mInUnitTest; }
            set { mInUnitTest = value; }
        }

        #endregion

        #region Konstruktor

        /// <summary>
        /// Constructor
        /// </summary>
        public ErrorMessagesDialog(ILocalizedTextsService iCofTexts)
        {
            //------------------------------------------------------------------------------------------
            #region Implementation

            InitializeComponent();

            // Texte in der lokalen Sprache belegen
            this.CofTexts = iCofTexts;

            // Hidden until PopulateMessageListChronologically finds a message that needs them.
            this.mLogFileButton.Visible = false;
            this.mRestartButton.Visible = false;

            this.mInUnitTest = false;

            // Selecting a row, by the user or by SetMessages, fills the details box through
            // PopulateDetail.
            mErrorsListView.SelectedIndexChanged += new EventHandler(this.mErrorsListView_SelectedIndexChanged);

            ImageList imageList1 = new ImageList();

            Assembly myAssembly = Assembly.GetExecutingAssembly();
            Bitmap critImg = new Bitmap(myAssembly.GetManifestResourceStream("DrameVel.Cof.Framework.Images._16x16.Messages.error.png"));
            // The error image is added twice so Critical (0) and Error (1) share it; warning is
            // index 2 and info is index 3.
            imageList1.Images.Add(critImg);
            imageList1.Images.Add(critImg);
            Bitmap warnImg = new Bitmap(myAssembly.GetManifestResourceStream("DrameVel.Cof.Framework.Images._16x16.Messages.warning.png"));
            imageList1.Images.Add(warnImg);
            Bitmap infoImg = new Bitmap(myAssembly.GetManifestResourceStream("DrameVel.Cof.Framework.Images._16x16.Messages.info.png"));
            imageList1.Images.Add(infoImg);

            mErrorsListView.SmallImageList = imageList1;

            this.mTooltips = new string[4];
            this.mTooltips[0] = CofTexts.GetLocalizedText("lbl.xl.fo.dynmsg.critic", "Critical");
            this.mTooltips[1] = CofTexts.GetLocalizedText("lbl.xl.fo.dynmsg.err", "Error");
            this.mTooltips[2] = CofTexts.GetLocalizedText("lbl.xl.fo.dynmsg.warn", "Warning");
            this.mTooltips[3] = CofTexts.GetLocalizedText("lbl.xl.fo.dynmsg.info", "Info");

            // ListView's default border is Fixed3D; two borders, one per side, are subtracted. For
            // example, a 3D border width of 2 gives mBorderWidth 4.
            if (this.mErrorsListView.BorderStyle == BorderStyle.Fixed3D)
            {
                this.mBorderWidth = 2 * SystemInformation.Border3DSize.Width;
            }

            #endregion
        }
        #endregion Konstruktor

        #region Öffentliche Methoden

        /// <summary>
        /// Replaces any earlier content; the passed list is filtered, and the field then holds a
        /// new list rather than iMessages.
        /// </summary>
        public void SetMessages(List<IMessage> iMessages)
        {
            //------------------------------------------------------------------------------------
            #region Implementation
            // Alle vorherigen Daten löschen
            this.mDetailsTextBox.Lines = null;
            // Clear drops the columns as well as the items, so the single column is added again
            // after the rows.
            this.mErrorsListView.Clear();

            this.mMessages = iMessages;
            this.PopulateMessageListChronologically();
            this.mErrorsListView.Columns.Add("");

            this.SetListViewWidth();

            // Columns können korrekt skaliert werden wenn eine Reihe in der ListView ausgewählt wird.
            if (this.mMessages.Count > 0)
            {
                // Safe because the filtered count equals the number of rows added; an empty or
                // fully suppressed list leaves nothing selected and the details empty.
                this.mErrorsListView.Items[0].Selected = true;
            }
            #endregion
        }
        #endregion Öffentliche Methoden

        #region Private Methoden

        /// <summary>
        /// OK-Button
        /// </summary>
        private void mOkButton_Click(object sender, EventArgs e)
        {
            //------------------------------------------------------------------------------------
            #region Implementation
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            #endregion
        }

        /// <summary>
        /// Logfile-Button
        /// </summary>
        private void mLogFileButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Restart-Button
        /// </summary>
        private void mRestartButton_Click(object sender, EventArgs e)
        {
            //------------------------------------------------------------------------------------
            #region Implementation
            this.DialogResult = System.Windows.Forms.DialogResult.Yes;
            #endregion
        }

        /// <summary>
        /// Einzelne Fehlermeldung auswählen
        /// </summary>
        private void mErrorsListView_SelectedIndexChanged(System.Object sender, EventArgs e)
        {
            //------------------------------------------------------------------------------------
            #region Implementation

            System.Windows.Forms.ListView.SelectedIndexCollection lIndex;
            // MultiSelect is off, so at most one index is present; the count check skips the event
            // raised while the selection is being cleared.
            lIndex = this.mErrorsListView.SelectedIndices;
            if (lIndex.Count > 0)
            {
                this.PopulateDetail(lIndex[0]);
            }

            #endregion
        }

        /// <summary>
        /// Event handler for ResizeBegin
        /// </summary>
        private void CnErrorMessagesDialog_ResizeBegin(object sender, EventArgs e)
        {
            //------------------------------------------------------------------------------------
            #region Implementation 
            this.mCurrentlyResizing = true;
            #endregion
        }
        /// <summary>
        /// Event handler for ResizeEnd
        /// </summary>
        private void CnErrorMessagesDialog_ResizeEnd(object sender, EventArgs e)
        {
            //------------------------------------------------------------------------------------
            #region Implementation
            this.mCurrentlyResizing = false;
            // One refit after the drag, making up for the SizeChanged calls skipped while
            // mCurrentlyResizing was true.
            this.SetListViewWidth();
            #endregion
        }
        /// <summary>
        /// Event handler for a general resizing
        /// </summary>
        private void CnErrorMessagesDialog_SizeChanged(object sender, EventArgs e)
        {
            //------------------------------------------------------------------------------------
            #region Implementation
            if (!this.mCurrentlyResizing)
            {
                // Covers size changes with no ResizeBegin, such as maximize, restore or a size set
                // in code.
                this.SetListViewWidth();
            }
            #endregion
        }
        /// <summary>
        /// Fits the width of the column to the list view, minus a visible vertical scrollbar and the border.
        /// </summary>
        private void SetListViewWidth()
        {
            //------------------------------------------------------------------------------------
            #region Implementation
            int lVerticalScrollbarWidth = 0;
            // Reading the list view's Handle creates the native control if it does not exist yet.
            if (this.IsVerticalScrollbarVisible())
            {
                // Scrollbar present - we have to substract it from the width
                lVerticalScrollbarWidth = SystemInformation.VerticalScrollBarWidth;
            }

            // For example, a list view 431 wide with a 17-pixel scrollbar and a border of 4 gets a
            // column 410 wide, so no horizontal scrollbar appears.
            this.mErrorsListView.Columns[0].Width = this.mErrorsListView.Width - lVerticalScrollbarWidth - this.mBorderWidth;
            #endregion
        }

        /// <summary>
        /// Checks the window style of the list view for a visible vertical scrollbar, see
        /// https://learn.microsoft.com/en-us/windows/win32/winmsg/window-styles
        /// </summary>
        private bool IsVerticalScrollbarVisible()
        {

            // Reads the window style bits and tests the WS_VSCROLL bit; a nonzero result means the
            // vertical scrollbar is shown.
            return (Framework.Utilities.WindowsApi.GetWindowLong(this.mErrorsListView.Handle, (int)Framework.Utilities.ExtendedWindowStyle.GWL_STYLE).ToInt32() & (int)Framework.Utilities.WindowStyles.WS_VSCROLL) != 0;
        }



        /// <summary>
        /// Eine Liste aller Fehlermeldungen erstellen
        /// </summary>
        private void PopulateMessageListChronologically()
        {
            //------------------------------------------------------------------------------------
            #region Implementation

            this.mLogFileButton.Visible = false;
            // Reset on each call, so buttons from an earlier SetMessages do not stay visible.
            this.mRestartButton.Visible = false;

            // Collects the unsuppressed messages in the order they were passed, matching the rows
            // added below.
            List<IMessage> lMessagesOrdered = new List<IMessage>();

            foreach (IMessage lMessage in this.mMessages)
            {
                // Suppressed messages get no row and are left out of mMessages, which keeps row
                // indexes and message indexes equal.
                if (!lMessage.Suppressed)
                {
                    // Logfildatei-Button anzeigen, wenn Meldung für Logfile vorhanden ist ...
                    if (lMessage.NotificationId == 102001)
                    {
                        // Any unsuppressed 102001 message shows the button, and further matches
                        // change nothing.
                        this.mLogFileButton.Visible = true;
                    }
                    // .. oder zweitverwendung auf Fehler
                    if (FrameworkGlobals.CofOfficeApplication.OfficeApplication != OfficeApplicationEnum.PowerPoint)
                    {
                        // Outside PowerPoint, any one of these three ids shows the restart button.
                        if (lMessage.NotificationId == 111006 || lMessage.NotificationId == 114200 || lMessage.NotificationId == 113014)
                        {
                            this.mRestartButton.Visible = true;

                        }
                    }
                    else  // PPT special case
                    {
                        if (lMessage.NotificationId == 114200)
                        {
                            // Overwrites the message's own Text before the row is added, so both
                            // the row and the details show the PowerPoint wording.
                            lMessage.Text = CofTexts.GetLocalizedText("msl.excp.ConnectionLostPpt", "Connection to Server has been lost. \r\n\r\nAll data sources have been disconnected.");  //PPT special case
                        }
                    }

                    int imageIndex = 0;
                    // Any severity other than Critical, Error or Warning falls to the info icon.
                    switch (lMessage.Severity)
                    {
                        case MessagingGlobals.MessageType.Critical:
                            imageIndex = 0;
                            break;
                        case MessagingGlobals.MessageType.Error:
                            imageIndex = 1;
                            break;
                        case MessagingGlobals.MessageType.Warning:
                            imageIndex = 2;
                            break;
                        default:
                            imageIndex = 3;
                            break;
                    }
                    // The row is added before the message is kept, in the same loop pass, so both
                    // sequences grow together.
                    this.AddListEnry(lMessage.Text, imageIndex);
                    lMessagesOrdered.Add(lMessage);
                }
            }

            // From here on, mMessages holds only what is listed.
            this.mMessages = lMessagesOrdered;
            #endregion
        }


        /// <summary>
        /// Fügt der ListBox eine neue Zeile hinzu
        /// </summary>
        /// <param name="iMessage">Meldungstext</param>
        /// <param name="iImageIndex">Indiziert, welches Image Angezeigt werden soll (Warnung, Fehler, etc.)</param>
        private void AddListEnry(string iMessage, int iImageIndex)
        {
            // Every \n first becomes \r, then every \r becomes a space, so a row stays on one
            // line; for example, "a\r\nb" shows as "a  b".
            ListViewItem lItem = new ListViewItem(iMessage.Replace('\n', '\r').Replace('\r', ' '), iImageIndex);
            // iImageIndex must be 0 to 3, matching the tooltip array's size.
            lItem.ToolTipText = this.mTooltips[iImageIndex];
            this.mErrorsListView.Items.Add(lItem);
        }


        /// <summary>
        /// Wird aufgerufen, wenn eine Fehlermeldung im ErrorsListView ausgewählt wird (Details anzeigen)
        /// </summary>
        /// <param name="iMessageIndex">Index der ausgewählten Meldung</param>
        private void PopulateDetail(int iMessageIndex)
        {
            //------------------------------------------------------------------------------------
            #region Implementation

            // Zunächst alte Details löschen
            this.mDetailsTextBox.Lines = null;
            // Fehlermeldung holen
            IMessage lMessage = this.mMessages[iMessageIndex];
            // Fehler anzeigen
            string detailText = lMessage.Text;
            // Stays null when there is no detail text, and then no bold header is applied.
            string lTextUntilHeader = null;
            // A NotificationId of zero or more wins, and Id is shown only when it is negative and
            // Id is non-empty.
            if (lMessage.NotificationId >= 0) // Symbolic name defined ?
            {
                // For example, text "Failed" with id 42 gives "Failed (ID-42)".
                detailText = detailText + " " + "(ID-" + lMessage.NotificationId.ToString() + ")";
            }
            else
            if (lMessage.Id != null && lMessage.Id.Length > 0)
            {
                detailText = detailText + " " + "(" + lMessage.Id + ")";
            }
            // An empty DetailText still counts and produces a header ending in ":".
            if (lMessage.DetailText != null)
            {
                lTextUntilHeader = detailText + ":";
                // For example, "Failed (ID-42):" plus detail "x" gives "Failed (ID-42):x", which
                // SetHeaderInDetailsTextBox then splits onto two lines.
                detailText = lTextUntilHeader + lMessage.DetailText;
            }
            // Setting Text replaces the whole content, so the header sits at position 0, as
            // SetHeaderInDetailsTextBox expects.
            this.mDetailsTextBox.Text = detailText;

            if (lTextUntilHeader != null)
            {
                // Must run after Text is set, because it selects the header by its offset and
                // length in the box.
                this.SetHeaderInDetailsTextBox(lTextUntilHeader);
            }

            #endregion
        }
        /// <summary>
        /// Precondition: the box text starts with iHeader exactly; the result is the header in bold
        /// on its own line, followed by the detail text.
        /// </summary>
        private void SetHeaderInDetailsTextBox(string iHeader)
        {
            //------------------------------------------------------------------------------------
            #region Implementation
            this.mDetailsTextBox.SelectionStart = 0;
            // Selects exactly the plain header that PopulateDetail put at the start.
            this.mDetailsTextBox.SelectionLength = iHeader.Length;
            this.mDetailsTextBox.SelectionColor = this.mDetailsTextBox.ForeColor;   // otherwise last line in old message is not synchronized with current one
            this.mDetailsTextBox.SelectionFont = new Font(this.mDetailsTextBox.Font, FontStyle.Bold);
            // Replacing the selected plain header at 0 writes it again in bold with a line
            // break, ahead of the detail text.
            this.mDetailsTextBox.SelectedText = iHeader + "\n";
            #endregion
        }
        #endregion Private Methoden

        /// <summary>
        /// Makes the dialog visible on Load when the unit-test flag is set.
        /// </summary>
        private void ErrorMessagesDialog_Load(object sender, EventArgs e)
        {
            if (this.InUnitTest)
            {
                this.Visible = true;
            }
        }
    }

}

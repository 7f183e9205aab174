/*
 * Provides a search box with a "search by" drop-down of text, key and attribute search modes, a
 * search button and a clear button. Assigning SearchColumns rebuilds the drop-down from
 * Characteristic, so Characteristic must be set first. Each drop-down entry keeps a
 * CrSearchArguments in its Tag, and GetSearchArguments fills in its search string from the text
 * box. DelegateSearch then hands that object to SearchButtonClicked. Clearing, entering and
 * leaving the box run as a CnSearchBoxInteractionCommand through ControlCommandProcessor, and
 * ProcessingFinishedHandler applies the result, so InitializeCommandsHandler must register that
 * command first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.commands;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;
using dramevel.ip.bi.pioneer.controls.selector.commands;
using dramevel.ip.bi.pioneer.core.models.shared;
using dramevel.ip.bi.pioneer.core.selector;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;

namespace dramevel.ip.bi.pioneer.controls.selector
{
    public class CnSearchPanelWithAttributes : UserControl, ICnSearchPanel, ICnCommandEnabledControl
    {
        #region Member Fields

        /// <summary>
        /// Holds the parent form's accept and cancel buttons while the text box has focus; set on
        /// enter, written back on leave, null until the first enter.
        /// </summary>
        private IButtonControl mParentAcceptButton = null;
        private IButtonControl mParentCancelButton = null;
        /// <summary>
        /// Its presentations and member accessor decide which search modes BuildEntries offers;
        /// when null, the drop-down stays empty and the panel is disabled.
        /// </summary>
        private ICrSelectorCharacteristic mCharacteristic;
        /// <summary>
        /// Placeholder shown in grey italic while the user has typed nothing; an entry whose box
        /// still holds this text searches with an empty string.
        /// </summary>
        private string mSearchLabelText;

        #endregion Member Fields


        #region Public Properties

        public ICrSelectorCharacteristic Characteristic
        {
            get
            {
                return mCharacteristic;
            }
            set
            {
                mCharacteristic = value;
            }
        }

        /// <summary>
        /// Write-only: every assignment clears and rebuilds the whole drop-down, so any earlier
        /// selection is lost.
        /// </summary>
        public TreeColumnAdvCollection SearchColumns
        {
            set
            {
                BuildEntries(value);
            }
        }

        public string SearchLabelText
        {
            get
            {
                return mSearchLabelText;
            }
            set
            {
                // An equal non-empty value returns early; while the stored label is null or empty,
                // the assignment always runs.
                if (!String.IsNullOrEmpty(mSearchLabelText) && mSearchLabelText.Equals(value))
                    return;

                var lOldText = mSearchLabelText;
                mSearchLabelText = value;

                // The box is overwritten only when it is empty or still shows the old label, so
                // typed text survives. Example: old "Search", box "Search", new "Find" gives a
                // grey italic "Find"; box "abc" stays "abc".
                if (String.IsNullOrEmpty(mSearchTextBox.Text) || mSearchTextBox.Text.Equals(lOldText))
                {
                    mSearchTextBox.Text = value;
                    mSearchTextBox.Font = new Font(mSearchTextBox.Font, FontStyle.Italic);
                    mSearchTextBox.ForeColor = SystemColors.GrayText;
                }
            }
        }

        #endregion Public Properties

        /// <summary>
        /// Shows searchText in placeholder style and writes it into the selected entry's arguments;
        /// with nothing selected only the box changes.
        /// </summary>
        public void SetSearchTerm(string searchText)
        {
            mSearchTextBox.Text = searchText;
            mSearchTextBox.Font = new Font(mSearchTextBox.Font, FontStyle.Italic);
            mSearchTextBox.ForeColor = SystemColors.GrayText;
            CrSearchArguments lSearchArguments = GetSearchArguments();
            if (lSearchArguments != null)
            {
               lSearchArguments.SearchString = searchText; 
            }

        }

        /// <summary>
        /// initialization of the visualization control.
        /// </summary>
        public CnSearchPanelWithAttributes()
        {
            InitializeComponent();

            if (DesignMode == false)
            {
                mSearchButton.Click += DelegateSearch;
                mSearchComboBox.SelectionChangeCommitted += DelegateSearch;
                mSearchTextBox.KeyDown += lSearchControl_KeyDown;
                // These text box Enter and Leave hooks run the form button save and restore,
                // alongside the designer-wired command handlers.
                mSearchTextBox.Enter += SearchComboBox_Enter;
                mSearchTextBox.Leave += SearchComboBox_Leave;
                mSearchComboBox.DropDown += mSearchComboBox_DropDown;
                KeyDown += CnSearchPanelVersion2_KeyDown;
            }

            mSearchTextBox.AccessibleName = CoLanguageOptions.GetLocalizedText("ttp.search", "Search");
            mSearchButton.AccessibleName = CoLanguageOptions.GetLocalizedText("btn.search.jaws", "Execute search");
            mDeleteButton.AccessibleName = CoLanguageOptions.GetLocalizedText("ttp.sel.clearSearch", "Clear Search");
            mSearchComboBox.IsAccessible = true;
            mSearchComboBox.AccessibleRole = AccessibleRole.ButtonDropDown;
            mSearchComboBox.AccessibleName = CoLanguageOptions.GetLocalizedText("cmb.searchyBy.jaws", "Search by");
        }

        /// <summary>
        /// Widens the drop-down to fit the longest item. A scroll bar width is added when there are
        /// more items than MaxDropDownItems shows. Example: items 80 and 140 px wide, current width
        /// 121, no scroll bar, gives 140. The current width joins the Max, so this never narrows
        /// it.
        /// </summary>
        void mSearchComboBox_DropDown(object sender, EventArgs e)
        {
            var lScrollBarWidth = mSearchComboBox.Items.Count > mSearchComboBox.MaxDropDownItems ?
                SystemInformation.VerticalScrollBarWidth : 0;

            var maxWidth = mSearchComboBox.DropDownWidth;
            using (var g = mSearchComboBox.CreateGraphics())
            {
                // Cast requires every item to be a ToolStripMenuItem, which all entries built in
                // this class are.
                maxWidth = mSearchComboBox.Items.
                    Cast<ToolStripMenuItem>().
                    Select(lItem => (int)g.MeasureString(lItem.Text, mSearchComboBox.Font).Width + lScrollBarWidth).
                    Concat(new[] { maxWidth }).
                    Max();
            }

            mSearchComboBox.DropDownWidth = maxWidth;

        }

        /// <summary>
        /// The resulting order is Text, then Key, then one entry per searchable column;
        /// SetSearchArguments chooses entries by the positions 0 and 1.
        /// </summary>
        private void BuildEntries(TreeColumnAdvCollection iSearchColumns)
        {
            mSearchComboBox.Items.Clear();

            if (mCharacteristic != null)
            {
                BuildTextKeyEntries();
                InitializeSearchAttributes(iSearchColumns);
            }

            if (mSearchComboBox.Items.Count > 0)
            {
                // Keeps a preselection made by BuildTextKeyEntries from the display mode;
                // otherwise the first entry is selected.
                if (mSearchComboBox.SelectedIndex < 0)
                {
                    mSearchComboBox.SelectedIndex = 0;
                }
            }
            // With no search mode available, the whole input panel is disabled.
            mCnPanel.Enabled = mSearchComboBox.Items.Count > 0;
        }

        /// <summary>
        /// A Text or Key entry is offered only when a preferred presentation of that kind exists
        /// and the characteristic supports searching it. Key search is never offered for structure
        /// characteristics. Text is preselected for the Text and NoDisplay modes, and Key for the
        /// Key and TextAndKey modes.
        /// </summary>
        private void BuildTextKeyEntries()
        {
            bool lTextSearchSupported = false;
            bool lKeySearchSupported = false;

            if (mCharacteristic != null && mCharacteristic.Characteristic != null && mCharacteristic.Characteristic.Characteristic != null)
            {
                var lPresentations = mCharacteristic.Characteristic.Characteristic.getPresentations();
                var lInfoObjectMemberAccessor = mCharacteristic.GetMemberAccessor();

                var lTextPresentation = CrPresentation.GetPreferredTextPresentation(lPresentations);
                lTextSearchSupported = ((lTextPresentation != null) && mCharacteristic.SearchSupported(lInfoObjectMemberAccessor, null, lTextPresentation.Presentation));

                var lKeyPresentation = CrPresentation.GetPreferredKeyPresentation(lPresentations);
                lKeySearchSupported = ((lKeyPresentation != null) && mCharacteristic.SearchSupported(lInfoObjectMemberAccessor, null, lKeyPresentation.Presentation));

                if (mCharacteristic.Characteristic.Characteristic.isStructure())
                {
                    lKeySearchSupported = false;
                }
            }

            if (lTextSearchSupported)
            {
                var item = new ToolStripMenuItem(CoLanguageOptions.GetLocalizedText("mni.selector.findCaption", "Text"));
                var lSearchArgs = new CrSearchArguments() { SearchIn = SearchProperty.Description };
                item.Tag = lSearchArgs;
                mSearchComboBox.Items.Add(item);
                if (mCharacteristic.TextKeyDisplayMode == CrSelectorTextKeyDisplayMode.Text || mCharacteristic.TextKeyDisplayMode == CrSelectorTextKeyDisplayMode.NoDisplay)
                {
                    mSearchComboBox.SelectedItem = item;
                }
            }

            if (lKeySearchSupported)
            {
                var item = new ToolStripMenuItem(CoLanguageOptions.GetLocalizedText("mni.selector.findName", "Key"));
                var lSearchArgs = new CrSearchArguments() { SearchIn = SearchProperty.Name };
                item.Tag = lSearchArgs;
                mSearchComboBox.Items.Add(item);
                if (mCharacteristic.TextKeyDisplayMode == CrSelectorTextKeyDisplayMode.Key || mCharacteristic.TextKeyDisplayMode == CrSelectorTextKeyDisplayMode.TextAndKey)
                {
                    mSearchComboBox.SelectedItem = item;
                }
            }
        }

        /// <summary>
        /// Each column Tag is read as an object array: slot 0 the presentation, slot 1 the
        /// CrSelectorAttribute. Columns without an array Tag are skipped. The column header text
        /// becomes the entry label.
        /// </summary>
        private void InitializeSearchAttributes(TreeColumnAdvCollection iSearchColumns)
        {
            var lInfoObjectMemberAccessor = mCharacteristic.GetMemberAccessor();

            foreach (TreeColumnAdv item in iSearchColumns)
            {
                var lTag = item.Tag as object[];
                if (lTag != null)
                {
                    var lSelectorAttribute = lTag[1] as CrSelectorAttribute;

                    if (lSelectorAttribute != null && lSelectorAttribute.Attribute != null &&
                        lSelectorAttribute.Attribute.Attribute != null &&
                        mCharacteristic.SearchSupported(lInfoObjectMemberAccessor,
                                                        lSelectorAttribute.Attribute.Attribute,
                                                        lTag[0] as bi.bics.dataaccess.@base.constants.Presentation))
                    {
                        var lSearchArgs = new CrSearchArguments()
                        {
                            SearchIn = SearchProperty.Attribute,
                            SearchAttribute = lSelectorAttribute,
                            SearchPresentation = lTag[0] as bi.bics.dataaccess.@base.constants.Presentation
                        };
                        var menuItem = new ToolStripMenuItem(item.Text) { Tag = lSearchArgs };
                        mSearchComboBox.Items.Add(menuItem);
                    }
                }
            }
        }

        /// <summary>
        /// Raised for a button click, a committed drop-down change, Enter in the box, and after
        /// clearing; the arguments are null when no entry is selected.
        /// </summary>
        public event EventHandler<CrSearchArguments> SearchButtonClicked;

        /// <summary>
        /// Raised from this control's own KeyDown for Escape, and only when a handler is attached.
        /// </summary>
        public event KeyEventHandler EscapeButtonClicked;


        /// <summary>
        /// Load values for restore from saved data.
        /// </summary>
        public void SetSearchArguments(CrSearchArguments searchArgs)
        {
            mSearchTextBox.Text = searchArgs.SearchString;

            // Attribute searches fall through and keep the current drop-down selection; only the
            // text is restored.
            switch (searchArgs.SearchIn)
            {
                case SearchProperty.Description:
                    mSearchComboBox.SelectedIndex = 0;
                    break;
                case SearchProperty.Name:
                    mSearchComboBox.SelectedIndex = 1;
                    break;
               
            }

        }

        /// <summary>
        /// True selects the existing text; false only activates the box.
        /// </summary>
        public void SelectTextBox(bool selectText = false)
        {
            if (selectText)
            {
                mSearchTextBox.SelectAll();
            }
            else
            {
                mSearchTextBox.Select();
            }
        }

        /// <summary>
        /// Uses the clear button's command path, so it does nothing while ControlCommandProcessor
        /// is null.
        /// </summary>
        public void ClearTextBox()
        {
            DeleteButton_Click(this, null);
        }


        public void FocusTextBox()
        {
            mSearchTextBox.Focus();
        }

        public bool IsTextBoxFocused()
        {
            return mSearchTextBox.Focused;
        }

        public void UpdateFromBrowsingModel(IBrowsingModel model)
        {
           
        }

        /// <summary>
        /// Returns the instance kept in the selected entry's Tag, not a copy. The SearchString
        /// written here therefore stays in that entry and is seen by anyone holding an earlier
        /// result.
        /// </summary>
        public CrSearchArguments GetSearchArguments()
        {
            var item = mSearchComboBox.SelectedItem as ToolStripMenuItem;

            if (item == null)
            {
                return null;
            }

            var lSearchArgs = (CrSearchArguments)item.Tag;

            // Placeholder text counts as no search, so it becomes an empty string.
            if (mSearchTextBox.Text.Equals(SearchLabelText))
            {
                lSearchArgs.SearchString = string.Empty;
            }
            else
            {
                lSearchArgs.SearchString = mSearchTextBox.Text;
            }

            return lSearchArgs;
        }

        protected void lSearchControl_KeyDown(object sender, KeyEventArgs e)
        {
            // make search when pressed Enter
            if (e.KeyCode == Keys.Return)
            {
                DelegateSearch(sender, e);
            }
        }

        /// <summary>
        /// Arguments are built only when a handler is attached; a null result is still passed on.
        /// </summary>
        protected void DelegateSearch(object sender, EventArgs e)
        {
            if (SearchButtonClicked != null)
            {
                var args = GetSearchArguments();
                if (args != null && args.SearchString.Equals(SearchLabelText))
                {
                    args.SearchString = string.Empty;
                }

                SearchButtonClicked(this, args);
            }
        }

        /// <summary>
        /// Removing the form's default buttons while the box has focus keeps Enter and Escape from
        /// being taken by them, so Enter can start a search. Leave puts back the saved buttons.
        /// </summary>
        void SearchComboBox_Enter(object sender, EventArgs e)
        {
            if (ParentForm != null)
            {
                mParentAcceptButton = ParentForm.AcceptButton;
                mParentCancelButton = ParentForm.CancelButton;
                ParentForm.AcceptButton = null;
                ParentForm.CancelButton = null;
            }

        }

        void SearchComboBox_Leave(object sender, EventArgs e)
        {
            if (ParentForm != null)
            {
                ParentForm.AcceptButton = mParentAcceptButton;
                ParentForm.CancelButton = mParentCancelButton;
            }

        }

        void CnSearchPanelVersion2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && EscapeButtonClicked != null)
            {
                EscapeButtonClicked(this, e);
            }
        }

        /// <summary>
        /// Clearing goes through the command processor. The text is actually cleared later, in
        /// ProcessingFinishedHandler, once the command has run. This relies on
        /// InitializeCommandsHandler having registered the command.
        /// </summary>
        private void DeleteButton_Click(object sender, EventArgs e)
        {
            if (ControlCommandProcessor == null)
            {
                return;
            }

            var lParam = ControlCommandProcessor.GetCommand(CnSearchBoxInteractionCommand.ID) as CnSearchBoxInteractionCommand;
            lParam.Interaction = CnSearchBoxInteractionCommand.InteractionType.OnDelete;
            ControlCommandProcessor.DoExecuteCommand(lParam);
        }

        private void SearchTextBox_Enter(object sender, EventArgs e)
        {
            if (ControlCommandProcessor == null)
            {
                return;
            }

            var lParam = ControlCommandProcessor.GetCommand(CnSearchBoxInteractionCommand.ID) as CnSearchBoxInteractionCommand;
            lParam.Interaction = CnSearchBoxInteractionCommand.InteractionType.OnEnter;
            ControlCommandProcessor.DoExecuteCommand(lParam);
        }

        private void mSearchTextBox_Leave(object sender, EventArgs e)
        {
            if (ControlCommandProcessor == null)
            {
                return;
            }

            var lParam = ControlCommandProcessor.GetCommand(CnSearchBoxInteractionCommand.ID) as CnSearchBoxInteractionCommand;
            lParam.Interaction = CnSearchBoxInteractionCommand.InteractionType.OnLeave;
            ControlCommandProcessor.DoExecuteCommand(lParam);

        }

        /// <summary>
        /// The clear button appears only when the box holds real input: not empty and not the
        /// localized "Find Members" text.
        /// </summary>
        public void SearchTextBox_TextChanged(object sender, EventArgs e)
        {
            string lFindMember = CoLanguageOptions.GetLocalizedText("cmd.selector.findMem", "Find Members");

            if (string.IsNullOrEmpty(mSearchTextBox.Text) || mSearchTextBox.Text.Equals(lFindMember))
            {
                mDeleteButton.Visible = false;
                // A zero width for column 1 hands that space to the percent-sized text box column;
                // 24 restores the button's slot.
                mTableLayoutPanel2.ColumnStyles[1].Width = 0;
            }
            else
            {
                mDeleteButton.Visible = true;
                mTableLayoutPanel2.ColumnStyles[1].Width = 24;
            }
        }

        private void CnPanel_Paint(object sender, PaintEventArgs e)
        {
            var lRectangle = (sender as Panel).ClientRectangle;
            // DrawRectangle covers width + 1 pixels, so shrinking by one keeps the right and
            // bottom edges inside the panel.
            lRectangle.Width -= 1;
            lRectangle.Height -= 1;

            if (VisualStyleInformation.IsSupportedByOS && VisualStyleInformation.IsEnabledByUser)
            {
                using (var lPen = new Pen(VisualStyleInformation.TextControlBorder))
                {
                    e.Graphics.DrawRectangle(lPen, lRectangle);
                }
            }
            else
            {
                // Fixed grey border used when visual styles are off or unsupported.
                using (var lPen = new Pen(Color.FromArgb(173, 173, 173)))
                {
                    e.Graphics.DrawRectangle(lPen, lRectangle);
                }
            }
        }

        /// <summary>
        /// Applies each interaction after the processor has run it; other command types are
        /// ignored.
        /// </summary>
        public void ProcessingFinishedHandler(object sender, CoProcessingFinishedEventArgs eventArgs)
        {
            var lFinishedCommand = eventArgs.Command as CnSearchBoxInteractionCommand;

            if (lFinishedCommand != null)
            {
                switch (lFinishedCommand.Interaction)
                {
                    case CnSearchBoxInteractionCommand.InteractionType.OnDelete:
                        // Clearing also reruns the search with an empty string, so listeners can
                        // reset their results.
                        mSearchTextBox.Focus();
                        mSearchTextBox.Text = string.Empty;
                        DelegateSearch(this, EventArgs.Empty);
                        break;

                    case CnSearchBoxInteractionCommand.InteractionType.OnEnter:
                        // Entering removes the "Find Members" text and always restores normal
                        // colour and font, whatever the box holds.
                        if (mSearchTextBox.Text.Equals(CoLanguageOptions.GetLocalizedText("cmd.selector.findMem", "Find Members")))
                        {
                            mSearchTextBox.Text = string.Empty;
                        }
                            mSearchTextBox.ForeColor = SystemColors.ControlText;
                            mSearchTextBox.Font = DefaultFont;
                        break;

                    case CnSearchBoxInteractionCommand.InteractionType.OnLeave:
                        // On leave, an empty box gets the placeholder back in grey italic.
                        if (string.IsNullOrEmpty(mSearchTextBox.Text))
                        {
                            mSearchTextBox.Text = SearchLabelText;
                            mSearchTextBox.Font = new Font(mSearchTextBox.Font, FontStyle.Italic);
                            mSearchTextBox.ForeColor = SystemColors.GrayText;
                        }
                        break;

                    case CnSearchBoxInteractionCommand.InteractionType.OnTextChanged:
                        break;
                    default:
                        // An unknown interaction value throws.
                        throw new ArgumentOutOfRangeException();
                }

            }
        }

        /// <summary>
        /// A deserialized find-members command gets this panel's characteristic and puts its search
        /// string in the box; other commands are ignored.
        /// </summary>
        public void CommandDeserializedHandler(CoCommandProcessor commandProcessor, CoCommandDeserializedEventArgs iEventArgs)
        {
            var lCmd = iEventArgs.Command as CnCommandFindMembers;

            if (lCmd == null)
                return;

            lCmd.Characteristic = mCharacteristic;

            mSearchTextBox.Text = lCmd.SearchArguments.SearchString;
        }

        public void ContextDeserializedHandler(CoCommandProcessor iSender, CoContextDeserializedEventArgs iEventArgs)
        {
        }

        /// <summary>
        /// Command that carries which box interaction happened; ID is the key GetCommand uses to
        /// look it up.
        /// </summary>
        [Serializable]
        public class CnSearchBoxInteractionCommand : CoCommandBase
        {
            public const string ID = "CnSearchBoxInteractionCommand";

            public enum InteractionType
            {
                OnDelete,
                OnEnter,
                OnLeave,
                OnTextChanged
            }

            private InteractionType _interaction;

            public InteractionType Interaction
            {
                get { return _interaction; }
                set { _interaction = value; }
            }

            public CnSearchBoxInteractionCommand(CoCommandProcessor iCommandProcessor)
                : base(iCommandProcessor)
            {
            }

            protected override void Init()
            {
                // Uses ID as the name, -1 as the icon id and no text.
                Init(ID, -1, string.Empty);
            }

            protected override void Init(string iName, int iIconId, string iText)
            {
                base.Init(iName, iIconId, iText);

                // Marks the command visible and clears the undoable, changing and
                // context-dependent flags.
                Visible = true;
                IsUndoable = false;
                IsChanging = false;
                IsContextDependent = false;
            }
        }

        /// <summary>
        /// Must run before the clear, enter and leave handlers can find the command.
        /// </summary>
        public void InitializeCommandsHandler(CoCommandProcessor commandProcessor)
        {
            commandProcessor.AddCommand(new CnSearchBoxInteractionCommand(commandProcessor));
        }

        /// <summary>
        /// While null, the box interaction handlers return without doing anything.
        /// </summary>
        public CoCommandProcessor ControlCommandProcessor { get; set; }

        private void CnSearchPanelWithAttributes_Resize(object sender, EventArgs e)
        {
            // Repaints after each resize, which includes the hand-drawn panel border.
            Refresh();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.mCnPanel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
            this.mTableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.mDeleteButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.mSearchButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.mSearchTextBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBox();
            this.mSearchComboBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox();
            this.mTableLayoutPanel.SuspendLayout();
            this.mCnPanel.SuspendLayout();
            this.mTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mSearchComboBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mTableLayoutPanel
            // 
            this.mTableLayoutPanel.AutoSize = true;
            this.mTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mTableLayoutPanel.ColumnCount = 1;
            this.mTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mTableLayoutPanel.Controls.Add(this.mCnPanel, 1, 0);
            this.mTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mTableLayoutPanel.Name = "mTableLayoutPanel";
            this.mTableLayoutPanel.RowCount = 1;
            this.mTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.mTableLayoutPanel.Size = new System.Drawing.Size(500, 30);
            this.mTableLayoutPanel.TabIndex = 31;
            // 
            // mCnPanel
            // 
            this.mCnPanel.AutoSize = true;
            this.mCnPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mCnPanel.Controls.Add(this.mTableLayoutPanel2);
            this.mCnPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCnPanel.Location = new System.Drawing.Point(3, 3);
            this.mCnPanel.Name = "mCnPanel";
            this.mCnPanel.Padding = new System.Windows.Forms.Padding(1);
            this.mCnPanel.Size = new System.Drawing.Size(494, 24);
            this.mCnPanel.TabIndex = 0;
            this.mCnPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.CnPanel_Paint);
            // 
            // mTableLayoutPanel2
            // 
            this.mTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mTableLayoutPanel2.BackColor = System.Drawing.SystemColors.Window;
            this.mTableLayoutPanel2.ColumnCount = 4;
            this.mTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.mTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.mTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mTableLayoutPanel2.Controls.Add(this.mDeleteButton, 1, 0);
            this.mTableLayoutPanel2.Controls.Add(this.mSearchButton, 2, 0);
            this.mTableLayoutPanel2.Controls.Add(this.mSearchTextBox, 0, 0);
            this.mTableLayoutPanel2.Controls.Add(this.mSearchComboBox, 3, 0);
            this.mTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mTableLayoutPanel2.Location = new System.Drawing.Point(1, 1);
            this.mTableLayoutPanel2.Name = "mTableLayoutPanel2";
            this.mTableLayoutPanel2.RowCount = 1;
            this.mTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mTableLayoutPanel2.Size = new System.Drawing.Size(492, 22);
            this.mTableLayoutPanel2.TabIndex = 0;
            // 
            // mDeleteButton
            // 
            this.mDeleteButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mDeleteButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.mDeleteButton.BorderColor = System.Drawing.Color.Transparent;
            this.mDeleteButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mDeleteButton.FlatAppearance.BorderSize = 0;
            this.mDeleteButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mDeleteButton.ImageListKey = "General_Remove";
            this.mDeleteButton.Location = new System.Drawing.Point(324, 1);
            this.mDeleteButton.Margin = new System.Windows.Forms.Padding(1);
            this.mDeleteButton.Name = "mDeleteButton";
            this.mDeleteButton.Size = new System.Drawing.Size(22, 20);
            this.mDeleteButton.TabIndex = 2;
            this.mDeleteButton.TextKey = "";
            this.mDeleteButton.UseVisualStyleBackColor = false;
            this.mDeleteButton.Visible = false;
            this.mDeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // mSearchButton
            // 
            this.mSearchButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mSearchButton.BackColor = System.Drawing.SystemColors.Window;
            this.mSearchButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.mSearchButton.BorderColor = System.Drawing.Color.Transparent;
            this.mSearchButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mSearchButton.FlatAppearance.BorderSize = 0;
            this.mSearchButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mSearchButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mSearchButton.ImageListKey = "DataSource.search";
            this.mSearchButton.Location = new System.Drawing.Point(348, 1);
            this.mSearchButton.Margin = new System.Windows.Forms.Padding(1);
            this.mSearchButton.Name = "mSearchButton";
            this.mSearchButton.Size = new System.Drawing.Size(22, 20);
            this.mSearchButton.TabIndex = 3;
            this.mSearchButton.TextKey = "";
            this.mSearchButton.UseVisualStyleBackColor = false;
            // 
            // mSearchTextBox
            // 
            this.mSearchTextBox.BorderColor = System.Drawing.Color.Empty;
            this.mSearchTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mSearchTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mSearchTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.mSearchTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mSearchTextBox.Location = new System.Drawing.Point(5, 4);
            this.mSearchTextBox.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.mSearchTextBox.Name = "mSearchTextBox";
            this.mSearchTextBox.Size = new System.Drawing.Size(313, 13);
            this.mSearchTextBox.TabIndex = 1;
            this.mSearchTextBox.TextKey = "";
            this.mSearchTextBox.TextChanged += new System.EventHandler(this.SearchTextBox_TextChanged);
            this.mSearchTextBox.Enter += new System.EventHandler(this.SearchTextBox_Enter);
            this.mSearchTextBox.Leave += new System.EventHandler(this.mSearchTextBox_Leave);
            // 
            // mSearchComboBox
            // 
            this.mSearchComboBox.AccessibleRole = System.Windows.Forms.AccessibleRole.ComboBox;
            this.mSearchComboBox.ControlCommandProcessor = null;
            this.mSearchComboBox.DisableCommand = false;
            this.mSearchComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mSearchComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mSearchComboBox.FlatBorderColor = System.Drawing.Color.Transparent;
            this.mSearchComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mSearchComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mSearchComboBox.Location = new System.Drawing.Point(371, 0);
            this.mSearchComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.mSearchComboBox.MinimumSize = new System.Drawing.Size(10, 21);
            this.mSearchComboBox.Name = "mSearchComboBox";
            this.mSearchComboBox.Size = new System.Drawing.Size(121, 21);
            this.mSearchComboBox.TabIndex = 4;
            this.mSearchComboBox.TraceSerializingForSelectedItemsOnly = false;
            // 
            // CnSearchPanelWithAttributes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.mTableLayoutPanel);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "CnSearchPanelWithAttributes";
            this.Size = new System.Drawing.Size(500, 30);
            this.Resize += new System.EventHandler(this.CnSearchPanelWithAttributes_Resize);
            this.mTableLayoutPanel.ResumeLayout(false);
            this.mTableLayoutPanel.PerformLayout();
            this.mCnPanel.ResumeLayout(false);
            this.mTableLayoutPanel2.ResumeLayout(false);
            this.mTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mSearchComboBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Designer container; Dispose frees it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CnComboBox mSearchComboBox;
        private CnButton mSearchButton;
        private CnTextBox mSearchTextBox;
        private System.Windows.Forms.TableLayoutPanel mTableLayoutPanel;
        private CnPanel mCnPanel;
        private System.Windows.Forms.TableLayoutPanel mTableLayoutPanel2;
        private CnButton mDeleteButton;
    }
}

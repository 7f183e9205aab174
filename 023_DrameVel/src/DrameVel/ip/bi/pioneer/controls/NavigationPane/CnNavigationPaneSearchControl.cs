/*
 * Implements a find box made of a text box, a clear button and a search button, and raises Search,
 * ClearSearch or ExecuteFunction events for subscribers to act on. One flag, mNoSearchString,
 * records whether the box currently holds a user search; the focus, key and click handlers flip it
 * and then call RefreshFindMembersTextBox, which sets the text colour and the clear button's state
 * to match. Enter or the search button leads through ProcessEnter or DoSearch to the Search event.
 * TextChanged shows or hides the clear button by resizing its table column. Autocomplete
 * suggestions can be replaced from any thread, because SetAutoCompleteList marshals the update
 * onto the UI thread.
 */
using System;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.utils;
using dramevel.ip.bi.pioneer.core.Configuration;

namespace dramevel.ip.bi.pioneer.controls.NavigationPane
{
    /// <summary>
    /// Navigation pane search control
    /// </summary>
    public class CnNavigationPaneSearchControl : UserControl, ICnThemedControl
    {
        #region Delegates
        /// <summary>
        /// Signature for _SetAutoCompleteList, so SetAutoCompleteList can pass it to Control.Invoke
        /// when it is called from a non-UI thread.
        /// </summary>
        private delegate void dUpdateAutoComplete(string[] iValues);

        /// <summary>
        /// Delegate: Search Event
        /// </summary>
        /// <param name="iSearchString">Search string</param>
        public delegate void SearchEventHandler(string iSearchString);

        /// <summary>
        /// Delegate: Clear Search Event
        /// </summary>
        public delegate void ClearSearchEventHandler();

        /// <summary>
        /// Delegate: Execute Function Event
        /// </summary>
        /// <param name="iCommandText">Input command text</param>
        public delegate void ExecuteFunctionEventHandler(string iCommandText);
        #endregion

        #region Constants
        /// <summary>
        /// Execute function prefix: >
        /// </summary>
        public const string EXECUTE_FUNCTION_PREFIX = ">";

        /// <summary>
        /// Execute function separator: space
        /// </summary>
        public const string EXECUTE_FUNCTION_SEPARATOR = " ";
        #endregion

        #region Events
        /// <summary>
        /// Event for searching for members
        /// </summary>
        public event SearchEventHandler Search;

        /// <summary>
        /// Invokes the Search event
        /// </summary>
        /// <param name="iSearchString">Search string</param>
        protected virtual void OnSearch(string iSearchString)
        {
            // Raises the event only when at least one handler is attached.
            if (Search != null)
            {
                Search(iSearchString);
            }
        }

        /// <summary>
        /// Event for clearing the search
        /// </summary>
        public event ClearSearchEventHandler ClearSearch;

        /// <summary>
        /// Invokes the ClearSearch event
        /// </summary>
        protected virtual void OnClearSearch()
        {
            if (ClearSearch != null)
            {
                ClearSearch();
            }
        }

        /// <summary>
        /// Event for entering the execute function mode
        /// </summary>
        public event ExecuteFunctionEventHandler ExecuteFunction;

        /// <summary>
        /// Invokes the ExecuteFunction event
        /// </summary>
        /// <param name="iCommandText">Input command text</param>
        protected virtual void OnExecuteFunction(string iCommandText)
        {
            if (ExecuteFunction != null)
            {
                ExecuteFunction(iCommandText);
            }
        }
        #endregion

        #region Fields
        /// <summary>
        /// True while the box holds no user search. DoSearch does nothing while it is true, and
        /// RefreshFindMembersTextBox empties and greys the box. A key press sets it to false; Leave
        /// and ProcessEnter recompute it from the trimmed text.
        /// </summary>
        private bool mNoSearchString = true;

        /// <summary>
        /// Bound as the text box's AutoCompleteCustomSource, so replacing its contents changes the
        /// suggestions offered while typing.
        /// </summary>
        AutoCompleteStringCollection mValues;

        private System.ComponentModel.IContainer components;
        private CnPanel mFindPanel;
        private CnButton mFindMembersClearButton;
        private CnTextBox mFindMembersTextBox;
        private CnButton mFindMembersSplitButton;
        private TableLayoutPanel mTableLayoutPanel;
        private ToolTip mToolTip;
        #endregion

        #region Initialization
        /// <summary>
        /// Navigation pane search control
        /// </summary>
        public CnNavigationPaneSearchControl()
        {
            InitializeComponent();
            mValues = new AutoCompleteStringCollection();
            mFindMembersClearButton.Visible = true;
            mFindMembersClearButton.Enabled = false;
            mFindMembersTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            mFindMembersTextBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
            mFindMembersTextBox.AutoCompleteCustomSource = mValues;
            mFindMembersTextBox.AccessibleName =
                CoLanguageOptions.GetLocalizedText("lbl.selector.Find", "Find");
            mFindMembersSplitButton.AccessibleName =
               CoLanguageOptions.GetLocalizedText("ttp.search", "Search");
            mFindMembersClearButton.AccessibleName =
                CoLanguageOptions.GetLocalizedText("ttp.sel.clearSearch", "Clear Search");

            NavPaneConfiguration navPaneConfiguration = new NavPaneConfiguration();

            mToolTip.SetToolTip(mFindMembersSplitButton, CoLanguageOptions.GetLocalizedText("ttp.search", "Search"));
            mToolTip.SetToolTip(mFindMembersTextBox, CoLanguageOptions.GetLocalizedText("ttp.sel.clearSearch", "Clear Search"));

            RegisterThemeChanged();

            // Starts in the empty-search layout: the clear button's column is collapsed to zero
            // width and the button is hidden. This is the same state TextChanged produces when
            // there is no search.
            this.mTableLayoutPanel.ColumnStyles[1].Width = 0f;
            this.mFindMembersClearButton.Visible = false;
        }
        #endregion

        #region Control Event Handling
        private void mFindMembersTextBox_Enter(object sender, EventArgs e)
        {
            // On focus, an empty box is cleared and switched to normal text colour. The flag stays
            // true until a key is pressed, so simply tabbing through does not count as a search.
            if (mNoSearchString == true)
            {
                mFindMembersTextBox.Text = "";
                mFindMembersTextBox.ForeColor = System.Drawing.SystemColors.ControlText;
                mFindMembersClearButton.Enabled = true;
            }
        }

        private void mClearSearchButton_Click(object sender, EventArgs e)
        {
            // Focus moves to the text box first. The flag is still false at that moment, so the
            // Enter handler does not touch the text; RefreshFindMembersTextBox then empties it.
            this.mFindMembersTextBox.Focus();
            OnClearSearch();
	        mNoSearchString = true;
	        RefreshFindMembersTextBox();
        }

        private void mFindMembersTextBox_Leave(object sender, EventArgs e)
        {
            // Only a box that held a search is re-checked on leave. Whitespace-only text counts as
            // empty: for example "   " trims to length 0, so ClearSearch is raised and the box is
            // greyed out.
            if (mNoSearchString == false)
            {
                mNoSearchString = mFindMembersTextBox.Text.Trim().Length == 0;
            }

            if (mNoSearchString)
            {
                OnClearSearch();
            }

            RefreshFindMembersTextBox();
        }

        private void mFindMembersSplitButton_Click(object sender, EventArgs e)
        {
            DoSearch(); 
        }

        private void mFindMembersTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown fires before the character is inserted, so the first key press in an empty
            // box clears it and marks it as holding a search. The typed character then lands in
            // the empty box.
            if (mNoSearchString == true)
            {
                mFindMembersTextBox.Text = "";
                mFindMembersTextBox.ForeColor = System.Drawing.SystemColors.ControlText;
                mFindMembersClearButton.Enabled = true;
                mNoSearchString = false;
            }

            // Key value 13 is Enter. It re-evaluates the text and either searches or clears.
            if (e.KeyValue == 13)
            {
                ProcessEnter();
            }
        }
        private void mFindMembersClearButton_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    // Routes Enter on the clear button through the same Click handler a mouse
                    // click uses.
                    this.mFindMembersClearButton.PerformClick();
                    break;
            }
        }
        #endregion

        #region Autocomplete
        /// <summary>
        /// Sets the strings which are offered in as autocomplete values inside the search
        /// </summary>
        /// <param name="iValues"></param>
        public void SetAutoCompleteList(string[] iValues)
        {
            // Invoke blocks until the UI thread has replaced the list, so the caller returns only
            // after the new values are in place.
            if (this.InvokeRequired)
            {
                dUpdateAutoComplete aDlg = new dUpdateAutoComplete(_SetAutoCompleteList);
                this.Invoke(aDlg, new object[] { iValues });
            }
            else
            {
                _SetAutoCompleteList(iValues);
            }
        }

        private void _SetAutoCompleteList(string[] iValues)
        {
            // Replaces the list rather than merging, so duplicate or stale values from earlier
            // calls do not build up.
            mValues.Clear();
            mValues.AddRange(iValues);
        }

        #endregion

        #region Theming
        private void RegisterThemeChanged()
        {
            // Outside the designer, this reads CnSession.Instance once and discards the value. At
            // design time the session is not touched.
            if (this.DesignMode == false)
            {
                _ = CnSession.Instance;
            }
        }

        /// <summary>
        /// Refreshes the content of the UI according to the theme
        /// </summary>
        public void RefreshAccordingToTheme()
        {
        }
        #endregion

        #region Data Handling
        private void RefreshFindMembersTextBox()
        {
            // With no search, the text is emptied, shown in grey and the clear button is disabled.
            // Otherwise existing text is kept and only the colour and button state change.
            if (mNoSearchString)
            {
                mFindMembersTextBox.Text = "";
                mFindMembersTextBox.ForeColor = System.Drawing.SystemColors.GrayText;
                mFindMembersClearButton.Enabled = false;
            }
            else
            {
                mFindMembersTextBox.ForeColor = System.Drawing.SystemColors.ControlText;
                mFindMembersClearButton.Enabled = true;
            }
        }

        private void DoSearch()
        {
            if (mNoSearchString == false)
            {
                // Passes the untrimmed text. Surrounding spaces reach the Search handlers, since
                // only the emptiness test trims.
                string iSearchString = mFindMembersTextBox.Text;
                OnSearch(iSearchString);
                RefreshFindMembersTextBox();
            }
        }

        private void ProcessEnter()
        {
            // Recomputes the flag from the trimmed text before deciding. An empty or
            // whitespace-only entry raises ClearSearch instead of searching.
            mNoSearchString = mFindMembersTextBox.Text.Trim().Length == 0;
            RefreshFindMembersTextBox();

            if (mNoSearchString)
            {
                OnClearSearch();
            }
            else
            {
                DoSearch();
            }
        }

        private void DoExecuteFunction()
        {
            string commandText = mFindMembersTextBox.Text.Remove(0, EXECUTE_FUNCTION_PREFIX.Length + EXECUTE_FUNCTION_SEPARATOR.Length);
            OnExecuteFunction(commandText);
        }
        #endregion

        #region End User Event Handling
        private void mFindMembersTextBox_TextChanged(object sender, EventArgs e)
        {
            // Hides the clear button and gives column 1 a width of 0 whenever there is no search
            // or the text is empty; otherwise it shows the button at 24 pixels. The comparisons
            // skip assignments when the state is already correct.
            if (mNoSearchString || string.IsNullOrEmpty(mFindMembersTextBox.Text))
            {
                // Hide Button
                if (mFindMembersClearButton.Visible)
                {
                    mFindMembersClearButton.Visible = false;
                }

                if (this.mTableLayoutPanel.ColumnStyles[1].Width != 0f)
                {
                    this.mTableLayoutPanel.ColumnStyles[1].Width = 0f;
                }
            }
            else
            {
                // Show Button
                if (!mFindMembersClearButton.Visible)
                {
                    mFindMembersClearButton.Visible = true;
                }

                if (this.mTableLayoutPanel.ColumnStyles[1].Width != 24f)
                {
                    this.mTableLayoutPanel.ColumnStyles[1].Width = 24f;
                }
            }
        }

        private void mFindPanel_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Rectangle rectangle = ((System.Windows.Forms.Panel)sender).ClientRectangle;
            // DrawRectangle with a 1-pixel pen covers width+1 by height+1 pixels, so shrinking by
            // one keeps the right and bottom edges visible. For example, a 200×26 client area is
            // drawn as a 199×25 rectangle spanning pixels 0–199 and 0–25.
            rectangle.Width--;
            rectangle.Height--;

            using (System.Drawing.Pen borderPen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(198, 199, 198)))
            {
                e.Graphics.DrawRectangle(borderPen, rectangle);
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip, so disposing it also releases mToolTip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out one row with three columns: the text box takes 100% of the remaining width, and
        /// the clear and search buttons get 24 pixels each. Column 1 is the one the code collapses
        /// to 0 to hide the clear button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mToolTip = new ToolTip(this.components);
            this.mFindPanel = new CnPanel();
            this.mTableLayoutPanel = new TableLayoutPanel();
            this.mFindMembersTextBox = new CnTextBox();
            this.mFindMembersClearButton = new CnButton();
            this.mFindMembersSplitButton = new CnButton();
            this.mFindPanel.SuspendLayout();
            this.mTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mFindPanel
            // 
            this.mFindPanel.AutoSize = true;
            this.mFindPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.mFindPanel.BackColor = System.Drawing.Color.Transparent;
            this.mFindPanel.Controls.Add(this.mTableLayoutPanel);
            this.mFindPanel.Dock = DockStyle.Fill;
            this.mFindPanel.Location = new System.Drawing.Point(0, 0);
            this.mFindPanel.Name = "mFindPanel";
            this.mFindPanel.Padding = new Padding(1);
            this.mFindPanel.Size = new System.Drawing.Size(200, 26);
            this.mFindPanel.TabIndex = 0;
            this.mFindPanel.Paint += new PaintEventHandler(this.mFindPanel_Paint);
            // 
            // mTableLayoutPanel
            // 
            this.mTableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.mTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.mTableLayoutPanel.ColumnCount = 3;
            this.mTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.mTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 24F));
            this.mTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 24F));
            this.mTableLayoutPanel.Controls.Add(this.mFindMembersTextBox, 0, 0);
            this.mTableLayoutPanel.Controls.Add(this.mFindMembersClearButton, 1, 0);
            this.mTableLayoutPanel.Controls.Add(this.mFindMembersSplitButton, 2, 0);
            this.mTableLayoutPanel.Dock = DockStyle.Fill;
            this.mTableLayoutPanel.Location = new System.Drawing.Point(1, 1);
            this.mTableLayoutPanel.Name = "mTableLayoutPanel";
            this.mTableLayoutPanel.RowCount = 1;
            this.mTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.mTableLayoutPanel.Size = new System.Drawing.Size(198, 24);
            this.mTableLayoutPanel.TabIndex = 31;
            // 
            // mFindMembersTextBox
            // 
            this.mFindMembersTextBox.BorderColor = System.Drawing.Color.Empty;
            this.mFindMembersTextBox.BorderStyle = BorderStyle.None;
            this.mFindMembersTextBox.Dock = DockStyle.Fill;
            this.mFindMembersTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.mFindMembersTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mFindMembersTextBox.Location = new System.Drawing.Point(5, 6);
            this.mFindMembersTextBox.Margin = new Padding(5, 6, 5, 3);
            this.mFindMembersTextBox.MinimumSize = new System.Drawing.Size(50, 0);
            this.mFindMembersTextBox.Name = "mFindMembersTextBox";
            this.mFindMembersTextBox.Size = new System.Drawing.Size(140, 13);
            this.mFindMembersTextBox.TabIndex = 1;
            this.mFindMembersTextBox.TextKey = "";
            this.mFindMembersTextBox.TextChanged += new EventHandler(this.mFindMembersTextBox_TextChanged);
            this.mFindMembersTextBox.Enter += new EventHandler(this.mFindMembersTextBox_Enter);
            this.mFindMembersTextBox.KeyDown += new KeyEventHandler(this.mFindMembersTextBox_KeyDown);
            this.mFindMembersTextBox.Leave += new EventHandler(this.mFindMembersTextBox_Leave);
            // 
            // mFindMembersClearButton
            // 
            this.mFindMembersClearButton.AutoSize = true;
            this.mFindMembersClearButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.mFindMembersClearButton.BackColor = System.Drawing.Color.Transparent;
            this.mFindMembersClearButton.BackgroundImageLayout = ImageLayout.None;
            this.mFindMembersClearButton.BorderColor = System.Drawing.Color.Transparent;
            this.mFindMembersClearButton.Dock = DockStyle.Fill;
            this.mFindMembersClearButton.FlatAppearance.BorderSize = 0;
            this.mFindMembersClearButton.FlatStyle = FlatStyle.Flat;
            this.mFindMembersClearButton.ForeColor = System.Drawing.SystemColors.Window;
            this.mFindMembersClearButton.ImageListKey = "General_Remove";
            this.mFindMembersClearButton.Location = new System.Drawing.Point(151, 1);
            this.mFindMembersClearButton.Margin = new Padding(1);
            this.mFindMembersClearButton.Name = "mFindMembersClearButton";
            this.mFindMembersClearButton.Size = new System.Drawing.Size(22, 22);
            this.mFindMembersClearButton.TabIndex = 2;
            this.mFindMembersClearButton.TextKey = "";
            this.mFindMembersClearButton.UseVisualStyleBackColor = false;
            this.mFindMembersClearButton.Visible = false;
            this.mFindMembersClearButton.Click += new EventHandler(this.mClearSearchButton_Click);
            this.mFindMembersClearButton.KeyDown += new KeyEventHandler(this.mFindMembersClearButton_KeyDown);
            // 
            // mFindMembersSplitButton
            // 
            this.mFindMembersSplitButton.AutoSize = true;
            this.mFindMembersSplitButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.mFindMembersSplitButton.BackgroundImageLayout = ImageLayout.None;
            this.mFindMembersSplitButton.BorderColor = System.Drawing.Color.Transparent;
            this.mFindMembersSplitButton.Dock = DockStyle.Fill;
            this.mFindMembersSplitButton.FlatAppearance.BorderSize = 0;
            this.mFindMembersSplitButton.FlatStyle = FlatStyle.Flat;
            this.mFindMembersSplitButton.ImageListKey = "DataSource_Search";
            this.mFindMembersSplitButton.Location = new System.Drawing.Point(175, 1);
            this.mFindMembersSplitButton.Margin = new Padding(1);
            this.mFindMembersSplitButton.Name = "mFindMembersSplitButton";
            this.mFindMembersSplitButton.Size = new System.Drawing.Size(22, 22);
            this.mFindMembersSplitButton.TabIndex = 3;
            this.mFindMembersSplitButton.TextKey = "";
            this.mFindMembersSplitButton.UseVisualStyleBackColor = false;
            this.mFindMembersSplitButton.Click += new EventHandler(this.mFindMembersSplitButton_Click);
            // 
            // CnNavigationPaneSearchControl
            // 
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.mFindPanel);
            this.Name = "CnNavigationPaneSearchControl";
            this.Size = new System.Drawing.Size(200, 26);
            this.mFindPanel.ResumeLayout(false);
            this.mTableLayoutPanel.ResumeLayout(false);
            this.mTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

namespace BiControls.OpenDialogs {
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using dramevel.ip.bi.pioneer.controls.CommonControls;

    using dramevel.ip.bi.pioneer.core.selector;

    using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel;
    using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces;

    using OpenDialogs.Helpers;

    public class CnSearchPanelVersion2:UserControl, ICnSearchPanel {
        private bool _hasResults;

        private string _searchLabelText;

        private System.ComponentModel.IContainer components = null;

        private CnComboBox _searchComboBox;

        private CnButton _searchButton;

        private CnTextBox _searchTextBox;

        private System.Windows.Forms.TableLayoutPanel mTableLayoutPanel;

        private CnPanel mCnPanel;

        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel2;

        private CnButton _deleteButton;

        public string SearchLabelText {
            get {
                return this._searchLabelText;
            }
            set {
                if (!String.IsNullOrEmpty(this._searchLabelText)
                    && this._searchLabelText.Equals(value)) {
                    return;
                }

                this._searchLabelText = value;

                if ((String.IsNullOrEmpty(this._searchTextBox.Text)
                     || this.SearchTextBoxContainsSearchLabelText())) {
                    this._searchTextBox.Text = value;
                    this._searchTextBox.Font = new System.Drawing.Font(
                        this._searchTextBox.Font,
                        System.Drawing.FontStyle.Italic);
                    this._searchTextBox.ForeColor = System.Drawing.SystemColors.GrayText;
                }
            }
        }

        public event EventHandler<CrSearchArguments> SearchButtonClicked;

        public event KeyEventHandler EscapeButtonClicked;

        public event EventHandler DeleteClicked;

        public CnSearchPanelVersion2(IBrowsingModel model) {
            this.InitializeComponent();
            if (this.DesignMode) {
                return;
            }

            foreach (CnSearchComboBoxItem item in model.GetSearchComboboxItems()) {
                this._searchComboBox.Items.Add(item);
            }

            this._searchComboBox.SelectedIndex = 0;

            this.AddEventHandlers();

            new ToolTip().SetToolTip(
                this._deleteButton,
                ConnectionsControlHelper.Localize("ttp.clear.search.result", "Reset / Clear Search Results"));
        }

        ~CnSearchPanelVersion2() {
            this.RemoveEventHandlers();
        }

        public void UpdateFromBrowsingModel(IBrowsingModel model) {
            if (model == null) {
                return;
            }

            this.RemoveEventHandlers();

            try {
                this._searchComboBox.Items.Clear();
                foreach (CnSearchComboBoxItem item in model.GetSearchComboboxItems()) {
                    this._searchComboBox.Items.Add(item);
                }

                this._searchComboBox.SelectedIndex = 0;
            } finally {
                this.AddEventHandlers();
            }
        }

        public void SetSearchArguments(CrSearchArguments searchArgs) {
            this._searchTextBox.Text = searchArgs.SearchString;

            foreach (CnSearchComboBoxItem item in this._searchComboBox.Items) {
                if (searchArgs.SearchIn == (SearchProperty)item.Value) {
                    this._searchComboBox.SelectedItem = item;
                }
            }
        }

        public void SelectTextBox(bool selectText = false) {
            if (selectText) {
                this._searchTextBox.SelectAll();
            } else {
                this._searchTextBox.Select();
            }
        }

        private void UpdateSearchButtonEnablement() {
            if (String.IsNullOrEmpty(this._searchTextBox.Text)) {
                this._searchButton.Enabled = false;
            } else {
                var searchFieldNotEmpty = !this.SearchTextBoxContainsSearchLabelText();
                this._searchButton.Enabled = searchFieldNotEmpty;
            }
        }

        private void UpdateDeleteButtonVisibility() {
            this._deleteButton.Visible = this._hasResults
                                         || (!String.IsNullOrEmpty(this._searchTextBox.Text)
                                             && !this.SearchTextBoxContainsSearchLabelText());

            this._tableLayoutPanel2.ColumnStyles[1].Width = this._deleteButton.Visible ? 24 : 0;
        }

        private bool SearchTextBoxContainsSearchLabelText() {
            return this._searchTextBox.Text.Equals(this._searchLabelText);
        }

        public CrSearchArguments GetSearchArguments() {
            var searchArgs = new CrSearchArguments {
                SearchIn = this.GetSearchProperty(),
                SearchString = this._searchTextBox.Text
            };

            if (searchArgs.SearchString.Equals(this.SearchLabelText)) {
                searchArgs.SearchString = string.Empty;
            }

            return searchArgs;
        }

        private SearchProperty GetSearchProperty() {
            var property = SearchProperty.None;
            if (this._searchComboBox.SelectedItem is CnSearchComboBoxItem item) {
                property = (SearchProperty)item.Value;
            }

            return property;
        }

        private void RemoveEventHandlers() {
            System.Windows.WeakEventManager<CnButton, EventArgs>.RemoveHandler(
                this._searchButton,
                nameof(CnButton.Click),
                this.DelegateSearch);
            System.Windows.WeakEventManager<CnComboBox, EventArgs>.RemoveHandler(
                this._searchComboBox,
                nameof(CnComboBox.SelectedIndexChanged),
                this.DelegateSearch);
            System.Windows.WeakEventManager<CnTextBox, KeyEventArgs>.RemoveHandler(
                this._searchTextBox,
                nameof(CnTextBox.KeyDown),
                this.SearchControl_KeyDown);
            System.Windows.WeakEventManager<CnSearchPanelVersion2, KeyEventArgs>.RemoveHandler(
                this,
                nameof(this.KeyDown),
                this.SearchPanel_KeyDown);
        }

        private void AddEventHandlers() {
            System.Windows.WeakEventManager<CnButton, EventArgs>.AddHandler(
                this._searchButton,
                nameof(CnButton.Click),
                this.DelegateSearch);
            System.Windows.WeakEventManager<CnComboBox, EventArgs>.AddHandler(
                this._searchComboBox,
                nameof(CnComboBox.SelectedIndexChanged),
                this.DelegateSearch);
            System.Windows.WeakEventManager<CnTextBox, KeyEventArgs>.AddHandler(
                this._searchTextBox,
                nameof(CnTextBox.KeyDown),
                this.SearchControl_KeyDown);
            System.Windows.WeakEventManager<CnSearchPanelVersion2, KeyEventArgs>.AddHandler(
                this,
                nameof(this.KeyDown),
                this.SearchPanel_KeyDown);
        }

        protected void SearchControl_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                this.DelegateSearch(sender, e);
            }
        }

        protected void DelegateSearch(object sender, EventArgs e) {
            try {
                var searchArgs = this.GetSearchArguments();

                if (searchArgs.SearchString.Equals(this.SearchLabelText)) {
                    searchArgs.SearchString = string.Empty;
                }

                if (string.IsNullOrEmpty(searchArgs.SearchString)) {
                    return;
                }

                this.SearchButtonClicked?.Invoke(this, searchArgs);

                this._hasResults = searchArgs.HasResults ?? false;
            } finally {
                this.UpdateDeleteButtonVisibility();
            }
        }

        private void SearchPanel_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape && this.EscapeButtonClicked != null) {
                this.EscapeButtonClicked(this, e);
            }
        }

        private void SearchTextBox_TextChanged(object sender, EventArgs e) {
            this.UpdateDeleteButtonVisibility();
            this.UpdateSearchButtonEnablement();
        }

        private void DeleteButton_Click(object sender, EventArgs e) {
            try {
                this._searchTextBox.Focus();
                this._searchTextBox.Text = string.Empty;

                this.DeleteClicked?.Invoke(this, EventArgs.Empty);
            } finally {
                this._hasResults = false;
                this.UpdateDeleteButtonVisibility();
                this.UpdateSearchButtonEnablement();
            }
        }

        private void SearchTextBox_Enter(object sender, EventArgs e) {
            if (this.SearchTextBoxContainsSearchLabelText()) {
                this._searchTextBox.Text = string.Empty;
            }

            this._searchTextBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this._searchTextBox.Font = Control.DefaultFont;
        }

        private void SearchTextBox_Leave(object sender, EventArgs e) {
            if (!string.IsNullOrEmpty(this._searchTextBox.Text)) {
                return;
            }

            this._searchTextBox.Text = this.SearchLabelText;
            this._searchTextBox.Font = new System.Drawing.Font(
                this._searchTextBox.Font,
                System.Drawing.FontStyle.Italic);
            this._searchTextBox.ForeColor = System.Drawing.SystemColors.GrayText;
            this._searchTextBox.Parent.Select();
        }

        private void Panel_Paint(object sender, PaintEventArgs e) {
            if (!(sender is Panel panel)) {
                return;
            }

            var rect = panel.ClientRectangle;
            --rect.Width;
            --rect.Height;

            using (Pen borderPen = new Pen(Color.FromArgb(130, 135, 144))) {
                e.Graphics.DrawRectangle(borderPen, rect);
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.mTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.mCnPanel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
            this._tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this._deleteButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this._searchButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this._searchTextBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBox();
            this._searchComboBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox();
            this.mTableLayoutPanel.SuspendLayout();
            this.mCnPanel.SuspendLayout();
            this._tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._searchComboBox)).BeginInit();
            this.SuspendLayout();
            // mTableLayoutPanel
            this.mTableLayoutPanel.AutoSize = true;
            this.mTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mTableLayoutPanel.ColumnCount = 2;
            this.mTableLayoutPanel.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle());
            this.mTableLayoutPanel.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle());
            this.mTableLayoutPanel.Controls.Add(
                this.mCnPanel,
                1,
                0);
            this.mTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mTableLayoutPanel.Name = "mTableLayoutPanel";
            this.mTableLayoutPanel.RowCount = 1;
            this.mTableLayoutPanel.RowStyles.Add(
                new System.Windows.Forms.RowStyle(
                    System.Windows.Forms.SizeType.Percent,
                    100F));
            this.mTableLayoutPanel.RowStyles.Add(
                new System.Windows.Forms.RowStyle(
                    System.Windows.Forms.SizeType.Absolute,
                    26F));
            this.mTableLayoutPanel.Size = new System.Drawing.Size(500, 26);
            this.mTableLayoutPanel.TabIndex = 31;
            // mCnPanel
            this.mCnPanel.AutoSize = true;
            this.mCnPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mCnPanel.Controls.Add(this._tableLayoutPanel2);
            this.mCnPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCnPanel.Location = new System.Drawing.Point(0, 0);
            this.mCnPanel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.mCnPanel.Name = "mCnPanel";
            this.mCnPanel.Padding = new System.Windows.Forms.Padding(1, 2, 2, 1);
            this.mCnPanel.Size = new System.Drawing.Size(497, 26);
            this.mCnPanel.TabIndex = 0;
            this.mCnPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel_Paint);
            // _tableLayoutPanel2
            this._tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._tableLayoutPanel2.BackColor = System.Drawing.SystemColors.Window;
            this._tableLayoutPanel2.ColumnCount = 4;
            this._tableLayoutPanel2.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle(
                    System.Windows.Forms.SizeType.Percent,
                    100F));
            this._tableLayoutPanel2.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle(
                    System.Windows.Forms.SizeType.Absolute,
                    24F));
            this._tableLayoutPanel2.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle(
                    System.Windows.Forms.SizeType.Absolute,
                    24F));
            this._tableLayoutPanel2.ColumnStyles.Add(
                new System.Windows.Forms.ColumnStyle());
            this._tableLayoutPanel2.Controls.Add(
                this._deleteButton,
                1,
                0);
            this._tableLayoutPanel2.Controls.Add(
                this._searchButton,
                2,
                0);
            this._tableLayoutPanel2.Controls.Add(
                this._searchTextBox,
                0,
                0);
            this._tableLayoutPanel2.Controls.Add(
                this._searchComboBox,
                3,
                0);
            this._tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayoutPanel2.Location = new System.Drawing.Point(1, 2);
            this._tableLayoutPanel2.Name = "_tableLayoutPanel2";
            this._tableLayoutPanel2.RowCount = 1;
            this._tableLayoutPanel2.RowStyles.Add(
                new System.Windows.Forms.RowStyle(
                    System.Windows.Forms.SizeType.Percent,
                    100F));
            this._tableLayoutPanel2.Size = new System.Drawing.Size(494, 23);
            this._tableLayoutPanel2.TabIndex = 29;
            // _deleteButton
            this._deleteButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._deleteButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this._deleteButton.BorderColor = System.Drawing.Color.Transparent;
            this._deleteButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this._deleteButton.FlatAppearance.BorderSize = 0;
            this._deleteButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._deleteButton.ImageListKey = "General_Remove";
            this._deleteButton.Location = new System.Drawing.Point(267, 1);
            this._deleteButton.Margin = new System.Windows.Forms.Padding(1);
            this._deleteButton.Name = "_deleteButton";
            this._deleteButton.Size = new System.Drawing.Size(22, 21);
            this._deleteButton.TabIndex = 1;
            this._deleteButton.TextKey = "";
            this._deleteButton.UseVisualStyleBackColor = false;
            this._deleteButton.Visible = false;
            this._deleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // _searchButton
            this._searchButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._searchButton.BackColor = System.Drawing.SystemColors.Window;
            this._searchButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this._searchButton.BorderColor = System.Drawing.Color.Transparent;
            this._searchButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this._searchButton.FlatAppearance.BorderSize = 0;
            this._searchButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._searchButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this._searchButton.ImageListKey = "DataSource_Search";
            this._searchButton.Location = new System.Drawing.Point(291, 1);
            this._searchButton.Margin = new System.Windows.Forms.Padding(1);
            this._searchButton.Name = "_searchButton";
            this._searchButton.Size = new System.Drawing.Size(22, 21);
            this._searchButton.TabIndex = 2;
            this._searchButton.TextKey = "";
            this._searchButton.UseVisualStyleBackColor = false;
            this._searchButton.Enabled = false;
            // _searchTextBox
            this._searchTextBox.BorderColor = System.Drawing.Color.Empty;
            this._searchTextBox.BorderStyle = BorderStyle.None;
            this._searchTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._searchTextBox.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                8.25F);
            this._searchTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this._searchTextBox.Location = new System.Drawing.Point(
                5,
                5);
            this._searchTextBox.Margin = new System.Windows.Forms.Padding(5);
            this._searchTextBox.Name = "_searchTextBox";
            this._searchTextBox.Size = new System.Drawing.Size(256, 13);
            this._searchTextBox.TabIndex = 0;
            this._searchTextBox.TextKey = "";
            this._searchTextBox.TextChanged += new System.EventHandler(this.SearchTextBox_TextChanged);
            this._searchTextBox.Enter += new System.EventHandler(this.SearchTextBox_Enter);
            this._searchTextBox.Leave += new System.EventHandler(this.SearchTextBox_Leave);
            // _searchComboBox
            this._searchComboBox.BackColor = Color.White;
            this._searchComboBox.ControlCommandProcessor = null;
            this._searchComboBox.DisableCommand = false;
            this._searchComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._searchComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._searchComboBox.FlatBorderColor = System.Drawing.Color.Transparent;
            this._searchComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this._searchComboBox.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                8.25F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                (byte)(0)
            );
            this._searchComboBox.Location = new System.Drawing.Point(314, 0);
            this._searchComboBox.Margin = new System.Windows.Forms.Padding(0);
            this._searchComboBox.Name = "_searchComboBox";
            this._searchComboBox.Size = new System.Drawing.Size(180, 21);
            this._searchComboBox.TabIndex = 3;
            this._searchComboBox.TraceSerializingForSelectedItemsOnly = false;
            // CnSearchPanelVersion2
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.mTableLayoutPanel);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "CnSearchPanelVersion2";
            this.Size = new System.Drawing.Size(500, 26);
            this.mTableLayoutPanel.ResumeLayout(false);
            this.mTableLayoutPanel.PerformLayout();
            this.mCnPanel.ResumeLayout(false);
            this._tableLayoutPanel2.ResumeLayout(false);
            this._tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._searchComboBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

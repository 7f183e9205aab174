using System;

namespace dramevel.ip.bi.pioneer.controls.connections
{
    partial class CnLogonControlEx
    {
        private System.ComponentModel.IContainer components;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel mCenterPanel;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBox _passwordTextBox;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel _passwordLabel;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBox _userTextBox;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel _userLabel;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBox _clientTextBox;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel _clientLabel;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel _languageLabel;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBox _languageTextBox;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox _webServiceUrlComboBox;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel _webServiceUrlLabel;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox _systemComboBox;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel _systemLabel;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox _authenticationComboBox;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel _authenticationLabel;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox _singleSignOnCheckBox;
        private System.Windows.Forms.FlowLayoutPanel _bottomFlowLayoutPanel;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel _infoTextLabel;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnButton _okButton;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnButton _skipButton;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnButton _cancelButton;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnButton _optionsButton;
        private System.Windows.Forms.TableLayoutPanel _innerTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel _mainTableLayoutPanel;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel _topPanel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            mCenterPanel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
            _innerTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            _clientLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            _authenticationLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            _systemLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            _languageLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            _userLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            _passwordLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            _webServiceUrlComboBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox();
            _authenticationComboBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox();
            _userTextBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBox();
            _passwordTextBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBox();
            _languageTextBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBox();
            _systemComboBox = new CommonControls.CnComboBox();
            _webServiceUrlLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            _clientTextBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBox();
            _singleSignOnCheckBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
            _bottomFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            _optionsButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            _cancelButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            _skipButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            _okButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            _infoTextLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            _mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            _topPanel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
            _innerTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_webServiceUrlComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_authenticationComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_systemComboBox)).BeginInit();
            _bottomFlowLayoutPanel.SuspendLayout();
            _mainTableLayoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // mCenterPanel
            // 
            mCenterPanel.AutoSize = true;
            mCenterPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            mCenterPanel.Location = new System.Drawing.Point(1, 84);
            mCenterPanel.Name = "mCenterPanel";
            mCenterPanel.Size = new System.Drawing.Size(0, 0);
            mCenterPanel.TabIndex = 14;
            // 
            // _innerTableLayoutPanel
            // 
            _innerTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            _innerTableLayoutPanel.BackColor = System.Drawing.SystemColors.Window;
            _innerTableLayoutPanel.ColumnCount = 3;
            _innerTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            _innerTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _innerTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            _innerTableLayoutPanel.Controls.Add(_clientLabel, 0, 0);
            _innerTableLayoutPanel.Controls.Add(_authenticationLabel, 0, 6);
            _innerTableLayoutPanel.Controls.Add(_systemLabel, 0, 5);
            _innerTableLayoutPanel.Controls.Add(_languageLabel, 0, 3);
            _innerTableLayoutPanel.Controls.Add(_userLabel, 0, 1);
            _innerTableLayoutPanel.Controls.Add(_passwordLabel, 0, 2);
            _innerTableLayoutPanel.Controls.Add(_webServiceUrlComboBox, 2, 4);
            _innerTableLayoutPanel.Controls.Add(_authenticationComboBox, 2, 6);
            _innerTableLayoutPanel.Controls.Add(_userTextBox, 2, 1);
            _innerTableLayoutPanel.Controls.Add(_passwordTextBox, 2, 2);
            _innerTableLayoutPanel.Controls.Add(_languageTextBox, 2, 3);
            _innerTableLayoutPanel.Controls.Add(_systemComboBox, 2, 5);
            _innerTableLayoutPanel.Controls.Add(_webServiceUrlLabel, 0, 4);
            _innerTableLayoutPanel.Controls.Add(_clientTextBox, 2, 0);
            _innerTableLayoutPanel.Location = new System.Drawing.Point(0, 80);
            _innerTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            _innerTableLayoutPanel.Name = "_innerTableLayoutPanel";
            _innerTableLayoutPanel.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            _innerTableLayoutPanel.RowCount = 7;
            _innerTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _innerTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _innerTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _innerTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _innerTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _innerTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _innerTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _innerTableLayoutPanel.Size = new System.Drawing.Size(300, 185);
            _innerTableLayoutPanel.TabIndex = 1;
            // 
            // _clientLabel
            // 
            _clientLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            _clientLabel.AutoSize = true;
            _clientLabel.ImageListKey = "";
            _clientLabel.Location = new System.Drawing.Point(8, 6);
            _clientLabel.Name = "_clientLabel";
            _clientLabel.Size = new System.Drawing.Size(33, 13);
            _clientLabel.TabIndex = 0;
            _clientLabel.Text = "Client";
            _clientLabel.TextKey = "lbl.LogonClient";
            // 
            // _authenticationLabel
            // 
            _authenticationLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            _authenticationLabel.AutoSize = true;
            _authenticationLabel.ImageListKey = "";
            _authenticationLabel.Location = new System.Drawing.Point(8, 165);
            _authenticationLabel.Name = "_authenticationLabel";
            _authenticationLabel.Size = new System.Drawing.Size(75, 13);
            _authenticationLabel.TabIndex = 12;
            _authenticationLabel.Text = "Authentication";
            _authenticationLabel.TextKey = "lbl.LogonAuthentication";
            // 
            // _systemLabel
            // 
            _systemLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            _systemLabel.AutoSize = true;
            _systemLabel.ImageListKey = "";
            _systemLabel.Location = new System.Drawing.Point(8, 138);
            _systemLabel.Name = "_systemLabel";
            _systemLabel.Size = new System.Drawing.Size(41, 13);
            _systemLabel.TabIndex = 10;
            _systemLabel.Text = "System";
            _systemLabel.TextKey = "lbl.LogonSystem";
            // 
            // _languageLabel
            // 
            _languageLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            _languageLabel.AutoSize = true;
            _languageLabel.ImageListKey = "";
            _languageLabel.Location = new System.Drawing.Point(8, 84);
            _languageLabel.Name = "_languageLabel";
            _languageLabel.Size = new System.Drawing.Size(55, 13);
            _languageLabel.TabIndex = 6;
            _languageLabel.Text = "Language";
            _languageLabel.TextKey = "lbl.LogonLang";
            // 
            // _userLabel
            // 
            _userLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            _userLabel.AutoSize = true;
            _userLabel.ImageListKey = "";
            _userLabel.Location = new System.Drawing.Point(8, 32);
            _userLabel.Name = "_userLabel";
            _userLabel.Size = new System.Drawing.Size(29, 13);
            _userLabel.TabIndex = 2;
            _userLabel.Text = "User";
            _userLabel.TextKey = "lbl.LogonUser";
            // 
            // _passwordLabel
            // 
            _passwordLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            _passwordLabel.AutoSize = true;
            _passwordLabel.ImageListKey = "";
            _passwordLabel.Location = new System.Drawing.Point(8, 58);
            _passwordLabel.Name = "_passwordLabel";
            _passwordLabel.Size = new System.Drawing.Size(53, 13);
            _passwordLabel.TabIndex = 4;
            _passwordLabel.Text = "Password";
            _passwordLabel.TextKey = "lbl.LogonPassword";
            // 
            // _webServiceUrlComboBox
            // 
            _webServiceUrlComboBox.AccessibleRole = System.Windows.Forms.AccessibleRole.ComboBox;
            _webServiceUrlComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            _webServiceUrlComboBox.AutoCompleteMode = CommonControls.AutoCompleteMode.None;
            _webServiceUrlComboBox.ControlCommandProcessor = null;
            _webServiceUrlComboBox.DisableCommand = false;
            _webServiceUrlComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            _webServiceUrlComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            _webServiceUrlComboBox.Location = new System.Drawing.Point(128, 107);
            _webServiceUrlComboBox.Name = "_webServiceUrlComboBox";
            _webServiceUrlComboBox.Size = new System.Drawing.Size(238, 21);
            _webServiceUrlComboBox.TabIndex = 9;
            _webServiceUrlComboBox.TraceSerializingForSelectedItemsOnly = false;
            _webServiceUrlComboBox.TextChanged += this.WebServiceUrlComboBox_TextChanged;
            // 
            // _authenticationComboBox
            // 
            _authenticationComboBox.AccessibleRole = System.Windows.Forms.AccessibleRole.ComboBox;
            _authenticationComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            _authenticationComboBox.ControlCommandProcessor = null;
            _authenticationComboBox.DisableCommand = false;
            _authenticationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            _authenticationComboBox.Enabled = false;
            _authenticationComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            _authenticationComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            _authenticationComboBox.Location = new System.Drawing.Point(128, 161);
            _authenticationComboBox.Name = "_authenticationComboBox";
            _authenticationComboBox.Size = new System.Drawing.Size(238, 21);
            _authenticationComboBox.TabIndex = 13;
            _authenticationComboBox.TraceSerializingForSelectedItemsOnly = false;
            _authenticationComboBox.SelectedValueChanged += this.AuthenticationComboBox_SelectedValueChanged;
            // 
            // _userTextBox
            // 
            _userTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            _userTextBox.BorderColor = System.Drawing.Color.Empty;
            _userTextBox.Location = new System.Drawing.Point(128, 29);
            _userTextBox.Name = "_userTextBox";
            _userTextBox.Size = new System.Drawing.Size(238, 20);
            _userTextBox.TabIndex = 3;
            _userTextBox.TextKey = "";
            _userTextBox.OnPaste += OnPaste;
            _userTextBox.TextChanged += this.UserTextBox_TextChanged;
            // 
            // _passwordTextBox
            // 
            _passwordTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            _passwordTextBox.BorderColor = System.Drawing.Color.Empty;
            _passwordTextBox.Location = new System.Drawing.Point(128, 55);
            _passwordTextBox.Name = "_passwordTextBox";
            _passwordTextBox.PasswordChar = '*';
            _passwordTextBox.Size = new System.Drawing.Size(238, 20);
            _passwordTextBox.TabIndex = 5;
            _passwordTextBox.TextKey = "";
            _passwordTextBox.OnPaste += OnPaste;
            // 
            // _languageTextBox
            // 
            _languageTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            _languageTextBox.BorderColor = System.Drawing.Color.Empty;
            _languageTextBox.Location = new System.Drawing.Point(128, 81);
            _languageTextBox.MaxLength = 2;
            _languageTextBox.Name = "_languageTextBox";
            _languageTextBox.Size = new System.Drawing.Size(43, 20);
            _languageTextBox.TabIndex = 7;
            _languageTextBox.TextKey = "";
            // 
            // _systemComboBox
            // 
            _systemComboBox.AccessibleRole = System.Windows.Forms.AccessibleRole.ComboBox;
            _systemComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            _systemComboBox.ControlCommandProcessor = null;
            _systemComboBox.DisableCommand = false;
            _systemComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            _systemComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            _systemComboBox.Location = new System.Drawing.Point(128, 134);
            _systemComboBox.Name = "_systemComboBox";
            _systemComboBox.Size = new System.Drawing.Size(238, 21);
            _systemComboBox.TabIndex = 11;
            _systemComboBox.TraceSerializingForSelectedItemsOnly = false;
            // 
            // _webServiceUrlLabel
            // 
            _webServiceUrlLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            _webServiceUrlLabel.AutoSize = true;
            _webServiceUrlLabel.ImageListKey = "";
            _webServiceUrlLabel.Location = new System.Drawing.Point(8, 111);
            _webServiceUrlLabel.Name = "_webServiceUrlLabel";
            _webServiceUrlLabel.Size = new System.Drawing.Size(94, 13);
            _webServiceUrlLabel.TabIndex = 8;
            _webServiceUrlLabel.Text = "Web Service URL";
            _webServiceUrlLabel.TextKey = "lbl.LogonWebServiceUrl";
            // 
            // _clientTextBox
            // 
            _clientTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            _clientTextBox.BackColor = System.Drawing.SystemColors.Window;
            _clientTextBox.BorderColor = System.Drawing.Color.Empty;
            _clientTextBox.Location = new System.Drawing.Point(128, 3);
            _clientTextBox.MaxLength = 3;
            _clientTextBox.Name = "_clientTextBox";
            _clientTextBox.Size = new System.Drawing.Size(43, 20);
            _clientTextBox.TabIndex = 1;
            _clientTextBox.TextKey = "";
            _clientTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ClientTextBox_KeyDown);
            _clientTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ClientTextBox_KeyPress);
            // 
            // _singleSignOnCheckBox
            // 
            _singleSignOnCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            _singleSignOnCheckBox.AutoSize = true;
            _singleSignOnCheckBox.Location = new System.Drawing.Point(3, 268);
            _singleSignOnCheckBox.Name = "_singleSignOnCheckBox";
            _singleSignOnCheckBox.Size = new System.Drawing.Size(257, 17);
            _singleSignOnCheckBox.TabIndex = 2;
            _singleSignOnCheckBox.Text = "Enable Windows Active Directory Single Sign On";
            _singleSignOnCheckBox.TextKey = "chk.LogonSsl";
            _singleSignOnCheckBox.CheckedChanged += this.SingleSignOnCheckBox_CheckedChanged;
            // 
            // _bottomFlowLayoutPanel
            // 
            _bottomFlowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            _bottomFlowLayoutPanel.AutoSize = true;
            _bottomFlowLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            _bottomFlowLayoutPanel.Controls.Add(_optionsButton);
            _bottomFlowLayoutPanel.Controls.Add(_cancelButton);
            _bottomFlowLayoutPanel.Controls.Add(_skipButton);
            _bottomFlowLayoutPanel.Controls.Add(_okButton);
            _bottomFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            _bottomFlowLayoutPanel.Location = new System.Drawing.Point(84, 301);
            _bottomFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            _bottomFlowLayoutPanel.Name = "_bottomFlowLayoutPanel";
            _bottomFlowLayoutPanel.Padding = new System.Windows.Forms.Padding(2, 0, 2, 2);
            _bottomFlowLayoutPanel.Size = new System.Drawing.Size(316, 31);
            _bottomFlowLayoutPanel.TabIndex = 0;
            _bottomFlowLayoutPanel.WrapContents = false;
            // 
            // _optionsButton
            // 
            _optionsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            _optionsButton.AutoSize = true;
            _optionsButton.BorderColor = System.Drawing.Color.Empty;
            _optionsButton.ImageListKey = "";
            _optionsButton.Location = new System.Drawing.Point(237, 3);
            _optionsButton.Name = "_optionsButton";
            _optionsButton.Size = new System.Drawing.Size(72, 23);
            _optionsButton.TabIndex = 4;
            _optionsButton.Text = "Options";
            _optionsButton.TextKey = "btn.LogonOptions";
            _optionsButton.UseVisualStyleBackColor = true;
            _optionsButton.Click += this.OptionsButton_Click;
            // 
            // _cancelButton
            // 
            _cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            _cancelButton.AutoSize = true;
            _cancelButton.BorderColor = System.Drawing.Color.Empty;
            _cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            _cancelButton.ImageListKey = "";
            _cancelButton.Location = new System.Drawing.Point(159, 3);
            _cancelButton.Name = "_cancelButton";
            _cancelButton.Size = new System.Drawing.Size(72, 23);
            _cancelButton.TabIndex = 3;
            _cancelButton.Text = "Cancel";
            _cancelButton.TextKey = "btn.Cancel";
            _cancelButton.UseVisualStyleBackColor = true;
            _cancelButton.Click += this.CancelButton_Click;
            // 
            // _skipButton
            // 
            _skipButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            _skipButton.AutoSize = true;
            _skipButton.BorderColor = System.Drawing.Color.Empty;
            _skipButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            _skipButton.ImageListKey = "";
            _skipButton.Location = new System.Drawing.Point(81, 3);
            _skipButton.Name = "_skipButton";
            _skipButton.Size = new System.Drawing.Size(72, 23);
            _skipButton.TabIndex = 2;
            _skipButton.Text = "Skip";
            _skipButton.TextKey = "btn.logon.skip";
            _skipButton.UseVisualStyleBackColor = true;
            _skipButton.Click += this.SkipButton_Click;
            // 
            // _okButton
            // 
            _okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            _okButton.AutoSize = true;
            _okButton.BorderColor = System.Drawing.Color.Empty;
            _okButton.ImageListKey = "";
            _okButton.Location = new System.Drawing.Point(3, 3);
            _okButton.Name = "_okButton";
            _okButton.Size = new System.Drawing.Size(72, 23);
            _okButton.TabIndex = 1;
            _okButton.Text = "OK";
            _okButton.TextKey = "btn.Ok";
            _okButton.UseVisualStyleBackColor = true;
            _okButton.Click += this.OkButton_Click;
            // 
            // _infoTextLabel
            // 
            _infoTextLabel.AutoSize = true;
            _infoTextLabel.ImageListKey = "";
            _infoTextLabel.Location = new System.Drawing.Point(3, 288);
            _infoTextLabel.Name = "_infoTextLabel";
            _infoTextLabel.Size = new System.Drawing.Size(310, 13);
            _infoTextLabel.TabIndex = 3;
            _infoTextLabel.Text = "Checking availablility of SAP BusinessObjects BI platform system";
            _infoTextLabel.TextKey = "lbl.LogonValidating";
            // 
            // _mainTableLayoutPanel
            // 
            _mainTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            _mainTableLayoutPanel.BackColor = System.Drawing.SystemColors.Window;
            _mainTableLayoutPanel.ColumnCount = 1;
            _mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            _mainTableLayoutPanel.Controls.Add(_infoTextLabel, 0, 3);
            _mainTableLayoutPanel.Controls.Add(_topPanel, 0, 0);
            _mainTableLayoutPanel.Controls.Add(_innerTableLayoutPanel, 0, 1);
            _mainTableLayoutPanel.Controls.Add(_singleSignOnCheckBox, 0, 2);
            _mainTableLayoutPanel.Controls.Add(_bottomFlowLayoutPanel, 0, 4);
            _mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            _mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            _mainTableLayoutPanel.MinimumSize = new System.Drawing.Size(300, 100);
            _mainTableLayoutPanel.Name = "_mainTableLayoutPanel";
            _mainTableLayoutPanel.RowCount = 5;
            _mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _mainTableLayoutPanel.Size = new System.Drawing.Size(400, 300);
            _mainTableLayoutPanel.TabIndex = 1;
            // 
            // _topPanel
            // 
            _topPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            _topPanel.BackgroundImage = BiControls.Properties.Resources.AO_logo;
            _topPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            _topPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            _topPanel.Location = new System.Drawing.Point(0, 0);
            _topPanel.Margin = new System.Windows.Forms.Padding(0);
            _topPanel.Name = "_topPanel";
            _topPanel.Padding = new System.Windows.Forms.Padding(0, 0, 30, 0);
            _topPanel.Size = new System.Drawing.Size(400, 80);
            _topPanel.TabIndex = 0;
            // 
            // CnLogonControlEx
            // 
            AcceptButton = _okButton;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Window;
            CancelButton = _cancelButton;
            ClientSize = new System.Drawing.Size(498, 366);
            Controls.Add(_mainTableLayoutPanel);
            Controls.Add(mCenterPanel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CnLogonControlEx";
            Text = "Logon to System";
            TextKey = "tit.LogonEx";
            Load += this.CnLogonControl_Load;
            _innerTableLayoutPanel.ResumeLayout(false);
            _innerTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_webServiceUrlComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_authenticationComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_systemComboBox)).EndInit();
            _bottomFlowLayoutPanel.ResumeLayout(false);
            _bottomFlowLayoutPanel.PerformLayout();
            _mainTableLayoutPanel.ResumeLayout(false);
            _mainTableLayoutPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

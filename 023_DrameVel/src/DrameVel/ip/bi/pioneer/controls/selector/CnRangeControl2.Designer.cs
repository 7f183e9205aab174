using dramevel.ip.bi.pioneer.controls.CommonControls;

namespace dramevel.ip.bi.pioneer.controls.selector
{
    partial class CnRangeControl2
    {
        private System.ComponentModel.IContainer components;
        private CnButton mButtonAddMembers;
        private CnButton mClearMembersButton;
        private System.Windows.Forms.ToolTip mToolTip;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mButtonAddMembers = new CnButton();
            this.mClearMembersButton = new CnButton();
            this.mNameCaptionDropDownButton = new CnDropDownButton();
            this.mNameCaptionAttributeMenuStrip = new CnSelectorTextKeyAttributeMenuStrip(this.components, false, true, false);
            this.SuspendLayout();
            // 
            // mButtonAddMembers
            // 
            this.mButtonAddMembers.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.mButtonAddMembers.AutoSize = true;
            this.mButtonAddMembers.BackColor = System.Drawing.SystemColors.Control;
            this.mButtonAddMembers.BorderColor = System.Drawing.Color.Empty;
            this.mButtonAddMembers.ImageListKey = "Selector.valueHelp";
            this.mButtonAddMembers.Location = new System.Drawing.Point(254, 10);
            this.mButtonAddMembers.Name = "mButtonAddMembers";
            this.mButtonAddMembers.Size = new System.Drawing.Size(33, 23);
            this.mButtonAddMembers.TabIndex = 1;
            this.mButtonAddMembers.TextKey = "";
            this.mToolTip.SetToolTip(this.mButtonAddMembers, "Add Member");
            this.mButtonAddMembers.UseVisualStyleBackColor = true;
            this.mButtonAddMembers.Click += new System.EventHandler(this.mButtonAddMembers_Click);
            // 
            // mClearMembersButton
            // 
            this.mClearMembersButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.mClearMembersButton.AutoSize = true;
            this.mClearMembersButton.BorderColor = System.Drawing.Color.Empty;
            this.mClearMembersButton.ImageListKey = "PromptsDialog_Delete";
            this.mClearMembersButton.Location = new System.Drawing.Point(292, 10);
            this.mClearMembersButton.Name = "mClearMembersButton";
            this.mClearMembersButton.Size = new System.Drawing.Size(23, 23);
            this.mClearMembersButton.TabIndex = 2;
            this.mClearMembersButton.TextKey = "";
            this.mClearMembersButton.UseVisualStyleBackColor = true;
            this.mClearMembersButton.Click += new System.EventHandler(this.mClearMembersButton_Click);
            // 
            // mNameCaptionDropDownButton
            // 
            this.mNameCaptionDropDownButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.mNameCaptionDropDownButton.ArrowEnabled = true;
            this.mNameCaptionDropDownButton.AutoSize = true;
            this.mNameCaptionDropDownButton.ContextMenuStrip = this.mNameCaptionAttributeMenuStrip;
            this.mNameCaptionDropDownButton.ControlCommandProcessor = null;
            this.mNameCaptionDropDownButton.ImageListKey = "";
            this.mNameCaptionDropDownButton.Location = new System.Drawing.Point(3, -27);
            this.mNameCaptionDropDownButton.MaximumSize = new System.Drawing.Size(0, 23);
            this.mNameCaptionDropDownButton.Name = "mNameCaptionDropDownButton";
            this.mNameCaptionDropDownButton.Size = new System.Drawing.Size(111, 23);
            this.mNameCaptionDropDownButton.SplitMenuStrip = this.mNameCaptionAttributeMenuStrip;
            this.mNameCaptionDropDownButton.TabIndex = 0;
            this.mNameCaptionDropDownButton.Text = "Display";
            this.mNameCaptionDropDownButton.TextKey = "mnh.selector.Display";
            this.mNameCaptionDropDownButton.UseVisualStyleBackColor = true;
            // 
            // mNameCaptionAttributeMenuStrip
            // 
            this.mNameCaptionAttributeMenuStrip.Characteristic = null;
            this.mNameCaptionAttributeMenuStrip.ControlCommandProcessor = null;
            this.mNameCaptionAttributeMenuStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.mNameCaptionAttributeMenuStrip.Name = "mNameCaptionAttributeMenuStrip";
            this.mNameCaptionAttributeMenuStrip.ParentInfoVisible = false;
            this.mNameCaptionAttributeMenuStrip.Size = new System.Drawing.Size(61, 4);
            this.mNameCaptionAttributeMenuStrip.Text = "";
            // 
            // CnRangeControl2
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.mClearMembersButton);
            this.Controls.Add(this.mButtonAddMembers);
            this.Controls.Add(this.mNameCaptionDropDownButton);
            this.MinimumSize = new System.Drawing.Size(320, 35);
            this.Name = "CnRangeControl2";
            this.Size = new System.Drawing.Size(320, 35);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

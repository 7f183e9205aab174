namespace dramevel.ip.bi.pioneer.excel.controls.structurepane
{
   partial class EaWorkbookGeneralPropertiesControl
   {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;
      private dramevel.ip.bi.pioneer.controls.CommonControls.CnGroupBox mGeneralGroupBox;
      private dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox mStorePromptsInWbCheckBox;
      private dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox mCleanseWorkbookCheckBox;
      private dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox mMergeVariablesCheckBox;
      private dramevel.ip.bi.pioneer.controls.CommonControls.CnGroupBox mRefreshBehaviorGroupBox;
      private dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox mRefreshOnOpenCheckBox;
      private dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox mForcePromptCheckBox;
      private dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel mSubsequentRefreshLabel;
      private dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox mSubsequentialRefreshBehaviorComboBox;
      private dramevel.ip.bi.pioneer.controls.CommonControls.CnPropertyView mNameView;
      private System.Windows.Forms.ToolTip _toolTip;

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
         this.components = new System.ComponentModel.Container();
         this.mGeneralGroupBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnGroupBox();
         this.mStorePromptsInWbCheckBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
         this.mCleanseWorkbookCheckBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
         this.mMergeVariablesCheckBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
         this.mRefreshBehaviorGroupBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnGroupBox();
         this.mRefreshOnOpenCheckBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
         this.mForcePromptCheckBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
         this.mSubsequentRefreshLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
         this.mSubsequentialRefreshBehaviorComboBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox();
         this.mNameView = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPropertyView();
         this._toolTip = new System.Windows.Forms.ToolTip(this.components);
         this.mGeneralGroupBox.SuspendLayout();
         this.mRefreshBehaviorGroupBox.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mSubsequentialRefreshBehaviorComboBox)).BeginInit();
         this.SuspendLayout();
         // 
         // mGeneralGroupBox
         // 
         this.mGeneralGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.mGeneralGroupBox.Controls.Add(this.mStorePromptsInWbCheckBox);
         this.mGeneralGroupBox.Controls.Add(this.mCleanseWorkbookCheckBox);
         this.mGeneralGroupBox.Controls.Add(this.mMergeVariablesCheckBox);
         this.mGeneralGroupBox.Location = new System.Drawing.Point(5, 182);
         this.mGeneralGroupBox.Name = "mGeneralGroupBox";
         this.mGeneralGroupBox.Size = new System.Drawing.Size(203, 92);
         this.mGeneralGroupBox.TabIndex = 8;
         this.mGeneralGroupBox.TabStop = false;
         this.mGeneralGroupBox.Text = "General";
         this.mGeneralGroupBox.TextKey = "lbl.wbSet.general";
         // 
         // mStorePromptsInWbCheckBox
         // 
         this.mStorePromptsInWbCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.mStorePromptsInWbCheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
         this.mStorePromptsInWbCheckBox.Location = new System.Drawing.Point(7, 19);
         this.mStorePromptsInWbCheckBox.Margin = new System.Windows.Forms.Padding(0);
         this.mStorePromptsInWbCheckBox.Name = "mStorePromptsInWbCheckBox";
         this.mStorePromptsInWbCheckBox.Size = new System.Drawing.Size(168, 17);
         this.mStorePromptsInWbCheckBox.TabIndex = 3;
         this.mStorePromptsInWbCheckBox.Text = "Store Prompts with Workbook";
         this.mStorePromptsInWbCheckBox.TextKey = "chk.wbSet.storePromptWb";
         this.mStorePromptsInWbCheckBox.UseVisualStyleBackColor = true;
         this.mStorePromptsInWbCheckBox.CheckedChanged += new System.EventHandler(this.EhStorePromptsInWbCheckBox_CheckedChanged);
         // 
         // mCleanseWorkbookCheckBox
         // 
         this.mCleanseWorkbookCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.mCleanseWorkbookCheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
         this.mCleanseWorkbookCheckBox.Location = new System.Drawing.Point(7, 42);
         this.mCleanseWorkbookCheckBox.Margin = new System.Windows.Forms.Padding(0);
         this.mCleanseWorkbookCheckBox.Name = "mCleanseWorkbookCheckBox";
         this.mCleanseWorkbookCheckBox.Size = new System.Drawing.Size(168, 17);
         this.mCleanseWorkbookCheckBox.TabIndex = 4;
         this.mCleanseWorkbookCheckBox.Text = "Remove Data before Saving";
         this.mCleanseWorkbookCheckBox.TextKey = "chk.wbSet.cleanseWB";
         this.mCleanseWorkbookCheckBox.UseVisualStyleBackColor = true;
         this.mCleanseWorkbookCheckBox.CheckedChanged += new System.EventHandler(this.EhCleanseWbCheckBox_CheckedChanged);
         // 
         // mMergeVariablesCheckBox
         // 
         this.mMergeVariablesCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.mMergeVariablesCheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
         this.mMergeVariablesCheckBox.Location = new System.Drawing.Point(7, 65);
         this.mMergeVariablesCheckBox.Margin = new System.Windows.Forms.Padding(0);
         this.mMergeVariablesCheckBox.Name = "mMergeVariablesCheckBox";
         this.mMergeVariablesCheckBox.Size = new System.Drawing.Size(168, 17);
         this.mMergeVariablesCheckBox.TabIndex = 5;
         this.mMergeVariablesCheckBox.Text = "Merge Variables";
         this.mMergeVariablesCheckBox.TextKey = "chk.wbSet.mergeVars";
         this.mMergeVariablesCheckBox.UseVisualStyleBackColor = true;
         this.mMergeVariablesCheckBox.CheckedChanged += new System.EventHandler(this.EhMergeVariablesCheckBox_CheckedChanged);
         // 
         // mRefreshBehaviorGroupBox
         // 
         this.mRefreshBehaviorGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.mRefreshBehaviorGroupBox.Controls.Add(this.mRefreshOnOpenCheckBox);
         this.mRefreshBehaviorGroupBox.Controls.Add(this.mForcePromptCheckBox);
         this.mRefreshBehaviorGroupBox.Controls.Add(this.mSubsequentRefreshLabel);
         this.mRefreshBehaviorGroupBox.Controls.Add(this.mSubsequentialRefreshBehaviorComboBox);
         this.mRefreshBehaviorGroupBox.Location = new System.Drawing.Point(5, 53);
         this.mRefreshBehaviorGroupBox.Name = "mRefreshBehaviorGroupBox";
         this.mRefreshBehaviorGroupBox.Padding = new System.Windows.Forms.Padding(5, 5, 3, 3);
         this.mRefreshBehaviorGroupBox.Size = new System.Drawing.Size(203, 121);
         this.mRefreshBehaviorGroupBox.TabIndex = 7;
         this.mRefreshBehaviorGroupBox.TabStop = false;
         this.mRefreshBehaviorGroupBox.Text = "Refresh Behavior";
         this.mRefreshBehaviorGroupBox.TextKey = "grp.wbSet.refreshBehavior";
         // 
         // mRefreshOnOpenCheckBox
         // 
         this.mRefreshOnOpenCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.mRefreshOnOpenCheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
         this.mRefreshOnOpenCheckBox.Location = new System.Drawing.Point(7, 19);
         this.mRefreshOnOpenCheckBox.Margin = new System.Windows.Forms.Padding(0);
         this.mRefreshOnOpenCheckBox.Name = "mRefreshOnOpenCheckBox";
         this.mRefreshOnOpenCheckBox.Size = new System.Drawing.Size(173, 17);
         this.mRefreshOnOpenCheckBox.TabIndex = 1;
         this.mRefreshOnOpenCheckBox.Text = "Refresh Workbook on Open";
         this.mRefreshOnOpenCheckBox.TextKey = "chk.wbSet.RefreshOpen";
         this.mRefreshOnOpenCheckBox.UseVisualStyleBackColor = true;
         this.mRefreshOnOpenCheckBox.CheckedChanged += new System.EventHandler(this.EhRefreshOnOpenCheckBox_CheckedChanged);
         // 
         // mForcePromptCheckBox
         // 
         this.mForcePromptCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.mForcePromptCheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
         this.mForcePromptCheckBox.Location = new System.Drawing.Point(7, 42);
         this.mForcePromptCheckBox.Margin = new System.Windows.Forms.Padding(0);
         this.mForcePromptCheckBox.Name = "mForcePromptCheckBox";
         this.mForcePromptCheckBox.Size = new System.Drawing.Size(173, 17);
         this.mForcePromptCheckBox.TabIndex = 2;
         this.mForcePromptCheckBox.Text = "Force Prompt on Initial Refresh";
         this.mForcePromptCheckBox.TextKey = "chk.wbSet.showPrompt";
         this.mForcePromptCheckBox.UseVisualStyleBackColor = true;
         this.mForcePromptCheckBox.CheckedChanged += new System.EventHandler(this.EhForcePromptCheckBox_CheckedChanged);
         // 
         // mSubsequentRefreshLabel
         // 
         this.mSubsequentRefreshLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.mSubsequentRefreshLabel.AutoSize = true;
         this.mSubsequentRefreshLabel.ForeColor = System.Drawing.SystemColors.WindowText;
         this.mSubsequentRefreshLabel.ImageListKey = null;
         this.mSubsequentRefreshLabel.Location = new System.Drawing.Point(4, 67);
         this.mSubsequentRefreshLabel.Name = "mSubsequentRefreshLabel";
         this.mSubsequentRefreshLabel.Size = new System.Drawing.Size(104, 13);
         this.mSubsequentRefreshLabel.TabIndex = 7;
         this.mSubsequentRefreshLabel.Text = "Subsequent Refresh";
         this.mSubsequentRefreshLabel.TextKey = "lbl.wbSet.subsequentRefresh";
         // 
         // mSubsequentialRefreshBehaviorComboBox
         // 
         this.mSubsequentialRefreshBehaviorComboBox.AccessibleRole = System.Windows.Forms.AccessibleRole.ComboBox;
         this.mSubsequentialRefreshBehaviorComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.mSubsequentialRefreshBehaviorComboBox.ControlCommandProcessor = null;
         this.mSubsequentialRefreshBehaviorComboBox.DisableCommand = false;
         this.mSubsequentialRefreshBehaviorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mSubsequentialRefreshBehaviorComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mSubsequentialRefreshBehaviorComboBox.Location = new System.Drawing.Point(7, 87);
         this.mSubsequentialRefreshBehaviorComboBox.Name = "mSubsequentialRefreshBehaviorComboBox";
         this.mSubsequentialRefreshBehaviorComboBox.Size = new System.Drawing.Size(187, 21);
         this.mSubsequentialRefreshBehaviorComboBox.TabIndex = 8;
         this.mSubsequentialRefreshBehaviorComboBox.TraceSerializingForSelectedItemsOnly = false;
         this.mSubsequentialRefreshBehaviorComboBox.SelectedIndexChanged += new System.EventHandler(this.mSubsequentialRefreshBehaviorComboBox_SelectedIndexChanged);
         // 
         // mNameView
         // 
         this.mNameView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.mNameView.HeaderTextKey = "lbl.OpQMoreBwName";
         this.mNameView.Location = new System.Drawing.Point(5, 5);
         this.mNameView.Margin = new System.Windows.Forms.Padding(0);
         this.mNameView.Name = "mNameView";
         this.mNameView.Size = new System.Drawing.Size(198, 30);
         this.mNameView.TabIndex = 0;
         // 
         // EaWorkbookGeneralPropertiesControl
         // 
         this.AutoScroll = true;
         this.BackColor = System.Drawing.Color.Transparent;
         this.Controls.Add(this.mGeneralGroupBox);
         this.Controls.Add(this.mRefreshBehaviorGroupBox);
         this.Controls.Add(this.mNameView);
         this.Margin = new System.Windows.Forms.Padding(0);
         this.Name = "EaWorkbookGeneralPropertiesControl";
         this.Size = new System.Drawing.Size(213, 400);
         this.mGeneralGroupBox.ResumeLayout(false);
         this.mRefreshBehaviorGroupBox.ResumeLayout(false);
         this.mRefreshBehaviorGroupBox.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mSubsequentialRefreshBehaviorComboBox)).EndInit();
         this.ResumeLayout(false);

      }

      #endregion
   }
}

using dramevel.ip.bi.pioneer.common.utils;
namespace dramevel.ip.bi.pioneer.excel.controls.structurepane
{
        partial class EaWorkbookPlanningPropertiesControl
        {
                #region Component Designer generated code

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

                private void InitializeComponent()
                {
                        components = new System.ComponentModel.Container();
                        mToolTip = new System.Windows.Forms.ToolTip(components);
                        pnlRefreshPlanningObjects = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
                        mRefreshPlanningObjectsOnRefreshAllCheckbox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
                        pnlSwitchAllDataSources = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
                        mPlanningModeCheckbox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox();
                        pnlCellLockingAndPlanningModel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
                        cnBtnDeleteModel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
                        cnBtnSelectModel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
                        cnTxtbModelName = new dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBox();
                        mCellLockingComboBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCommandComboBox();
                        mCellLockingLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
                        mPlanningModelLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
                        pnlSystemWriteback = new dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel();
                        mPlanSystemComboBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnCommandComboBox();
                        mPlanSystemLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
                        pnlRefreshPlanningObjects.SuspendLayout();
                        pnlSwitchAllDataSources.SuspendLayout();
                        pnlCellLockingAndPlanningModel.SuspendLayout();
                        ((System.ComponentModel.ISupportInitialize)(this.mCellLockingComboBox)).BeginInit();
                        pnlSystemWriteback.SuspendLayout();
                        ((System.ComponentModel.ISupportInitialize)(this.mPlanSystemComboBox)).BeginInit();
                        this.SuspendLayout();
                        this.pnlRefreshPlanningObjects.Controls.Add(this.mRefreshPlanningObjectsOnRefreshAllCheckbox);
                        this.pnlRefreshPlanningObjects.Dock = System.Windows.Forms.DockStyle.Top;
                        this.pnlRefreshPlanningObjects.Location = new System.Drawing.Point(0, 205);
                        this.pnlRefreshPlanningObjects.Name = "pnlRefreshPlanningObjects";
                        this.pnlRefreshPlanningObjects.Size = new System.Drawing.Size(200, 41);
                        this.pnlRefreshPlanningObjects.TabIndex = 14;
                        // 
                        // mRefreshPlanningObjectsOnRefreshAllCheckbox
                        // 
                        this.mRefreshPlanningObjectsOnRefreshAllCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                                | System.Windows.Forms.AnchorStyles.Right)));
                        this.mRefreshPlanningObjectsOnRefreshAllCheckbox.ForeColor = System.Drawing.SystemColors.WindowText;
                        this.mRefreshPlanningObjectsOnRefreshAllCheckbox.Location = new System.Drawing.Point(3, 6);
                        this.mRefreshPlanningObjectsOnRefreshAllCheckbox.Name = "mRefreshPlanningObjectsOnRefreshAllCheckbox";
                        this.mRefreshPlanningObjectsOnRefreshAllCheckbox.Size = new System.Drawing.Size(146, 17);
                        this.mRefreshPlanningObjectsOnRefreshAllCheckbox.TabIndex = 10;
                        this.mRefreshPlanningObjectsOnRefreshAllCheckbox.Text = "Refresh Planning Objects on Refresh All";
                        this.mRefreshPlanningObjectsOnRefreshAllCheckbox.TextKey = "chk.plan.RefreshPoOnRefreshAll";
                        this.mRefreshPlanningObjectsOnRefreshAllCheckbox.UseVisualStyleBackColor = true;
                        this.mRefreshPlanningObjectsOnRefreshAllCheckbox.CheckedChanged += new System.EventHandler(this.RefreshPlanningObjectsOnRefreshAllCheckbox_CheckedChanged);
                        // 
                        // pnlSwitchAllDataSources
                        // 
                        this.pnlSwitchAllDataSources.Controls.Add(this.mPlanningModeCheckbox);
                        this.pnlSwitchAllDataSources.Dock = System.Windows.Forms.DockStyle.Top;
                        this.pnlSwitchAllDataSources.Location = new System.Drawing.Point(0, 173);
                        this.pnlSwitchAllDataSources.Name = "pnlSwitchAllDataSources";
                        this.pnlSwitchAllDataSources.Size = new System.Drawing.Size(200, 32);
                        this.pnlSwitchAllDataSources.TabIndex = 13;
                        // 
                        // mPlanningModeCheckbox
                        // 
                        this.mPlanningModeCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                                | System.Windows.Forms.AnchorStyles.Right)));
                        this.mPlanningModeCheckbox.ForeColor = System.Drawing.SystemColors.WindowText;
                        this.mPlanningModeCheckbox.Location = new System.Drawing.Point(3, 10);
                        this.mPlanningModeCheckbox.Name = "mPlanningModeCheckbox";
                        this.mPlanningModeCheckbox.Size = new System.Drawing.Size(146, 17);
                        this.mPlanningModeCheckbox.TabIndex = 10;
                        this.mPlanningModeCheckbox.Text = "Switch all Data Sources to Change Mode for Initial Refresh";
                        this.mPlanningModeCheckbox.TextKey = "chk.wbSet.changePlanningMode";
                        this.mPlanningModeCheckbox.UseVisualStyleBackColor = true;
                        this.mPlanningModeCheckbox.CheckedChanged += new System.EventHandler(this.EhPlanningMode_CheckedChanged);
                        // 
                        // pnlCellLockingAndPlanningModel
                        // 
                        this.pnlCellLockingAndPlanningModel.Controls.Add(this.cnBtnDeleteModel);
                        this.pnlCellLockingAndPlanningModel.Controls.Add(this.cnBtnSelectModel);
                        this.pnlCellLockingAndPlanningModel.Controls.Add(this.cnTxtbModelName);
                        this.pnlCellLockingAndPlanningModel.Controls.Add(this.mCellLockingComboBox);
                        this.pnlCellLockingAndPlanningModel.Controls.Add(this.mCellLockingLabel);
                        this.pnlCellLockingAndPlanningModel.Controls.Add(this.mPlanningModelLabel);
                        this.pnlCellLockingAndPlanningModel.Dock = System.Windows.Forms.DockStyle.Top;
                        this.pnlCellLockingAndPlanningModel.Location = new System.Drawing.Point(0, 60);
                        this.pnlCellLockingAndPlanningModel.Name = "pnlCellLockingAndPlanningModel";
                        this.pnlCellLockingAndPlanningModel.Size = new System.Drawing.Size(200, 113);
                        this.pnlCellLockingAndPlanningModel.TabIndex = 12;
                        // 
                        // cnBtnDeleteModel
                        // 
                        this.cnBtnDeleteModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                        this.cnBtnDeleteModel.BorderColor = System.Drawing.Color.Empty;
                        this.cnBtnDeleteModel.ImageListKey = "General_Del_red";
                        this.cnBtnDeleteModel.Location = new System.Drawing.Point(167, 76);
                        this.cnBtnDeleteModel.Name = "cnBtnDeleteModel";
                        this.cnBtnDeleteModel.Size = new System.Drawing.Size(24, 24);
                        this.cnBtnDeleteModel.TabIndex = 14;
                        this.cnBtnDeleteModel.TextKey = "";
                        this.cnBtnDeleteModel.UseVisualStyleBackColor = true;
                        this.cnBtnDeleteModel.Click += new System.EventHandler(this.cnBtnDeleteModel_Click);
                        // 
                        // cnBtnSelectModel
                        // 
                        this.cnBtnSelectModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                        this.cnBtnSelectModel.BorderColor = System.Drawing.Color.Empty;
                        this.cnBtnSelectModel.ImageListKey = "StructurePane_AddModel";
                        this.cnBtnSelectModel.Location = new System.Drawing.Point(140, 76);
                        this.cnBtnSelectModel.Name = "cnBtnSelectModel";
                        this.cnBtnSelectModel.Size = new System.Drawing.Size(24, 24);
                        this.cnBtnSelectModel.TabIndex = 13;
                        this.cnBtnSelectModel.TextKey = "";
                        this.cnBtnSelectModel.UseVisualStyleBackColor = true;
                        this.cnBtnSelectModel.Click += new System.EventHandler(this.cnBtnSelectModel_Click);
                        // 
                        // cnTxtbModelName
                        // 
                        this.cnTxtbModelName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                                | System.Windows.Forms.AnchorStyles.Right)));
                        this.cnTxtbModelName.BorderColor = System.Drawing.Color.Empty;
                        this.cnTxtbModelName.Location = new System.Drawing.Point(3, 80);
                        this.cnTxtbModelName.Name = "cnTxtbModelName";
                        this.cnTxtbModelName.ReadOnly = true;
                        this.cnTxtbModelName.Size = new System.Drawing.Size(131, 20);
                        this.cnTxtbModelName.TabIndex = 12;
                        this.cnTxtbModelName.TextKey = "";
                        // 
                        // mCellLockingComboBox
                        // 
                        this.mCellLockingComboBox.AccessibleRole = System.Windows.Forms.AccessibleRole.ComboBox;
                        this.mCellLockingComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                                | System.Windows.Forms.AnchorStyles.Right)));
                        this.mCellLockingComboBox.ControlCommandProcessor = null;
                        this.mCellLockingComboBox.DisableCommand = false;
                        this.mCellLockingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                        this.mCellLockingComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        this.mCellLockingComboBox.Location = new System.Drawing.Point(3, 21);
                        this.mCellLockingComboBox.MaxDropDownItems = 100;
                        this.mCellLockingComboBox.Name = "mCellLockingComboBox";
                        this.mCellLockingComboBox.Property = null;
                        this.mCellLockingComboBox.Size = new System.Drawing.Size(189, 21);
                        this.mCellLockingComboBox.TabIndex = 10;
                        this.mCellLockingComboBox.TraceSerializingForSelectedItemsOnly = false;
                        this.mCellLockingComboBox.UseWaitCursorEnum = dramevel.ip.bi.pioneer.common.cursor.CoUseWaitCursorEnum.WhenCallback0;
                        // 
                        // mCellLockingLabel
                        // 
                        this.mCellLockingLabel.AutoSize = true;
                        this.mCellLockingLabel.ForeColor = System.Drawing.SystemColors.WindowText;
                        this.mCellLockingLabel.ImageListKey = "";
                        this.mCellLockingLabel.Location = new System.Drawing.Point(3, 3);
                        this.mCellLockingLabel.Name = "mCellLockingLabel";
                        this.mCellLockingLabel.Size = new System.Drawing.Size(65, 13);
                        this.mCellLockingLabel.TabIndex = 9;
                        this.mCellLockingLabel.Text = "Cell Locking";
                        this.mCellLockingLabel.TextKey = "lbl.CellLocking";
                        // 
                        // mPlanningModelLabel
                        // 
                        this.mPlanningModelLabel.AutoSize = true;
                        this.mPlanningModelLabel.ForeColor = System.Drawing.SystemColors.WindowText;
                        this.mPlanningModelLabel.ImageListKey = "";
                        this.mPlanningModelLabel.Location = new System.Drawing.Point(3, 59);
                        this.mPlanningModelLabel.Name = "mPlanningModelLabel";
                        this.mPlanningModelLabel.Size = new System.Drawing.Size(80, 13);
                        this.mPlanningModelLabel.TabIndex = 11;
                        this.mPlanningModelLabel.Text = "Planning Model";
                        this.mPlanningModelLabel.TextKey = "lbl.PlanningModel";
                        // 
                        // pnlSystemWriteback
                        // 
                        this.pnlSystemWriteback.Controls.Add(this.mPlanSystemComboBox);
                        this.pnlSystemWriteback.Controls.Add(this.mPlanSystemLabel);
                        this.pnlSystemWriteback.Dock = System.Windows.Forms.DockStyle.Top;
                        this.pnlSystemWriteback.Location = new System.Drawing.Point(0, 0);
                        this.pnlSystemWriteback.Name = "pnlSystemWriteback";
                        this.pnlSystemWriteback.Size = new System.Drawing.Size(200, 60);
                        this.pnlSystemWriteback.TabIndex = 11;
                        // 
                        // mPlanSystemComboBox
                        // 
                        this.mPlanSystemComboBox.AccessibleRole = System.Windows.Forms.AccessibleRole.ComboBox;
                        this.mPlanSystemComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                                | System.Windows.Forms.AnchorStyles.Right)));
                        this.mPlanSystemComboBox.ControlCommandProcessor = null;
                        this.mPlanSystemComboBox.DisableCommand = false;
                        this.mPlanSystemComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                        this.mPlanSystemComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        this.mPlanSystemComboBox.Location = new System.Drawing.Point(3, 24);
                        this.mPlanSystemComboBox.MaxDropDownItems = 100;
                        this.mPlanSystemComboBox.Name = "mPlanSystemComboBox";
                        this.mPlanSystemComboBox.Property = null;
                        this.mPlanSystemComboBox.Size = new System.Drawing.Size(194, 21);
                        this.mPlanSystemComboBox.TabIndex = 4;
                        this.mPlanSystemComboBox.TraceSerializingForSelectedItemsOnly = false;
                        this.mPlanSystemComboBox.UseWaitCursorEnum = dramevel.ip.bi.pioneer.common.cursor.CoUseWaitCursorEnum.WhenCallback0;
                        // 
                        // mPlanSystemLabel
                        // 
                        this.mPlanSystemLabel.AutoSize = true;
                        this.mPlanSystemLabel.ForeColor = System.Drawing.SystemColors.WindowText;
                        this.mPlanSystemLabel.ImageListKey = "";
                        this.mPlanSystemLabel.Location = new System.Drawing.Point(3, 6);
                        this.mPlanSystemLabel.Name = "mPlanSystemLabel";
                        this.mPlanSystemLabel.Size = new System.Drawing.Size(138, 13);
                        this.mPlanSystemLabel.TabIndex = 3;
                        this.mPlanSystemLabel.Text = "System for Data Write Back";
                        this.mPlanSystemLabel.TextKey = "lbl.PlanningSystem";
                        // 
                        // EaWorkbookPlanningPropertiesControl
                        // 
                        this.AutoScroll = true;
                        this.BackColor = System.Drawing.Color.Transparent;
                        this.Controls.Add(this.pnlRefreshPlanningObjects);
                        this.Controls.Add(this.pnlSwitchAllDataSources);
                        this.Controls.Add(this.pnlCellLockingAndPlanningModel);
                        this.Controls.Add(this.pnlSystemWriteback);
                        this.Margin = new System.Windows.Forms.Padding(0);
                        this.Name = "EaWorkbookPlanningPropertiesControl";
                        this.Size = new System.Drawing.Size(200, 400);
                        this.pnlRefreshPlanningObjects.ResumeLayout(false);
                        this.pnlSwitchAllDataSources.ResumeLayout(false);
                        this.pnlCellLockingAndPlanningModel.ResumeLayout(false);
                        this.pnlCellLockingAndPlanningModel.PerformLayout();
                        ((System.ComponentModel.ISupportInitialize)(this.mCellLockingComboBox)).EndInit();
                        this.pnlSystemWriteback.ResumeLayout(false);
                        this.pnlSystemWriteback.PerformLayout();
                        ((System.ComponentModel.ISupportInitialize)(this.mPlanSystemComboBox)).EndInit();
                        this.ResumeLayout(false);

                }

                #endregion

                private System.ComponentModel.IContainer components;
                private dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox mRefreshPlanningObjectsOnRefreshAllCheckbox;
                private System.Windows.Forms.ToolTip mToolTip;
                private dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel pnlSystemWriteback;
                private dramevel.ip.bi.pioneer.controls.CommonControls.CnCommandComboBox mPlanSystemComboBox;
                private dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel mPlanSystemLabel;
                private dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel pnlCellLockingAndPlanningModel;
                private dramevel.ip.bi.pioneer.controls.CommonControls.CnButton cnBtnDeleteModel;
                private dramevel.ip.bi.pioneer.controls.CommonControls.CnButton cnBtnSelectModel;
                private dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBox cnTxtbModelName;
                private dramevel.ip.bi.pioneer.controls.CommonControls.CnCommandComboBox mCellLockingComboBox;
                private dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel mCellLockingLabel;
                private dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel mPlanningModelLabel;
                private dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel pnlSwitchAllDataSources;
                private dramevel.ip.bi.pioneer.controls.CommonControls.CnCheckBox mPlanningModeCheckbox;
                private dramevel.ip.bi.pioneer.controls.CommonControls.CnPanel pnlRefreshPlanningObjects;
        }
}

/*
 * Shows a dialog where the user picks one system to replace and one system to replace it with,
 * from two lists supplied by the caller. The constructor keeps both lists and fills each drop-down
 * with one entry per system, in list order, so a combo box's selected index is also that system's
 * position in its list. SourceSystem and TargetSystem turn the current selections back into list
 * entries. OK and Cancel set the dialog result and close the form, and the caller then reads the
 * two properties.
 */
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.controls.connections
{
    /// <summary>
    /// class for replacing <b>source system</b> by <b>target system</b>
    /// </summary>
    public class CnMigrationWizardDialog : UIFramework.CnBaseDialog
    {
        #region fields
        /// <summary>
        /// Kept in the same order as the source combo box items, so an item index can be used
        /// directly as a list index.
        /// </summary>
        List<ISystemInfo> mSourceSystems;
        List<ISystemInfo> mTargetSystems;
        System.ComponentModel.IContainer components;
        CnComboBox mSourceComboBox;
        CnLabel mLblReplaceBy;
        CnComboBox mTargetComboBox;
        CnButton mOkButton;
        CnButton mCancelButton;
        private CnLabel mLblReplFrom;
        #endregion fields

        #region properties
        /// <summary>
        /// source system
        /// </summary>
        public ISystemInfo SourceSystem
        {
            get
            {
                // SelectedIndex is -1 when nothing is selected, for example when the list was null
                // or empty, and then the property returns null.
                if(mSourceComboBox.SelectedIndex >= 0)
                {
                    // Example: if the second item is selected, index 1 returns the second system
                    // in the list passed to the constructor.
                    return mSourceSystems[mSourceComboBox.SelectedIndex];
                }

                return null;
            }
        }
        /// <summary>
        /// target system
        /// </summary>
        public ISystemInfo TargetSystem
        {
            get
            {
                if(mTargetComboBox.SelectedIndex >= 0)
                {
                    return mTargetSystems[mTargetComboBox.SelectedIndex];
                }

                return null;
            }
        }
        #endregion properties

        #region constructors
        public CnMigrationWizardDialog(List<ISystemInfo> iSourceSystems, List<ISystemInfo> iTargetSystems)
            : base()
        {
            // Must run before the fill calls, because the combo boxes are created here.
            InitializeComponent();

            // Uses the localized title for this key, or "Replace System" as the fallback.
            Text = CoLanguageOptions.GetLocalizedText("tit.sysreplacementdlg", "Replace System");
            mSourceSystems = iSourceSystems;
            mTargetSystems = iTargetSystems;
            FillCb(mSourceComboBox, iSourceSystems);
            FillCb(mTargetComboBox, iTargetSystems);
          
            mOkButton.Click += new EventHandler(mOkButton_Click);
            mCancelButton.Click += new EventHandler(mCancelButton_Click);
        }

        private void FillCb(CnComboBox iComboBox, List<ISystemInfo> iSystems)
        {
            // A null or empty list leaves the combo box empty with no selection.
            if(iSystems != null && iSystems.Count > 0)
            {
                foreach(ISystemInfo system in iSystems)
                {
                    // Each item reads as the system name and description joined by " - ", e.g. "A
                    // - B".
                    iComboBox.Items.Add(system.SystemName +" - "+ system.SystemDescription);
                }
                // Preselecting the first entry makes the matching property return the first system
                // unless the user picks another.
                iComboBox.SelectedIndex = 0;
            }
        }
        #endregion constructors

        #region event handlers
        /// <summary>
        /// ok button click event handler
        /// </summary>
        void mOkButton_Click(object sender, EventArgs e)
        {
            // Lets the caller, which reads DialogResult, tell a confirmed choice from a cancelled
            // one.
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// cancel button click event handler
        /// </summary>
        void mCancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion event handlers

        #region dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion dispose

        #region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method's contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.mSourceComboBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox();
            this.mLblReplaceBy = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.mTargetComboBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnComboBox();
            this.mOkButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.mCancelButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.mLblReplFrom = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            ((System.ComponentModel.ISupportInitialize)(this.mSourceComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTargetComboBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mSourceComboBox
            // 
            this.mSourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mSourceComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mSourceComboBox.ControlCommandProcessor = null;
            this.mSourceComboBox.DisableCommand = false;
            this.mSourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mSourceComboBox.Location = new System.Drawing.Point(8, 25);
            this.mSourceComboBox.Name = "mSourceComboBox";
            this.mSourceComboBox.Size = new System.Drawing.Size(232, 21);
            this.mSourceComboBox.TabIndex = 0;
            this.mSourceComboBox.TraceSerializingForSelectedItemsOnly = false;
            // 
            // mLblReplaceBy
            // 
            this.mLblReplaceBy.AutoSize = true;
            this.mLblReplaceBy.ImageListKey = "";
            this.mLblReplaceBy.Location = new System.Drawing.Point(5, 59);
            this.mLblReplaceBy.Name = "mLblReplaceBy";
            this.mLblReplaceBy.Size = new System.Drawing.Size(64, 13);
            this.mLblReplaceBy.TabIndex = 3;
            this.mLblReplaceBy.Text = "Replace by:";
            this.mLblReplaceBy.TextKey = "lbl.migr.lblRepTo";
            // 
            // mTargetComboBox
            // 
            this.mTargetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mTargetComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mTargetComboBox.ControlCommandProcessor = null;
            this.mTargetComboBox.DisableCommand = false;
            this.mTargetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mTargetComboBox.Location = new System.Drawing.Point(8, 84);
            this.mTargetComboBox.Name = "mTargetComboBox";
            this.mTargetComboBox.Size = new System.Drawing.Size(232, 21);
            this.mTargetComboBox.TabIndex = 4;
            this.mTargetComboBox.TraceSerializingForSelectedItemsOnly = false;
            // 
            // mOkButton
            // 
            this.mOkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mOkButton.BorderColor = System.Drawing.Color.Empty;
            this.mOkButton.ImageListKey = "";
            this.mOkButton.Location = new System.Drawing.Point(84, 133);
            this.mOkButton.Name = "mOkButton";
            this.mOkButton.Size = new System.Drawing.Size(75, 23);
            this.mOkButton.TabIndex = 5;
            this.mOkButton.Text = "OK";
            this.mOkButton.TextKey = "lbl.migr.lblRepOk";
            this.mOkButton.UseVisualStyleBackColor = true;
            // 
            // mCancelButton
            // 
            this.mCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mCancelButton.BorderColor = System.Drawing.Color.Empty;
            this.mCancelButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.mCancelButton.ImageListKey = "";
            this.mCancelButton.Location = new System.Drawing.Point(165, 133);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new System.Drawing.Size(75, 23);
            this.mCancelButton.TabIndex = 6;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.TextKey = "lbl.migr.lblRepCancel";
            this.mCancelButton.UseVisualStyleBackColor = true;
            // 
            // mLblReplFrom
            // 
            this.mLblReplFrom.AutoSize = true;
            this.mLblReplFrom.ImageListKey = "";
            this.mLblReplFrom.Location = new System.Drawing.Point(5, 7);
            this.mLblReplFrom.Name = "mLblReplFrom";
            this.mLblReplFrom.Size = new System.Drawing.Size(87, 13);
            this.mLblReplFrom.TabIndex = 7;
            this.mLblReplFrom.Text = "Replace System:";
            this.mLblReplFrom.TextKey = "lbl.migr.lblRepFrom";
            // 
            // CnMigrationWizardDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(252, 168);
            this.Controls.Add(this.mLblReplFrom);
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mOkButton);
            this.Controls.Add(this.mTargetComboBox);
            this.Controls.Add(this.mLblReplaceBy);
            this.Controls.Add(this.mSourceComboBox);
            this.Name = "CnMigrationWizardDialog";
            ((System.ComponentModel.ISupportInitialize)(this.mSourceComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTargetComboBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion       
    }
}

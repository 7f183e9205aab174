/*
 * Shows an error message and its detail text in a WinForms dialog. One button opens the
 * framework's default log folder in the shell, and the other closes the dialog with DialogResult
 * OK. The constructor calls InitializeComponent before it fills the labels, because the label
 * fields are only created there.
 */
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Logging;

using System;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.UIFramework;


namespace BiControls.ErrorDialogs
{
    public class CnErrorMessageDialog : CnBaseDialog
    {
        private System.ComponentModel.IContainer components;
        private CnButton mLogFileButton;
        private CnButton mOkButton;
        private CnLabel mMessageLabel;
        private CnLabel mMessageDetailLabel;


        public CnErrorMessageDialog(string iErrorMessageText, string iErrorMessageDetails)
        {
            InitializeComponent();
            mMessageLabel.Text = iErrorMessageText;
            mMessageDetailLabel.Text = iErrorMessageDetails;
        }


        private void mOkButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void mLogFileButton_Click(object sender, EventArgs e)
        {
            // The default log folder path can contain environment variables, so it is expanded
            // before Process.Start opens the folder through the shell.
            string logFolder = Environment.ExpandEnvironmentVariables(
                TraceLog.GetDefaultLogFolderPath(FrameworkLogCategory.Default, true));
            System.Diagnostics.Process.Start(logFolder);
        }


        protected override bool CallMessageUiOnLoad()
        {
            return false;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose and not from the
            // finalizer, then lets the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Designer generated Code

        /// <summary> 
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mLogFileButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.mOkButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.mMessageLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.mMessageDetailLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.SuspendLayout();
            //
            // mLogFileButton
            //
            this.mLogFileButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.mLogFileButton.BorderColor = System.Drawing.Color.Empty;
            this.mLogFileButton.ImageListKey = "";
            this.mLogFileButton.Location = new System.Drawing.Point(8, 86);
            this.mLogFileButton.Name = "mLogFileButton";
            this.mLogFileButton.Size = new System.Drawing.Size(147, 23);
            this.mLogFileButton.TabIndex = 0;
            this.mLogFileButton.Text = "Logfile Folder";
            this.mLogFileButton.TextKey = "lbl.usrPref.logFolder";
            this.mLogFileButton.UseVisualStyleBackColor = true;
            this.mLogFileButton.Click += new System.EventHandler(this.mLogFileButton_Click);
            //
            // mOkButton
            //
            this.mOkButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.mOkButton.BorderColor = System.Drawing.Color.Empty;
            this.mOkButton.ImageListKey = "";
            this.mOkButton.Location = new System.Drawing.Point(295, 86);
            this.mOkButton.Name = "mOkButton";
            this.mOkButton.Size = new System.Drawing.Size(75, 23);
            this.mOkButton.TabIndex = 1;
            this.mOkButton.Text = "Close";
            this.mOkButton.TextKey = "btn.Close";
            this.mOkButton.UseVisualStyleBackColor = true;
            this.mOkButton.Click += new System.EventHandler(this.mOkButton_Click);
            //
            // mMessageLabel
            //
            this.mMessageLabel.AutoSize = true;
            this.mMessageLabel.ImageListKey = "";
            this.mMessageLabel.Location = new System.Drawing.Point(10, 27);
            this.mMessageLabel.Name = "mMessageLabel";
            this.mMessageLabel.Size = new System.Drawing.Size(51, 13);
            this.mMessageLabel.TabIndex = 2;
            this.mMessageLabel.Text = "cnLabel1";
            this.mMessageLabel.TextKey = "";
            //
            // mMessageDetailLabel
            //
            this.mMessageDetailLabel.AutoSize = true;
            this.mMessageDetailLabel.ImageListKey = "";
            this.mMessageDetailLabel.Location = new System.Drawing.Point(10, 50);
            this.mMessageDetailLabel.Name = "mMessageDetailLabel";
            this.mMessageDetailLabel.Size = new System.Drawing.Size(51, 13);
            this.mMessageDetailLabel.TabIndex = 2;
            this.mMessageDetailLabel.Text = "cnLabel1";
            this.mMessageDetailLabel.TextKey = "";
            //
            // CnErrorMessageDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(378, 117);
            this.Controls.Add(this.mMessageDetailLabel);
            this.Controls.Add(this.mMessageLabel);
            this.Controls.Add(this.mOkButton);
            this.Controls.Add(this.mLogFileButton);
            this.Name = "CnErrorMessageDialog";
            this.Text = "Messages";
            this.TextKey = "tit.message";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

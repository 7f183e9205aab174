/*
 * Two-button form of the unsaved-data question: Yes saves and closes, Cancel aborts, and there is
 * no close-without-saving button for SetCloseWithoutSavingText to change. It is used through the
 * same interface as the three-button dialog: set the texts, call ShowDialog, then read Choice. Yes
 * gives DialogResult.OK with Choice SaveAndClose. Cancel, Esc or the title-bar close give Cancel,
 * with Choice at Cancel.
 */
#region Using Directives

using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CnButton = dramevel.ip.bi.pioneer.controls.CommonControls.CnButton;
using CnLabel = dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel;

#endregion

namespace dramevel.ip.bi.pioneer.excel.controls
{
    /// <summary>
    /// Implements the same interface as EaClosingDialogInCaseOfUnsavedData, so code that takes the
    /// interface can use either dialog.
    /// </summary>
    public class EaClosingDialogInCaseOfUnsavedDataYesOrCancel : CnBaseDialog, IEaClosingDialogUnsavedData
    {
        #region private class members

        /// <summary>
        /// Stays Cancel unless a button handler changes it, so closing by the title bar reports
        /// Cancel.
        /// </summary>
        private ButtonChoice mButtonChoice = ButtonChoice.Cancel;
        private IContainer components;
        private CnButton btnSaveAndClose;
        private CnButton btnCancel;
        private CnLabel cnLabelText;
        private System.Windows.Forms.PictureBox pictureBox1;

        #endregion


        #region public properties

        public ButtonChoice Choice
        {
            get
            {
                return this.mButtonChoice;
            }
        }

        #endregion

        #region public methods

        public EaClosingDialogInCaseOfUnsavedDataYesOrCancel()
        {
            // Creates the controls that the localizing and width lines below use.
            this.InitializeComponent();

            // localize
            this.Text = CoLanguageOptions.GetLocalizedText("ttt.Analysis", "Analysis");
            // The width check after this line grows the form to label left + label width + picture
            // left when that sum is larger. For example, 65 + 300 + 26 = 391. It never shrinks the
            // form.
            this.cnLabelText.Text = CoLanguageOptions.GetLocalizedText("msg.UnsavedData", "There are unsaved data. Do you want to save this data?");

            // adjust from width
            this.Width = Math.Max(this.Width, this.cnLabelText.Left + this.cnLabelText.Width + this.pictureBox1.Left);
        }

        public void SetText(string iText)
        {
            // Replacing the message re-runs the same grow-only width check against the new
            // AutoSize label width.
            this.cnLabelText.Text = iText;

            // adjust from width
            this.Width = Math.Max(this.Width, this.cnLabelText.Left + this.cnLabelText.Width + this.pictureBox1.Left);
        }

        public void SetSaveAndCloseText(string iText)
        {
            this.btnSaveAndClose.Text = iText;
        }

        /// <summary>
        /// Sets button text,
        /// <see cref="IEaClosingDialogUnsavedData"/>
        /// </summary>
        /// <param name="iText">text</param>
        public void SetCloseWithoutSavingText(string iText)
        {
            //Do not display in this dialog box, using no button
        }

        #endregion


        #region eventhandler

        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            // Set before DialogResult, whose assignment ends the modal dialog.
            this.mButtonChoice = ButtonChoice.SaveAndClose;

            // exit form
            this.DialogResult = DialogResult.OK;
        }

        private void btnCloseWithoutSaving_Click(object sender, EventArgs e)
        {
            this.mButtonChoice = ButtonChoice.CloseWithoutSaving;

            // exit form
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Also runs on Esc, because btnCancel is the form's CancelButton.
            this.mButtonChoice = ButtonChoice.Cancel;

            // exit form
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion


        #region implementation of interface IEaClosingDialogUnsavedData

        DialogResult IEaClosingDialogUnsavedData.ShowDialog()
        {
            return this.ShowDialog();
        }

        #endregion

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EaClosingDialogInCaseOfUnsavedDataYesOrCancel));
            this.btnSaveAndClose = new CnButton();
            this.btnCancel = new CnButton();
            this.cnLabelText = new CnLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSaveAndClose
            // 
            this.btnSaveAndClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveAndClose.BorderColor = System.Drawing.Color.Empty;
            this.btnSaveAndClose.ImageListKey = "";
            this.btnSaveAndClose.Location = new System.Drawing.Point(115, 75);
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.Size = new System.Drawing.Size(70, 23);
            this.btnSaveAndClose.TabIndex = 0;
            this.btnSaveAndClose.Text = "Yes";
            this.btnSaveAndClose.TextKey = "btn.Yes";
            this.btnSaveAndClose.UseVisualStyleBackColor = true;
            this.btnSaveAndClose.Click += new System.EventHandler(this.btnSaveAndClose_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BorderColor = System.Drawing.Color.Empty;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageListKey = "";
            this.btnCancel.Location = new System.Drawing.Point(203, 75);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextKey = "btn.Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cnLabelText
            // 
            this.cnLabelText.AutoSize = true;
            this.cnLabelText.ImageListKey = "";
            this.cnLabelText.Location = new System.Drawing.Point(65, 30);
            this.cnLabelText.Name = "cnLabelText";
            this.cnLabelText.Size = new System.Drawing.Size(274, 13);
            this.cnLabelText.TabIndex = 3;
            this.cnLabelText.Text = "Planning data not saved. Do you want to save the data?";
            this.cnLabelText.TextKey = "msg.UnsavedData";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(26, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(33, 37);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // EaClosingDialogInCaseOfUnsavedDataYesOrCancel
            // 
            this.AcceptButton = this.btnSaveAndClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 111);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.cnLabelText);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSaveAndClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EaClosingDialogInCaseOfUnsavedDataYesOrCancel";
            this.Text = "ClosingDialogInCaseOfUnsavedData";
            this.TextKey = "tit.Warning";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

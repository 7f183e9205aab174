/*
 * Asks the user what to do with unsaved data on closing: save and close, close without saving, or
 * cancel. Callers may replace the message and button captions through the interface setters, then
 * call ShowDialog and read Choice afterwards. Each button handler stores its choice in one field,
 * then sets DialogResult, which ends the modal loop. Both closing choices return OK, so only
 * Choice tells them apart.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.common.utils;
using CnButton = dramevel.ip.bi.pioneer.controls.CommonControls.CnButton;
using CnLabel = dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel;

#endregion

namespace dramevel.ip.bi.pioneer.excel.controls
{
    /// <summary>
    /// This forms offers all possible choices in case of a close-dialog or closing/saving of a ABO-File when there are unsaved planning data.
    /// </summary>
    public class EaClosingDialogInCaseOfUnsavedData : CnBaseDialog, IEaClosingDialogUnsavedData
    {
        #region private class members

        /// <summary>
        /// Starts as Cancel, so closing the window by its title bar without pressing a button
        /// leaves Choice at Cancel.
        /// </summary>
        private ButtonChoice mButtonChoice = ButtonChoice.Cancel;
        private System.ComponentModel.IContainer components;
        private CnButton btnSaveAndClose;
        private CnButton btnCloseWithoutSaving;
        private CnButton btnCancel;
        private CnLabel cnLabelText;
        private System.Windows.Forms.PictureBox pictureBox1;

        #endregion

        #region public properties

        /// <summary>
        /// <see cref="IEaClosingDialogUnsavedData.Choice"/>
        /// </summary>
        public ButtonChoice Choice
        {
            get
            {
                return this.mButtonChoice;
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// <see cref="IEaClosingDialogUnsavedData"/>
        /// </summary>
        public EaClosingDialogInCaseOfUnsavedData()
        {
            // Must run first, because the localizing and width lines below use controls that
            // InitializeComponent creates.
            this.InitializeComponent();
            
            // localize
            this.Text = CoLanguageOptions.GetLocalizedText("ttt.Analysis", "Analysis");
            // The label is AutoSize, so its Width follows this text, and the next statement widens
            // the form to the label's right edge plus a margin equal to the picture's left offset.
            // Example: a label at 65 that is 400 wide, with the picture at 26, gives 65 + 400 + 26
            // = 491, so the form grows to 491. Math.Max means the form is never made narrower.
            this.cnLabelText.Text = CoLanguageOptions.GetLocalizedText("msg.UnsavedData", "There are unsaved data. Do you want to save this data?");

            // adjust from width
            this.Width = Math.Max(this.Width, this.cnLabelText.Left + this.cnLabelText.Width + this.pictureBox1.Left);
        }

        /// <summary>
        /// Sets label text
        /// <see cref="IEaClosingDialogUnsavedData"/>
        /// </summary>
        /// <param name="iText">text</param>
        public void SetText(string iText)
        {
            // Same grow-only check as in the constructor, so a shorter text leaves an earlier,
            // wider form as it is. The buttons are anchored bottom-right, so they follow the
            // widened right edge.
            this.cnLabelText.Text = iText;

            // adjust from width
            this.Width = Math.Max(this.Width, this.cnLabelText.Left + this.cnLabelText.Width + this.pictureBox1.Left);
        }

        /// <summary>
        /// Sets button texts,
        /// <see cref="IEaClosingDialogUnsavedData"/>
        /// </summary>
        /// <param name="iText">text</param>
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
            this.btnCloseWithoutSaving.Text = iText;
        }

        #endregion


        #region eventhandler

        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            // The choice is stored before DialogResult is set, since that assignment closes the
            // modal form and the caller then reads Choice.
            this.mButtonChoice = ButtonChoice.SaveAndClose;

            // exit form
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnCloseWithoutSaving_Click(object sender, EventArgs e)
        {
            // Returns OK just like save-and-close, so callers must check Choice to learn that
            // nothing is to be saved.
            this.mButtonChoice = ButtonChoice.CloseWithoutSaving;

            // exit form
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Also runs on Esc, because btnCancel is the form's CancelButton. The designer gives this
        /// button DialogResult.Cancel too, so the result is Cancel either way.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.mButtonChoice = ButtonChoice.Cancel;

            // exit form
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        #endregion


        #region implementation of interface IEaClosingDialogUnsavedData

        /// <summary>
        /// <see cref="IEaClosingDialogUnsavedData"/>
        /// </summary>
        DialogResult IEaClosingDialogUnsavedData.ShowDialog()
        {
            // Explicit implementation that forwards to Form.ShowDialog without an owner, so
            // callers holding only the interface can show the form modally.
            return this.ShowDialog();
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EaClosingDialogInCaseOfUnsavedData));
            this.btnSaveAndClose = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.btnCloseWithoutSaving = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.btnCancel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.cnLabelText = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSaveAndClose
            // 
            this.btnSaveAndClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveAndClose.BorderColor = System.Drawing.Color.Empty;
            this.btnSaveAndClose.ImageListKey = "";
            this.btnSaveAndClose.Location = new System.Drawing.Point(78, 75);
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.Size = new System.Drawing.Size(70, 23);
            this.btnSaveAndClose.TabIndex = 0;
            this.btnSaveAndClose.Text = "Yes";
            this.btnSaveAndClose.TextKey = "btn.Yes";
            this.btnSaveAndClose.UseVisualStyleBackColor = true;
            this.btnSaveAndClose.Click += new System.EventHandler(this.btnSaveAndClose_Click);
            // 
            // btnCloseWithoutSaving
            // 
            this.btnCloseWithoutSaving.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCloseWithoutSaving.BorderColor = System.Drawing.Color.Empty;
            this.btnCloseWithoutSaving.ImageListKey = "";
            this.btnCloseWithoutSaving.Location = new System.Drawing.Point(158, 75);
            this.btnCloseWithoutSaving.Name = "btnCloseWithoutSaving";
            this.btnCloseWithoutSaving.Size = new System.Drawing.Size(70, 23);
            this.btnCloseWithoutSaving.TabIndex = 1;
            this.btnCloseWithoutSaving.Text = "No";
            this.btnCloseWithoutSaving.TextKey = "btn.No";
            this.btnCloseWithoutSaving.UseVisualStyleBackColor = true;
            this.btnCloseWithoutSaving.Click += new System.EventHandler(this.btnCloseWithoutSaving_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BorderColor = System.Drawing.Color.Empty;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageListKey = "";
            this.btnCancel.Location = new System.Drawing.Point(238, 75);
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
            // EaClosingDialogInCaseOfUnsavedData
            // 
            this.AcceptButton = this.btnSaveAndClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 111);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.cnLabelText);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnCloseWithoutSaving);
            this.Controls.Add(this.btnSaveAndClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EaClosingDialogInCaseOfUnsavedData";
            this.Text = "ClosingDialogInCaseOfUnsavedData";
            this.TextKey = "tit.Warning";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.controls.CommonControls;


namespace dramevel.ip.bi.pioneer.excel.controls
{
    partial class EaVariablePickerControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mOkButton = new CnButton();
            this.mCancelButton = new CnButton();
            this.mTextBox = new CnTextBox();
            this.mLocationLabel = new CnLabel();
            this.SuspendLayout();
            // 
            // mOkButton
            // 
            this.mOkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mOkButton.BorderColor = System.Drawing.Color.Empty;
            this.mOkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mOkButton.ImageListKey = "";
            this.mOkButton.Location = new System.Drawing.Point(175, 51);
            this.mOkButton.Name = "mOkButton";
            this.mOkButton.Size = new System.Drawing.Size(75, 23);
            this.mOkButton.TabIndex = 9;
            this.mOkButton.Text = "OK";
            this.mOkButton.TextKey = "btn.Ok";
            this.mOkButton.UseVisualStyleBackColor = true;
            this.mOkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // mCancelButton
            // 
            this.mCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mCancelButton.BorderColor = System.Drawing.Color.Empty;
            this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelButton.ImageListKey = "";
            this.mCancelButton.Location = new System.Drawing.Point(256, 51);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new System.Drawing.Size(75, 23);
            this.mCancelButton.TabIndex = 10;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.TextKey = "btn.Cancel";
            this.mCancelButton.UseVisualStyleBackColor = true;
            this.mCancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // mTextBox
            // 
            this.mTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mTextBox.BorderColor = System.Drawing.Color.Empty;
            this.mTextBox.Location = new System.Drawing.Point(4, 17);
            this.mTextBox.Name = "mTextBox";
            this.mTextBox.Size = new System.Drawing.Size(327, 20);
            this.mTextBox.TabIndex = 11;
            this.mTextBox.TextKey = "";
            this.mTextBox.TextChanged += new System.EventHandler(this.cnTextBox1_TextChanged);
            // 
            // mLocationLabel
            // 
            this.mLocationLabel.AutoSize = true;
            this.mLocationLabel.ImageListKey = "";
            this.mLocationLabel.Location = new System.Drawing.Point(4, 1);
            this.mLocationLabel.Name = "mLocationLabel";
            this.mLocationLabel.Size = new System.Drawing.Size(75, 13);
            this.mLocationLabel.TabIndex = 12;
            this.mLocationLabel.Text = "Variable Value";
            // 
            // EaVariablePickerControl
            // 
            this.AcceptButton = this.mOkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCancelButton;
            this.ClientSize = new System.Drawing.Size(335, 78);
            this.Controls.Add(this.mLocationLabel);
            this.Controls.Add(this.mTextBox);
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mOkButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EaVariablePickerControl";
            this.Text = "Change a Property";
            this.TextKey = "tit.PropertyChangeForm";
            this.Load += new System.EventHandler(this.CnPropertyChangeControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private CnButton mOkButton;
        private CnButton mCancelButton;
        private CnTextBox mTextBox;
        private CnLabel mLocationLabel;
    }
}

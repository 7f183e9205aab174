/*
 * Modal prompt for a user name and password under a title chosen by the caller. OK and Cancel only
 * set DialogResult, and the typed values are read back through User and Password, which return the
 * text boxes' current contents.
 */
using System;
using System.Windows.Forms;
using System.Resources;

using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.UIFramework;

namespace dramevel.ip.bi.pioneer.controls.connections
{
    /// <summary>
    /// Shows a dialog for simple credentials. 
    /// </summary>
    public class CnSimpleCredentialsDialog : CnBaseDialog
    {
        #region Construction

        #region Non User Interface related Construction

        #region CnSimpleCredentialsDialog
        /// <summary>
        /// Initializes a new instance of the <see cref="CnSimpleCredentialsDialog"/> class.
        /// </summary>
        public CnSimpleCredentialsDialog(string iTitle)
        {
            InitializeComponent();
            // Replaces any title with the caller's text after the controls exist.
            this.Text = iTitle;
        }
        #endregion

        #endregion

        #region User Interface related Construction
        #region InitializeComponent() is rewritable.

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mUserLabel                     = new CnLabel();
            this.mPasswordLabel                 = new CnLabel();
            this.mUserTextbox                   = new CnTextBox();
            this.mOkButton                      = new CnButton();
            this.mCancelButton                  = new CnButton();
            this.mPasswordTextbox               = new CnTextBox();
            this.SuspendLayout();
            // 
            // mUserLabel
            // 
            this.mUserLabel.AutoSize            = true;
            this.mUserLabel.ImageListKey        = "";
            this.mUserLabel.Location            = new System.Drawing.Point(4, 13);
            this.mUserLabel.Name                = "mUserLabel";
            this.mUserLabel.Size                = new System.Drawing.Size(29, 13);
            this.mUserLabel.TabIndex            = 6;
            this.mUserLabel.Text                = "User";
            this.mUserLabel.TextKey             = "lbl.LogonUser";
            // 
            // mPasswordLabel
            // 
            this.mPasswordLabel.AutoSize        = true;
            this.mPasswordLabel.ImageListKey    = "";
            this.mPasswordLabel.Location        = new System.Drawing.Point(4, 39);
            this.mPasswordLabel.Name            = "mPasswordLabel";
            this.mPasswordLabel.Size            = new System.Drawing.Size(53, 13);
            this.mPasswordLabel.TabIndex        = 9;
            this.mPasswordLabel.Text            = "Password";
            this.mPasswordLabel.TextKey         = "lbl.LogonPassword";
            // 
            // mUserTextbox
            // 
            this.mUserTextbox.BorderColor       = System.Drawing.Color.Empty;
            this.mUserTextbox.Location          = new System.Drawing.Point(124, 10);
            this.mUserTextbox.Name              = "mUserTextbox";
            this.mUserTextbox.Size              = new System.Drawing.Size(238, 20);
            this.mUserTextbox.TabIndex          = 10;
            this.mUserTextbox.TextKey           = "";
            // 
            // mOkButton
            // 
            this.mOkButton.AutoSize             = true;
            this.mOkButton.BorderColor          = System.Drawing.Color.Empty;
            this.mOkButton.ImageListKey         = "";
            this.mOkButton.Location             = new System.Drawing.Point(212, 72);
            this.mOkButton.Name                 = "mOkButton";
            this.mOkButton.Size                 = new System.Drawing.Size(72, 23);
            this.mOkButton.TabIndex             = 18;
            this.mOkButton.Text                 = "OK";
            this.mOkButton.TextKey              = "btn.Ok";
            this.mOkButton.UseVisualStyleBackColor = true;
            this.mOkButton.Click                += new System.EventHandler(this.mOkButton_Click);
            // 
            // mCancelButton
            // 
            this.mCancelButton.AutoSize         = true;
            this.mCancelButton.BorderColor      = System.Drawing.Color.Empty;
            this.mCancelButton.DialogResult     = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelButton.ImageListKey     = "";
            this.mCancelButton.Location         = new System.Drawing.Point(290, 72);
            this.mCancelButton.Name             = "mCancelButton";
            this.mCancelButton.Size             = new System.Drawing.Size(72, 23);
            this.mCancelButton.TabIndex         = 20;
            this.mCancelButton.Text             = "Cancel";
            this.mCancelButton.TextKey          = "btn.Cancel";
            this.mCancelButton.UseVisualStyleBackColor = true;
            this.mCancelButton.Click            += new System.EventHandler(this.mCancelButton_Click);
            // 
            // mPasswordTextbox
            // 
            this.mPasswordTextbox.BorderColor   = System.Drawing.Color.Empty;
            this.mPasswordTextbox.Location      = new System.Drawing.Point(124, 36);
            this.mPasswordTextbox.Name          = "mPasswordTextbox";
            this.mPasswordTextbox.PasswordChar  = '*';
            this.mPasswordTextbox.Size          = new System.Drawing.Size(238, 20);
            this.mPasswordTextbox.TabIndex      = 16;
            this.mPasswordTextbox.TextKey       = "";
            // 
            // CnSimpleCredentialsDialog
            // 
            this.AcceptButton                   = this.mOkButton;
            this.AutoScaleDimensions            = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode                  = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton                   = this.mCancelButton;
            this.ClientSize                     = new System.Drawing.Size(374, 103);
            this.Controls.Add(this.mPasswordTextbox);
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mOkButton);
            this.Controls.Add(this.mPasswordLabel);
            this.Controls.Add(this.mUserTextbox);
            this.Controls.Add(this.mUserLabel);
            this.Name                           = "CnSimpleCredentialsDialog";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Designer-created controls; the two text boxes are the only source of User and Password.
        /// </summary>
        private CnLabel mUserLabel;
        private CnLabel mPasswordLabel;
        private CnTextBox mUserTextbox;
        private CnButton mOkButton;
        private CnButton mCancelButton;
        private CnTextBox mPasswordTextbox;
        #endregion

        #endregion

        #endregion

        #region Services of class


        #region User
        /// <summary>
        /// Gets the user.
        /// </summary>
        /// <value>The user.</value>
        public string User
        {
            // Returns the text as typed, untrimmed; empty if nothing was entered.
            get { return this.mUserTextbox.Text; }
        }
        #endregion

        #region Password
        /// <summary>
        /// Gets the password.
        /// </summary>
        /// <value>The password.</value>
        public string Password
        {
            // PasswordChar '*' only masks the display; this returns the real text.
            get { return this.mPasswordTextbox.Text; }
        }
        #endregion

        #endregion

        #region Events

        #region OkButton
        /// <summary>
        /// Handles the Click event of the OkButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void mOkButton_Click(object sender, System.EventArgs e)
        {
            // On a modal dialog, setting DialogResult closes it with OK.
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        #region CancelButton
        /// <summary>
        /// Handles the Click event of the CancelButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void mCancelButton_Click(object sender, System.EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel and makes it CancelButton,
            // so the result is Cancel either way.
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion
        
        #endregion
        
        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so the null check keeps disposal from
            // failing.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}

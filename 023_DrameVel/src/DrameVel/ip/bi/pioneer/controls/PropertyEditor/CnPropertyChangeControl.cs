/*
 * Dialog for editing one property value as text: the caller sets Property and optionally
 * InputChecker, then shows the dialog. On Load it fills the label and text box from the property
 * and, when hosted in a parent form, wires that form's Enter and Esc keys to OK and Cancel. OK
 * copies the text into ResultValue and closes with DialogResult.OK only if the checker accepts it
 * or no checker is set. Otherwise the dialog stays open. MultiLine switches the text box between
 * one and several lines and resizes the dialog to match.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.UIFramework;

namespace dramevel.ip.bi.pioneer.controls.PropertyEditor
{
	/// <summary>
	/// Dialog for changing PropertyValue
	/// </summary>
	public class CnPropertyChangeControl : CnBaseDialog
    {
		#region Attributes

		/// <summary>
		/// Read only in the Load handler, so it must be set before the dialog is shown; its Value
		/// must be non-null then, because ToString is called on it.
		/// </summary>
		private CoPropertyBase			mProperty = null;
		private ICnInputChecker			mInputChecker = null;
		
        /// <summary>
        /// Written on every OK click, even when the checker rejects the text, so callers should
        /// read it only after DialogResult.OK.
        /// </summary>
        private string                  mResultValue = null;
        private bool                    mMultiLine = false;

        #endregion

        #region Properties
        /// <summary>
        /// CoProperty
        /// </summary>
        public CoPropertyBase Property
        {
            get { return mProperty; }
            set { mProperty = value; }
        }
        /// <summary>
        /// Input checker
        /// </summary>
        public ICnInputChecker InputChecker
        {
            get { return mInputChecker; }
            set { mInputChecker = value; }
        }

        /// <summary>
        /// ResultValue
        /// </summary>
        public string ResultValue
        {
            get { return mResultValue; }
            set { mResultValue = value; }
        }
        
        /// <summary>
        /// MultiLine
        /// </summary>
        public bool MultiLine
        {
            get { return mMultiLine; }
            set 
            {
                // The guard keeps repeated assignments of the same value from growing or shrinking
                // the dialog again.
                if(mMultiLine != value)
                {
                    this.mMultiLine = value;
                    mPropertyValueTextBox.Multiline = value;
                    mPropertyValueTextBox.AcceptsReturn = value;

                    if (mMultiLine == true)
                    {
                        // For example, a 20-pixel text box makes the dialog 20 pixels taller and
                        // the box 40 pixels high.
                        this.Height += mPropertyValueTextBox.Height;
                        mPropertyValueTextBox.Height = mPropertyValueTextBox.Height + mPropertyValueTextBox.Height;
                    }
                    else
                    {
                        this.Height -= mPropertyValueTextBox.Height;
                    }
                }
            }
        }
        #endregion

        #region Construction

        /// <summary>
        /// Only builds the controls; Property and InputChecker can still be set afterwards, up to
        /// the Load event.
        /// </summary>
        public CnPropertyChangeControl()
		{
			// This call is required by the Windows.Forms Designer.
            InitializeComponent();
		}

		#endregion

		#region Event handlers

        /// <summary>
        /// Load event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        private void CnPropertyChangeControl_Load(object sender, System.EventArgs e)
        {
            // ParentForm is non-null only when this dialog sits inside another form; its buttons
            // are then registered there so Enter and Esc still reach them.
            if (ParentForm != null)
            {
                ParentForm.CancelButton = mCancelButton;
                ParentForm.AcceptButton = mOkButton;
                ParentForm.Text = CoLanguageOptions.GetLocalizedText("tit.PropertyChangeForm", "Change a Property");
                mPropertyValueTextBox.Focus();
            }

            if (mProperty != null)
            {
                mPropertyNameLabel.Text = mProperty.Text;
                mPropertyValueTextBox.Text = mProperty.Value.ToString();
            }

            core.main.CrSession.Instance.MessageUi.Show();
        }
        /// <summary>
        /// OK button clicked handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event argument</param>
        private void OkButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                bool checkStatus = true;

                // Check the input
                if (mInputChecker != null) 
                {
                    // A false result keeps the dialog open below; the checker gets the raw,
                    // untrimmed text.
                    checkStatus = mInputChecker.CheckNewValue(mPropertyValueTextBox.Text);
                }

                ResultValue = mPropertyValueTextBox.Text;

                if (checkStatus == true)
                {
                    // The designer sets this button's own DialogResult to Cancel, so both branches
                    // assign the form's result explicitly.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // None keeps the form open so the user can correct the input.
                    DialogResult = DialogResult.None;
                    core.main.CrSession.Instance.MessageUi.Show();
                }
            }

            catch (Exception exc)
            {
                ProcessUnhandledException(exc);
            }
        }
        /// <summary>
        /// Cancel button clicked handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event argument</param>
        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Paired with CallbackEnd in the finally block, so the end call runs whether
                // cancelling succeeds or throws.
                main.CnSession.Instance.CallbackStart();
                DialogResult = DialogResult.Cancel;
            }

            catch (Exception exc)
            {
                main.CnSession.Instance.ProcessUnhandledException(exc);
                // A failure while cancelling closes the dialog with Abort instead of Cancel, so
                // the caller can tell the two apart.
                DialogResult = DialogResult.Abort;
            }

            finally
            {
                ((core.main.CrSession)main.CnSession.Instance).CallbackEnd("CancelButton_Click");
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Dispose.
        /// </summary>
        /// <param name="disposing">Disposes.</param>
        protected override void Dispose( bool disposing )
		{
			// True only on an explicit Dispose call, not from the finalizer, so the components
			// container is released only then.
			if(disposing)
			{
				if(components != null)
					components.Dispose();
			}

			base.Dispose( disposing );
		}

        /// <summary>
        /// Init Component.
        /// </summary>
		private void InitializeComponent()
        {
            this.mOkButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.mCancelButton = new dramevel.ip.bi.pioneer.controls.CommonControls.CnButton();
            this.mPropertyValueTextBox = new dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBox();
            this.mPropertyNameLabel = new dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel();
            this.SuspendLayout();
            // 
            // mOkButton
            // 
            this.mOkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mOkButton.BorderColor = System.Drawing.Color.Empty;
            this.mOkButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mOkButton.ImageListKey = "";
            this.mOkButton.Location = new System.Drawing.Point(103, 51);
            this.mOkButton.Name = "mOkButton";
            this.mOkButton.Size = new System.Drawing.Size(75, 23);
            this.mOkButton.TabIndex = 2;
            this.mOkButton.Text = "OK";
            this.mOkButton.UseVisualStyleBackColor = true;            
            this.mOkButton.TextKey = "btn.Ok";
            this.mOkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // mCancelButton
            // 
            this.mCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mCancelButton.BorderColor = System.Drawing.Color.Empty;
            this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelButton.ImageListKey = "";
            this.mCancelButton.Location = new System.Drawing.Point(184, 51);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new System.Drawing.Size(75, 23);
            this.mCancelButton.TabIndex = 3;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.UseVisualStyleBackColor = true;
            this.mCancelButton.TextKey = "btn.Cancel";
            this.mCancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // mPropertyValueTextBox
            // 
            this.mPropertyValueTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mPropertyValueTextBox.BorderColor = System.Drawing.Color.Empty;
            this.mPropertyValueTextBox.Location = new System.Drawing.Point(4, 22);
            this.mPropertyValueTextBox.Name = "mPropertyValueTextBox";
            this.mPropertyValueTextBox.Size = new System.Drawing.Size(255, 20);
            this.mPropertyValueTextBox.TabIndex = 1;
            this.mPropertyValueTextBox.TextKey = "";
            // 
            // mPropertyNameLabel
            // 
            this.mPropertyNameLabel.AutoSize = true;
            this.mPropertyNameLabel.ImageListKey = "";
            this.mPropertyNameLabel.Location = new System.Drawing.Point(4, 6);
            this.mPropertyNameLabel.Name = "mPropertyNameLabel";
            this.mPropertyNameLabel.Size = new System.Drawing.Size(78, 13);
            this.mPropertyNameLabel.TabIndex = 12;
            this.mPropertyNameLabel.Text = "Property name:";
            this.mPropertyNameLabel.TextKey = "";
            // 
            // CnPropertyChangeControl
            // 
            this.AcceptButton = this.mOkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCancelButton;
            this.ClientSize = new System.Drawing.Size(263, 78);
            this.Controls.Add(this.mPropertyValueTextBox);
            this.Controls.Add(this.mPropertyNameLabel);
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mOkButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CnPropertyChangeControl";
            this.Load += new System.EventHandler(this.CnPropertyChangeControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    
        #endregion

        #region Attribute

        private System.ComponentModel.IContainer components;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnButton mOkButton;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnButton mCancelButton;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBox mPropertyValueTextBox;
        private dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel mPropertyNameLabel;

        #endregion
    }
}

/*
 * A modal dialog where the user enters a worksheet address or a range name. Callers set
 * ModelWbApplication and, optionally, Range, show the dialog, and on OK read ResultValue. On Load
 * the text box is filled with the range's workbook address, which raises TextChanged. Each text
 * change resolves the text and enables OK only for a range on a sheet that accepts AO content and
 * is not already held by a grid. InvalidRangeEntered or OccupiedRangeEntered then explains the
 * rejection. The Load and button handlers run between the session's CallbackStart and CallbackEnd,
 * and an exception in them closes the dialog with Abort.
 */
using System;
using System.Drawing;
using dramevel.ip.bi.pioneer.common.cursor;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.controls.main;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.controls.UIFramework;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using System.ComponentModel;
using CnButton = dramevel.ip.bi.pioneer.controls.CommonControls.CnButton;
using CnLabel = dramevel.ip.bi.pioneer.controls.CommonControls.CnLabel;
using CnTextBox = dramevel.ip.bi.pioneer.controls.CommonControls.CnTextBox;
using dramevel.ip.bi.pioneer.excel.main;

namespace dramevel.ip.bi.pioneer.excel.controls
{
    public class EaRangePickerControl : CnBaseDialog
    {
        /// <summary>
        /// Raised with the sheet's display text when the text resolves to a range on a sheet that
        /// cannot hold AO content. It is not raised when the text resolves to nothing.
        /// </summary>
        public event InvalidRangeEventHandler InvalidRangeEntered;
        public delegate void InvalidRangeEventHandler(string iSheetName);

        /// <summary>
        /// Raised with the key of the grid whose range already matches the resolved one.
        /// </summary>
        public event OccupiedRangeEventHandler OccupiedRangeEntered;
        public delegate void OccupiedRangeEventHandler(string iItemAlias);

        #region private members & public properties
        /// <summary>
        /// Read only in the Load handler to prefill the text box; null leaves the box empty.
        /// </summary>
        private EaRange mEaRange;
        public EaRange Range
        {
            get { return this.mEaRange; }
            set { this.mEaRange = value; }
        }

        /// <summary>
        /// Set to the raw text box content by the OK click, with no further check there.
        /// </summary>
        private string mResultValue;
        public string ResultValue
        {
            get { return this.mResultValue; }
            set { this.mResultValue = value; }
        }

        /// <summary>
        /// Must be set before any text reaches the text box, including the prefill from Range,
        /// because the text-change handler dereferences it without a null check.
        /// </summary>
        private EaModelWbApplication mModelWbApplication;
        public EaModelWbApplication ModelWbApplication
        {
            get { return this.mModelWbApplication; }
            set { this.mModelWbApplication = value; }
        }
        #endregion

        #region constructor
        public EaRangePickerControl() : this(false) { }

        public EaRangePickerControl(bool iWithNamedRanges)
        {
            this.InitializeComponent();
        }
        #endregion

        #region eventhandling
        private void CnPropertyChangeControl_Load(object sender, EventArgs e)
        {
            try
            {
                CnSession.Instance.CallbackStart();
                // Assigning the text raises TextChanged, so the OK state and the font reflect the
                // prefilled address at once.
                if (this.mEaRange != null)
                    this.mTextBox.Text = this.mEaRange.GetAddressInWorkbook();
                this.mTextBox.Focus();
            }
            catch (Exception lException)
            {
                CnSession.Instance.ProcessUnhandledException(lException);
                this.DialogResult = DialogResult.Abort;
            }
            finally
            {
                CnSession.Instance.CallbackEnd("CnPropertyChangeControl_Load");
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            try
            {
                CnSession.Instance.CallbackStart();

                // Captured before DialogResult is set, since that assignment closes the modal
                // form.
                this.ResultValue = this.mTextBox.Text;
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception lException)
            {
                CnSession.Instance.ProcessUnhandledException(lException);
                this.DialogResult = DialogResult.Abort;
            }
            finally
            {
                CnSession.Instance.CallbackEnd("OkButton_Click");
            }
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            try
            {
                CnSession.Instance.CallbackStart();

                this.DialogResult = DialogResult.Cancel;
            }
            catch (Exception lException)
            {
                CnSession.Instance.ProcessUnhandledException(lException);
                this.DialogResult = DialogResult.Abort;
            }
            finally
            {
                CnSession.Instance.CallbackEnd("CancelButton_Click");
            }
        }

        private void cnTextBox1_TextChanged(object sender, EventArgs e)
        {
            // Runs on each text change inside the session's user-action wrapper, with a wait
            // cursor.
            EaSession.Instance.DoControlUserAction(this, () =>
            {
                // Look if plausible address or a named range exists and validate
                // if it points to an area within an AO-Sheet.
                // Depending on that, enable the OK button and set the font style
                bool lValidAddress = false;
                string lNameAlreadyInUse = null;

                // Null when the text is neither an address nor a known name. Partial input while
                // typing therefore leaves OK disabled and italic, with no event raised.
                EaRange lRange = this.mModelWbApplication.GetRangeFromAddressOrName(this.mTextBox.Text);
                if ((lRange != null) && lRange.Worksheet.CanAoContentBeCreated())
                {
                    lValidAddress = true;

                    // As OUT-parameter of the loop, to execute the statement sourced out behind this if-block
                    foreach (CrModelItem lCrModelItem in lRange.Worksheet.ItemList)
                    {
                        // Only a grid for which IsEqual holds between the two P values counts as
                        // occupying. The first such grid's key is taken, and the loop stops.
                        if (lCrModelItem is EaItemGrid lGrid && lGrid.EaRange.P.IsEqual(lRange.P))
                        {
                            lNameAlreadyInUse = lGrid.Key.StringValue;
                            break;
                        }
                    }
                }

                // OK is enabled only when both checks pass; italic text marks a rejected entry.
                if (lValidAddress && string.IsNullOrEmpty(lNameAlreadyInUse))
                {
                    this.mOkButton.Enabled = true;
                    this.mTextBox.Font = new Font(this.mTextBox.Font, FontStyle.Regular);
                }
                else
                {
                    this.mOkButton.Enabled = false;
                    this.mTextBox.Font = new Font(this.mTextBox.Font, FontStyle.Italic);

                    // inform if there are specific errors
                    if (!lValidAddress && lRange != null && InvalidRangeEntered != null)
                        InvalidRangeEntered(lRange.Worksheet.GetDisplayText());

                    // An occupant is looked for only on a valid address, so this event and
                    // InvalidRangeEntered never fire for the same text.
                    if (!string.IsNullOrEmpty(lNameAlreadyInUse) && OccupiedRangeEntered != null)
                        OccupiedRangeEntered(lNameAlreadyInUse);
                }
            }, CoUseWaitCursorEnum.Yes);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region private components

        private IContainer components;
        private CnButton mOkButton;
        private CnButton mCancelButton;
        private CnTextBox mTextBox;
        private CnLabel mLocationLabel;
        #endregion
        /// <summary>
        /// Both buttons also carry their own DialogResult and serve as the form's Accept and Cancel
        /// buttons. The Load and TextChanged handlers are wired here.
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
            this.mOkButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.mOkButton.BorderColor = Color.Empty;
            this.mOkButton.DialogResult = DialogResult.OK;
            this.mOkButton.ImageListKey = "";
            this.mOkButton.Location = new Point(175, 53);
            this.mOkButton.Name = "mOkButton";
            this.mOkButton.Size = new Size(75, 23);
            this.mOkButton.TabIndex = 9;
            this.mOkButton.Text = "OK";
            this.mOkButton.TextKey = "btn.Ok";
            this.mOkButton.UseVisualStyleBackColor = true;
            this.mOkButton.Click += new EventHandler(this.OkButton_Click);
            //
            // mCancelButton
            //
            this.mCancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.mCancelButton.BorderColor = Color.Empty;
            this.mCancelButton.DialogResult = DialogResult.Cancel;
            this.mCancelButton.ImageListKey = "";
            this.mCancelButton.Location = new Point(256, 53);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new Size(75, 23);
            this.mCancelButton.TabIndex = 10;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.TextKey = "btn.Cancel";
            this.mCancelButton.UseVisualStyleBackColor = true;
            this.mCancelButton.Click += new EventHandler(this.CancelButton_Click);
            //
            // mTextBox
            //
            this.mTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.mTextBox.BorderColor = Color.Empty;
            this.mTextBox.Location = new Point(4, 25);
            this.mTextBox.Name = "mTextBox";
            this.mTextBox.Size = new Size(327, 20);
            this.mTextBox.TabIndex = 11;
            this.mTextBox.TextKey = "";
            this.mTextBox.TextChanged += new EventHandler(this.cnTextBox1_TextChanged);
            //
            // mLocationLabel
            //
            this.mLocationLabel.AutoSize = true;
            this.mLocationLabel.ImageListKey = "";
            this.mLocationLabel.Location = new Point(4, 8);
            this.mLocationLabel.Name = "mLocationLabel";
            this.mLocationLabel.Size = new Size(24, 13);
            this.mLocationLabel.TabIndex = 12;
            this.mLocationLabel.Text = "Cell";
            this.mLocationLabel.TextKey = "lbl.Range";
            //
            // EaRangePickerControl
            //
            this.AcceptButton = this.mOkButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.mCancelButton;
            this.ClientSize = new Size(335, 80);
            this.Controls.Add(this.mLocationLabel);
            this.Controls.Add(this.mTextBox);
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mOkButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EaRangePickerControl";
            this.Text = "Change a Property";
            this.TextKey = "tit.PropertyChangeForm";
            this.Load += new EventHandler(this.CnPropertyChangeControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

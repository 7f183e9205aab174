/*
 * Shows an error message in a read-only multiline text box beside an error icon, with an OK button
 * that closes the dialog with DialogResult.OK. Setting Message chooses a font, measures each line
 * and resizes the text box, the OK button and the client area to fit. Setting MessageTextKey to a
 * non-empty key replaces the message with localized text, passing the current message as the
 * default. Derived dialogs therefore set Message before MessageTextKey. Clicking the text box
 * toggles a small clipboard label, and clicking that label shows a notice, but only while
 * mUseClipBoardIcon is true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.CommonControls;
using dramevel.ip.bi.pioneer.controls.UIFramework;

namespace dramevel.ip.bi.pioneer.controls.errorDialogs
{
    /// <summary>
    /// base error dialog showing a message
    /// </summary>
    public class CnBaseErrorDialog : CnBaseDialog
    {
        private string mMessageTextKey = "";

        /// <summary>
        /// constructor
        /// </summary>
        public CnBaseErrorDialog()
        {
            InitializeComponent();
            // Runs after InitializeComponent because mPictureBox is only created there.
            mPictureBox.Image = CoSharedImageList.GetImage(CoSharedImageList.MessagesEnum.Error, CoSharedImageList.ImageSizesEnum.Image32x32);
        }

        /// <summary>
        /// set the message to be displayed in the dialog
        /// </summary>
        public string Message
        {
            get
            {
                // ReSharper disable once PossibleNullReferenceException
                return mMessageTextBox.Text;
            }
            set
            {
                // Store Original Font that is used if no Monospace characters are used
                if (mOriginalMessageFont == null)
                {
                    // The font is captured on the first set only, so a later message without
                    // aligned columns switches back from monospace.
                    mOriginalMessageFont = mMessageTextBox.Font;
                }

                // if there are more than 3 whitespaces use the monospace font
                if (value.Contains("   "))
                {
                    // Three consecutive spaces anywhere, as in column-aligned text, select the
                    // monospace font at the current size; value must not be null.
                    mMessageTextBox.Font = new Font(FontFamily.GenericMonospace, mMessageTextBox.Font.Size);
                }
                else
                {
                    mMessageTextBox.Font = mOriginalMessageFont;
                }

                // Splitting on both characters with RemoveEmptyEntries makes "\r\n" a single break
                // and drops blank lines, so "a\r\n\r\nb" gives two lines.
                var lines = value.Split(new[] {'\n','\r'}, StringSplitOptions.RemoveEmptyEntries);
                using (var g = mMessageTextBox.CreateGraphics())
                {
                    // These are minimums: the box is at least 100 px wide and 10 px per line,
                    // growing to the widest and tallest measured line.
                    var width = 100;
                    var height = 10;
                    foreach (var line in lines)
                    {
                        var s = g.MeasureString(line, mMessageTextBox.Font).ToSize();
                        var textWidth = s.Width;
                        var textHeight = s.Height;
                        if (textHeight > height)
                        {
                            height = textHeight;
                        }

                        if (textWidth > width)
                        {
                            width = textWidth;
                        }
                    }
                    // fix width and height dynamically so 
                    // there is no horizontal or vertical scrollbar

                    // values must be different from Absolute when reading sizes
                    mMessageTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    // With only Top and Left anchors, the later ClientSize change neither
                    // stretches the text box nor moves the button away from the computed
                    // positions.
                    mOkButton.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    // set width

                    var textHeightPlusMargin = height * lines.Length + height/2;

                    // Adds a sixteenth as slack, so a widest line of 320 px gives 340 px.
                    mMessageTextBox.Width = width + width/16;
                    // This is the tallest line times the line count plus half a line, so 3 lines
                    // of 15 px give 45 + 7 = 52 px.
                    mMessageTextBox.Height = textHeightPlusMargin;

                    // set dialog width
                    var dialogWidth = mMessageTextBox.Right + mMessageTextBox.Margin.Right;
                    // The button is centred on the dialog width, which is the text box's right
                    // edge plus its right margin, and sits 10 px below the text box.
                    mOkButton.Left = (dialogWidth - mOkButton.Width)/2;
                    mOkButton.Top = mMessageTextBox.Bottom + 10;

                    var dialogHeight = mOkButton.Bottom + mOkButton.Margin.Bottom;
                     
                    // set dialog height
                    ClientSize = new Size(dialogWidth, dialogHeight);

                    // change values back to anchored and not absolute
                    mMessageTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    // The anchors are restored after sizing, so on a user resize the text box
                    // stretches and the button keeps its distance to the bottom edge.
                    mOkButton.Anchor = AnchorStyles.Bottom;
                }

                // last operation
                // ReSharper disable once PossibleNullReferenceException
                mMessageTextBox.Lines = lines;
            }
        }
        /// <summary>
        /// sets/gets the localization key for the message text
        /// </summary>
        [Category("P4O")]
        [Browsable(true)]
        [Editor(typeof(CnTextKeyDesigner), typeof(UITypeEditor))]
        public string MessageTextKey
        {
            // ReSharper disable once UnusedMember.Global
            set
            {
                // A null key resets the field to empty and leaves the message unchanged.
                if (value == null)
                {
                    mMessageTextKey = "";
                    return;
                }
                mMessageTextKey = value;
                if (!string.IsNullOrEmpty(mMessageTextKey))
                {
                    // Because this assigns Message, the localized text is measured and the dialog
                    // is resized again.
                    Message = CoLanguageOptions.GetLocalizedText(mMessageTextKey, Message);
                }
            }
            get
            {
                return mMessageTextKey;
            }
        }

        private void mOkButton_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modally shown form closes it.
            DialogResult = DialogResult.OK;
        }

        private void mCopyToClipboardLabel_Click(object sender, EventArgs e)
        {
            // Only shows a notice and hides the label; no clipboard call is made here.
            if(mUseClipBoardIcon)
            {
                MessageBox.Show("Contents have been copied to clipboard");
                mCopyToClipboardLabel.Visible = false;
            }
        }

        private void mMessageTextBox_Click(object sender, EventArgs e)
        {
            if (mUseClipBoardIcon)
            {
                // The label is shown on one click and hidden on the next.
                mCopyToClipboardLabel.Visible = !mCopyToClipboardLabel.Visible;
            }
        }


        #region Windows Form Designer generated code


        /// <summary>
        /// This sets the designer layout: the message label and the clipboard label start hidden,
        /// and AcceptButton makes Enter press OK.
        /// </summary>
        private void InitializeComponent()
        {
            mOkButton = new CnButton();
            mMessageLabel = new CnLabel();
            mPictureBox = new PictureBox();
            mMessageTextBox = new CnTextBox();
            mCopyToClipboardLabel = new CnLabel();
            ((System.ComponentModel.ISupportInitialize)(this.mPictureBox)).BeginInit();
            SuspendLayout();
            // 
            // mOkButton
            // 
            this.mOkButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mOkButton.ImageListKey = "";
            this.mOkButton.Location = new System.Drawing.Point(138, 48);
            this.mOkButton.Name = "mOkButton";
            this.mOkButton.Size = new System.Drawing.Size(75, 23);
            this.mOkButton.TabIndex = 1;
            this.mOkButton.Text = "OK";
            this.mOkButton.TextKey = "btn.Ok";
            this.mOkButton.UseVisualStyleBackColor = true;
            this.mOkButton.Click += new System.EventHandler(this.mOkButton_Click);
            // 
            // mMessageLabel
            // 
            this.mMessageLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.mMessageLabel.ImageListKey = "";
            this.mMessageLabel.Location = new System.Drawing.Point(54, 15);
            this.mMessageLabel.Name = "mMessageLabel";
            this.mMessageLabel.Size = new System.Drawing.Size(284, 30);
            this.mMessageLabel.TabIndex = 2;
            this.mMessageLabel.Text = "An error occured";
            this.mMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mMessageLabel.TextKey = "";
            this.mMessageLabel.Visible = false;
            // 
            // mPictureBox
            // 
            this.mPictureBox.Location = new System.Drawing.Point(15, 13);
            this.mPictureBox.Name = "mPictureBox";
            this.mPictureBox.Size = new System.Drawing.Size(32, 32);
            this.mPictureBox.TabIndex = 3;
            this.mPictureBox.TabStop = false;
            // 
            // mMessageTextBox
            // 
            this.mMessageTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mMessageTextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.mMessageTextBox.Location = new System.Drawing.Point(57, 15);
            this.mMessageTextBox.Multiline = true;
            this.mMessageTextBox.Name = "mMessageTextBox";
            this.mMessageTextBox.ReadOnly = true;
            this.mMessageTextBox.Size = new System.Drawing.Size(281, 27);
            this.mMessageTextBox.TabIndex = 4;
            this.mMessageTextBox.TabStop = false;
            this.mMessageTextBox.TextKey = "";
            this.mMessageTextBox.Click += new System.EventHandler(this.mMessageTextBox_Click);
            // 
            // mCopyToClipboardLabel
            // 
            this.mCopyToClipboardLabel.BackColor = System.Drawing.Color.White;
            this.mCopyToClipboardLabel.ImageListKey = "General.edit_PNG";
            this.mCopyToClipboardLabel.Location = new System.Drawing.Point(54, 13);
            this.mCopyToClipboardLabel.Name = "mCopyToClipboardLabel";
            this.mCopyToClipboardLabel.Size = new System.Drawing.Size(16, 16);
            this.mCopyToClipboardLabel.TabIndex = 5;
            this.mCopyToClipboardLabel.TextKey = "";
            this.mCopyToClipboardLabel.Visible = false;
            this.mCopyToClipboardLabel.Click += new System.EventHandler(this.mCopyToClipboardLabel_Click);
            // 
            // CnBaseErrorDialog
            // 
            this.AcceptButton = this.mOkButton;
            this.ClientSize = new System.Drawing.Size(342, 73);
            this.Controls.Add(this.mCopyToClipboardLabel);
            this.Controls.Add(this.mMessageTextBox);
            this.Controls.Add(this.mPictureBox);
            this.Controls.Add(this.mMessageLabel);
            this.Controls.Add(this.mOkButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(350, 100);
            this.Name = "CnBaseErrorDialog";
            this.Text = "Application Error";
            this.TextKey = "tit.apperr";
            ((System.ComponentModel.ISupportInitialize)(this.mPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

        private CnLabel mMessageLabel;
        private CnButton mOkButton;
        private PictureBox mPictureBox;
        private CnTextBox mMessageTextBox;
        /// <summary>
        /// This stays null until Message is first set.
        /// </summary>
        private Font mOriginalMessageFont;
        private CnLabel mCopyToClipboardLabel;
        /// <summary>
        /// This flag gates both click handlers and is false by default.
        /// </summary>
        private bool mUseClipBoardIcon;
        
    }
}

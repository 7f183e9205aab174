/*
 * Text box with optional gray italic placeholder text, a clear button docked at the right, a paste
 * hook that can swallow the paste, localized text by key, and an optional custom border color. The
 * placeholder state is kept by several handlers working together. OnEnter and OnLeave restore the
 * placeholder when the box is empty, OnClick and OnKeyDown clear it before input, and
 * OnTextChanged reapplies its styling whenever Text equals it. SetClearButtonState runs in each of
 * these so the clear button shows only for real content.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.utils;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    public class CnTextBox : TextBox
    {
        public class PasteEventArgs : EventArgs
        {
            public String PastedValue { get; set; }

            public Boolean Handled { get; set; }
        }

        #region Fields

        /// <summary>
        /// Empty string means no localization key; null assigned through TextKey is stored as
        /// empty.
        /// </summary>
        private string mTextKey = "";
        private Boolean mDrawCustomBorder = false;
        private Color mBorderColor = Color.Empty;
        /// <summary>
        /// Placeholder text. Before SetDefaultText is called it is null, so
        /// Text.Equals(mDefaultText) is false.
        /// </summary>
        private String mDefaultText;
        private Boolean mDefaultTextIsShown = false;
        /// <summary>
        /// Set once by SetDefaultText and never cleared, which turns on placeholder handling in
        /// OnEnter, OnLeave, OnKeyDown and OnClick.
        /// </summary>
        private Boolean mUseDefaultText = false;
        private CnButton mClearButton;
        private ToolTip mToolTipClear;
        /// <summary>
        /// True when the last key down was Keys.ProcessKey, which Windows reports while an IME is
        /// composing input.
        /// </summary>
        private Boolean mIMEActive = false;

        #endregion Fields

        #region Properties

        public Boolean ImeActive
        {
            get { return this.mIMEActive; }
        }

        public Boolean DefaultTextIsShown
        {
            get { return mDefaultTextIsShown; }
        }

        /// <summary>
        /// Write-only. Setting true switches to upper casing, and setting false leaves the current
        /// casing unchanged.
        /// </summary>
        public Boolean ForceUpperCase
        {
            set
            {
                if (value)
                    this.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            }
        }

        /// <summary>
        /// Gets or sets the key used to retrieve the caption for this instance from a resource file.
        /// </summary>
        [System.ComponentModel.Category("P4O")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor(typeof(CnTextKeyDesigner), typeof(UITypeEditor))]
        public string TextKey
        {
            get
            {
                return mTextKey;
            }

            set
            {
                if (value != null)
                {
                    mTextKey = value;
                    if (!string.IsNullOrEmpty(mTextKey))
                    {
                        this.Text = CoLanguageOptions.GetLocalizedText(mTextKey, this.Text);
                    }
                }
                else
                {
                    mTextKey = "";
                }
            }
        }

        [Browsable(true)]
        [DefaultValue(false)]
        public Boolean DrawCustomBorder
        {
            get { return mDrawCustomBorder; }
            set { mDrawCustomBorder = value; }
        }

        [Browsable(true)]
        [DefaultValue(typeof(Color),"Control")]
        public Color BorderColor
        {
            get { return mBorderColor; }
            set { mBorderColor = value; }
        }

        #endregion Properties

        #region Events
        public event EventHandler ClearButtonEnter;

        public event EventHandler ClearButtonClick;

        public delegate void OnPasteHandlerHandler(object sender, PasteEventArgs pasteEventArgs);

        public event OnPasteHandlerHandler OnPaste;
        #endregion

        #region Methods

        /// <summary>
        /// Leaves placeholder mode by restoring regular font and window text color; it does not
        /// change Text.
        /// </summary>
        private void SetNormalTextRendering()
        {
            this.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Regular);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            mDefaultTextIsShown = false;
        }

        private void SetClearButtonState()
        {
            if (mClearButton != null)
            {
                // Visible and enabled only for real content. Empty text or the placeholder itself
                // hides the button.
                mClearButton.Enabled = mClearButton.Visible = Text.Length > 0 && !Text.Equals(mDefaultText);
            } 
        }

        /// <summary>
        /// Shows iText as the placeholder and moves the caret to the start. Calling it enables
        /// placeholder handling permanently.
        /// </summary>
        public void SetDefaultText(String iText)
        {
            mDefaultText = this.Text = iText;
            this.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Italic);
            this.ForeColor = System.Drawing.Color.Gray;
            this.SelectionStart = 0;
            this.SelectionLength = 0;
            mDefaultTextIsShown = true;
            mUseDefaultText = true;
        }

        /// <summary>
        /// Creates a 15x15 flat button docked at the right inside the box. It stays hidden until
        /// SetClearButtonState finds real content.
        /// </summary>
        public void AddClearButton()
        {
            mClearButton = new CnButton();

            mClearButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            mClearButton.BackColor = System.Drawing.SystemColors.Window;
            mClearButton.BorderColor = Color.Empty;
            mClearButton.FlatStyle = FlatStyle.Flat;
            mClearButton.ForeColor = System.Drawing.SystemColors.Window;
            mClearButton.ImageListKey = "General.del_red";
            mClearButton.Dock = DockStyle.Right;
            mClearButton.Name = "mFindMembersClearButton";
            mClearButton.Size = new System.Drawing.Size(15, 15);
            mClearButton.TabIndex = 1;
            mClearButton.TextKey = "";
            mClearButton.Parent = this;
            mClearButton.BringToFront();
            mClearButton.UseVisualStyleBackColor = false;
            mClearButton.Visible = false;
            mClearButton.Click += new System.EventHandler(this.mClearButton_Click);
            mClearButton.Enter += new EventHandler(mClearButton_Enter);
            this.Controls.Add(mClearButton);
        }

        /// <summary>
        /// Attaches the tooltip only if AddClearButton has already created the button.
        /// </summary>
        public void SetClearButtonToolTip(String iText)
        {
            mToolTipClear = new ToolTip();
            if (mClearButton != null)
            {
                mToolTipClear.SetToolTip(mClearButton, iText);
            }
        }

        /// <summary>
        /// Function for Assigning Message Pasting.
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // 0x0302 is the Win32 WM_PASTE message. OnPaste sees non-empty clipboard text first,
            // and setting Handled skips the default paste.
            if ((m.Msg == 0x0302))
            {
                PasteEventArgs pastedValue = new PasteEventArgs();
                pastedValue.PastedValue = Clipboard.GetText();
                if ((this.OnPaste != null && !String.IsNullOrEmpty(pastedValue.PastedValue)))
                {
                    this.OnPaste(this, pastedValue);
                    if ((pastedValue.Handled == true))
                    {
                        return;
                    }
                }
            }
            base.WndProc(ref m);
            // The border is drawn after default processing, and only when enabled, given a color,
            // and the style is FixedSingle.
            if (mDrawCustomBorder && mBorderColor != Color.Empty && this.BorderStyle == System.Windows.Forms.BorderStyle.FixedSingle)
            {
                CnThemeHelper.DrawBorderFixedSingle(m, this, mBorderColor);
            }
        }

        #region EventHandlers
        private void mClearButton_Enter(object sender, EventArgs e)
        {
            if (ClearButtonEnter != null)
            {
                ClearButtonEnter(sender, e);
            }
        }

        /// <summary>
        /// Clearing Text goes through OnTextChanged, which hides the clear button before
        /// ClearButtonClick is raised.
        /// </summary>
        private void mClearButton_Click(Object sender, EventArgs e)
        {
            this.Text = "";
            this.Focus();
            if (ClearButtonClick != null)
            {
                ClearButtonClick(sender, e);
            }
        }

        /// <summary>
        /// On leaving, an empty box gets the placeholder back, and any other text is shown in
        /// normal style.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            SetClearButtonState();
            if (mUseDefaultText)
            {
                if (this.Text.Length < 1)
                {
                    SetDefaultText(mDefaultText);
                }
                else
                {
                    SetNormalTextRendering();
                }
            }
            base.OnLeave(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            if (mUseDefaultText && this.Text.Length < 1)
            {
                this.SetDefaultText(mDefaultText);
            }
            SetClearButtonState();
            base.OnEnter(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Recorded on every key down, so ImeActive reflects only the most recent key.
            mIMEActive = (e.KeyCode == Keys.ProcessKey);
            // The first key press while the placeholder is shown removes it before the key is
            // processed.
            if (mUseDefaultText && this.Text.Equals(mDefaultText))
            {
                SetNormalTextRendering();
                this.Text = "";
            }
            base.OnKeyDown(e);
        }

        protected override void OnClick(EventArgs e)
        {
            if (mUseDefaultText && this.Text.Equals(mDefaultText))
            {//Remove the default Text and set the color to normal
                SetNormalTextRendering();
                this.Text = string.Empty;
            }
            base.OnClick(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Reapplying the placeholder styling here also covers Text being set in code to the
            // placeholder value.
            mDefaultTextIsShown = this.Text.Equals(mDefaultText);
            if (mDefaultTextIsShown)
            {//this is needed to handle programmatical changes of text property
                SetDefaultText(mDefaultText);
            }
            else
            {
                SetNormalTextRendering();
            }
            SetClearButtonState();
            base.OnTextChanged(e);
        }
        #endregion
        #endregion
    }
}

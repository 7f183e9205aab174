/*
 * Windows Forms button that takes its caption and picture from keys: assigning TextKey replaces
 * Text with a localized lookup, and assigning ImageListKey loads a picture by name from a shared
 * image list. When DrawCustomBorder is on, BorderColor is set and FlatStyle is Flat, each window
 * message is first handled by the base button and then handed to a theme helper that draws a
 * border in BorderColor. The button never takes the default-button look, and
 * AdaptControlSizeForText fits its width to the current text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.common.Images;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.controls.utils;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    /// <summary>
    /// Extended button
    /// </summary>
    public class CnButton : Button
    {
        /// <summary>
        /// Both keys start as "" and are never null, because the setters turn null into "".
        /// </summary>
        private String mTextKey = "", mImageKey = "";
        private bool mDrawCustomBorder = false;
        /// <summary>
        /// Starts as Color.Empty, and WndProc draws nothing while it stays Empty, so a color must
        /// be assigned before the custom border appears.
        /// </summary>
        private Color mBorderColor = Color.Empty;

        /// <summary>
        /// For localization, if text is localized, used instead of standard Text property 
        /// </summary>
        [Category("P4O")]
        [Browsable(true)]
        [Editor(typeof(CnTextKeyDesigner), typeof(UITypeEditor))]
        public string TextKey
        {
            get
            {
                return mTextKey;
            }
            set
            {
                // A null key only resets the stored key to "" and leaves the current Text as it
                // is.
                if (value != null)
                {
                    mTextKey = value;
                    // Localization runs only for a non-empty key, outside the designer, and once a
                    // session instance exists. Setting "" keeps the old text.
                    if (string.IsNullOrEmpty(mTextKey) == false && this.DesignMode == false && CnSession.Instance != null)
                    {
                        // The current Text is passed along with the key, and the result overwrites
                        // Text.
                        Text = CoLanguageOptions.GetLocalizedText(mTextKey, Text);
                    }
                }
                else
                {
                    mTextKey = "";
                }
            }
        }

        /// <summary>
        /// For easier button image localization, if image is localized, used instead of standard Image property 
        /// </summary>
        [Category("P4O")]
        [Browsable(true)]
        [Editor(typeof(CnImageListKeyDesigner), typeof(UITypeEditor))]
        public string ImageListKey
        {
            get
            {
                return mImageKey;
            }
            set
            {
                if (value != null)
                {
                    mImageKey = value;
                    // Dots in the key become underscores before the lookup, so "icons.save" is
                    // looked up as "icons_save".
                    var image = CoSharedImageList.GetImageByName(mImageKey.Replace('.', '_'));
                    // If no image matches, the previous image stays; there is no design-mode check
                    // here.
                    if (image != null)
                    {
                        Image = image;
                    }
                }
                else
                {
                    mImageKey = "";
                }
            }
        }

        /// <summary>
        /// Image.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Image Image
        {
            get
            {
                return base.Image;
            }
            set
            {
                base.Image = value;
            }
        }

        /// <summary>
        /// Draws a custom border
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        public bool DrawCustomBorder
        {
            get
            {
                return mDrawCustomBorder;
            }
            set
            {
                mDrawCustomBorder = value;
            }
        }

        /// <summary>
        /// Border color
        /// </summary>
        [Browsable(true)]
        [DefaultValue(typeof(Color), "Control")]
        public Color BorderColor
        {
            get
            {
                return mBorderColor;
            }
            set
            {
                mBorderColor = value;
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public CnButton()
            : base()
        {
        }

        /// <summary>
        /// Processes Windows messages.
        /// </summary>
        /// <param name="m">The Windows Message to process.</param>
        protected override void WndProc(ref Message m)
        {
            // The base button paints first, so any border is drawn on top of the standard
            // rendering.
            base.WndProc(ref m);
            if (mDrawCustomBorder && mBorderColor != Color.Empty)
            {
                if (FlatStyle != FlatStyle.Flat)
                    return;
                CnThemeHelper.DrawBorderFixedSingle(m, this, mBorderColor);
            }
        }

        /// <summary>
        /// Prevents button from becoming default button.
        /// </summary>
        /// <param name="value"></param>
        public override void NotifyDefault(bool value)
        {
            // Always passes false, whatever the caller asks, so the button is never shown as the
            // default button.
            base.NotifyDefault(false);
        }

        /// <summary>
        /// Adapts the button width to the actual text.
        /// </summary>
        public void AdaptControlSizeForText()
        {
            using (Graphics graphics = CreateGraphics())
            {
                // Measures the text with the control's own font on a temporary Graphics, which the
                // using block disposes.
                var size = graphics.MeasureString(Text, Font);
                // ToSize truncates and 10 pixels are added; a measured width of 73.6 gives Width
                // 83. Height is not changed.
                Width = size.ToSize().Width + 10;
            }
        }

    }
}

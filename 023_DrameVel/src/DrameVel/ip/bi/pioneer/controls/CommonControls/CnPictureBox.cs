/*
 * Extends PictureBox so that its text can come from a localization key, its image from a shared
 * image list looked up by name, and an optional custom border can be painted. The two key setters
 * act once, at assignment: each stores the key and immediately pushes the localized text or the
 * found image into the inherited Text and Image properties. The border is handled in WndProc,
 * which lets the base class process every message first and then passes the message, the control
 * and BorderColor to CnThemeHelper when DrawCustomBorder is on and a color is set.
 */
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    /// <summary>
    /// A control that represents the <see cref="System.Windows.Forms.PictureBox"/> control.
    /// </summary>
    public class CnPictureBox : PictureBox
    {
        /// <summary>
        /// The setters turn a null assignment into an empty string, so both key fields are never
        /// null.
        /// </summary>
        private string mTextKey = "";
        private string mImageKey = "";
        private bool mDrawCustomBorder = false;
        private Color mBorderColor = Color.Empty;

        /// <summary>
        /// Initializes a new instance that represents a <see cref="CnPictureBox"/>.
        /// </summary>
        public CnPictureBox()
        {}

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
                if (value != null)
                {
                    mTextKey = value;
                    // An empty key is stored but leaves Text as it is. A non-empty key replaces
                    // Text with the result of the lookup, which is also given the current Text.
                    if (!string.IsNullOrEmpty(mTextKey))
                        Text = CoLanguageOptions.GetLocalizedText(mTextKey, Text);
                }
                else
                    mTextKey = "";
            }
        }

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
                    // Dots become underscores before the lookup, so a key of "General.Edit.PNG"
                    // searches for "General_Edit_PNG". When nothing is found, the key is still
                    // kept but Image stays unchanged.
                    Image img = CoSharedImageList.GetImageByName(mImageKey.Replace('.', '_'));
                    if (img != null)
                        Image = img;
                }
                else
                    mImageKey = "";
            }
        }

        /// <summary>
        /// Hidden from the property grid and left out of designer serialization. The designer
        /// therefore persists ImageListKey, and the picture is set again through that setter.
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

        /// <inheritdoc cref="Control.WndProc" />
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Allow the standard rendering in all cases
            base.WndProc(ref m);

            // Check if it is necessary to draw a custom border
            if (mDrawCustomBorder && mBorderColor != Color.Empty)
            {
                // Runs after base.WndProc for every message, not only paint messages, so whatever
                // the helper draws lands on top of the standard rendering.
                CnThemeHelper.DrawBorderFixedSingle(m, this, mBorderColor);
            }
        }
    }
}

/*
 * Extends the WinForms Label so that its text and image can be given as keys. TextKey looks up a
 * localized string and ImageListKey looks up a picture in the shared image list, and each is
 * applied as soon as its key is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    public class CnLabel : System.Windows.Forms.Label
    {
        private string mTextKey = "";
        [Category("P4O")]
        [Browsable(true)]
        [Editor(typeof(CnTextKeyDesigner), typeof(UITypeEditor))]
        public string TextKey
        {
            get { return mTextKey; }
            set
            {
                // A null key is stored as an empty string, so the getter never returns null.
                if (value != null)
                {
                    mTextKey = value;

                    if (!string.IsNullOrEmpty(mTextKey))
                    {
                        // The lookup is skipped in the designer and when no session exists. The
                        // current Text is passed along as the fallback value.
                        if (!this.DesignMode && CnSession.Instance != null)
                            Text = CoLanguageOptions.GetLocalizedText(mTextKey, Text);
                    }
                }
                else
                    mTextKey = "";
            }
        }
        private string mImageKey = "";
        [Category("P4O")]
        [Browsable(true)]
        [Editor(typeof(CnImageListKeyDesigner), typeof(UITypeEditor))]
        public string ImageListKey
        {
            get { return mImageKey; }
            set
            {
                if (value != null)
                {
                    mImageKey = value;

                    // Dots in the key become underscores before the lookup, so "a.b" is searched
                    // as "a_b". An unknown key leaves the current Image unchanged.
                    Image img = CoSharedImageList.GetImageByName(mImageKey.Replace('.', '_'));
                    if (img != null)
                        Image = img;
                }
                else
                    mImageKey = "";
            }
        }
        
        /// <summary>
        /// Hidden from the property grid and from designer serialization, so the image is set only
        /// through ImageListKey or code.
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
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    /// <summary>
    /// The <see cref="CnToolStripButton"/> class.
    /// </summary>
    public class CnToolStripButton : ToolStripButton
    {

        #region constructor
        /// <summary>
        /// C'tor
        /// </summary>
        public CnToolStripButton()
          : base()
        {

        }

        #endregion

        #region properties

        /// <summary>
        /// Gets or sets the key used to retrieve the text for this button instance from a resource file.
        /// </summary>
        [System.ComponentModel.Category("P4O")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor(typeof(CnTextKeyDesigner), typeof(System.Drawing.Design.UITypeEditor))]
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
                        // The current Text is passed as fallback, so an unknown key leaves the
                        // text unchanged.
                        this.Text = CoLanguageOptions.GetLocalizedText(mTextKey, this.Text);
                    }
                }
                else
                {
                    // Null is stored as an empty string, so the getter never returns null.
                    mTextKey = "";
                }
            }
        }

        /// <summary>
        /// Gets or sets the key to the imagelist for this instance
        /// </summary>
        [System.ComponentModel.Category("P4O")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor(typeof(CnImageListKeyDesigner), typeof(System.Drawing.Design.UITypeEditor))]
        public String ImageListKey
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
                    // Dots in the key become underscores to form the shared image name, e.g.
                    // General.del_red becomes General_del_red.
                    Image image = CoSharedImageList.GetImageByName(mImageKey.Replace('.', '_'));
                    // If no image is found, the previous image stays.
                    if (image != null)
                    {
                        this.Image = image;
                    }
                }
                else
                {
                    mImageKey = "";
                }
            }
        }

        /// <summary>
        /// Hidden from the designer and not serialized, because the image comes from ImageListKey.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Image Image { get { return base.Image; } set { base.Image = value; } }

        #endregion properties

        #region members
        /// <summary>
        /// the key used for language assignment. This will be saved. In the designer you have to use "TextKey" and not "mTextKey"
        /// </summary>
        private string mTextKey = "";
        private string mImageKey = "";
        #endregion members
    }
}

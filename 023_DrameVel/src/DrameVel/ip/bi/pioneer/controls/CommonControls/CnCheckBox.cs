/*
 * Checkbox whose caption comes from a localization key: assigning a non-empty TextKey replaces
 * Text with the localized lookup, and assigning null stores "".
 */
using dramevel.ip.bi.pioneer.common.utils;
using System.ComponentModel;
using System.Drawing.Design;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    /// <summary>
    /// Extended checkbox.
    /// </summary>
    public class CnCheckBox : System.Windows.Forms.CheckBox
    {
        private string mTextKey = "";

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
                // Unlike some sibling controls, this setter does not check design mode or the
                // session before it looks up the text. An empty key keeps the current Text.
                if (value != null)
                {
                    mTextKey = value;
                    if (string.IsNullOrEmpty(mTextKey) == false)
                    {
                        Text = CoLanguageOptions.GetLocalizedText(mTextKey, Text);
                    }
                }
                else
                {
                    mTextKey = "";
                }
            }
        }
    }
}

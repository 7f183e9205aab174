/*
 * A RichTextBox, visible only within its assembly, with a designer-editable TextKey. A non-empty
 * key replaces Text with the localized text looked up for it, an empty key leaves Text alone, and
 * null is stored as an empty string.
 */
using dramevel.ip.bi.pioneer.common.utils;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Drawing.Design;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
	class CnRichTextBox : RichTextBox
	{
        string mTextKey = "";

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
                    if (!string.IsNullOrEmpty(mTextKey))
                        Text = CoLanguageOptions.GetLocalizedText(mTextKey, Text);
                }
                else
                    mTextKey = "";
            }
        }
    }

}

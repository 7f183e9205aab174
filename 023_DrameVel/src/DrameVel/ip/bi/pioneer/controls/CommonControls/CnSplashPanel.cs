/*
 * Adds a designer-editable TextKey to the Syncfusion SplashPanel. Assigning a non-empty key
 * replaces Text with the result of CoLanguageOptions.GetLocalizedText, an empty key leaves Text
 * unchanged, and null is stored as an empty string.
 */
using System.Windows.Forms;
using System.Drawing.Design;
using Syncfusion.Windows.Forms.Tools;
using dramevel.ip.bi.pioneer.common.utils;
using System.Windows.Forms.Design;
using System.ComponentModel;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    public class CnSplashPanel : SplashPanel
    {
        string _textKey = "";

        [Category("P4O")]
        [Browsable(true)]
        [Editor(typeof(CnTextKeyDesigner), typeof(UITypeEditor))]
        public string TextKey
        {
            get
            {
                return _textKey;
            }
            set
            {
                if (value != null)
                {
                    _textKey = value;
                    // The lookup runs only in this setter, so nothing in this class updates Text
                    // again after the key is assigned.
                    if (!string.IsNullOrEmpty(_textKey))
                        Text = CoLanguageOptions.GetLocalizedText(_textKey, Text);
                }
                else
                    _textKey = "";
            }
        }
    }
}

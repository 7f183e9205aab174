/*
 * Group box whose caption can come from a localization key: setting TextKey looks up localized
 * text and writes it to Text.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
	public class CnGroupBox : GroupBox
	{
		/// <summary>Key of the localized text.</summary>
		[Category("P4O")]
		[Browsable(true)]
		[Editor(typeof(CnTextKeyDesigner), typeof(UITypeEditor))]
		public string TextKey
		{
			get { return mTextKey; }
			set
			{
				// Null is stored as an empty key, and an empty key leaves Text unchanged.
				if (value != null)
				{
					mTextKey = value;
					if (!string.IsNullOrEmpty(mTextKey))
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

		private string mTextKey = "";
	}
}

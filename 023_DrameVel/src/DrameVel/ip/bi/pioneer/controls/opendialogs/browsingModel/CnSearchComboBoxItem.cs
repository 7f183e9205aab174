/*
 * Pairs a display text with a SearchProperty value for a combo box entry, and returns the text
 * from ToString so list controls display it.
 */
using dramevel.ip.bi.pioneer.core.selector;

namespace dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel
{
	public class CnSearchComboBoxItem
	{
		#region constructor
		public CnSearchComboBoxItem(string iText, SearchProperty iValue)
		{
			Text = iText;
			Value = iValue;
		}
		#endregion

		#region methods
		public override string ToString()
		{
			return Text;
		}
		#endregion

		#region properties
		public string Text { get; private set; }
		public SearchProperty Value { get; private set; }
		#endregion
	}
}

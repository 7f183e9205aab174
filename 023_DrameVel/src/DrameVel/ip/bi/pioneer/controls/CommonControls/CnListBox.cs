using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
	/// <summary>
	/// Wrapper class for ListBox
	/// </summary>
	public class CnListBox : ListBox
	{
		public CnListBox()
			: base()
		{
		}
	}
}

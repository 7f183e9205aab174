using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
	/// <summary>
	/// Wrapper class for MenuStrip
	/// </summary>
	public class CnMenuStrip : MenuStrip
	{
		public CnMenuStrip()
			: base()
		{
		}
	}
}

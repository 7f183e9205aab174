using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.utils;
using System.Drawing.Design;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
  /// <summary>
  /// CnToolStripComboBox
  /// </summary>
  public class CnToolStripComboBox : ToolStripComboBox
  {
    /// <summary>
    /// Constructor
    /// </summary>
    public CnToolStripComboBox()
      : base()
    {

    }

  }
}

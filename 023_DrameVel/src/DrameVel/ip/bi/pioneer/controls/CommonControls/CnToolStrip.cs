/*
 * ToolStrip subclass that adds no behavior of its own; it only calls the base constructor.
 */
using System.Windows.Forms;
using dramevel.ip.bi.pioneer.common.Images;
using dramevel.ip.bi.pioneer.common.utils;
using System.Drawing.Design;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    public class CnToolStrip : ToolStrip
    {

        #region Constructor

        public CnToolStrip()
          : base()
        {
        }

        #endregion
    }
}

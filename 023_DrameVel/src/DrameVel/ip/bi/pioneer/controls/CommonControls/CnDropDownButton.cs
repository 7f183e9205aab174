/*
 * A split button that turns off split painting and uses its whole bounds as the drop-down area.
 */
using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    public class CnDropDownButton : CnSplitButton
    {
        public CnDropDownButton() : base()
        {   
            mPaintSplit = false;

            mDropDownRectangle = Bounds;
        }
    }
}

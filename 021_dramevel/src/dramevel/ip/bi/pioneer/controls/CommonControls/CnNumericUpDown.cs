using Syncfusion.Windows.Forms.Tools;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    /// <summary>
    /// Numeric up-down box of the panes and dialogs.
    /// </summary>
    public class CnNumericUpDown : NumericUpDownExt
    {
    }
}

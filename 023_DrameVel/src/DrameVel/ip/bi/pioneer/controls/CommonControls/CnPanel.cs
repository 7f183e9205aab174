using System.Windows.Forms;

namespace dramevel.ip.bi.pioneer.controls.CommonControls
{
    /// <summary>
    /// Panel of the add-in's forms and task panes.
    /// </summary>
    public class CnPanel : Panel
    {
    }
}

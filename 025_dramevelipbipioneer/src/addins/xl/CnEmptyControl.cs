using dramevel.ip.bi.pioneer.controls.UIFramework;

namespace dramevel.ip.bi.pioneer.addins.xl
{
    /// <summary>
    /// The control of the task pane's empty tab: it shows nothing.
    /// </summary>
    public class CnEmptyControl : CnBaseControl
    {
    }
}

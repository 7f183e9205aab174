// Stand-in for the office library's CommandBarButton type: a button of a command bar.
namespace Microsoft.Office.Core
{
    public partial interface CommandBarButton : CommandBarControl
    {
        string Parameter { get; set; }
        stdole.IPictureDisp Picture { get; set; }
        stdole.IPictureDisp Mask { get; set; }
        MsoButtonState State { get; set; }
        MsoButtonStyle Style { get; set; }
        event _CommandBarButtonEvents_ClickEventHandler Click;
    }

    public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);
}

// Stand-in for the add-in runtime's CustomTaskPane type: a task pane that holds a Windows Forms control.
namespace Microsoft.Office.Tools
{
    public partial interface CustomTaskPane : System.IDisposable
    {
        System.Windows.Forms.UserControl Control { get; }
        Microsoft.Office.Core.MsoCTPDockPosition DockPosition { get; set; }
        int Height { get; set; }
        int Width { get; set; }
        bool Visible { get; set; }
        event System.EventHandler VisibleChanged;
    }
}

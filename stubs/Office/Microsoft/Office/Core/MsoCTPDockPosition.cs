// Stand-in for the office host's MsoCTPDockPosition enum: where a task pane is docked.
namespace Microsoft.Office.Core
{
    public enum MsoCTPDockPosition
    {
        msoCTPDockPositionLeft = 0,
        msoCTPDockPositionTop = 1,
        msoCTPDockPositionRight = 2,
        msoCTPDockPositionBottom = 3,
        msoCTPDockPositionFloating = 4,
    }
}

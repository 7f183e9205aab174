// Stand-in for the office host's PpWindowState enum: the window states.
namespace Microsoft.Office.Interop.PowerPoint
{
    public enum PpWindowState
    {
        ppWindowNormal = 1,
        ppWindowMinimized = 2,
        ppWindowMaximized = 3,
    }
}

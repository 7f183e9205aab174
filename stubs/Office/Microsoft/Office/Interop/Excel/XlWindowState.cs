// Stand-in for the office host's XlWindowState enum: the window states.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlWindowState
    {
        xlMaximized = -4137,
        xlMinimized = -4140,
        xlNormal = -4143,
    }
}

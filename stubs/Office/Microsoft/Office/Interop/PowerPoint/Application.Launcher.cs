// Stand-in for the office host's presentation Application type: the members the launcher calls.
namespace Microsoft.Office.Interop.PowerPoint
{
    public partial interface Application
    {
        Microsoft.Office.Core.COMAddIns COMAddIns { get; }
        int HWND { get; }
        string Name { get; }
    }
}

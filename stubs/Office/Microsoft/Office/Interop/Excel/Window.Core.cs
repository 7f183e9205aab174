// Stand-in for the office host's Window type: the members Core calls.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Window
    {
        int Hwnd { get; }
    }
}

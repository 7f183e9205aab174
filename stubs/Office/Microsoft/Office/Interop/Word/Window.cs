// Stand-in for the office host's word processor Window type: only the members the program calls.
namespace Microsoft.Office.Interop.Word
{
    public partial interface Window
    {
        Application Application { get; }
        int Hwnd { get; }
    }
}

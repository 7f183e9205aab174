// Stand-in for the office host's Picture type: only the members the program calls.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Picture
    {
    }
}

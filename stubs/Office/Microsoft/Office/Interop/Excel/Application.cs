// Stand-in for the office host's type of this name: only the members the program calls.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Application
    {
    }
}

// Stand-in for the office host's Worksheet type: only the members the program calls.
namespace Microsoft.Office.Interop.Excel
{
    public interface Worksheet
    {
    }
}

// Stand-in for the office host's Characters type: only the members the program calls.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Characters
    {
        Font Font { get; }
        string Text { get; set; }
        int Count { get; }
    }
}

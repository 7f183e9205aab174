// Stand-in for the office host's Workbook type: the members the launcher calls.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Workbook
    {
        Application Application { get; }
        string Path { get; }
        bool Saved { get; set; }
        void Close();
    }
}

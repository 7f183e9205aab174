// Stand-in for the office host's ListObject type: only the members the program calls.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface ListObject
    {
        AutoFilter AutoFilter { get; }
        Range Range { get; }
        void Delete();
    }
}

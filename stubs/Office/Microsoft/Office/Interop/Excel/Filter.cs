// Stand-in for the office host's Filter type: only the members the program calls.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Filter
    {
        bool On { get; }
        dynamic Criteria1 { get; }
        dynamic Criteria2 { get; }
        dynamic Operator { get; }
    }
}

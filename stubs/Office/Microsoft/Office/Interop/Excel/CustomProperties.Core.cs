// Stand-in for the office host's CustomProperties type: the members Core calls.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface CustomProperties
    {
        int Count { get; }
        CustomProperty Add(string Name, object Value);
    }
}

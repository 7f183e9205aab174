// Stand-in for the office host's CustomProperty type: the members Core calls.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface CustomProperty
    {
        object Value { get; set; }
        void Delete();
    }
}

// Stand-in for the office host's Name type: only the members the program calls.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Name
    {
        string Name { get; set; }
        string NameLocal { get; set; }
        Range RefersToRange { get; }
        void Delete();
    }
}

// Stand-in for the office host's AddIns collection: the members the application builder calls.
namespace Microsoft.Office.Interop.Excel
{
    public interface AddIns : System.Collections.IEnumerable
    {
        int Count { get; }

        AddIn Add(string fileName, object copyFile = null);
    }
}

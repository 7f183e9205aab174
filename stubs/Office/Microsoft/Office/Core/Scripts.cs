// Stand-in for the office library's Scripts type: the scripts held by a sheet, by name.
namespace Microsoft.Office.Core
{
    public partial interface Scripts : System.Collections.IEnumerable
    {
        int Count { get; }
        Script Item(object Index);
    }

    public partial interface Script
    {
        string ScriptText { get; set; }
        void Delete();
    }
}

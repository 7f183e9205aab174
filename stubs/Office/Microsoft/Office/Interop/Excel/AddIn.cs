// Stand-in for the office host's AddIn type: the members the application builder calls.
namespace Microsoft.Office.Interop.Excel
{
    public interface AddIn
    {
        string progID { get; }
        bool Installed { get; set; }
    }
}

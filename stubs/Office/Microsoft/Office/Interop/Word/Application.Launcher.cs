// Stand-in for the office host's word processor Application type: the members the launcher calls.
namespace Microsoft.Office.Interop.Word
{
    public partial interface Application
    {
        Window ActiveWindow { get; }
        Microsoft.Office.Core.COMAddIns COMAddIns { get; }
        string Name { get; }
    }
}

// Stand-in for the office host's _Application type: the members the program calls.
namespace Microsoft.Office.Interop.Excel
{
    public interface _Application
    {
        Microsoft.Office.Core.COMAddIns COMAddIns { get; }
    }
}

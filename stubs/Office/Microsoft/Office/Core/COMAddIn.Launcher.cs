// Stand-in for the office host's COMAddIn type: the members the launcher calls.
namespace Microsoft.Office.Core
{
    public partial interface COMAddIn
    {
        bool Connect { get; set; }
        string ProgId { get; }
    }
}

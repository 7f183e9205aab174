// Stand-in for the office host's COMAddIns type: the members the launcher calls.
namespace Microsoft.Office.Core
{
    public partial interface COMAddIns
    {
        void Update();
    }
}

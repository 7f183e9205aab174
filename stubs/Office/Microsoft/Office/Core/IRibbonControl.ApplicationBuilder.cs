// Stand-in for the office host's IRibbonControl type: the members the application builder calls.
namespace Microsoft.Office.Core
{
    public partial interface IRibbonControl
    {
        object Context { get; }
        string Tag { get; }
    }
}

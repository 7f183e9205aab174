// Stand-in for the office host's IRibbonExtensibility type: only the members the program calls.
namespace Microsoft.Office.Core
{
    public interface IRibbonExtensibility
    {
        string GetCustomUI(string RibbonID);
    }
}

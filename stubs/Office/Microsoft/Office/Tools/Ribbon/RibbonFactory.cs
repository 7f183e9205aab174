// Stand-in for the office add-in runtime's RibbonFactory type: only the members the program calls.
namespace Microsoft.Office.Tools.Ribbon
{
    public interface RibbonFactory
    {
    }
}

// Stand-in for the office add-in runtime's Factory type: only the members the program calls.
namespace Microsoft.Office.Tools
{
    public interface Factory
    {
        CustomTaskPaneCollection CreateCustomTaskPaneCollection(object serviceProvider, object hostItemProvider, string primaryCookie, string identifier, object containerComponent);
        Ribbon.RibbonFactory GetRibbonFactory();
    }
}

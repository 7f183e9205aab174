// Stand-in for the add-in runtime's CustomTaskPaneCollection type: the members the add-in's wraps call.
namespace Microsoft.Office.Tools
{
    public partial interface CustomTaskPaneCollection
    {
        int Count { get; }
        CustomTaskPane Add(System.Windows.Forms.UserControl control, string title);
        bool Remove(CustomTaskPane customTaskPane);
    }
}

// Stand-in for the office add-in runtime's CustomTaskPaneCollection type: the members the add-ins call.
namespace Microsoft.Office.Tools
{
    public partial interface CustomTaskPaneCollection : System.ComponentModel.ISupportInitialize, System.IDisposable
    {
    }
}

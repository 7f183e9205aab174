// Stand-in add-in runtime: an add-in's task panes. The host shows no windows, so it holds none.
namespace OfficeHost
{
    public class TaskPanes : HostItem
    {
        public TaskPanes() : base(typeof(Microsoft.Office.Tools.CustomTaskPaneCollection))
        {
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void Dispose()
        {
        }
    }
}

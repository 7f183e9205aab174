// Stand-in add-in runtime: makes the runtime's objects for an add-in.
namespace OfficeHost
{
    public class AddInFactory : HostItem
    {
        public AddInFactory() : base(typeof(Microsoft.Office.Tools.Factory))
        {
        }

        public TaskPanes CreateCustomTaskPaneCollection(object serviceProvider, object hostItemProvider, string primaryCookie, string identifier, object containerComponent) =>
            new TaskPanes();
    }
}

/*
 * Lets a task pane refresh the visibility of its tabs asynchronously.
 */
using System.Threading.Tasks;

namespace BiControls.Taskpane
{
    public interface ITaskpaneWithTabs
    {
        Task UpdateTabVisibilityAsync();
    }
}

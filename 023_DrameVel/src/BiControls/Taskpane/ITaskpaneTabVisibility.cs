/*
 * Reports whether a task pane tab is visible and can recheck that asynchronously.
 */
using System.Threading.Tasks;

namespace BiControls.Taskpane
{
    public interface ITaskpaneTabVisibility
    {
        bool TabVisible { get; }

        Task<bool> CheckTaskpaneTabVisibilityAsync();
    }
}

/*
 * A PowerPoint task pane manager that adds nothing to OfficeTaskPaneManager.
 */
using DrameVel.Cof.Core.Office;
using DrameVel.Cof.Interfaces.Office;
namespace DrameVel.Cof.Core.Ppt
{
    public class PptTaskPaneManager : OfficeTaskPaneManager
    {
        public PptTaskPaneManager()
        {
        }
    }
}

/*
 * Reuses the second column's storage and XML rendering, changing only the element name to
 * firstColumn; AddTaskFormGroup just forwards to AddTaskGroup.
 */
using DrameVel.Cof.Interfaces.CustomUI.Backstage;

namespace DrameVel.Cof.Core.CustomUI.Backstage.Controls
{
    public class BackstageTabFirstColumn : BackstageTabSecondColumn, IBackstageTabFirstColumn
    {
        #region CTOR
        public BackstageTabFirstColumn()
        {
            ColumnName = "firstColumn";
        }

        #endregion

        public void AddTaskFormGroup(IBackstageTaskGroup iTaskFormGroup)
        {
            AddTaskGroup(iTaskFormGroup);
        }
    }
}

/*
 * Tracks task panes: returns the active one or all of them, sets one for an application, clears
 * all or one by workbook id, and handles workbook closing.
 */
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.controls.models;

namespace dramevel.ip.bi.pioneer.controls.Taskpane
{
    public interface ICnTaskpaneManager
    {
        CnAbstractTaskpaneBase GetActiveTaskpane();

        List<CnAbstractTaskpaneBase> GetTaskpanes();

        void SetTaskPane(CnModelApplication application);

        void ClearTaskPanes();

        void ClearTaskPane(string workbookId);

        void HandleClosingWorkbook(CnModelApplication application, bool cancel);
    }
}

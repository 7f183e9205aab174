/*
 * Declares start, stop, optionally forced window update, and a needs-new-subclassing flag for
 * window subclassing.
 */
namespace BiExcelBase.main.xlcallback.Subclassing
{
    internal interface ISubclassedExcelEventHandler
    {
        void StartSubclassing();

        void StopSubclassing();

        void UpdateSubclassedWorkbookWindows(bool forceUpdate = false);

        void SetNewSubclassingsAreNeeded();
    }
}

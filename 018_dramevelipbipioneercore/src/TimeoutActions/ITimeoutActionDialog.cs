/*
 * Shows a dialog for a workbook name, returning a nullable bool, and can close it.
 */
namespace dramevel.ip.bi.pioneer.core.TimeoutActions
{
    public interface ITimeoutActionDialog
    {
        bool? ShowDialog(string workbookName);
        void Close();
    }
}

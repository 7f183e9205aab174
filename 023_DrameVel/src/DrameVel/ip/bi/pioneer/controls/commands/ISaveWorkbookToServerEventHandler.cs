namespace dramevel.ip.bi.pioneer.controls.commands
{
    /// <summary>
    /// Application event handler that is told before and after a workbook is saved to the server.
    /// </summary>
    public interface ISaveWorkbookToServerEventHandler : dramevel.ip.bi.analysis.api.main.IApplicationEventHandler
    {
        /// <summary>
        /// Called before the save; setting <paramref name="cancel"/> stops it.
        /// </summary>
        void BeforeAoWorkbookSave(ref bool cancel);

        /// <summary>
        /// Called after the save with its outcome.
        /// </summary>
        void AfterAoWorkbookSave(bool success);
    }
}

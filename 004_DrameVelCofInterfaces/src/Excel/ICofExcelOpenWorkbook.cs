namespace DrameVel.Cof.Interfaces.Excel
{
    /// <summary>
    /// Brackets the opening of a workbook; WorkbookBeforeOpen is expected to come before
    /// WorkbookAfterOpen.
    /// </summary>
    public interface ICofExcelOpenWorkbook
    {
        void WorkbookBeforeOpen();

        void WorkbookAfterOpen();

        /// <summary>
        /// Used for Activation_State of Workbook
        /// If True, Path show as 'true' state to indicate that this is a sucessfull opened workbook
        /// </summary>
        bool IsWorkbookCurrentlyGettingOpened { get; }
    }
}

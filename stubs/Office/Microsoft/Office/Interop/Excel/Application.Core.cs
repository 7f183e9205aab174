// Stand-in for the office host's spreadsheet Application type: the members Core calls.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Application : _Application
    {
        Workbooks Workbooks { get; }
        bool UserControl { get; set; }
        Microsoft.Office.Core.LanguageSettings LanguageSettings { get; }
        double Height { get; set; }
        double Width { get; set; }
        double Top { get; set; }
        double Left { get; set; }
        XlWindowState WindowState { get; set; }
        event AppEvents_SheetChangeEventHandler SheetChange;
        event AppEvents_SheetActivateEventHandler SheetActivate;
        event AppEvents_SheetDeactivateEventHandler SheetDeactivate;
        event AppEvents_SheetBeforeDeleteEventHandler SheetBeforeDelete;
        event AppEvents_SheetBeforeDoubleClickEventHandler SheetBeforeDoubleClick;
        event AppEvents_SheetBeforeRightClickEventHandler SheetBeforeRightClick;
        event AppEvents_SheetCalculateEventHandler SheetCalculate;
        event AppEvents_SheetSelectionChangeEventHandler SheetSelectionChange;
        event AppEvents_AfterCalculateEventHandler AfterCalculate;
        event AppEvents_WorkbookBeforeSaveEventHandler WorkbookBeforeSave;
        event AppEvents_WorkbookAfterSaveEventHandler WorkbookAfterSave;
        event AppEvents_WorkbookBeforeCloseEventHandler WorkbookBeforeClose;
        event AppEvents_WorkbookActivateEventHandler WorkbookActivate;
        event AppEvents_WorkbookOpenEventHandler WorkbookOpen;
        event AppEvents_WorkbookNewSheetEventHandler WorkbookNewSheet;
        event AppEvents_WorkbookDeactivateEventHandler WorkbookDeactivate;
        event AppEvents_NewWorkbookEventHandler NewWorkbook;
        event AppEvents_WindowActivateEventHandler WindowActivate;
        event AppEvents_WindowDeactivateEventHandler WindowDeactivate;
        event AppEvents_WorkbookBeforePrintEventHandler WorkbookBeforePrint;
    }
}

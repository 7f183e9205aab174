using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.core.office;

namespace dramevel.ip.bi.pioneer.excel.xl
{
    /// <summary>
    /// Event handler types. Handlers that take ref bool Cancel can stop the application from going
    /// on with the action.
    /// </summary>
    public delegate void NewWorkbookEventHandler(IWorkbook Wb);

    public delegate void WindowActivateEventHandler(IWorkbook Wb, IWindow Wn);

    /// <summary>
    /// Sheet events pass the sheet as an object because the sheet may also be a chart sheet.
    /// </summary>
    public delegate void SheetActivateEventHandler(Object Sh);
    public delegate void SheetDeactivateEventHandler(Object Sh);
    /// <summary>
    /// Setting Cancel to true suppresses the application's own context menu.
    /// </summary>
    public delegate void SheetBeforeRightClickEventHandler(Object Sh, IRange Target, ref bool Cancel);
    public delegate void SheetSelectionChangeEventHandler(object Sh, IRange Target);
    public delegate void SheetChangeEventHandler(Object Sh, IRange Target);
    public delegate void SheetCalculateEventHandler(Object iSh);
    /// <summary>
    /// Setting Cancel to true suppresses the application's default double-click action, such as
    /// editing the cell.
    /// </summary>
    public delegate void SheetBeforeDoubleClickEventHandler(object Sh, IRange Target, ref bool Cancel);

    public delegate void WorkbookActivateEventHandler(IWorkbook Wb);
    public delegate void WorkbookDeactivateEventHandler(IWorkbook Wb);
    /// <summary>
    /// Setting Cancel to true keeps the workbook open.
    /// </summary>
    public delegate void WorkbookBeforeCloseEventHandler(IWorkbook Wb, ref bool Cancel);
    /// <summary>
    /// SaveAsUI tells whether the Save As dialog is to be shown; setting Cancel to true stops the
    /// save.
    /// </summary>
    public delegate void WorkbookBeforeSaveEventHandler(IWorkbook Wb, bool SaveAsUI, ref bool Cancel);
    public delegate void WorkbookOpenEventHandler(IWorkbook iWb);

    /// <summary>
    /// Wrapper over the spreadsheet application; the events are raised only after
    /// RegisterEventHandler has been called.
    /// </summary>
    public interface IXlApplication : ICrOfficeApplication
    {

        /// <summary>
        /// Events forwarded from the application; each handler receives wrapped objects.
        /// </summary>
        event WorkbookOpenEventHandler WorkbookOpenEvent;

        event NewWorkbookEventHandler NewWorkbookEvent;

        event WorkbookBeforeCloseEventHandler WorkbookBeforeCloseEvent;

        event WorkbookActivateEventHandler WorkbookActivateEvent;

        event WorkbookDeactivateEventHandler WorkbookDeactivateEvent;

        event WorkbookBeforeSaveEventHandler WorkbookBeforeSaveEvent;

        event WindowActivateEventHandler WindowActivateEvent;

        event SheetSelectionChangeEventHandler SheetSelectionChangeEvent;

        event SheetActivateEventHandler SheetActivateEvent;

        event SheetDeactivateEventHandler SheetDeactivateEvent;

        event SheetChangeEventHandler SheetChangeEvent;

        event SheetBeforeDoubleClickEventHandler SheetBeforeDoubleClickEvent;

        event SheetBeforeRightClickEventHandler SheetBeforeRightClickEvent;

        event SheetCalculateEventHandler SheetCalculateEvent;

        /// <summary>
        /// Null when no workbook is open.
        /// </summary>
        IRange ActiveCell { get; }

        IChart ActiveChart { get; }

        IWorksheet ActiveSheet { get; }

        IWindow ActiveWindow { get; }

        /// <summary>
        /// get the activeworkbook .
        /// </summary>
        IWorkbook ActiveWorkbook { get; }

        /// <summary>
        /// Macro security level used for files opened through automation.
        /// </summary>
        int AutomationSecurity { get; set; }

        /// <summary>
        /// Calculation mode; manual mode leaves formulas stale until a recalculation.
        /// </summary>
        EaXlCalculation Calculation { get; set; }

        IMultiThreadedCalculation MultiThreadedCalculation { get; set; }

        /// <summary>
        /// Cut or copy mode; setting it to false clears the marquee and the pending copy.
        /// </summary>
        EaXlCutCopyMode CutCopyMode { get; set; }

        /// <summary>
        /// Separator that the application currently uses, which may not be the system one.
        /// </summary>
        String DecimalSeparator { get; }

        String DefaultFilePath { get; }

        /// <summary>
        /// False suppresses the application's prompts, which then take their default answer.
        /// </summary>
        bool DisplayAlerts { get; set; }

        bool DisplayFormulaBar { get; }

        bool DisplayFullScreen { get; }

        /// <summary>
        /// False stops the application from raising events, this wrapper's events included.
        /// </summary>
        bool EnableEvents { get; set; }

        /// <summary>
        /// Excel accessor of office application
        /// </summary>
        CrOfficeAccessor ExcelAccessor { get; set; }

        int FormulaBarHeight { get; }

        /// <summary>
        /// False blocks keyboard and mouse input to the application.
        /// </summary>
        bool Interactive { get; set; }

        String ListSeparator { get; }

        /// <summary>
        /// False while the application is busy, for example while a cell is being edited.
        /// </summary>
        bool Ready { get; }

        /// <summary>
        /// False speeds up bulk changes; the caller must set it back to true or the screen stays
        /// frozen.
        /// </summary>
        bool ScreenUpdating { get; set; }

        /// <summary>
        /// The current selection as a range; it can be null when the selection is not made of
        /// cells, such as a shape.
        /// </summary>
        IRange SelectionAsRange { get; }

        String ThousandsSeparator { get; }

        String StandardFont { get; }

        int StandardFontSize { get; }

        /// <summary>
        /// Text on the status bar; setting it to false hands the bar back to the application.
        /// </summary>
        String StatusBar { get; set; }

        double UsableHeight { get; }

        /// <summary>
        /// True when the application was started or made visible by the user rather than by
        /// automation.
        /// </summary>
        bool UserControl { get; }

        /// <summary>
        /// True when the system separators are used instead of the application's own.
        /// </summary>
        bool UseSystemSeparators { get; }

        IWorkbooks Workbooks { get; }

        IWorksheets Worksheets { get; }

        /// <summary>
        /// Office language
        /// </summary>
        int OfficeLanguage { get; }

        /// <summary>
        /// Register callbacks.
        /// </summary>
        void RegisterEventHandler();

        /// <summary>
        /// Get caller
        /// </summary>
        Object GetCaller();

        /// <summary>
        /// Internationalization.
        /// </summary>
        String GetInternational(EaXlInternationalEnum internationalEnum);

        /// <summary>
        /// Run the macro.
        /// </summary>
        Object Run(object macro, object arg1, object arg2, object arg3, object arg4, object arg5, object arg6, object arg7, object arg8, object arg9, object arg10, object arg11, object arg12, object arg13, object arg14, object arg15, object arg16, object arg17, object arg18, object arg19, object arg20, object arg21, object arg22, object arg23, object arg24, object arg25, object arg26, object arg27, object arg28, object arg29, object arg30);

        /// <summary>
        /// Run the macro.
        /// </summary>
        Object Run(object macro, object arg1, object arg2, object arg3, object arg4, object arg5, object arg6);

        /// <summary>
        /// Run the macro.
        /// </summary>
        Object Run(object macro, object arg1, object arg2, object arg3, object arg4, object arg5);

        /// <summary>
        /// Get the union.
        /// </summary>
        IRange Union(IRange range1, IRange range2, object range3, object range4, object range5, object range6, object range7, object range8, object range9, object range10, object iRange11, object iRange12, object iRange13, object iRange14, object iRange15, object iRange16, object iRange17, object iRange18, object iRange19, object iRange20, object iRange21, object iRange22, object iRange23, object iRange24, object iRange25, object iRange26, object iRange27, object iRange28, object iRange29, object iRange30);

        /// <summary>
        /// Get the union.
        /// </summary>
        IRange Union(List<IRange> ranges);

        /// <summary>
        /// Get the intersection.
        /// </summary>
        IRange Intersect(IRange range1, IRange range2);

        /// <summary>
        /// End editing.
        /// </summary>
        void EndEditing(bool discardChanges);

        /// <summary>
        /// Get the dialog.
        /// </summary>
        IDialog GetDialog(EaXlBuiltinDialog lDialogIndex);

        /// <summary>
        /// Get the file name to open.
        /// </summary>
        String GetOpenFilename(String fileFilter, int filterIndex);

        /// <summary>
        /// Get the file name to open.
        /// </summary>
        String GetOpenFilename(String fileFilter, int filterIndex, String iTitle);

        /// <summary>
        /// Get the file name to open a multiple documents.
        /// </summary>
        String[] GetOpenMultiFilename(String fileFilter, int filterIndex);

        /// <summary>
        /// Get the file name to open a multiple documents.
        /// </summary>
        String[] GetOpenMultiFilename(String fileFilter, int filterIndex, String iTitle);

        /// <summary>
        /// Get the file name to save as.
        /// </summary>
        String GetSaveAsFilename(String initialFilename);

        /// <summary>
        /// Get the file name to save as.
        /// </summary>
        String GetSaveAsFilename(String initialFilename, String fileFilter, int filterIndex);

        /// <summary>
        /// Get the file name to save as.
        /// </summary>
        String GetSaveAsFilename(String initialFilename, String fileFilter, int filterIndex, String title);

        /// <summary>
        /// Get the template file filters.
        /// </summary>
        String GetTemplateFileFilters();

        /// <summary>
        /// Get the document filters.
        /// </summary>
        String GetDocumentFilters();

        /// <summary>
        /// Maps a file format code to the index of its entry in the document filter list.
        /// </summary>
        int GetDocumentFilterIndex(int iFileFormat);

        /// <summary>
        /// Assigns a procedure to a key; with a null procedure the key keeps its normal behaviour.
        /// </summary>
        void OnKey(String iKey, String iProcedure = null);

        /// <summary>
        /// Set a delay.
        /// </summary>
        void OnTime(DateTime iEarliestTime, String iMacroName, DateTime iLatestTime, bool iSchedule);

        /// <summary>
        /// Register a XLL.
        /// </summary>
        bool RegisterXLL(string xllPath);

        /// <summary>
        /// True while a cell is being edited, when Excel accepts no changes from the add-in.
        /// </summary>
        bool IsExcelInEditMode();

        /// <summary>
        /// True when the selection lies in a pivot table on an OLAP source.
        /// </summary>
        bool HasOlapPivotTableInSelection();

        /// <summary>
        /// Wait until object is idle.
        /// </summary>
        bool Wait(Object lObject);

    }


}

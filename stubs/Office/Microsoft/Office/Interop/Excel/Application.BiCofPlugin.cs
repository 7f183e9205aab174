// Stand-in for the office host's spreadsheet Application type: the members the add-in's wraps call.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Application
    {
        Range ActiveCell { get; }
        Chart ActiveChart { get; }
        object ActiveSheet { get; }
        Window ActiveWindow { get; }
        Sheets Worksheets { get; }
        Range Columns { get; }
        Range Rows { get; }
        object Selection { get; }
        Microsoft.Office.Core.CommandBars CommandBars { get; }
        MultiThreadedCalculation MultiThreadedCalculation { get; }
        WorksheetFunction WorksheetFunction { get; }
        Microsoft.Office.Core.MsoAutomationSecurity AutomationSecurity { get; set; }
        /// <summary>
        /// Typed dynamic here, whereas the office library declares it as XlCalculation.
        /// </summary>
        dynamic Calculation { get; set; }
        dynamic CutCopyMode { get; set; }
        dynamic Caption { get; set; }
        dynamic StatusBar { get; set; }
        string DecimalSeparator { get; set; }
        string ThousandsSeparator { get; set; }
        bool UseSystemSeparators { get; set; }
        string DefaultFilePath { get; set; }
        bool DisplayAlerts { get; set; }
        bool DisplayFormulaBar { get; set; }
        bool DisplayFullScreen { get; set; }
        int FormulaBarHeight { get; set; }
        bool Interactive { get; set; }
        bool ScreenUpdating { get; set; }
        bool Visible { get; set; }
        string StandardFont { get; set; }
        double StandardFontSize { get; set; }
        double UsableHeight { get; }
        string UserName { get; set; }
        /// <summary>
        /// Every argument is required here; in the office library all five are optional.
        /// </summary>
        object GetOpenFilename(object FileFilter, object FilterIndex, object Title, object ButtonText, object MultiSelect);
        object GetSaveAsFilename(object InitialFilename, object FileFilter, object FilterIndex, object Title, object ButtonText);
        void Goto(object Reference, object Scroll);
        void OnKey(string Key, object Procedure);
        void OnTime(object EarliestTime, string Procedure, object LatestTime, object Schedule);
        void Quit();
        /// <summary>
        /// The office library makes Arg3 to Arg30 optional; this stub requires all thirty, as does
        /// Intersect below.
        /// </summary>
        Range Union(Range Arg1, Range Arg2, object Arg3, object Arg4, object Arg5, object Arg6, object Arg7, object Arg8, object Arg9, object Arg10, object Arg11, object Arg12, object Arg13, object Arg14, object Arg15, object Arg16, object Arg17, object Arg18, object Arg19, object Arg20, object Arg21, object Arg22, object Arg23, object Arg24, object Arg25, object Arg26, object Arg27, object Arg28, object Arg29, object Arg30);
        Range Intersect(Range Arg1, Range Arg2, object Arg3, object Arg4, object Arg5, object Arg6, object Arg7, object Arg8, object Arg9, object Arg10, object Arg11, object Arg12, object Arg13, object Arg14, object Arg15, object Arg16, object Arg17, object Arg18, object Arg19, object Arg20, object Arg21, object Arg22, object Arg23, object Arg24, object Arg25, object Arg26, object Arg27, object Arg28, object Arg29, object Arg30);
        bool RegisterXLL(string Filename);
        void SendKeys(object Keys, object Wait);
        bool Wait(object Time);
        object get_Caller(object Index);
        object get_International(object Index);
    }
}

/*
 * Declares the shared contracts and enumerations used between an Excel add-in's formula layer and
 * the rest of the program: parameter and error codes for worksheet functions, a COM-visible
 * interface that worksheet functions and UI callbacks are routed through, and interfaces for the
 * session, the native add-in, dialogs and context menus. Sheet identifiers are passed as long
 * values throughout, so the id returned by IEaXllAddin.GetSheetId is the same kind of value the
 * function methods take as their sheet arguments.
 */
using System;
using System.Runtime.InteropServices;

namespace dramevel.ip.bi.formulas
{
    /// <summary>
    /// Members take implicit values 0 to 3 in declaration order, so inserting or reordering members
    /// changes the number stored for every later member once values are serialized or cast to int.
    /// </summary>
    [Serializable]
    public enum EaUdfParameterType : int
    {
        Int,
        String,
        StringArray,
        DataProvider,
    }

    /// <summary>
    /// Each member has an explicit value and declaration order does not follow numeric order, so
    /// conversions from int must go by number. Because ErrNull is 0, an unassigned field of this
    /// type reads as ErrNull.
    /// </summary>
    public enum EaXlOprErrValueEnum : int
    {
        ErrDiv0 = 7,
        ErrNA = 42,
        ErrName = 29,
        ErrNull = 0,
        ErrNum = 36,
        ErrRef = 23,
        ErrValue = 15,
    }

    /// <summary>
    /// Pairs the member a formula is evaluating with its selection. CalculateValue returns nothing,
    /// so any result must be kept by the implementation.
    /// </summary>
    public interface ICharacteristicMemberFormula
    {
        dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember CurrentMember { get; }
        dramevel.ip.bi.pioneer.core.asymmetric.ISelection Selection { get; }
        void CalculateValue();
    }

    /// <summary>
    /// Marked visible to COM so a function result that is an error can be handed across the COM
    /// boundary as an object exposing an integer code.
    /// </summary>
    [ComVisible(true)]
    public interface IEaExcelErrValue
    {
        int Value();
    }

    [ComVisible(true)]
    public interface IEaExcelFunctions
    {
        bool CallbackFddIconClicked();
        void CallbackHeaderCellDropDownIconClicked();
        void CallbackAttributePlanningCellDropDownIconClicked();
        void CallbackAfterWorkbookSaved();
        object BExGetData(string dataProviderName, string[] dimensionValueList);
        object BExGetCellData(string memberX, string memberY, string dataProviderName);
        object SAPDynGenCondFormats(string dpKey, string presentation);
        object SAPListOfEffectiveFilters(string dpKey, string presentation);
        object SAPListOfDynamicFilters(string dpKey, string presentation);
        object SAPListOfStaticFilters(string dpKey, string presentation);
        object SAPDynGenMessages(string representation, int messageType);
        object SAPListOfVariables(string dpKey, string presentation, string show);
        object SAPListOfMeasureFilters(string dpKey, string display, string name);
        object SAPGetVariable(string dpKey, string technicalName, string propertyName);
        /// <summary>
        /// The sheet id, column and row give the cell that called the function, and
        /// dimensionMembers holds the member keys that select the value.
        /// </summary>
        object SAPGetData(long excelInternalSheetId, int col, int row, string dpKey, string measureKey, string[] dimensionMembers);
        /// <summary>
        /// Besides the calling cell, it takes a second sheet, row and column as the reference
        /// position, plus an option string that is passed through with the new value.
        /// </summary>
        object SAPSetData(long excelInternalSheetId, int col, int row, string dpKey, object newValue, string option, int referenceRowIndex, int referenceColumnIndex, long referenceSheetInternalId, string measureKey, string[] dimensionMembers);
        object SAPGetUniformScaling(long excelInternalSheetId, int col, int row, string dpKey, string measureKey, string[] dimensionMembers);
        object SAPGetDimensionInfo(long excelInternalSheetId, int col, int row, string dpKey, string dimensionTechnicalName, string propertyName, string propertyValue);
        object SAPGetMeasureInfo(long excelInternalSheetId, int col, int row, string dpKey, string measureTechnicalName, string propertyName);
        object SAPGetDimensionDynamicFilter(string dpKey, string dimensionTechnicalName, string presentation);
        object SAPGetDimensionEffectiveFilter(string dpKey, string dimensionTechnicalName, string presentation);
        object SAPGetDimensionStaticFilter(string dpKey, string dimensionTechnicalName, string presentation);
        object SAPGetDisplayedMeasures(string dpKey);
        object SAPGetInfoLabel(string propertyName);
        object SAPGetMeasureFilter(string dpKey);
        object SAPGetMember(long excelInternalSheetId, int col, int row, string dpKey, string dimensionMember, string display);
        object SAPGetSourceInfo(string dpKey, string propertyName);
        object SAPGetWorkbookInfo(string propertyName);
        /// <summary>
        /// Takes the reference cell's row before its column, which is the reverse of the col, row
        /// order in the data functions above.
        /// </summary>
        object SAPCallMemberSelector(string dpKey, string selectorType, string name, long refSheetId, int refRow, int refCol, string selectionType);
        bool SAPSetFilter(string dpKey, string dimensionKey, string member, string presentation);
        object SAPSetFilterComponent(string sourceDpKey, string sourceDimensionKey, string crosstabList, string selectionType);
        bool SAPSetRefreshBehaviour(string mode, string messageDisplay, string clearMessages);
        bool SAPSetVariable(string prompt, string promptValue, string promptInputType, string dpKey);
        object SAPListOfMessages(string severity, string details);
        bool SAPAddMessage(string text, string severity, string details, string messageId);
        bool SAPSuppressMessage(string messageId);
        object SAPListOf(string objectType, string filter, string filterBy);
        object SAPListOfDimensions(string dpKey, string searchIn, string search);
        object SAPListOfDesignRules(string dpKey, string ruleType);
        object SAPListOfMembers(string dpKey, string selectorType, string name, string filter, string filterBy, string count);
        object SAPSelectMember(string sourceDpKey, string recogMember, string dimensionHint, string presentation, string selectorMode);
        object SAPMemberIdFromReferenceCell(long refSheetId, int refRow, int refCol);
        object SAPMemberId(string sourceDpKey, string member, string dimension, string presentation, string hierarchy);
        object SAPGetProperty(string propertyName, string param1);
        bool SAPMoveDimension(string dpKey, string dimensionKey, string action, string identifier);
        bool SAPExecutePlanningFunction(string planningObjectAlias);
        bool SAPExecutePlanningSequence(string planningObjectAlias);
        bool SAPExecuteCommand(string commandNameParam, string param1, string param2);
        object SAPGetCellInfo(long refSheetId, int refRow, int refCol, string property, string dimensions);
        object SAPGetChangedMeasures();
        object SAPLogon(string dataProvider, string client, string user, string password, string language, string authenticationType, string sid);
        object SAPLogOff(bool doRestart);
        bool SAPSetPlanParameter(string planningObjectKey, string parameterKey, string member, string presentation);
        object SAPSetFormat(string ruleId, string dpKey, string style, string firstLineType, string[] firstLineContext, string secondLineType, string[] secondLineContext, string operationScope, string settings);
        object SAPSetText(string ruleId, string dpKey, string text, string firstLineType, string[] firstLineContext, string secondLineType, string[] secondLineContext);
        object SAPInsertLine(string ruleName, string dpKey, string position, string positionBy, string dimensionKey, string memberKey, string nodeType, string[] tupleMembers);
        object SAPFixLineSize(string sizeRuleName, string dpKey, string virtualLineRule, int size);
        bool SAPDeleteDesignRule(string dpKey, string ruleId);
        bool SAPOpenWorkbook(string technicalName, string connectionAlias, string[] variables);
        /// <summary>
        /// Takes a key, a standard text and exactly nine positional arguments var0 to var8, so a
        /// caller with fewer values must still supply every argument.
        /// </summary>
        string GetLocalizedText(string key, string stdText, string var0, string var1, string var2, string var3, string var4, string var5, string var6, string var7, string var8);
        /// <summary>
        /// Receives everything packed into one string array rather than fixed parameters, so this
        /// array-based variant is not limited to nine values.
        /// </summary>
        object GetLocalizedTexts(string[] parameterArray);
        object GetHelpUrls(string[] keys);
        void LoggerWrite(string message, int severity);
        /// <summary>
        /// Records an error number against a function name together with up to three extra text
        /// parameters.
        /// </summary>
        void SetLastXllError(string function, int errorNumber, string param1, string param2, string param3);
    }

    /// <summary>
    /// Internal, so only this assembly can resolve a range string to a characteristic member.
    /// </summary>
    internal interface IRangeResolver
    {
        dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember GetMemberFromRangeString(string rangeString);
    }
}
namespace dramevel.ip.bi.pioneer.excel.automation
{
    /// <summary>
    /// Returns the PowerPoint COM add-in and the Office application wrapper, letting the Excel side
    /// reach the PowerPoint add-in through the shared core office interfaces.
    /// </summary>
    public interface IPptAddInFinder
    {
        dramevel.ip.bi.pioneer.core.office.ICrCOMAddIn GetPptAddin();
        dramevel.ip.bi.pioneer.core.office.ICrOfficeApplication GetOfficeApplication();
    }
}
namespace dramevel.ip.bi.pioneer.excel.controls
{
    /// <summary>
    /// SaveAndClose is the zero value, so an uninitialized ButtonChoice reads as that choice rather
    /// than Cancel.
    /// </summary>
    public enum ButtonChoice : int
    {
        SaveAndClose,
        CloseWithoutSaving,
        Cancel,
    }

    /// <summary>
    /// Exposes the standard WinForms DialogResult from ShowDialog alongside Choice, which
    /// distinguishes all three ButtonChoice outcomes.
    /// </summary>
    public interface IEaClosingDialogUnsavedData
    {
        ButtonChoice Choice { get; }
        void SetText(string iText);
        void SetSaveAndCloseText(string iText);
        void SetCloseWithoutSavingText(string iText);
        System.Windows.Forms.DialogResult ShowDialog();
    }
}
namespace dramevel.ip.bi.pioneer.excel.controls.workspaces.utils
{
    /// <summary>
    /// Implicit values 0 to 2 in declaration order.
    /// </summary>
    public enum EaWorkspaceMode : int
    {
        Upload,
        Reload,
        Enrich,
    }
}
namespace dramevel.ip.bi.pioneer.excel.main
{
    public interface IEaCommandViewContainer
    {
        void addCommand(dramevel.ip.bi.pioneer.common.commands.CoCommandBase iCommand);
    }

    public interface IEaContextMenuManager
    {
        dramevel.ip.bi.pioneer.controls.cbar.EaExcelContextMenu GetActiveContextMenu();
        void SetContextMenu(dramevel.ip.bi.pioneer.excel.models.EaModelWbApplication iApplication);
    }

    /// <summary>
    /// Gives access to the function object and turns formulas on or off per sheet, using the long
    /// id that GetSheetId returns for a sheet name.
    /// </summary>
    public interface IEaXllAddin
    {
        dramevel.ip.bi.formulas.EaExcelFunctions GetExcelFunctions();
        long GetSheetId(string iSheetName);
        void EnableFormulasForSheet(long iSheetId);
        void DisableFormulasForSheet(long iSheetId);
        void ShutdownXll();
    }

    /// <summary>
    /// Inherits both the core and common session interfaces. XlApplication is the only settable
    /// application reference, while ActiveWbApplication and DragDropPane are read-only.
    /// </summary>
    public interface IExcelSession : dramevel.ip.bi.pioneer.core.main.ICoreSession, dramevel.ip.bi.pioneer.common.main.ICommonSession
    {
        dramevel.ip.bi.pioneer.excel.xl.IXlApplication XlApplication { get; set; }
        dramevel.ip.bi.pioneer.excel.models.EaModelWbApplication ActiveWbApplication { get; }
        dramevel.ip.bi.pioneer.controls.DragDropPane.CnDragDropPane DragDropPane { get; }
        bool IsExcelInFunctionWizardMode { get; set; }
        /// <summary>
        /// Runs a command chosen by its name string.
        /// </summary>
        void ExecuteById(string commandName);
    }
}
namespace dramevel.ip.bi.pioneer.excel.models
{
    /// <summary>
    /// Implicit values 0 to 2; the default value is Cell.
    /// </summary>
    public enum CellType : int
    {
        Cell,
        FillHeaderCell,
        FillCell,
    }

    [Serializable]
    public enum EaeHierarchyDisplayType : int
    {
        None,
        Numberformat,
    }

    [Serializable]
    public enum EaeWaterfallChartType : int
    {
        ColumnChart,
        BarChart,
    }
}

/*
 * Mirrors Excel object model settings as typed enums whose values can be cast to int. Most values
 * equal Excel's own constants, so one raw number can belong to several enums: -4105 means
 * automatic for background, color index, calculation and pattern, and -4142 means none for color
 * index, underline and pattern. Converting a stored int back to a name therefore needs the target
 * enum known in advance.
 */
using System;

namespace dramevel.ip.bi.pioneer.excel.xl
{
    [Serializable]
    public enum EaXlBackground
    {
        xlBackgroundAutomatic = -4105,
        xlBackgroundOpaque = 3,
        xlBackgourndTransparent = 2
    }

    /// <summary>
    /// Weights cannot be ordered by value: hairline 1 &lt; thin 2 &lt; thick 4, but medium is
    /// -4138.
    /// </summary>
    [Serializable]
    public enum EaXlBorderWeight
    {
        xlHairline = 1,
        xlMedium = -4138,
        xlThick = 4,
        xlThin = 2,
    }

    /// <summary>
    /// Codes match Excel's XlFileFormat numbers; xlWorkbookNormal is -4143 rather than a small
    /// positive code.
    /// </summary>
    [Serializable]
    public enum EaXlFileFormat
    {
        xlExcel12 = 50,
        xlExcel8 = 56,
        xlOpenXMLTemplate = 54,
        xlOpenXMLTemplateMacroEnabled = 53,
        xlOpenXMLWorkbook = 51,
        xlOpenXMLWorkbookMacroEnabled = 52,
        xlTemplate8 = 17,
        xlWorkbookNormal = -4143,
    }

    [Serializable]
    public enum EaXlCutCopyMode
    {
        /// <summary>
        /// Excel has no named cut-copy constant for 0; it reports False when nothing is copied or
        /// cut.
        /// </summary>
        xlNotInCopyOrCut = 0,
        xlCopy = 1,
        xlCut = 2,
    }

    /// <summary>
    /// Center -4108 is shared with EaXlHAlign, and top -4160 and bottom -4107 equal xlTop and
    /// xlBottom in EaXlBordersIndex.
    /// </summary>
    [Serializable]
    public enum EaXlVAlign
    {
        xlVAlignBottom = -4107,
        xlVAlignCenter = -4108,
        xlVAlignDistributed = -4117,
        xlValignJustifiy = -4130,
        xlVAlignTop = -4160,
    }

    [Serializable]
    public enum EaXlOrientation
    {
        xlDownward = -4170,
        xlHorizontal = -4128,
        xlUpward = -4171,
        xlVertical = -4166,
    }

    /// <summary>
    /// The four sides reuse Excel's general xlLeft, xlRight, xlTop and xlBottom constants, while
    /// the two diagonals take XlBordersIndex values 5 and 6.
    /// </summary>
    public enum EaXlBordersIndex
    {
        xlLeft = -4131,
        xlRight = -4152,
        xlTop = -4160,
        xlBottom = -4107,
        xlDiagonalDown = 5,
        xlDiagonalUp = 6
    }

    /// <summary>
    /// Only the two special values are named; ordinary palette indexes are plain numbers outside
    /// this enum.
    /// </summary>
    [Serializable]
    public enum EaXlColorIndex
    {
        xlColorIndexautomatic = -4105,
        xlColorIndexNone = -4142,
    }

    /// <summary>
    /// Zero is xlThemeFontNone, so an uninitialized field of this type means no theme font.
    /// </summary>
    [Serializable]
    public enum EaXlThemeFont
    {
        xlthemeFontMajor = 1,
        xlThemeFontMinor = 2,
        xlThemeFontNone = 0,
    }

    /// <summary>
    /// Single is 2 while double is -4119, so styles have no numeric order.
    /// </summary>
    [Serializable]
    public enum EaXlUnderlineStyle
    {
        xlUnderLineStyleDouble = -4119,
        xlUnderLineStyleDoubleAccounting = 5,
        xlUnderLineStyleNone = -4142,
        xlUnderLineStyleSingle = 2,
        xlUnderLineStyleSingleAccounting = 4
    }

    /// <summary>
    /// No member is 0, so a default-initialized value of this type matches no named setting.
    /// </summary>
    [Serializable]
    public enum EaMsoAutomationSecurity
    {
        msoAutomationSecurityByUI = 2,
        msoAutomationSecurityForceDisable = 3,
        msoAutomationSecurityLow = 1,
    }

    [Serializable]
    public enum EaXlCalculation
    {
        xlCalculationAutomatic = -4105,
        xlCalculationManual = -4135,
        xlCalculationSemiautomatic = 2,
    }

    [Serializable]
    public enum EaXlPlacement
    {
        xlMoveAndSize = 1,
        xlMove = 2,
        xlFreeFloating = 3,
    }

    [Serializable]
    public enum EaXlReadingOrder
    {
        xlContext = -5002,
        xlLTR = -5003,
        xlRTL = -5004,
    }

    /// <summary>
    /// Each value selects one entry of Excel's Application.International array, for example 5 for
    /// the list separator.
    /// </summary>
    public enum EaXlInternationalEnum
    {
        xlDateSeparator = 17,
        xlDayCode = 21,
        xlHourCode = 22,
        xlListSeparator = 5,
        xlMinuteCode = 23,
        xlMonthCode = 20,
        xlSecondCode = 24,
        xlTimeSeparator = 18,
        xlYearCode = 19,
    }

    [Serializable]
    public enum EaXlSearchOrder
    {
        xlByRows = 1,
        xlByColumns = 2,
    }

    [Serializable]
    public enum EaXlSearchDirection
    {
        xlNext = 1,
        xlPrevious = 2
    }

    [Serializable]
    public enum EaXlFindLookAt
    {
        /// <summary>
        /// Whole is 1 and part 2, the reverse of their declaration order.
        /// </summary>
        xlPart = 2,
        xlWhole = 1,
    }

    [Serializable]
    public enum EaXlFindLookIn
    {
        xlComments = -4144,
        /// <summary>
        /// -4123 also appears as xlCellTypeFormulas in EaXlCellType.
        /// </summary>
        xlFormulas = -4123,
        xlValues = -4163,
    }

    [Serializable]
    public enum EaXlVersion
    {
        Excel2003 = 11,
        Excel2007 = 12,
    }

    /// <summary>
    /// Defines the pattern.
    /// </summary>
    [Serializable]
    public enum EaXlPattern
    {
        xlPatternAutomatic = -4105,
        xlPatternChecker = 9,
        xlPatternCrissCross = 16,
        /// <summary>
        /// Each pattern has its own value, so converting a value back to a name is
        /// unambiguous.
        /// </summary>
        xlPatternDown = -4121,
        xlPatternGray16 = 17,
        xlPatternGray25 = -4124,
        xlPatternGray50 = -4125,
        xlPatternGray75 = -4126,
        xlPatternGray8 = 18,
        xlPatternGrid = 15,
        xlPatternHorizontal = -4128,
        xlPatternLightDown = 13,
        xlPatternLightHorizontal = 11,
        xlPatternLightUp = 14,
        xlPatternLightVertical = 12,
        /// <summary>
        /// The two gradient fills use 4000 and 4001, far from the range of the other patterns.
        /// </summary>
        xlPatternLinearGradient = 4000,
        xlPatternNone = -4142,
        xlPatternSemiGray75 = 10,
        xlPatternSolid = 1,
        xlPatternRectangularGradient = 4001,
        xlPatternUp = -4162,
        xlPatternVertical = -4166
    }

    [Serializable]
    public enum EaXlHAlign
    {
        /// <summary>
        /// -4131 left and -4152 right equal xlLeft and xlRight in EaXlBordersIndex.
        /// </summary>
        xlHalignCenter = -4108,
        xlHAlignCenterAcrossSelection = 7,
        xlHAlignGeneral = 1,
        xlHAlignLeft = -4131,
        xlHalignRight = -4152
    }

    [Serializable]
    public enum EaXlCellType
    {
        /// <summary>
        /// Values match Excel's SpecialCells arguments: 11 selects the last used cell, 12 visible
        /// cells.
        /// </summary>
        xlCellTypeFormulas = -4123,
        xlCellTypeLastCell = 11,
        xlCellTypeVisible = 12
    }

    /// <summary>
    /// xlFilterAnd and xlFilterOr are Excel's two-criteria operators; the others are kept by the
    /// filters of the add-in only and have no Excel counterpart.
    /// </summary>
    [Serializable]
    public enum EaXlAutoFilterOperator
    {
        xlFilterAnd = 1,
        xlFilterOr = 2,
        xlAND = 101,
        xlOR = 102,
        xlExcept = 103,
        xlNotExcept = 104
    }

    [Serializable]
    public enum EaXlBuiltinDialog
    {
        xlDialogSaveAs = 5,
        xlDialogDefineStyle = 12
    }
}

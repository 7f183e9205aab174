/*
 * Static helpers for sheet and data work: getting a query view from a BICS result object, building
 * Excel date and time patterns, reading a formula from a range, finding the blank leading part of
 * a range, and copying a cell value array into strings. The pattern builders take the short or
 * long date and time patterns, join them with a space when both are wanted, and pass the result
 * through the session's FormatHelper. They translate either to the English Excel format, from the
 * CULTURE_INFO_EN_US patterns, or to the locale Excel format, from a given culture or the
 * session's culture.
 */
using System;
using System.Globalization;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.xl;
using DrameVel.Cof.Interfaces.Logging;

namespace dramevel.ip.bi.pioneer.excel.utils {
    public class EaUtils {
        public static IQueryView getQvFromBicsObject(Object iBicsObject) {
            // The object must be an IRsDataCell that also implements IRsContext; any other type
            // throws InvalidCastException.
            return ((IRsContext)((IRsDataCell)iBicsObject)).getQueryView();
        }

        public static String GetExcelDateTimePattern(bool iIncludeDate, bool iIncludeTime) {
            return GetExcelDateTimePattern(false, iIncludeDate, iIncludeTime);
        }

        public static String GetExcelDateTimePattern(bool iUseLongPattern, bool iIncludeDate, bool iIncludeTime) {
            String tDatePattern = "";
            String tTimePattern = "";
            String tExcelPattern = "";

            if (iIncludeDate) {
                tDatePattern = iUseLongPattern ? CrOfficeAccessor.CULTURE_INFO_EN_US.DateTimeFormat.LongDatePattern : CrOfficeAccessor.CULTURE_INFO_EN_US.DateTimeFormat.ShortDatePattern;
            }
            if (iIncludeTime) {
                tTimePattern = iUseLongPattern ? CrOfficeAccessor.CULTURE_INFO_EN_US.DateTimeFormat.LongTimePattern : CrOfficeAccessor.CULTURE_INFO_EN_US.DateTimeFormat.ShortTimePattern;
            }

            // With neither flag set, FormatHelper is not called and "" is returned. With both set,
            // ShortDatePattern, a space and ShortTimePattern (or the long ones) are translated as
            // one string.
            if (iIncludeDate & iIncludeTime) {
                tExcelPattern = ((CrSession)EaSession.Instance).FormatHelper.TranslateToEnglishExcelDateFormat(tDatePattern + " " + tTimePattern);
            } else if (iIncludeDate) {
                tExcelPattern = ((CrSession)EaSession.Instance).FormatHelper.TranslateToEnglishExcelDateFormat(tDatePattern);
            } else if (iIncludeTime) {
                tExcelPattern = ((CrSession)EaSession.Instance).FormatHelper.TranslateToEnglishExcelDateFormat(tTimePattern);
            }

            return tExcelPattern;
        }

        public static String GetExcelDateTimePatternForCpp(bool iIncludeDate, bool iIncludeTime) {
            // Reads the culture from the session's FormatHelper on every call and always uses the
            // short patterns.
            return GetExcelDateTimePatternForCpp(CrSession.Instance.FormatHelper.GetCultureInfo(), false, iIncludeDate, iIncludeTime);
        }

        public static String GetExcelDateTimePatternForCpp(bool iUseLongPattern, bool iIncludeDate, bool iIncludeTime) {
            return GetExcelDateTimePatternForCpp(CrSession.Instance.FormatHelper.GetCultureInfo(), iUseLongPattern, iIncludeDate, iIncludeTime);
        }

        public static String GetExcelDateTimePatternForCpp(CultureInfo iCultureInfo, bool iUseLongPattern, bool iIncludeDate, bool iIncludeTime) {
            String tDatePattern = "";
            String tTimePattern = "";
            String tExcelPattern = "";

            if (iIncludeDate) {
                tDatePattern = iUseLongPattern ? iCultureInfo.DateTimeFormat.LongDatePattern : iCultureInfo.DateTimeFormat.ShortDatePattern;
            }
            if (iIncludeTime) {
                tTimePattern = iUseLongPattern ? iCultureInfo.DateTimeFormat.LongTimePattern : iCultureInfo.DateTimeFormat.ShortTimePattern;
            }

            // Same steps as GetExcelDateTimePattern, but the patterns come from iCultureInfo and
            // are translated with TranslateToLocaleExcelDateFormat.
            if (iIncludeDate & iIncludeTime) {
                tExcelPattern = ((CrSession)EaSession.Instance).FormatHelper.TranslateToLocaleExcelDateFormat(tDatePattern + " " + tTimePattern);
            } else if (iIncludeDate) {
                tExcelPattern = ((CrSession)EaSession.Instance).FormatHelper.TranslateToLocaleExcelDateFormat(tDatePattern);
            } else if (iIncludeTime) {
                tExcelPattern = ((CrSession)EaSession.Instance).FormatHelper.TranslateToLocaleExcelDateFormat(tTimePattern);
            }

            return tExcelPattern;
        }

        public static String GetFormulaFromRange(IRange iRange) {
            String tFormula = null;

            try {
                if (iRange != null) {
                    // An array formula takes precedence. A Formula value that is not a string
                    // leaves the result null, and any exception from the range is logged with
                    // Error severity and also gives null.
                    if (iRange.HasArray) {
                        tFormula = (String)iRange.FormulaArray;
                    } else if ((iRange.Formula is String)) {
                        tFormula = (String)iRange.Formula;
                    }
                }
            } catch (Exception e) {
                CoLogger.Write(e, CoLogger.Severity.Error, null);
            }

            return tFormula;
        }

        public static EaRange GetBlankAreaRowFirst(EaRange iRange) {
            EaRange tFreeArea = null;

            IRange tIRange = null;

            // GetXlRange and GetCell run outside the try block, so their exceptions reach the
            // caller. Inside it every exception is swallowed and the area built so far, possibly
            // null, is returned.
            IRange tThisRange = iRange.GetXlRange();
            IRange tFindToRange = iRange.Q.GetCell();

            try {
                if (iRange.Size() > 1) {
                    // Passing the last cell Q as the start makes Find wrap around, so the search
                    // begins with the first cell of the range and goes row by row for any value.
                    tIRange = tThisRange.Find("*", tFindToRange, EaXlFindLookIn.xlValues, EaXlFindLookAt.xlPart, EaXlSearchOrder.xlByRows, EaXlSearchDirection.xlNext, Type.Missing, Type.Missing, Type.Missing);
                    if (tIRange == null) {
                        tFreeArea = iRange.Clone();
                    } else {
                        tFreeArea = new EaRange();
                        tFreeArea.CreateFromXlRange(tIRange, iRange.Worksheet.ModelWbApplication);

                        // A hit below the first row means the whole rows above it are blank.
                        // Example: rows 1–5 and columns 1–4 with the first value at row 3, column
                        // 2 give rows 1–2 and columns 1–4.
                        if (tFreeArea.P.Row > iRange.P.Row) {
                            tFreeArea.P.Row = iRange.P.Row;
                            tFreeArea.Q.Row = tFreeArea.Q.Row - 1;

                            tFreeArea.P.Col = iRange.P.Col;
                            tFreeArea.Q.Col = iRange.Q.Col;
                        } else {
                            // A hit in the first row leaves only the cells to its left. A first
                            // value at row 1, column 3 gives row 1, columns 1–2, and a hit at P
                            // itself means there is no blank area.
                            if (tFreeArea.P.IsEqual(iRange.P)) {
                                tFreeArea = null;
                            } else {
                                tFreeArea.P.Col = iRange.P.Col;
                                tFreeArea.Q.Col = tFreeArea.Q.Col - 1;
                            }
                        }
                    }
                } else {
                    // the cell is empty and this is why the range is one cell we return it
                    if (tThisRange.Value2 == null || string.IsNullOrEmpty(tThisRange.Value2.ToString())) {
                        // A single cell counts as blank only when both its value and its formula
                        // are empty.
                        if (tThisRange.Formula == null || string.IsNullOrEmpty(tThisRange.Formula.ToString())) {
                            tFreeArea = iRange.Clone();
                        }
                    }
                }
            } catch (Exception) {

            }

            return tFreeArea;
        }

        public static string[,] CloneCellValueArrayToStringArray(Array iCellValueArray) {
            // Transposes while copying: source element (i+1, j+1) goes to result [j, i], so a
            // 2-row by 3-column value array becomes a 3-by-2 zero-based string array. The source
            // is read with lower bounds of 1, as Excel value arrays have, and a null element
            // throws NullReferenceException on ToString.
            string[,] tValues = new string[iCellValueArray.GetLength(1), iCellValueArray.GetLength(0)];
            for (int i = 0; i < iCellValueArray.GetLength(0); i++) {
                for (int j = 0; j < iCellValueArray.GetLength(1); j++) {
                    tValues[j, i] = iCellValueArray.GetValue(i + 1, j + 1).ToString();
                }
            }
            return tValues;
        }
    }
}

/*
 * Converts result-set data cells and grid header cells into the values and number format strings
 * that a host sheet shows, and writes edited values back into cells that accept data entry. Two
 * settings are read once in the static constructor: bracket marking for virtual entries and UTC
 * display of timestamps. Both shape every later format, value and date conversion. The format
 * builders and value builders branch on the cell's value type in the same way. Both fall back to
 * text, the '@' format or the backend's formatted string, when no configuration is given or when a
 * date or time span lies outside what the host's date utilities accept. SetCellValue parses the
 * entered object by value type, writes it, and reports the outcome through a CrChangeResult and
 * warnings to the session messenger.
 */
using System;
using System.Text;
using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.formatter.impl.csharp;
using System.Collections.Generic;
using static dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils.display;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
using dramevel.ip.bi.pioneer.core.messagehandling;
using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;

namespace dramevel.ip.bi.pioneer.core.utils
{
    public class CrBicsResultSetHelper
    {
        /// <summary>
        /// Read once when the type is initialised. When true and a cell has a virtual entry, number
        /// formats and custom zero strings are wrapped in square brackets.
        /// </summary>
        private static readonly System.Boolean msShowBracketsForVirtualEntriesOfNonCumulativeKeyfigures;

        /// <summary>
        /// Set only by the static constructor. When false, GetDateTimeFromCell converts DATE_TIME
        /// cells as backend local time instead of UTC.
        /// </summary>
        private static System.Boolean mShowUtcTimeStampsInDataCells;

        /// <summary>
        /// Filled once by InitTimeCharacteristicsNamesList and afterwards only read, by
        /// IsTimeCharacteristic.
        /// </summary>
        private static List<string> _timeCharacteristicsNamesList = new List<string>();

        /// <summary>
        /// Runs once before the type is first used, so configuration changes made later in the
        /// session do not reach these static flags.
        /// </summary>
        static CrBicsResultSetHelper()
        {
            msShowBracketsForVirtualEntriesOfNonCumulativeKeyfigures = new DataSourceConfiguration().ShowBracketsForVirtualEntriesOfNonCumulativeKeyfigures.Value;
            mShowUtcTimeStampsInDataCells = new dramevel.ip.bi.pioneer.common.Configuration.DateTimeConfiguration().ShowUtcTimeStampsInDataCells.Value;
            InitTimeCharacteristicsNamesList();
        }

        /// <summary>
        ///   <br>Sets the cell format for IRsDataCell dataCell</br>
        ///   <br>
        ///     <param name="iDataCell">@dataCell the dataCell to set the format for</param>
        ///   </br>
        ///   <br>
        ///     <param name="iWithScaling">@param withScaling false to do not scale percent values</param>
        ///   </br>
        ///   <br>@param prefix the exceptional prefix at the beginning</br>
        /// </summary>
        public static string GetCellFormat(IRsDataCell iDataCell, System.Boolean iWithScaling, System.String iPrefix)
        {
            // With no configuration, the full overload gives date, date-time and time-span cells
            // the '@' text format, and it keeps decimal places.
            return GetCellFormat(iDataCell, iWithScaling, iPrefix, null);
        }


        /// <summary>
        ///   <br>Sets the cell format for IRsDataCell dataCell</br>
        ///   <br>
        ///     <param name="iDataCell">@dataCell the dataCell to set the format for</param>
        ///   </br>
        ///   <br>
        ///     <param name="iWithScaling">@param withScaling false to do not scale percent values</param>
        ///   </br>
        ///   <br>@param prefix the exceptional prefix at the beginning</br>
        /// </summary>
        public static string GetCellFormat(
            IRsDataCell iDataCell, 
            System.Boolean iWithScaling, 
            System.String iPrefix, 
            ICrBicsResultSetFormatConfiguration iConfiguration, bool withDecimalPlaces = true)
        {
            // Stays empty for value types that no branch below handles, for example BOOLEAN or
            // LOWER_CASE_STRING, and for mixed currencies or units when their display is switched
            // off.
            System.String ret = "";
            StringBuilder positivePart = null;
            StringBuilder negativePart = null;
            StringBuilder decimalPlaceFormat = new StringBuilder(30);
            //for decimalPlaces
            StringBuilder cellFormat = null;
            // The value type decides which of the five branches builds the format; the currency
            // unit and query view feed the sign, unit and zero rules.
            ValueType baseValueType = iDataCell.getValueType();
            IRsCurrencyUnit currencyUnit = iDataCell.getCurrencyUnit();
            IQueryView queryView = iDataCell.getQueryView();

            // The empty format for a hidden mixed currency or unit matches GetCellValue, which
            // returns the configured mixed-value text for the same cell.
            if (currencyUnit != null)
            {
                if (currencyUnit.isMixedCurrency() || currencyUnit.isMixedUnit())
                {
                    if (!iDataCell.getQueryView().getApplication().getProperties()
                        .getBooleanValue(ApplicationProperties.PROPERTY_DISPLAY_MIXED_VALUES))
                    {
                        ret = "";

                        return ret;
                    }
                }
            }

            // Numeric formats have three sections joined by ';': positive, negative and zero. Each
            // section starts from the same base format F.
            if (baseValueType == ValueType.DOUBLE || baseValueType == ValueType.PERCENT ||
                baseValueType == ValueType.INTEGER)
            {
                // With withDecimalPlaces false, the session format helper is asked for the format
                // with zero decimal places instead of the cell's own count.
                var decimalPlaces = withDecimalPlaces ? iDataCell.getDecimalPlaces() : 0;

                decimalPlaceFormat = new StringBuilder(CrSession.Instance.FormatHelper.getNumberFormat(decimalPlaces));
                // The positive and negative parts are copies of F that are decorated separately.
                // decimalPlaceFormat keeps the bare F for a possible zero section.
                negativePart = new StringBuilder(decimalPlaceFormat.ToString());
                positivePart = new StringBuilder(decimalPlaceFormat.ToString());


                var signPresentation = queryView.getSignPresentation();

                // Sign placement: BEFORE_NUMBER gives -F, AFTER_NUMBER gives F-, and any other
                // presentation wraps the negative part as (F).
                if (signPresentation == SignPresentation.BEFORE_NUMBER)
                {
                    negativePart.Insert(0, "-");
                }
                else if (signPresentation == SignPresentation.AFTER_NUMBER)
                {
                    negativePart.Append("-");
                }
                else
                {
                    negativePart.Append(")");
                    negativePart.Insert(0, "(");
                }

                // Scaling adds a quoted space and a percent sign for PERCENT, or the currency or
                // unit prefix and suffix for other numbers. Without scaling, the number carries no
                // unit text.
                if (iWithScaling)
                {
                    if (baseValueType == ValueType.PERCENT)
                    {
                        // A % sign in the format shows the value times 100. GetCellValue divides
                        // percent values by 100 when the unit is visible, so a stored 25 is passed
                        // as 0.25 and shown as 25 %.
                        positivePart.Append("\" \"%");
                        negativePart.Append("\" \"%");
                    }
                    else
                    {
                        // The prefix is inserted at the front and the suffix appended at the end.
                        // With unit prefix P and suffix S, the positive part becomes "P "F" S" and
                        // the negative part "P "-F" S" for BEFORE_NUMBER.
                        addNumberFormatPrefix(positivePart, iDataCell);
                        addNumberFormatPrefix(negativePart, iDataCell);
                        addNumberFormatSuffix(positivePart, iDataCell);
                        addNumberFormatSuffix(negativePart, iDataCell);
                    }
                }

                // The caller's prefix is added last. Because it is inserted at position 0, it ends
                // up in front of any currency prefix.
                addNumberFormatPrefix(positivePart, iPrefix);
                addNumberFormatPrefix(negativePart, iPrefix);

                // Bracket marking needs both the configuration flag and a virtual entry on this
                // particular cell.
                var showBrackets = msShowBracketsForVirtualEntriesOfNonCumulativeKeyfigures &&
                                   iDataCell.getHasVirtualEntry();

                // Without brackets and with BEFORE_NUMBER, the result is F;-F;F. With brackets,
                // each section is enclosed in quoted brackets: "["F"]";"["-F"]";"["F"]".
                if (showBrackets)
                {
                    cellFormat = new StringBuilder("\"[\"", 100);
                }
                else
                {
                    cellFormat = new StringBuilder(100);
                }

                cellFormat.Append(positivePart);

                if (showBrackets)
                {
                    cellFormat.Append("\"]\";\"[\"");
                }
                else
                {
                    cellFormat.Append(";");
                }

                cellFormat.Append(negativePart);

                if (showBrackets)
                {
                    cellFormat.Append("\"]\";\"[\"");
                }
                else
                {
                    cellFormat.Append(";");
                }

                // For NO_CURRENCIES_UNITS the zero section uses the bare F, so zero shows without
                // prefix or suffix. Percent cells are excluded and repeat the decorated positive
                // part.
                if (queryView.getZeroPresentation() == DataCell.ZeroPresentation.NO_CURRENCIES_UNITS &&
                    baseValueType != ValueType.PERCENT)
                {
                    cellFormat.Append(decimalPlaceFormat);
                }
                else
                {
                    cellFormat.Append(positivePart);
                }

                if (showBrackets)
                {
                    cellFormat.Append("\"]\"");
                }

                ret = cellFormat.ToString();
            }
            else if (baseValueType == ValueType.TIMESPAN)
            {
                // Without configuration a time span falls back to '@', the text format. The
                // caller's prefix is still put in front.
                if (iConfiguration == null)
                {
                    cellFormat = new StringBuilder("@");
                }
                else
                {
                    cellFormat = new StringBuilder(iConfiguration.TimeSpanFormatString);
                }

                addNumberFormatPrefix(cellFormat, iPrefix);

                ret = cellFormat.ToString();
            }
            else if (baseValueType == ValueType.CALENDAR_DAY)
            {
                // if date of cell is not in the supported range (min < min || max > max), use normal '@' cell format to prevent AEs
                if (iConfiguration == null || !iConfiguration.HostApplicationDateTimeUtils.IsDateTimeSupported(GetDateTimeFromCell(iDataCell)))
                {
                    cellFormat = new StringBuilder("@");
                }
                else
                {
                    cellFormat = new StringBuilder(iConfiguration.DateFormatString);
                }
                // The caller's prefix applies to the '@' fallback as well as to the configured
                // date format.
                addNumberFormatPrefix(cellFormat, iPrefix);

                ret = cellFormat.ToString();
            }
            else if (baseValueType == ValueType.DATE_TIME)
            {
                // if date of cell is not in the supported range  (min < min || max > max), use normal '@' cell format to prevent AEs
                if (iConfiguration == null || !iConfiguration.HostApplicationDateTimeUtils.IsDateTimeSupported(GetDateTimeFromCell(iDataCell)))
                {
                    cellFormat = new StringBuilder("@");
                }
                else
                {
                    cellFormat = new StringBuilder(iConfiguration.DateTimeFormatString);
                }

                // As with calendar days, an unset cell date becomes DateTime.MinValue in
                // GetDateTimeFromCell, and the host range check then decides between '@' and the
                // configured format.
                addNumberFormatPrefix(cellFormat, iPrefix);

                ret = cellFormat.ToString();
            }
            else if (baseValueType == ValueType.STRING)
            {
                // Strings always use the text format, with the caller's prefix if one is given.
                cellFormat = new StringBuilder("@");
                addNumberFormatPrefix(cellFormat, iPrefix);
                ret = cellFormat.ToString();
            }

            return ret;
        }

        /// <summary>
        ///   <br>Sets the cell format for Excel without Excel as Parameter</br>
        ///   <br>
        ///     <param name="iCell">the Cell</param>
        ///   </br>
        ///   <br>
        ///     <param name="config">the config</param>
        ///   </br>
        ///   <br>@return the Cell Format</br>
        /// </summary>
        public static string GetCellFormat(ICrGridCell iCell, ICrBicsResultSetFormatConfiguration config)
        {
            // An empty result means no format. It is returned for a missing configuration or cell,
            // a cell with no member, an artificial member, any other value type, or a date or span
            // outside the supported range.
            string strRet = "";

            if (config == null)
            {
                return strRet;
            }

            if (iCell == null)
            {
                return strRet;
            }

            // Attribute cells give their attribute member and other tuple element cells their
            // characteristic member. Any other grid cell yields null, which ends here with an
            // empty format.
            IInfoObjectMember member = GetInfoObjectMember(iCell);

            if (member == null)
            {
                return strRet;
            }

            // Artificial members get no date or span format, even when the cell's value type is a
            // date.
            if (!member.getType().isArtificial())
            {
                if (iCell.ValueType == CrValueType.CALENDAR_DAY)
                {
                    // if date of cell is not in the supported range  (min < min || max > max), use normal '@' cell format to prevent AEs
                    if (config.HostApplicationDateTimeUtils.IsDateTimeSupported(GetDateTimeFromMember(member)))
                    {
                        strRet = config.DateFormatString + "* "; // the '*' is a placeholder for value of DateFormatOption  (original BiAddin : "vXXX")
                    }
                }
                else if (iCell.ValueType == CrValueType.DATE_TIME)
                {
                    // if date of cell is not in the supported range (min < min || max > max), use normal '@' cell format to prevent AEs
                    if (config.HostApplicationDateTimeUtils.IsDateTimeSupported(GetDateTimeFromMember(member)))
                    {
                        strRet = config.DateTimeFormatString + "* "; // the '*' is a placeholder for value of DateTimeFormatOption (original BiAddin : "vXXX")
                    }
                }
                else if (iCell.ValueType == CrValueType.TIMESPAN && config.HostApplicationDateTimeUtils.IsTimeSpanSupported(member.getTimeSpan()))
                {
                    strRet = config.TimeSpanFormatString + "* "; // the '*' is a placeholder for value of TimeSpanFormatOption (original BiAddin : "vXXX")
                }
            }

            return strRet;
        }

        /// <summary>
        /// Picks the format from the base value type alone, with no range check, prefix or number
        /// format. A missing configuration or cell, and every type except the three date and time
        /// types, gets '@'.
        /// </summary>
        public static string GetCellFormat(IQvDataCell iCell, ICrBicsResultSetFormatConfiguration config)
        {
            string strRet = "@";

            if (config == null)
            {
                return strRet;
            }

            if (iCell == null)
            {
                return strRet;
            }

            var valueType = iCell.getBaseValueType();

            if (valueType == ValueType.CALENDAR_DAY)
            {
                strRet = config.DateFormatString;
            }
            else if (valueType == ValueType.DATE_TIME)
            {
                strRet = config.DateTimeFormatString;
            }
            else if (valueType == ValueType.TIMESPAN)
            {
                strRet = config.TimeSpanFormatString;
            }

            return strRet;
        }

        /// <summary>
        ///   <br>Retrieve the typed cell value in a format suitable for Office APIs</br>
        ///   <br>
        ///     <param name="iDataCell">@param dataCell</param>
        ///   </br>
        ///   <br>@return</br>
        /// </summary>
        public static object GetCellValue(IRsDataCell iDataCell, System.Boolean iUnitVisible)
        {
            // Without configuration, the full overload returns the backend's formatted text for
            // date, date-time and time-span cells instead of DateTime or day values.
            return GetCellValue(iDataCell, iUnitVisible, null);
        }

        public static object GetCellValue(IRsDataCell iDataCell, System.Boolean iUnitVisible, ICrBicsResultSetFormatConfiguration config)
        {
            // The result is a string, double or DateTime depending on the value type and value
            // exception. Exceptions are tested before any type-specific conversion, so the order
            // of the branches decides the result.
            object objRet = null;
            IRsCurrencyUnit currencyUnit = iDataCell.getCurrencyUnit();

            if (currencyUnit != null)
            {
                if (currencyUnit.isMixedCurrency() || currencyUnit.isMixedUnit())
                {
                    if (!iDataCell.getQueryView().getApplication().getProperties()
                        .getBooleanValue(ApplicationProperties.PROPERTY_DISPLAY_MIXED_VALUES))
                    {
                        // The mixed-value placeholder comes from the application properties, so
                        // the caller gets display text instead of a number.
                        objRet = iDataCell.getQueryView().getApplication().getProperties()
                            .getStringValue(ApplicationProperties.PROPERTY_DISPLAY_VALUE_MIXED_VALUE);
                        return objRet;
                    }
                }
            }

            IQueryView queryView = iDataCell.getQueryView();
            ValueType valueType = iDataCell.getValueType();
            ValueException valueException = iDataCell.getValueException();

            // An invalid value exception returns the backend's value string as it is, before the
            // value type is looked at.
            if (!valueException.isValidValue())
            {
                objRet = iDataCell.getValueString();
            }
            else if (valueException == ValueException.NULL)
            {
                objRet = "";
            }
            else if (valueException == ValueException.ZERO)
            {
                if (valueType == ValueType.STRING)
                {
                    objRet = "";
                }
                else if (queryView.getZeroPresentation() == DataCell.ZeroPresentation.EMPTY_STRING)
                {
                    objRet = "";
                }
                else if (queryView.getZeroPresentation() == DataCell.ZeroPresentation.CUSTOM_STRING)
                {
                    if (msShowBracketsForVirtualEntriesOfNonCumulativeKeyfigures && iDataCell.getHasVirtualEntry())
                    {
                        // Brackets are added under the same condition as in GetCellFormat, so
                        // custom zero text matches the bracketed number sections.
                        objRet = "[" + queryView.getZeroPresentationCustomString() + "]";
                    }
                    else
                    {
                        objRet = queryView.getZeroPresentationCustomString();
                    }
                }
                // if something should be displayed, but there are no numbers (like kf of type characteristic)
                else if (valueType == ValueType.TIMESPAN || valueType == ValueType.CALENDAR_DAY || valueType == ValueType.DATE_TIME)
                {
                    objRet = iDataCell.getFormattedValue();
                }
                else
                {
                    objRet = 0.0;
                }
            }
            else if (valueType == ValueType.PERCENT & iUnitVisible)
            {
                objRet = iDataCell.getValue() / 100.0;
            }
            else if (valueType == ValueType.DATE_TIME)
            {
                // if date of cell is not in the supported range (min < min || max > max), return the formatted value (date) 
                if (config == null || !config.HostApplicationDateTimeUtils.IsDateTimeSupported(GetDateTimeFromCell(iDataCell)))
                {
                    objRet = iDataCell.getFormattedValue();
                }
                else
                {
                    // GetDateTimeFromCell is called a second time here and gives the same value
                    // that the range check just accepted.
                    objRet = GetDateTimeFromCell(iDataCell);
                }
            }
            else if (valueType == ValueType.CALENDAR_DAY)
            {
                // if date of cell is not in the supported range (min < min || max > max), return the formatted value (date) 
                var dateTime = GetDateTimeFromCell(iDataCell);
                if (config == null || !config.HostApplicationDateTimeUtils.IsDateTimeSupported(dateTime))
                {
                    objRet = iDataCell.getFormattedValue();
                }
                else
                {
                    objRet = dateTime.Date; // only use date => time part is set to 00:00:00
                }
            }
            else if (valueType == ValueType.TIMESPAN)
            {
                // if timeSpan of cell is not in the supported range (min < min || max > max), return the formatted value (date) 
                if (config == null || !config.HostApplicationDateTimeUtils.IsTimeSpanSupported(iDataCell.getTimeSpan()))
                {
                    objRet = iDataCell.getFormattedValue();
                }
                else
                {
                    // A span of 43,200,000 ms is returned as 0.5, a fraction of a day.
                    objRet = GetTimeSpanFromCell(iDataCell);
                }
            }
            else if (valueType == ValueType.STRING)
            {
                // Strings go out as formatted text, which SetCellValue later compares against new
                // string input.
                objRet = iDataCell.getFormattedValue();
            }
            else
            {
                // All remaining types, including PERCENT with the unit hidden and BOOLEAN, return
                // the raw numeric value.
                objRet = iDataCell.getValue();
            }

            return objRet;
        }

        /// <summary>
        ///   <br>Retrieve the typed cell value in a format suitable for Office APIs</br>
        /// </summary>
        public static object GetCellValue(ICrGridCell iCell, ICrBicsResultSetFormatConfiguration config)
        {
            // Every early return hands back this text form: the cell text behind a leading
            // apostrophe, with CRLF line breaks reduced to LF.
            object objRet = "'" + iCell.Text;

            objRet = objRet.ToString().Replace("\r\n", "\n");

            if (config == null)
            {
                return objRet;
            }

            // consider only real sapbi bw report cells in grid
            ICrTupleElementCell tupleElementCell = iCell as ICrTupleElementCell;

            if(tupleElementCell == null)
            {
                return objRet;
            }

            // Hierarchy nodes that are not leaves keep the text form, even when their member
            // carries a date.
            if (!CellTypeSupportsNativeFormatting(tupleElementCell)) return objRet; 

            IInfoObjectMember member = GetInfoObjectMember(iCell);

            if (member == null)
            {
                return objRet;
            }

            // A typed value replaces the text only for a non-artificial member whose date or span
            // lies in the supported range. Otherwise the apostrophe text stays.
            if (!member.getType().isArtificial())
            {
                if (iCell.ValueType == CrValueType.CALENDAR_DAY)
                {
                    // if date of cell is not in the supported range  (min < min || max > max), return the formatted value (date) 
                    DateTime dateTime = GetDateTimeFromMember(member);
                    if (config.HostApplicationDateTimeUtils.IsDateTimeSupported(dateTime))
                    {
                        objRet = dateTime.Date;
                    }
                }
                else if (iCell.ValueType == CrValueType.DATE_TIME)
                {
                    // if date of cell is not in the supported range (min < min || max > max), return the formatted value (date) 
                    if (config.HostApplicationDateTimeUtils.IsDateTimeSupported(GetDateTimeFromMember(member)))
                    {
                        objRet = GetDateTimeFromMember(member);
                    }
                }
                else if (iCell.ValueType == CrValueType.TIMESPAN)
                {
                    // if timeSpan of cell is not in the supported range (min < min || max > max), return the formatted value (date) 
                    if (config.HostApplicationDateTimeUtils.IsTimeSpanSupported(member.getTimeSpan()))
                    {
                        // Converts the member span from milliseconds to days, the same conversion
                        // used for data cells.
                        objRet = GetTimeSpanFromMember(member);
                    }
                }
            }

            return objRet;
        }

        /// <summary>
        /// Decides whether a header cell may receive a typed value. Attribute cells, non-hierarchy
        /// cells and hierarchy leaves may; hierarchy cells in any other drill state may not.
        /// </summary>
        private static bool CellTypeSupportsNativeFormatting(ICrTupleElementCell tupleElementCell)
        {
            // Attribute Cells support formatting (even if display is text)
            if (tupleElementCell is ICrTupleAttributeCell) return true;

            // Non-Hierarchy Cells support formatting
            if (!tupleElementCell.IsHierarchyCell) return true;

            // Hierarchy cell on leaf support formatting
            if (tupleElementCell.DrillState == CrGenericDrillState.LEAF) return true;

            return false;
        }

        /// <summary>
        /// Uses leafCharacteristicMember if cell is a hierarchy cell and the hierarchy is not drilled to the leaf
        /// </summary>
        private static IInfoObjectMember GetInfoObjectMember(ICrGridCell iCell)
        {
            // Attribute cell
            ICrTupleAttributeCell attributeCell = iCell as ICrTupleAttributeCell;
            // Attribute cells are tested first, so their attribute member is used and not a
            // characteristic member.
            if (attributeCell != null)
            {
                return attributeCell.AttributeMember;
            }

            // Tuple Element Cell (Characteristic, Hierarchy, Attribute)
            ICrTupleElementCell tupleElementCell = iCell as ICrTupleElementCell;

            // Null for grid cells of any other kind. Both grid-cell callers treat null as "keep
            // the default".
            return tupleElementCell?.CharacteristicMember;
        }

        /// <summary>
        /// Sets the entered value to the data cell.
        /// </summary>
        public static CrChangeResult SetCellValue(CrQueryView iCrQv, IRsDataCell iDataCell,
            System.Boolean iIsUnitVisible, object iValue)
        {
            // Starts with change allowed, syntax ok and nothing changed. Each branch below only
            // clears these flags or records a change.
            var changeResult = new CrChangeResult();

            changeResult.ValueChangeAllowed = true;
            changeResult.SyntaxOk = true;
            changeResult.ValueChanged = false;

            //proforma Wert ändern
            System.Boolean valueChanged = false;

            // Resolved first because every warning names this key figure member. It can be null
            // when neither of the first two structures contains key figures.
            IQvStructureMember structureMember = GetKeyFigureStructureMember(iCrQv, iDataCell);

            // A cell closed for data entry returns with only ValueChangeAllowed cleared and
            // nothing written.
            if (!iDataCell.isDataEntryEnabled())
            {
                changeResult.ValueChangeAllowed = false;
            }
            else
            {
                IRsCurrencyUnit currencyUnit = iDataCell.getCurrencyUnit();

                // Mixed currency or unit cells reject input when mixed values are not displayed,
                // matching the empty format and the placeholder value shown for them.
                if (currencyUnit != null)
                {
                    if (currencyUnit.isMixedCurrency() || currencyUnit.isMixedUnit())
                    {
                        if (!iDataCell.getQueryView().getApplication().getProperties()
                            .getBooleanValue(ApplicationProperties.PROPERTY_DISPLAY_MIXED_VALUES))
                        {
                            changeResult.ValueChangeAllowed = false;
                            return changeResult;
                        }
                    }
                }

                IQueryView queryView = iDataCell.getQueryView();
                // Parsing is driven by the base value type of the underlying query view data cell.
                // The error handling further down uses the result-set value type instead.
                ValueType baseValueType = ((IQvDataCell)iDataCell.getDataCell()).getBaseValueType();
                ValueException valueException = iDataCell.getValueException();

                // letzten Wert pruefen: ggf. Aenderung uebernehmen
                if (baseValueType.Equals(ValueType.DOUBLE) ||
                    baseValueType.Equals(ValueType.INTEGER) || baseValueType.Equals(ValueType.PERCENT))
                {
                    // Numbers arrive as double. Any other object is either cleared input or text
                    // that cannot be a number.
                    if (iValue is double)
                    {
                        double dblValue = (double)iValue;
                        double srcValue = iDataCell.getValue();

                        // set value with respect to unit scaling
                        if (baseValueType == ValueType.PERCENT & iIsUnitVisible)
                        {
                            dblValue *= 100.0;
                        }

                        // A NULL or NO_OPERATION exception forces the write even when the numbers
                        // are equal, so entering the value the cell already reads still records an
                        // entry.
                        if ((srcValue != dblValue) || valueException == ValueException.NULL ||
                            valueException == ValueException.NO_OPERATION)
                        {
                            changeResult.ValueChanged = true;
                            changeResult.SyntaxOk = true;
                            iDataCell.setValue(dblValue);
                            valueChanged = true;
                        }
                    }
                    else
                    {
                        // Null, empty or whitespace-only text counts as clearing the cell. Any
                        // other non-double input is a syntax error for a numeric key figure.
                        if (iValue == null || (iValue as string) != null && string.IsNullOrEmpty(((string)iValue).Trim()))
                        {
                            //EmptyString: syntax ok, data value nochmals auf NULL setzen
                            if (iDataCell.getValue() != 0.0)
                            {
                                // Read from configuration on every call. It chooses between
                                // writing an explicit 0.0 and resetting the cell to its unentered
                                // state.
                                if (new PlanningConfiguration().SetEmptiedDoubleDataCellsToValue0.Value)
                                {
                                    iDataCell.setValue(0.0);
                                }
                                else
                                {
                                    iDataCell.resetValue();
                                }
                                changeResult.ValueChanged = true;
                                changeResult.SyntaxOk = true;
                                valueChanged = true;
                            }
                        }
                        else
                        {
                            // Input such as the text "abc" for a numeric cell is reported with the
                            // member text and the input value, and nothing is written.
                            int msgNumber = 103031;
                            var msg = new CoMessengerConfig(CoeMessageType.Warning, msgNumber);
                            msg.Var1 = CoDisplayUtils.GetText(iCrQv.GetBicsWrapper(structureMember));
                            msg.Var2 = iValue;
                            CrSession.Instance.Messenger.Add(msg);

                            changeResult.SyntaxOk = false;
                            changeResult.ValueChanged = false;
                        }
                    }
                }
                else if (baseValueType.Equals(ValueType.CALENDAR_DAY) || baseValueType.Equals(ValueType.DATE_TIME)
                         || baseValueType.Equals(ValueType.TIMESPAN) || baseValueType.Equals(ValueType.STRING)
                    )
                {
                    // Only CALENDAR_DAY turns text into a date. DATE_TIME text is not parsed here
                    // and, if the cell accepts string input, is written as a string.
                    if (baseValueType.Equals(ValueType.CALENDAR_DAY))
                    {
                        if (iValue is string)
                        {
                            // DateTime.TryParse uses the current culture. Text it cannot parse
                            // gets the date format warning below.
                            // After a successful parse the input continues as a DateTime below.
                            DateTime parsedDate;
                            if (DateTime.TryParse((string)iValue, out parsedDate))
                            {
                                iValue = parsedDate;
                            }
                        }
                    }

                    // Text for STRING, DATE_TIME and TIMESPAN cells is written as is when the cell
                    // accepts string input and the text differs from the current value.
                    // GetCellValue is called without configuration, so date cells compare against
                    // their formatted text.
                    if (iValue is string && !baseValueType.Equals(ValueType.CALENDAR_DAY))
                    {
                        if (iDataCell.supportsStringInput())
                        {
                            if (GetCellValue(iDataCell, iIsUnitVisible).ToString() != (string)iValue)
                            {
                                changeResult.ValueChanged = true;
                                changeResult.SyntaxOk = true;
                                iDataCell.setValue((string)iValue);
                                valueChanged = true;
                            }
                        }
                        else
                        {
                            int msgNumber = 103032;
                            var msg = new CoMessengerConfig(CoeMessageType.Warning, msgNumber);
                            msg.Var1 = CoDisplayUtils.GetText(iCrQv.GetBicsWrapper(structureMember));
                            msg.Var2 = iValue;
                            CrSession.Instance.Messenger.Add(msg);
                            changeResult.SyntaxOk = false;
                            changeResult.ValueChanged = false;
                        }
                    }
                    else if (baseValueType.Equals(ValueType.TIMESPAN) &&
                             (iValue == null || iValue is double && (double)iValue == 0.0))
                    {
                        if (iDataCell.supportsStringInput() && iDataCell.getTimeSpan() != 0.0)
                        {
                            changeResult.ValueChanged = true;
                            changeResult.SyntaxOk = true;
                            iDataCell.setValue(0L);
                            valueChanged = true;
                        }
                    }
                    else if (baseValueType.Equals(ValueType.CALENDAR_DAY) &&
                             (iValue == null || iValue is double && (double)iValue == 0.0))
                    {
                        if (iDataCell.supportsStringInput() && iDataCell.getDate() != null)
                        {
                            changeResult.ValueChanged = true;
                            changeResult.SyntaxOk = true;
                            iDataCell.setValue("0");
                            valueChanged = true;
                        }
                    }
                    else if ((baseValueType.Equals(ValueType.CALENDAR_DAY) || baseValueType.Equals(ValueType.DATE_TIME)) &&
                             iValue is DateTime)
                    {
                        // Both date types go through java.util.Date with FromUtcDateTime whatever
                        // the UTC display flag is, while GetDateTimeFromCell reads DATE_TIME as
                        // local time when that flag is off.
                        DateTime dateTime = (DateTime)iValue;
                        changeResult.ValueChanged = true;
                        changeResult.SyntaxOk = true;
                        java.util.Date bDate = new java.util.Date();
                        bDate.FromUtcDateTime(dateTime);
                        iDataCell.setValue(bDate);
                        valueChanged = true;
                    }
                    else if (baseValueType.Equals(ValueType.TIMESPAN) && iValue is double)
                    {
                        double dblVal = (double)iValue;
                        changeResult.ValueChanged = true;
                        changeResult.SyntaxOk = true;
                        // Spans come in as fractions of a day: 0.5 × 86,400,000 = 43,200,000 ms.
                        // The cast to long drops any fraction of a millisecond.
                        long longValue = (long)(dblVal * 8.64E7); // transform to milliseconds
                        iDataCell.setValue(longValue);
                        valueChanged = true;
                    }
                    else
                    {
                        // Remaining combinations reach this warning, for example date text that
                        // cannot be parsed, a DateTime for a TIMESPAN cell, or a double for a
                        // STRING cell. Its second variable shows the expected input form.
                        int msgNumber = 103034;
                        var msg = new CoMessengerConfig(CoeMessageType.Warning, msgNumber);
                        msg.Var1 = CoDisplayUtils.GetText(iCrQv.GetBicsWrapper(structureMember));
                        msg.Var3 = iValue;

                        if (baseValueType == ValueType.TIMESPAN)
                        {
                            // The expected form is the session's span format for spans, an empty
                            // pair of quotes for STRING, and for both date types the calendar day
                            // mask, set only when that formatter is a CalendarDayFormatter.
                            msg.Var2 = "'" + CrSession.Instance.FormatHelper.GetBicsTimeSpanFormat();
                        }
                        else if (baseValueType == ValueType.STRING)
                        {
                            msg.Var2 = "''";
                        }
                        else
                        {
                            var iac = ((ICrModel)iCrQv.DataProvider).ModelApplication.BicsApplication.getCalendarDayFormatter() as CalendarDayFormatter;

                            if (iac != null)
                            {
                                msg.Var2 = "'" + iac.DateFormatMask;
                            }
                        }

                        CrSession.Instance.Messenger.Add(msg);

                        changeResult.SyntaxOk = false;
                        changeResult.ValueChanged = false;
                    }
                }

                // After a write the cell itself may still reject the value. These checks decide
                // which messages follow and whether the flags are taken back.
                if (valueChanged)
                {
                    if (iDataCell.hasInvalidValue())
                    {
                        changeResult.SyntaxOk = false;
                        var valueType = iDataCell.getValueType();

                        // Span and calendar day cells reuse the format warning and clear
                        // ValueChanged. Other types forward the cell's own messages and keep
                        // ValueChanged true while SyntaxOk is false.
                        if(valueType == ValueType.TIMESPAN || valueType == ValueType.CALENDAR_DAY)
                        {
                            int msgNumber = 103034;
                            var msg = new CoMessengerConfig(CoeMessageType.Warning, msgNumber);
                            msg.Var1 = CoDisplayUtils.GetText(iCrQv.GetBicsWrapper(structureMember));
                            msg.Var3 = iValue;

                            if (valueType == ValueType.TIMESPAN)
                            {
                                msg.Var2 = "'" + CrSession.Instance.FormatHelper.GetBicsTimeSpanFormat();
                            }
                            else
                            {
                                var iac = ((ICrModel)iCrQv.DataProvider).ModelApplication.BicsApplication.getCalendarDayFormatter() as CalendarDayFormatter;

                                if (iac != null)
                                {
                                    msg.Var2 = "'" + iac.DateFormatMask;
                                }
                            }

                            CrSession.Instance.Messenger.Add(msg);

                            changeResult.SyntaxOk = false;
                            changeResult.ValueChanged = false;
                        }
                        else
                        {
                            var invalidValueMessages = iDataCell.getInvalidValueMessages();

                            var messengerConfig = new CoMessengerConfig();
                            messengerConfig.MessageList = CrMessenger.MessagesFromBicsMessages(invalidValueMessages,
                                CrSession.Instance.ActiveConnectivityContext.BicsApplication);

                            CrSession.Instance.Messenger.Add(messengerConfig);
                        }
                    }
                    else
                    {
                        var invalidValueMessages = iDataCell.getInvalidValueMessages();
                        // Messages on an accepted value are only written to the log as warnings,
                        // and only when a connectivity context exists.
                        if (invalidValueMessages.size() > 0 && CrSession.Instance.ActiveConnectivityContext != null)
                        {
                            var messengerConfig = new CoMessengerConfig();
                            messengerConfig.MessageList = CrMessenger.MessagesFromBicsMessages(invalidValueMessages,
                                CrSession.Instance.ActiveConnectivityContext.BicsApplication);

                            foreach (var msg in messengerConfig.MessageList)
                            {
                                CoLogger.Write(msg.MessageText, CoLogger.Severity.Warning);
                            }

                        }
                    }
                }
            }

            return changeResult;
        }

        // Method to get the key figure structure member
        private static IQvStructureMember GetKeyFigureStructureMember(CrQueryView CrQv, IRsDataCell iDataCell)
        {
            // Checks at most two structures. The data cell's member of structure 0 is used if that
            // structure contains key figures, otherwise the member of structure 1. The result is
            // null if neither contains key figures, if there are no structures, or if the cell has
            // no key figure.
            IQvStructureMember structureMember = null;

            if (iDataCell.getDataCell().hasKeyfigure())
            {
                if (CrQv.QueryView.countStructures() > 0)
                {
                    structureMember = iDataCell.getDataCell().getStructureMember(0);

                    if (!((IMdStructure)structureMember.getCharacteristic()).containsKeyfigures())
                    {
                        structureMember = null;

                        if (CrQv.QueryView.countStructures() > 1)
                        {
                            structureMember = iDataCell.getDataCell().getStructureMember(1);

                            if (!((IMdStructure)structureMember.getCharacteristic()).containsKeyfigures())
                            {
                                structureMember = null;
                            }
                        }
                    }
                }
            }

            return structureMember;
        }

        public static CreValueType GetCellValueType(IRsDataCell iDataCell)
        {
            // A null value type and any value type without a match both stay Unknown.
            CreValueType retValueType = CreValueType.Unknown;
            ValueType valueType = iDataCell.getValueType();

            if (valueType != null)
            {
                if (valueType.Equals(ValueType.BOOLEAN))
                {
                    retValueType = CreValueType.Bool;
                }
                else if (valueType.Equals(ValueType.DATE_TIME))
                {
                    retValueType = CreValueType.TimeStamp;
                }
                else if (valueType.Equals(ValueType.DOUBLE))
                {
                    retValueType = CreValueType.Double;
                }
                else if (valueType.Equals(ValueType.INTEGER))
                {
                    retValueType = CreValueType.Integer;
                }
                else if (valueType.Equals(ValueType.PERCENT))
                {
                    retValueType = CreValueType.Percentage;
                }
                else if (valueType.Equals(ValueType.TIMESPAN))
                {
                    // Time spans map to TimeStamp just like DATE_TIME, so the result does not tell
                    // the two apart.
                    retValueType = CreValueType.TimeStamp;
                }
                else if (valueType.Equals(ValueType.CALENDAR_DAY))
                {
                    retValueType = CreValueType.Date;
                }
                else if (valueType.Equals(ValueType.STRING) || valueType.Equals(ValueType.LOWER_CASE_STRING) ||
                         valueType.Equals(ValueType.UPPER_CASE_STRING))
                {
                    retValueType = CreValueType.String;
                }
            }

            return retValueType;
        }

        /// <summary>
        ///   <br>Determines the text value of attribute members.</br>
        ///   <br></br>
        ///   <br>􏰀 In the event of result InfoObject (result InfoObjects have been defined as a</br>
        ///   <br>default Attribute Member), we should return text text even if the cell has</br>
        ///   <br>been typed to return a different Presentation.</br>
        ///   <br></br>
        ///   <br>􏰀 A regular Attribute InfoObjectwill</br>
        ///   <br>also return Text text unless instructed to return a different Presentation.</br>
        ///   <br></br>
        ///   <br>Thus, If member is a InfoObject, return the text value of the member depending</br>
        ///   <br>on the member presentation type (default text).</br>
        ///   <br></br>
        ///   <br></br>
        /// </summary>
        public static string getAttributeMemberText(ICharacteristicMember member, IAttributeMember attributeMember,
            Presentation presentation)
        {
            string retVal;

            // A result member always gives its TEXT value, whatever presentation was asked for.
            // member may be null, but attributeMember must then be non-null.
            if (member != null && member.getType().isResult())
            {
                retVal = member.getValue(Presentation.TEXT);
            }
            else
            {
                // With a presentation, the result-set variant of that presentation is returned.
                // Without one, the attribute's base text is used.
                if (presentation != null)
                {
                    retVal = attributeMember.getValue(presentation, PresentationType.RESULT_SET);
                }
                else
                {
                    retVal = attributeMember.getBaseValue(Presentation.TEXT);
                }
            }

            // If no text is available for the cell,
            if (retVal == null)
            {
                // Null from the backend becomes an empty string, so callers always get a string.
                retVal = "";
            }

            return retVal;
        }

        /// <summary>
        ///   <br>Determines the text value of the characteristic member.</br>
        ///   <br></br>
        ///   <br>􏰀 In the event of result InfoObject (result InfoObjects have been defined as a</br>
        ///   <br>default Attribute Member), we should return text text even if the cell has</br>
        ///   <br>been typed to return a different Presentation.</br>
        ///   <br></br>
        ///   <br>􏰀 A regular Characteristic member returns the name if requested and the name</br>
        ///   <br>is available. If name is not available is will nevertheless return an empty</br>
        ///   <br>string.</br>
        ///   <br></br>
        ///   <br>Thus, If member is a InfoObject, return the text value of the member depending</br>
        ///   <br>on the member presentation type (default text).</br>
        ///   <br></br>
        ///   <br></br>
        /// </summary>
        public static string getCharacteristicMemberText(ICharacteristicMember member, Presentation presentation)
        {
            string retVal;

            // Unlike the attribute variant, member must be non-null here.
            if (member.getType().isResult())
            {
                retVal = member.getValue(Presentation.TEXT);
            }
            else
            {
                if (presentation != null)
                {
                    retVal = member.getValue(presentation, PresentationType.RESULT_SET);
                }
                else
                {
                    // Without a presentation, the member's plain text is returned.
                    retVal = member.getText();
                }
            }

            // If no text is available for the cell,
            if (retVal == null)
            {
                retVal = "";
            }

            return retVal;
        }

        /// <summary>
        /// Puts the currency or unit prefix in front as a quoted literal followed by a space. The
        /// three inserts at position 0 run in reverse order, so prefix P on F gives "P "F. A null
        /// builder, null cell, missing unit or empty prefix leaves the format unchanged.
        /// </summary>
        private static void addNumberFormatPrefix(StringBuilder iSb, IRsDataCell iCell)
        {
            if (iSb != null)
            {
                if (iCell != null)
                {
                    IRsCurrencyUnit currenyUnit = iCell.getCurrencyUnit();

                    if (currenyUnit != null)
                    {
                        string prefix = currenyUnit.getPrefix();

                        if (!String.IsNullOrEmpty(prefix))
                        {
                            iSb.Insert(0, " \"");
                            iSb.Insert(0, prefix);
                            iSb.Insert(0, "\"");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends the unit suffix as a quoted literal with a leading space, so suffix S on F gives
        /// F" S".
        /// </summary>
        private static void addNumberFormatSuffix(StringBuilder iSb, IRsDataCell iCell)
        {
            if (iSb != null)
            {
                if (iCell != null)
                {
                    IRsCurrencyUnit currenyUnit = iCell.getCurrencyUnit();

                    if (currenyUnit != null)
                    {
                        string suffix = currenyUnit.getSuffix();

                        if (!String.IsNullOrEmpty(suffix))
                        {
                            // A suffix that is a lone double quote would end a quoted literal, so
                            // it is appended as a space and a backslash-escaped quote instead.
                            if (String.Equals("\"", suffix))
                            {
                                iSb.Append(" \\\"");
                            }
                            else
                            {
                                iSb.Append("\" ");
                                iSb.Append(suffix);
                                iSb.Append("\"");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same quoting as the currency prefix, but for the caller's prefix. A null or empty prefix
        /// leaves the format unchanged.
        /// </summary>
        private static void addNumberFormatPrefix(StringBuilder iSb, String iPrefix)
        {
            if (!String.IsNullOrEmpty(iPrefix))
            {
                iSb.Insert(0, " \"");
                iSb.Insert(0, iPrefix);
                iSb.Insert(0, "\"");
            }
        }


        /// <returns>
        ///   the UTC dateTime of the cell if DisplayCellAsUtcTimeStamp is enabled in the Settings. Otherwise returns the backend machine local time.
        ///   Returns DateTime.MinValue if the returned java.util.Date of the cell is not set.
        /// </returns>
        internal static DateTime GetDateTimeFromCell(IRsDataCell iDataCell)
        {
            java.util.Date javaLocalMachineTime = iDataCell.getDate();
            // An unset date becomes DateTime.MinValue, and the callers' range checks then decide
            // whether that value is usable.
            if (javaLocalMachineTime == null)
            {
                return DateTime.MinValue;
            }
            else
            {
                // Only DATE_TIME cells with UTC display switched off are read as local time.
                // CALENDAR_DAY cells always convert through ToUtcDateTime.
                if (!mShowUtcTimeStampsInDataCells && iDataCell.getValueType().Equals(ValueType.DATE_TIME))
                {
                    return javaLocalMachineTime.ToDateTime();
                }
                return javaLocalMachineTime.ToUtcDateTime();
            }
        }

        /// <returns>
        ///   the UTC dateTime of the member 
        ///   Returns DateTime.MinValue if the returned java.util.Date of the cell is not set.
        /// </returns>
        internal static DateTime GetDateTimeFromMember(IInfoObjectMember iMember)
        {
            java.util.Date memberDateDate = iMember.getDate();
            if (memberDateDate == null)
            {
                return DateTime.MinValue;
            }
            else
            {
                // Members ignore the UTC display flag and always convert through ToUtcDateTime.
                return memberDateDate.ToUtcDateTime();
            }
        }

        /// <returns> the <c>getTimespan</c> value of the object in days </returns>
        internal static double GetTimeSpanFromCell(IRsDataCell iDataCell)
        {
            // 8.64E7 is milliseconds per day (24 × 60 × 60 × 1000), so 86,400,000 ms returns 1.0.
            // SetCellValue multiplies by the same constant.
            return iDataCell.getTimeSpan() / 8.64E7;
        }

        /// <returns> the <c>getTimespan</c> value of the object in days </returns>
        internal static double GetTimeSpanFromMember(IInfoObjectMember iMember)
        {
            // Same division for member spans, giving fractions of a day.
            return iMember.getTimeSpan() / 8.64E7;
        }

        /// <summary>
        /// Adds twelve base names once. The list is not changed afterwards.
        /// </summary>
        private static void InitTimeCharacteristicsNamesList()
        {
            _timeCharacteristicsNamesList.Add("0CALMONTH");
            _timeCharacteristicsNamesList.Add("0CALMONTH2");
            _timeCharacteristicsNamesList.Add("0CALQUART1");
            _timeCharacteristicsNamesList.Add("0CALQUARTER");
            _timeCharacteristicsNamesList.Add("0CALWEEK");
            _timeCharacteristicsNamesList.Add("0CALYEAR");
            _timeCharacteristicsNamesList.Add("0DATE");
            _timeCharacteristicsNamesList.Add("0FISCPER");
            _timeCharacteristicsNamesList.Add("0FISCPER3");
            _timeCharacteristicsNamesList.Add("0FISCYEAR");
            _timeCharacteristicsNamesList.Add("0HALFYEAR1");
            _timeCharacteristicsNamesList.Add("0WEEKDAY1");
        }

        /// <summary>
        /// Matches the base info object name exactly and case-sensitively through List.Contains. A
        /// null argument returns false, and a non-null argument must be an IMdInfoObject for the
        /// cast to succeed.
        /// </summary>
        public static bool IsTimeCharacteristic(IInfoObject iInfoObject)
        {
            if (iInfoObject != null)
            {
                string baseInfoObjectName = ((IMdInfoObject)iInfoObject).getBaseInfoObjectName();
                if (_timeCharacteristicsNamesList.Contains(baseInfoObjectName))
                {
                    return true;
                }
            }

            return false;
        }
    }
}

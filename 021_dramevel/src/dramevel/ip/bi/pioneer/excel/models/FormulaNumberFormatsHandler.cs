using System;
using System.Collections.Generic;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.utils.DateTimeFormatConverter;
using dramevel.ip.bi.pioneer.excel.views.grid;
using dramevel.ip.bi.pioneer.excel.xl;
using dramevel.ip.bi.formulas;


namespace dramevel.ip.bi.pioneer.excel.models
{
    internal class FormulaNumberFormatsHandlerOptimized : FormulaNumberFormatsHandler, IFormulaNumberFormatsHandlerOptimized
    {
        /// <summary>
        /// A null definition means that no format was cached for the formula, so there is nothing
        /// to apply.
        /// </summary>
        public void ApplyFormulaNumberFormat(EaWorksheet worksheet, EaXllRangesDefFormat xllFormatDef)
        {
            if (xllFormatDef == null)
            {
                return;
            }

            // A null range applies the definition to every range stored in it.
            worksheet.XllApplyFormats(xllFormatDef, null);
        }

        /// <summary>
        /// Applies cached formats for formulas that are contained within range.
        /// </summary>
        /// <param name="worksheet">Worksheet that is being processed.</param>
        /// <param name="xlRange">Range that will be processed.</param>
        public void ApplyFormulaNumberFormats(EaWorksheet worksheet, IRange xlRange)
        {
            if (worksheet == null)
            {
                throw new ArgumentNullException(nameof(worksheet));
            }

            if (xlRange == null)
            {
                throw new ArgumentNullException(nameof(xlRange));
            }

            // Every cached format is applied to the given range, one worksheet call per distinct
            // format string.
            foreach (var cachedFormat in _numberFormatsDictionary.Values)
            {
                worksheet.XllApplyFormats(cachedFormat, xlRange);
            }
        }

        /// <summary>
        /// Caches the formula formatting for the passed formula.
        /// </summary>
        /// <param name="col">Column in worksheet.</param>
        /// <param name="row">Row in worksheet.</param>
        /// <param name="udfFunc">Formula function.</param>
        /// <returns>Instance of <see cref="EaXllRangesDefFormat"/> if a formatting has been defined for the passed formula; otherwise <code>null</code>.</returns>
        public EaXllRangesDefFormat CacheFormulaNumberFormat(int col, int row, EaUdfBase udfFunc)
        {
            // OnWithDecimalPlacesAndUnits leaves both flags true. OnWithUnits gives scaling without decimal places,
            // OnWithDecimalPlaces gives decimal places without scaling, and any other mode clears
            // both.
            var withScaling = true;
            var withDecimalPlaces = true;

            if (!NumberFormatConfiguration.Instance.ApplyNumberFormatsForFormulas.Value.Equals(NumberFormatConfiguration.ApplyNumberFormatsForFormulasMode.OnWithDecimalPlacesAndUnits))
            {
                withScaling = NumberFormatConfiguration.Instance.ApplyNumberFormatsForFormulas.Value.Equals(NumberFormatConfiguration.ApplyNumberFormatsForFormulasMode.OnWithUnits);
                withDecimalPlaces = NumberFormatConfiguration.Instance.ApplyNumberFormatsForFormulas.Value.Equals(NumberFormatConfiguration.ApplyNumberFormatsForFormulasMode.OnWithDecimalPlaces);
            }

            var numberFormat = GetFormulaNumberFormat(udfFunc, withScaling, withDecimalPlaces);
            if (numberFormat == null) // no format available
            {
                return null;
            }

            return this.CacheXllNumberFormatDefinition(numberFormat, col, row);
        }

        private EaXllRangesDefFormat CacheXllNumberFormatDefinition(string numberFormat, int col, int row)
        {
            EaXllRangesDefFormat xllRanges;
            // One entry per distinct format string; each cell adds a one-cell range, so cells
            // (3,5) and (4,9) with the same format give two ranges in a single entry.
            if (!_numberFormatsDictionary.TryGetValue(numberFormat, out xllRanges))
            {
                xllRanges = new EaXllRangesDefFormat(numberFormat);
                _numberFormatsDictionary.Add(numberFormat, xllRanges);
            }

            xllRanges.FirstRow.Add(row);
            xllRanges.LastRow.Add(row);
            xllRanges.FirstCol.Add(col);
            xllRanges.LastCol.Add(col);

            return xllRanges;
        }

        /// <inheritdoc />
        public override bool IsApplyingOfNumberFormatsAllowed(long rangesCount)
        {
            // The optimized handler batches formats, so it never limits the range count.
            return true;
        }

        /// <summary>
        /// Resets the cache with cached formats.
        /// </summary>
        public void ResetCache()
        {
            this._numberFormatsDictionary.Clear();
        }

        readonly Dictionary<string, EaXllRangesDefFormat> _numberFormatsDictionary =
            new Dictionary<string, EaXllRangesDefFormat>();
    }

    internal class FormulaNumberFormatsHandlerLegacy : FormulaNumberFormatsHandler, IFormulaNumberFormatsHandlerLegacy
    {
        public void ApplyFormulaNumberFormat(EaWorksheet worksheet, int col, int row, EaUdfBase udfFunc)
        {
            var formatType = udfFunc.GetValueType();
            // True when all DATE_OR_TIME flag bits are set or the type is DATETIME; the last
            // argument to SetNumberFormat below gets the inverse.
            var isDateTime = (formatType & CreValueType.DateTime) == CreValueType.DateTime || formatType == CreValueType.DateTime;

            var numberFormat = GetFormulaNumberFormat(udfFunc, true, true);
            if (numberFormat == null) // no format available
            {
                return;
            }

            var rng = worksheet.Worksheet.GetCells().GetCell(col, row);
            // Only cells still in "General" format are changed, so a format the user set is kept.
            if (rng.NumberFormat.ToString() != "General")
            {
                return;
            }

            rng.SetNumberFormat(numberFormat, !isDateTime);
        }

        /// <inheritdoc />
        public override bool IsApplyingOfNumberFormatsAllowed(long rangesCount)
        {
            // The legacy handler formats cell by cell, so only fewer than 5 ranges are allowed.
            return rangesCount < 5;
        }
    }

    /// <summary>
    /// Class for formulas number formats application.
    /// </summary>
    public class FormulaNumberFormatsHandler : IFormulaNumberFormatsHandler
    {
        internal readonly Lazy<IEaDateTimeFormatConverter> DateTimeFormatConverter =
            new Lazy<IEaDateTimeFormatConverter>(() => EaDateTimeFormatConverterFactory.Create(DrameVel.Cof.Core.Localisation.Locale.CurrentThreadCulture));
        private readonly CrBicsResultSetFormatConfiguration _formatConfiguration = new CrBicsResultSetFormatConfiguration();

        /// <summary>
        /// Creates a new instance of the FormulaNumberFormatsHandler class.
        /// </summary>
        public FormulaNumberFormatsHandler()
        {
            // Empty format strings are set before any format lookup uses this configuration.
            this._formatConfiguration.DateFormatString = string.Empty;
            this._formatConfiguration.DateTimeFormatString = string.Empty;
            this._formatConfiguration.TimeFormatString = string.Empty;
            this._formatConfiguration.TimeSpanFormatString = string.Empty;
            this._formatConfiguration.HostApplicationDateTimeUtils = EaHostApplicationDateTimeUtils.Instance;
        }

        /// <summary>
        /// Determines whether applying of number formats is allowed.
        /// </summary>
        /// <param name="rangesCount">Number of ranges.</param>
        /// <returns>true if applying of number formats is allowed; otherwise false.</returns>
        public virtual bool IsApplyingOfNumberFormatsAllowed(long rangesCount)
        {
            // The base handler never allows applying; the subclasses decide.
            return false;
        }

        /// <summary>
        /// Deduces a number format from the Excel formula and the resulting data.
        /// </summary>
        /// <param name="udfFunc">Formula function.</param>
        /// <param name="withScaling">Whether scaling is taken into account.</param>
        /// <param name="withDecimalPlaces">Whether decimal places are taken into account.</param>
        /// <returns>The number format, or null if none could be deduced.</returns>
        protected string GetFormulaNumberFormat(EaUdfBase udfFunc, bool withScaling, bool withDecimalPlaces)
        {
            string formatString = null;

            if (udfFunc is EaUdfGetData)
            {
                var getDataUdf = (EaUdfGetData)udfFunc;

                // A recalculation is forced first so that the current data cell matches the
                // formula's latest result.
                if (getDataUdf.IsFlaggedForRecalculation)
                {
                    getDataUdf.GetValue();
                }

                IRsDataCell resultSetCell = getDataUdf.GetCurrentDataCell();

                // String cells get no number format.
                if (resultSetCell != null && !Equals(resultSetCell.getValueType(), dramevel.ip.bi.@base.application.@base.ValueType.STRING))
                {
                    formatString = CrBicsResultSetHelper.GetCellFormat(resultSetCell, withScaling, null, this._formatConfiguration, withDecimalPlaces);
                }
            }
            else
            { 
                CreValueType formatType = udfFunc.GetValueType();

                // All DATE_OR_TIME flag bits must be set. Time is shown for DATETIME or TIME and
                // milliseconds for DATETIME or MSECOND.
                if ((formatType & CreValueType.DateTime) == CreValueType.DateTime)
                {
                    bool showTime = formatType == CreValueType.DateTime || formatType == CreValueType.Time;
                    bool showMs = formatType == CreValueType.DateTime || formatType == CreValueType.TimeStamp;
                    formatString = EaUtils.GetExcelDateTimePattern(true, showTime, showMs);
                }
            }

            return formatString;
        }

        /// <inheritdoc />
        public void ChangeFormulaNumberFormatToText(EaUdfBase udfFunc)
        {
            IRange range = udfFunc?.GetLatestCaller()?.Range;
            // A range that is already text ("@") is left as it is.
            if(range == null ||  range.GetNumberFormat() == "@")
                return;

            var dimFunc = udfFunc as EaUdfSetFilterByDropDownBox;
            // Only drop-down filter formulas on time characteristics are switched to text format.
            if (dimFunc != null && range.GetNumberFormat() != "@" &&  CrBicsResultSetHelper.IsTimeCharacteristic((IInfoObject)dimFunc.SourceDimension))
                range.SetNumberFormat("@", true);
        }
    }
}

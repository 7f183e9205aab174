namespace dramevel.ip.bi.pioneer.excel.utils
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
    using core.models;
    using core.main;
    using core.utils;
    using common.Logging;
    using main;
    using formulas;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector;
    using dramevel.ip.bi.bics.dataaccess.@base.constants;
    using dramevel.ip.bi.@base.application.@base;

    /// <summary>
    /// This class is used to find dirty ranges based on the range passed
    /// </summary>
    public class EaDirtyRangeFinder
    {
        #region Data Members

        /// <summary>
        /// <c>Range</c> Main range being calculated
        /// </summary>
        internal xl.IRange mRange;

        /// <summary>
        /// <c>EaFormulaManager</c> formula manager of the active EaApplication
        /// </summary>
        private models.EaFormulaManager mFormulaManager;

        /// <summary>
        /// <c>int</c> is the first row of the range parameter
        /// </summary>
        internal int mFirstRow;

        /// <summary>
        /// <c>int</c> is the first column of the range parameter
        /// </summary>
        internal int mFirstCol;

        /// <summary>
        /// <c>int</c> is the last row of the range parameter
        /// </summary>
        internal int mLastRow;

        /// <summary>
        /// <c>int</c> is the last column of the range parameter
        /// </summary>
        internal int mLastCol;

        /// <summary>
        /// <c>int</c> is the total number of cells in the range parameter
        /// </summary>
        internal long mRangeCount;

        /// <summary>
        /// <c>array</c> is the formula array returned for the range. This can be a single element.
        /// </summary>
        internal object[,] mFormulaArray;

        /// <summary>
        /// <c>int</c> is the calculated number or rows in the range parameter
        /// </summary>
        internal int mRows;

        /// <summary>
        /// <c>int</c> is the calculated number or columns in the range parameter
        /// </summary>
        internal int mCols;

        /// <summary>
        /// <c>int[,]</c> is an array to keep track of visited cells for the given range.
        ///               0 means that the cell has not been visited yet
        ///               1 means that the cell has been visited or is not dirty
        /// </summary>
        internal int[,] mVisitedCells;

        /// <summary>
        /// <c>List<EaDirtyRange></c> after FindDirtyRanges is called, this is the list of ranges that are dirty formulas
        /// </summary>
        internal List<EaDirtyRange> mDirtyRanges;

        /// <summary>
        /// <c>bool</c> flag to indicate if the data source list should be collected
        /// </summary>
        private bool mIncludeDataSources;

        /// <summary>
        /// <c>List<string></c> the data source keys used in the dirty ranges
        /// </summary>
        private List<string> mDataSourceList;

        /// <summary>
        /// <c>EaWorksheet</c> the worksheet that contains the dirty ranges
        /// </summary>
        private models.EaWorksheet mWorksheet;
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets whether every formula string is treated as dirty
        /// </summary>
        public bool MarkAllFormulasAsDirty { get; set; }
        #endregion

        #region Constructor(s) and Desctructor

        /// <summary>
        /// Creates an instance of EaDirtyRangeFinder given a range.  The InternalRange will be set with a copy of
        /// the actual range object passed in.
        /// </summary>
        /// <param name="iRange">the range to examine for dirty cells</param>
        /// <param name="iFormulaManager">the formula manager for the session</param>
        /// <param name="iIncludeDataSources">The flag to indicate if the Datasource list should also be collected, usually true when autoRefresh is turned on</param>
        /// <param name="iWorksheet">the worksheet that contains the dirty ranges</param>
        public EaDirtyRangeFinder(xl.IRange iRange, models.EaFormulaManager iFormulaManager, models.EaWorksheet iWorksheet, bool iIncludeDataSources)
        {
            mRange = iRange;
            mFormulaManager = iFormulaManager;
            mWorksheet = iWorksheet;
            mFirstRow = mRange.Row;
            mFirstCol = mRange.Column;
            mRangeCount = mRange.Count;
            mIncludeDataSources = iIncludeDataSources;
            // The data source list exists only when collection is requested, and
            // IsFormulaStringDirty touches it only when the same flag is set.
            if (mIncludeDataSources)
            {
                mDataSourceList = new List<string>();
            }

            // Stays null when the formula cannot be read; that null ends up in the single-cell
            // array and is then skipped as an empty formula string.
            object formula = null;
            try
            {
                // get the formula array for this range..
                formula = mRange.Formula;
            }
            catch
            {
                // if for some reason we cannot get the formula in this range...i.e edit mode inplace.
                CoLogger.Write("Cannot access formula in " + mRange.Worksheet?.Name + "!" + mRange.Address, CoLogger.Severity.Verbose, null);
            }

            // A single-cell range returns a scalar rather than an array, and a failed read leaves
            // null; both are wrapped into a 1x1 array with lower bounds of 1 so the rest of the
            // class can use one indexing scheme.
            if (formula is object[,])
            {
                mFormulaArray = (object[,])formula;
            }
            else
            {
                // there is only one cell in this formula array
                mFormulaArray = (object[,])Array.CreateInstance(typeof(object), new int[] { 1, 1 }, new int[] { 1, 1 });

                // set the formula to the lower bound of the created formula array.
                mFormulaArray[mFormulaArray.GetLowerBound(0), mFormulaArray.GetLowerBound(1)] = formula;
            }

            // The array from Excel is 1-based, so its upper bounds equal the row and column
            // counts; a 3x4 range gives upper bounds 3 and 4 and a 3x4 visited grid.
            mRows = mFormulaArray.GetUpperBound(0);
            mCols = mFormulaArray.GetUpperBound(1);

            // The visited grid is 0-based while the formula array is 1-based, so every lookup into
            // mFormulaArray adds one to the loop index.
            mVisitedCells = new int[mRows, mCols];
        }
        #endregion

        #region Methods

        /// <summary>
        /// Find the ranges that are data cells from the set of ranges passed.
        /// </summary>
        public void FindDirtyRanges()
        {
            // Rebuilt on every call, so results from an earlier scan are discarded.
            mDirtyRanges = new List<EaDirtyRange>();

            // walk along the formula array, checking to see if
            // there are any that are dirty, or not visited
            // create a dirty range for those that match.
            for (int row = 0; row < mRows; row++)
            {
                for (int col = 0; col < mCols; col++)
                {
                    // Cells already claimed by an earlier dirty range via FindSimilarCells are
                    // marked visited and are not started again, so each cell belongs to at most
                    // one range.
                    if (mVisitedCells[row, col] == 0)
                    {
                        string formulaString = (string)mFormulaArray.GetValue(row + 1, col + 1);

                        // we are looking at the entire range, so no need to call GetFormulaString
                        // in collection. So the check below is the complete check for formula.
                        if (!string.IsNullOrEmpty(formulaString) && IsFormulaStringDirty(formulaString))
                        {
                            // create a new dirty range object.
                            var dirtyRange = new EaDirtyRange(this, mFirstCol + col, mFirstRow + row);
                            // Expands from this starting cell and marks the cells it takes in
                            // mVisitedCells, which the outer loops then skip.
                            dirtyRange.FindSimilarCells();

                            mDirtyRanges.Add(dirtyRange);
                        }
                        else
                        {
                            // Empty and clean cells are marked so they count as handled; this mark
                            // is 1 for both visited and not-dirty cells.
                            mVisitedCells[row, col] = 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// IsFormulaStringDirty method calls mFormulaManager to see if the formula has been cached for this worksheet.
        /// If it has, we then query the EaUdfInterface class to determine that the UDF is flagged for Calculation.
        /// </summary>
        /// <param name="iFormulaString">Formula String</param>
        /// <returns>True or False whether the UDF requires recalculation with a force refresh</returns>
        internal bool IsFormulaStringDirty(string iFormulaString)
        {

            // This clause will always force the formula strings to be refreshed with the next formula provided
            if (MarkAllFormulasAsDirty && !string.IsNullOrEmpty(iFormulaString) && iFormulaString.StartsWith("="))
            {
                // This short-circuit skips the cache lookup and also skips data source collection
                // for the formula.
                return true;
            }

            // there is no need to trim the formula string since the CheckReplaceListSeperator will aleady do this
            // for us and check both the CacheFormulaInCollection and CachedFormulaState.
            bool isDirty = false;
            if (mFormulaManager.IsFormulaStringCachedForWorksheet(iFormulaString, mWorksheet))
            {
                var parsedEaUdf = mFormulaManager.GetUdfFunctionForFormulaString(iFormulaString, mWorksheet);

                // Formulas cached as array formulas are never reported dirty here.
                if (!mFormulaManager.IsCacheFormulaArray(iFormulaString, mWorksheet))
                {
                    if (parsedEaUdf != null)
                    {
                        var isHanaResultSet = false;
                        foreach (var udfInterface in parsedEaUdf)
                        {
                            // check to see if the formula is flagged for recalculation
                            if (udfInterface.IsFlaggedForRecalculation && !(udfInterface is EaUdfSetFilterByDropDownBox))
                            {
                                isDirty = true;

                                if (!mIncludeDataSources)
                                {
                                    // Without data source collection, the first flagged UDF
                                    // decides the result and the rest need not be checked.
                                    break;
                                }

                                // collect all the different data providers keys in the formulas
                                if (udfInterface is EaUdfGetMember || udfInterface is EaUdfGetData)
                                {
                                    var parameters = udfInterface.GetUdfParameters();

                                    // take the key of the first data provider parameter
                                    if (parameters != null && parameters.Count > 0)
                                    {
                                        foreach (var param in parameters)
                                        {
                                            if (param is EaDataProviderParameter)
                                            {
                                                string dpKey = ((EaDataProviderParameter)param).DpKey;

                                                if (!mDataSourceList.Contains(dpKey))
                                                {
                                                    mDataSourceList.Add(dpKey);
                                                }

                                                // Once a data provider key is found, the outer loop
                                                // stops, so keys from later UDFs in the same formula
                                                // are not collected.
                                                isHanaResultSet = true;

                                                break;
                                            }
                                        }
                                    }

                                    if (isHanaResultSet)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // not a udf we can find, let's queue it up since it exists as a legacy formula.
                    else
                    {
                        // Legacy formulas are dirty by default; the one exception is a
                        // set-filter-component formula whose characteristic uses a time
                        // presentation.
                        if (mFormulaManager.ChangeNumberFormatToTextForFilterComponent)
                        {
                            isDirty = true;
                            if (CheckFormulaNameInFormulaString(iFormulaString, EaUdfBase.FormulaNames.SAPSetFilterComponent))
                            {
                                // look for sap set filter component and get the dimension
                                string dimension = dramevel.ip.bi.pioneer.excel.models.EaFormulaManager.GetDimensionFromFormulaString(iFormulaString);
                                var datasourceId = dramevel.ip.bi.pioneer.excel.models.EaFormulaManager.GetDataSourceFromFormulaString(iFormulaString);

                                // find the CrCharacteristic
                                var crCharac = mWorksheet.ModelApplication.DataProviderManager.GetDataProvider(datasourceId)?.CrQueryView?.GetCharacteristic(dimension)?.Characteristic;

                                // If the data provider, query view or characteristic cannot be
                                // resolved, the formula stays dirty.
                                if (crCharac != null &&
                                    CrBicsResultSetHelper.IsTimeCharacteristic(crCharac))
                                {
                                    isDirty = false;
                                }
                            }
                        }
                        else
                        {
                            isDirty = true;
                        }

                        // Data sources are collected even when the formula ends up not dirty.
                        if (mIncludeDataSources)
                        {
                            // SAPGetScaling function does not have datasource parameter, so do not need to check for alias
                            string formulaString = mFormulaManager.CheckReplaceListSeparator(iFormulaString);
                            var dpKey = ParseAliasFromFormulaString(formulaString);

                            if (dpKey != null && !mDataSourceList.Contains(dpKey))
                            {
                                mDataSourceList.Add(dpKey);
                            }
                        }
                    }
                }
            }

            return isDirty;
        }

        /// <summary>
        /// Returns the dirty range list.
        /// </summary>
        /// <returns>List of dirty ranges in the given range</returns>
        public List<EaDirtyRange> GetDirtyRangeList()
        {
            return mDirtyRanges;
        }

        /// <summary>
        /// Returns the data source list.
        /// </summary>
        /// <returns>List of data source used in the dirty range</returns>
        public List<string> GetDataSourceList()
        {
            return mDataSourceList;
        }

        /// <summary>
        /// ParseAliasFromFormulaString method to collect all the different data provider alias/DpKeys used in the dirty ranges
        /// </summary>
        /// <param name="iFormulaString">String with Full Formula to parse</param>
        /// <returns>Returns specific Datasources in the range cells</returns>
        private string ParseAliasFromFormulaString(String iFormulaString)
        {
            String dpKey = null;
            bool shouldParseValue = false;
            string functionName = "";

            // The regex is matched against a lowercased copy, but the later IndexOf uses the
            // original string and the enum name, so a formula written in different casing can give
            // an index of -1 here.
            if (mFormulaManager.mFormulaRegex[EaUdfBase.FormulaNames.SAPGetData].Match(iFormulaString.ToLowerInvariant()).Success)
            {
                functionName = EaUdfBase.FormulaNames.SAPGetData.ToString();
                shouldParseValue = true;

            }
            else if (mFormulaManager.mFormulaRegex[EaUdfBase.FormulaNames.SAPGetMember].Match(iFormulaString.ToLowerInvariant()).Success)
            {
                functionName = EaUdfBase.FormulaNames.SAPGetMember.ToString();
                shouldParseValue = true;
            }

            if (shouldParseValue)
            {
                // earlyIndex points at the opening parenthesis; for "=SAPGetData(\"DS_1\",...)" it
                // is the index of "(", and the first argument lies between it and the next
                // separator.
                int earlyIndex = iFormulaString.IndexOf(functionName + "(") + functionName.Length;
                int earlyCommaIndex = iFormulaString.IndexOf(",", earlyIndex + 1);

                // A comma before the parenthesis or no comma at all means the argument is not
                // comma-separated, so the locale list separator is tried instead.
                if (earlyCommaIndex < earlyIndex && EaSession.Instance.FormatHelper.ListSeparator != null
                        && !EaSession.Instance.FormatHelper.ListSeparator.Equals(","))
                {
                    earlyCommaIndex = iFormulaString.IndexOf(EaSession.Instance.FormatHelper.ListSeparator, earlyIndex + 1);
                }

                // With no separator after the parenthesis, the function has a single argument or
                // none, and no key is returned.
                if (earlyCommaIndex > earlyIndex)
                {
                    string dpRef = iFormulaString.Substring(earlyIndex + 1, earlyCommaIndex - earlyIndex - 1).Trim();

                    // Only a quoted literal gives a key; a cell reference or expression as the
                    // first argument yields null.
                    if (dpRef.StartsWith("\"") && dpRef.EndsWith("\""))
                    {
                        // The length is LastIndexOf minus one, which drops both quotes because the
                        // opening quote is at index 0; "\"DS_1\"" gives DS_1.
                        dpKey = dpRef.Substring(dpRef.IndexOf("\"") + 1, dpRef.LastIndexOf("\"") - 1);
                    }
                }
            }

            return dpKey;
        }

        /// <summary>
        /// CheckFormulaNameInFormulaString checks that the formula string contains a synonym before actually performing
        /// deeper processing. This allows the formula name to be part of the parameters for example
        /// =SAPGetAttribute(SAPGetJobTitle)
        ///
        /// </summary>
        /// <param name="iFormulaString">The formula string to validate</param>
        /// <param name="iFormulaName">The formula name (synonym) that we want to look for</param>
        /// <returns>True if the formula string contains the synonym and it is a valid formula string</returns>
        private bool CheckFormulaNameInFormulaString(string iFormulaString, EaUdfBase.FormulaNames iFormulaName)
        {
            // Matching the regex rather than a substring check stops a formula name inside the
            // parameters from counting as a match.
            if (mFormulaManager.mFormulaRegex[iFormulaName].Match(iFormulaString.ToLowerInvariant()).Success)
            {
                return true;
            }

            return false;
        }
        #endregion
    }
}

using System;

namespace dramevel.ip.bi.pioneer.excel.models.charts
{
    /// <summary>
    /// Reprents a chart series with a name and values.
    /// </summary>
    public class EaChartSeries
    {
        public string CellRefKey { get; set; }
        public string CharacteristicDescription { get; set; }
        public string CharacteristicMemberDescription { get; set; }

        public dramevel.ip.bi.pioneer.excel.utils.EaRange HeaderRange { get; set; }

        public dramevel.ip.bi.pioneer.excel.utils.EaMultiRange ValuesRanges { get; set; }

        public virtual bool HasValues()
        {
            // Counts the ranges in the list, not the cells. A null RangeList gives null, and null
            // > 0 is false, so the result is false.
            return ValuesRanges.RangeList?.Count > 0;
        }

        /// <summary>
        /// Gets the address of the name header of this chart series.
        /// Can be used to insert the name as sheet formula on the chart object.
        /// </summary>
        public string NameAsSheetAddress
        {
            get
            {
                // Stays empty when there is no header range, so callers can test the result with
                // IsNullOrWhiteSpace.
                string lSheetAddress = "";
                if (HeaderRange != null)
                {
                    // The sheet name is quoted here because the range address has no sheet part.
                    string lName =
                            CleanWorksheetName(HeaderRange.Worksheet.Worksheet.Name);
                    lSheetAddress =
                        "=" + lName + "!" + HeaderRange.GetXlRange().Address;
                }
                return lSheetAddress;
            }
        }

        /// <summary>
        /// Gets the address of the values of this chart series as sheet formula range address.
        /// Cn be used to insert the values range directly as sheet formula on the chart object.
        /// </summary>
        public string ValuesAsSheetAddress
        {
            get
            {
                string lSheetAddress = "";
                if (ValuesRanges != null)
                {
                    // The first range's worksheet is used for every area, so all ranges are
                    // assumed to be on one sheet. An empty RangeList throws here.
                    string lSheet = CleanWorksheetName(ValuesRanges.RangeList[0].Worksheet.Worksheet.Name);
                    lSheetAddress =
                        ValuesRanges.GetXlRange().Address;
                    // A multi-area address is comma-separated, and each area needs its own sheet
                    // prefix. For example, $A$1:$A$3,$C$1:$C$3 on sheet S becomes
                    // ='S'!$A$1:$A$3,'S'!$C$1:$C$3.
                    lSheetAddress = "=" + lSheet + "!" + lSheetAddress.Replace(",", "," + lSheet + "!");
                }
                return lSheetAddress;
            }
        }

        public EaChartSeries()
        {
            // The ranges start as empty objects rather than null, so a new series is never null
            // here. Its addresses still depend on the contents of these objects.
            HeaderRange = new utils.EaRange();
            ValuesRanges = new utils.EaMultiRange();
        }

        /// <summary>
        /// cleans a worksheet name, so that it can be used as 
        /// or part in a sheet address.
        /// e.g. adds quotes if there are none.
        /// </summary>
        /// <param name="iWorksheetName">the worksheet name to clean</param>
        /// <returns>cleaned worksheet name</returns>
        protected string CleanWorksheetName(string iWorksheetName)
        {
            var lCleanedName = iWorksheetName;
            // A null or empty name is returned unchanged, with no quotes added.
            if (string.IsNullOrEmpty(lCleanedName))
                return lCleanedName;
            // A name that already starts or ends with a quote is left as it is. Otherwise embedded
            // quotes are doubled and the name is wrapped, so Q1 Data becomes 'Q1 Data' and It's
            // becomes 'It''s'.
            if (!lCleanedName.StartsWith("'") && !lCleanedName.EndsWith("'"))
            {
                lCleanedName = "'" + lCleanedName.Replace("'", "''") + "'";
            }
            return lCleanedName;
        }

        /// <summary>
        /// Replaces the worksheet name by using the single-quotes and
        /// then combines it with the rangeAddress to a sheet address.
        /// 
        /// </summary>
        /// <param name="iRange"></param>
        /// <returns></returns>
        protected string CreateSheetAddress(dramevel.ip.bi.pioneer.excel.utils.EaRange iRange)
        {
            string lSheetAddress = "";
            if (iRange != null)
            {
                string lName = CleanWorksheetName(iRange.Worksheet.Worksheet.Name);
                lSheetAddress =
                    "=" + lName + "!" + iRange.GetXlRange().Address;
            }
            return lSheetAddress;
        }

        protected string CreateSheetAddress(dramevel.ip.bi.pioneer.excel.utils.EaMultiRange iMultiRange)
        {
            string lSheetAddress = "";
            if (iMultiRange != null)
            {
                // Same rule as ValuesAsSheetAddress: every area is prefixed with the first range's
                // sheet name.
                var lClenedName = CleanWorksheetName(iMultiRange.RangeList[0].Worksheet.Worksheet.Name);

                lSheetAddress = iMultiRange.GetXlRange().Address;

                lSheetAddress = "=" + lClenedName + "!" + lSheetAddress.Replace(",", "," + lClenedName + "!");
            }

            return lSheetAddress;

        }


        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            return "ChartSeries - Name '" + NameAsSheetAddress + "', Values '" + ValuesAsSheetAddress + "'";
        }

        /// <summary>
        /// returns true if range is valid.
        /// A range is valid if any names address or values address are 
        /// not empty.
        /// </summary>
        /// <returns></returns>
        public virtual bool IsValid()
        {
            // Either address alone is enough, so a series with only a name counts as valid.
            return !string.IsNullOrWhiteSpace(NameAsSheetAddress) || !string.IsNullOrWhiteSpace(ValuesAsSheetAddress);
        }
    }
}

/*
 * Parses a chart series formula of the form =SERIES(name,categories,values,order) into three
 * sheet-qualified addresses and a plot order, all computed once in the parser's constructor.
 * CrChartFormulaParser strips the wrapper and splits the arguments with a scanner that respects
 * quotes and parentheses. It hands each address token to CrChartAddress, which splits it at the
 * first exclamation mark into sheet name and cell reference. IsSeries then lets a caller match a
 * full address against the parsed series name.
 */
using System;
using System.Collections.Generic;

using dramevel.ip.bi.pioneer.core.models.grid;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.matrix;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;

namespace dramevel.ip.bi.pioneer.core.chart
{

    /// <summary>
    /// Holds one address token as given; the sheet name and cell reference are derived in the
    /// constructor and never change afterwards.
    /// </summary>
    public class CrChartAddress
    {
        private string mAddress;
        private string mCellReference, mSheetName;

        private String SIGN_EXCLAMATION_MARK = "!";
        private String SIGN_EQUALS = "=";

        public string CellReference
        {
            get { return mCellReference; }
        }

        public string SheetName
        {
            get { return mSheetName; }
        }

        public string FullAddress
        {
            // Puts "=" in front of the stored token, so "Sheet1!$A$1" yields "=Sheet1!$A$1";
            // IsSeries compares against this form.
            get { return SIGN_EQUALS + mAddress; }
        }

        public CrChartAddress(string iAddress)
        {
            this.mAddress = iAddress;
            this.mSheetName = ExtractSheetName(iAddress);
            this.mCellReference = ExtractCellReference(iAddress);
        }

        /// <summary>
        /// Example: "Sheet1!$B$2:$B$5" gives "$B$2:$B$5", and an address without "!" is returned
        /// whole as the reference.
        /// </summary>
        private string ExtractCellReference(String iAddress)
        {
            if (String.IsNullOrEmpty(iAddress))
            {
                return String.Empty;
            }
            if (iAddress.IndexOf(SIGN_EXCLAMATION_MARK) < 0)
            {
                return iAddress;
            }
            string aSheetName = ExtractSheetName(iAddress);
            // Removing the sheet name plus one character works because ExtractSheetName ends
            // exactly at the first "!", so the result is everything after it.
            return iAddress.Remove(0, (aSheetName + SIGN_EXCLAMATION_MARK).Length);
        }

        /// <summary>
        /// Splits at the first "!" and keeps any apostrophes, so "'My Sheet'!$A$1" yields "'My
        /// Sheet'"; empty, null or unqualified input gives an empty string.
        /// </summary>
        private string ExtractSheetName(String iAddress)
        {
            if (String.IsNullOrEmpty(iAddress))
            {
                return String.Empty;
            }
            int aSeparatorIndex = iAddress.IndexOf(SIGN_EXCLAMATION_MARK);
            if (aSeparatorIndex < 0)
            {
                return String.Empty;
            }
            return iAddress.Substring(0, aSeparatorIndex);
        }
    }

    public class CrChartFormulaParser
    {
        private string mChartFormula;
        private CrChartAddress mSeriesName;
        private CrChartAddress mCategoryRange;
        private CrChartAddress mSeriesValues;
        private int mSeriesPlotOrder;

        public String Formula
        {
            get { return mChartFormula; }
        }

        public CrChartAddress SeriesName
        {
            get { return mSeriesName; }
        }

        public CrChartAddress CategoryRange
        {
            get { return mCategoryRange; }
        }

        public CrChartAddress SeriesValues
        {
            get { return mSeriesValues; }
        }

        public int SeriesPlotOrder
        {
            get { return mSeriesPlotOrder; }
        }

        private readonly string SERIES_PREFIX = "=SERIES(";
        private readonly string SERIES_POSTFIX = ")";
        private readonly char CHAR_COMMA = ',';

        /// <summary>
        /// All parsing happens here; an empty or null formula leaves the three addresses null and
        /// the plot order 0.
        /// </summary>
        public CrChartFormulaParser(string iChartFormula)
        {
            this.mChartFormula = iChartFormula;
            ExtractData();
        }

        //compares ignoring apostrophes at the start and end of sheet names (e.g. "'MySheet'")
        public bool IsSeries(string iFullAddress)
        {
            // Example: "='My Sheet'!$A$1" and "=My Sheet!$a$1" both reduce to the same text apart
            // from case, and case is ignored, so they match; a blank address on either side gives
            // false.
            string aAddressToCheck = iFullAddress?.Replace("'", "");
            string aOwnAddress = SeriesName?.FullAddress?.Replace("'", "");

            if (string.IsNullOrWhiteSpace(aAddressToCheck) || string.IsNullOrWhiteSpace(aOwnAddress))
            {
                return false;
            }

            return aOwnAddress.Equals(aAddressToCheck, StringComparison.OrdinalIgnoreCase);
        }

        private void ExtractData()
        {
            if (String.IsNullOrEmpty(mChartFormula))
            {
                return;
            }

            // Drops as many leading characters as SERIES_PREFIX holds without inspecting them,
            // then drops the closing parenthesis only if it is present.
            string aModifiableFormula = mChartFormula.Remove(0, SERIES_PREFIX.Length);
            if (aModifiableFormula.EndsWith(SERIES_POSTFIX))
            {
                aModifiableFormula = aModifiableFormula.Remove(aModifiableFormula.Length - 1, SERIES_POSTFIX.Length);
            }

            // Split on commas outside quotes and parentheses, so quoted sheet names and union
            // ranges stay whole; fewer than four tokens throws.
            string[] aTokens = SplitArguments(aModifiableFormula);
            mSeriesName = new CrChartAddress(aTokens[0]);
            mCategoryRange = new CrChartAddress(aTokens[1]);
            mSeriesValues = new CrChartAddress(aTokens[2]);
            // A non-numeric fourth token leaves mSeriesPlotOrder at 0, since TryParse writes 0 on
            // failure.
            Int32.TryParse(aTokens[3], out mSeriesPlotOrder);
        }

        /// <summary>
        /// Example: "Sheet1!$A$1,(Sheet1!$B$2,Sheet1!$B$3),'A,B'!$C$2,1" yields four tokens,
        /// because the comma inside the parentheses and the one inside the quoted name are skipped.
        /// Tokens are not trimmed.
        /// </summary>
        private string[] SplitArguments(string iText)
        {
            List<string> aTokens = new List<string>();
            bool aInSingleQuotes = false;
            bool aInDoubleQuotes = false;
            int aDepth = 0;
            int aStart = 0;
            for (int i = 0; i < iText.Length; i++)
            {
                char aChar = iText[i];
                // A quote character toggles state only when the other quote type is not open, so
                // an apostrophe inside a double-quoted name does not end the quoting.
                if (aChar == '\'' && !aInDoubleQuotes)
                {
                    aInSingleQuotes = !aInSingleQuotes;
                }
                else if (aChar == '"' && !aInSingleQuotes)
                {
                    aInDoubleQuotes = !aInDoubleQuotes;
                }
                else if (!aInSingleQuotes && !aInDoubleQuotes)
                {
                    if (aChar == '(')
                    {
                        aDepth++;
                    }
                    else if (aChar == ')')
                    {
                        aDepth--;
                    }
                    else if (aChar == CHAR_COMMA && aDepth == 0)
                    {
                        aTokens.Add(iText.Substring(aStart, i - aStart));
                        aStart = i + 1;
                    }
                }
            }
            // The text after the last top-level comma is always added, so input without commas
            // yields one token and empty input yields one empty token.
            aTokens.Add(iText.Substring(aStart));
            return aTokens.ToArray();
        }
    }
}

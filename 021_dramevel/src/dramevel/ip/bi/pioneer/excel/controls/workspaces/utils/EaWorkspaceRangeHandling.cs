using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.workspaces;
using dramevel.ip.bi.pioneer.excel.commands;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.xl;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace dramevel.ip.bi.pioneer.excel.controls.workspaces.utils
{
  /// <summary>
  /// Class for handling the range representing a workspace.
  /// </summary>
  public class EaWorkspaceRangeHandling
  {
    /// <summary>
    /// May be null; GetRangeFromContext then yields no range and every public method returns an
    /// empty result.
    /// </summary>
    private EaCommandContext mContext;

    public bool IsForbiddenValueExcluded { get; protected set; }

    /// <summary>
    /// Number of checks per column for number format type. 
    /// </summary>
    private int cMAX_NUMBER_FORMAT_CHECKS = 50;

    public EaWorkspaceRangeHandling(EaCommandContext iContext)
    {
      mContext = iContext;
    }

    /// <summary>
    /// Gets a EaRange referencing the range representing the columninfo values
    /// provided in the given context.
    /// </summary>
    /// <returns>The EaRange or <code>null</code> if not available.</returns>
    protected virtual EaRange GetRangeFromContext()
    {
      // Only the first range of a multi-selection is used; any further ranges are ignored.
      EaRange range = null;
      if (mContext != null && mContext.MultiRange != null && mContext.MultiRange.RangeList.Count > 0)
        range = mContext.MultiRange.RangeList[0];

      return range;
    }

    /// <summary>
    /// Gets a list of column info configurations created from the range referenced in the context.
    /// </summary>
    /// <returns>The list of <code>CrColumnInfoConfig</code> objects. The list will be
    /// empty if no range is provided in the context.</returns>
    public List<CrColumnInfoConfig> CreateColumnInfoConfigsFromRange()
    {
      List<CrColumnInfoConfig> result = new List<CrColumnInfoConfig>();

      // The first row of this range holds the column names; every row below it is data.
      EaRange columnNames = GetRangeFromContext();
      if (columnNames != null)
      {

        IRange range = columnNames.GetXlRange();
        // Value2 is a 1-based two-dimensional array for a multi-cell range, but a scalar for a
        // single cell, so a failed cast means a single cell.
        object[,] columnValues = range.Value2 as object[,];

        if (columnValues != null)
        {
          List<int> emptyColumns = GetEmptyColumnIndizes(columnValues);
          // column names:
          for (int col = 1; col <= columnValues.GetUpperBound(1); ++col)
          {
            CrColumnInfoConfig colInfo = new CrColumnInfoConfig();
            // A null header becomes "", the name of a column without header.
            colInfo.ColumnName.StringValue = columnValues[1, col] != null ? columnValues[1, col].ToString() : "";

            Dictionary<string, CoMessengerConfig> messages;
            bool isEmptyColumn;
            string numberFormat = GetFormat(range, col, out isEmptyColumn, out messages);
            // A column is skipped only when both its header and all its data are empty. A
            // named column with no data still gets added as a string column.
            if (!emptyColumns.Contains(col))
            {
              // GetFormat also returns "s" when detection fails or is inconclusive, so those
              // columns land in the string branch.
              switch (numberFormat)
              {
                case "i": // integer
                  colInfo.IsMeasure.BoolValue = true;
                  colInfo.IsMeasurePossible = true;
                  colInfo.Type.GenericValue = CreColumnType.KF_INTEGER;
                  break;
                case "n": // number
                  colInfo.IsMeasure.BoolValue = true;
                  colInfo.IsMeasurePossible = true;
                  colInfo.Type.GenericValue = CreColumnType.KF_FLOATING_PT;
                  break;
                case "c": // currency
                  colInfo.IsMeasure.BoolValue = true;
                  colInfo.IsMeasurePossible = true;
                  colInfo.Type.GenericValue = CreColumnType.KF_DECIMAL;
                  // Currency columns are fixed at 3 decimals and a length of 17, which matches the
                  // three-decimal limit GetFormat uses to tell currency from big number.
                  colInfo.Decimals.IntegerValue = 3;
                  colInfo.Length.IntegerValue = 17;
                  break;
                case "d": // date
                  colInfo.IsMeasure.BoolValue = false;
                  colInfo.IsMeasurePossible = true;
                  colInfo.Type.GenericValue = CreColumnType.NOKF_DATS;
                  break;
                case "t": // time
                  colInfo.IsMeasure.BoolValue = false;
                  colInfo.IsMeasurePossible = true;
                  colInfo.Type.GenericValue = CreColumnType.NOKF_TIMS;
                  break;
                case "s": // string
                default:
                  colInfo.IsMeasure.BoolValue = false;
                  colInfo.IsMeasurePossible = false;
                  colInfo.Type.GenericValue = CreColumnType.NOKF_CHAR;
                  break;
              }
              result.Add(colInfo);

              if (messages != null)
              {
                foreach (string key in messages.Keys)
                {
                  // Var1 carries the column name into the warning text. It is set only after the
                  // column is accepted, so skipped empty columns raise no warning.
                  messages[key].Var1 = colInfo.ColumnName.StringValue;
                  EaSession.Instance.Messenger.Add(messages[key]);
                }
              }
            }
          }
        }
        else
        {
          // single string representing name of one single column without data:
          CrColumnInfoConfig colInfo = new CrColumnInfoConfig();
          // A single cell means one column with a header and no data. No type is set here, so the
          // config keeps its default type.
          IRange range2 = columnNames.GetXlRange();
          colInfo.ColumnName.StringValue = range2.Value2 != null ? range2.Value2.ToString() : "";
          result.Add(colInfo);
        }
      }

      return result;
    }

    /// <summary>
    /// Gets the format of a data type derived from all values of a column of the provided range.
    /// The assumptions are:
    /// - only values of one data type are possible, mixed columns will result in strings
    /// - double values with exponents can't be distingushed from percentage values. Currently
    /// they are supported as big numbers.
    /// - double values always have a maximum of three decimals
    /// </summary>
    /// <param name="iXlRange">The XlRange referencing the range to be checked.</param>
    /// <param name="iColumn">The index of the column to be processed.</param>
    /// <returns>Either a character determining the data type of the column: 
    ///	s (string),d (date), t (time), i (integer), n (big number), c (currency)
    ///	or one of the message ids listed in stringlist json file: 
    ///	(UnsupportedCellFormat, InconclusiveDataType)</returns>
    protected string GetFormat(IRange iXlRange, int iColumn, out bool oIsEmptyColumn, out Dictionary<string, CoMessengerConfig> oMessages)
    {
      // Defaults to string, and stays string when nothing is detected, when three or more types
      // are mixed, or when two types cannot be combined.
      string valueType = "s";
      List<string> detectedValueTypes = new List<string>();
      oIsEmptyColumn = true; // if column contains nothing but an empty header, it is treated as string column

      oMessages = new Dictionary<string, CoMessengerConfig>();

      if (iXlRange != null)
      {
        object[,] columnValues = iXlRange.Value2 as object[,];
        if (columnValues != null)
        {
          String valueString;

          int columnLength;

          // Checking every value can overstrain the system and lead to a crash. To avoid that,
          // the number of checks are limited to a maximum:
          bool checksReduced = false;
          Random rand = null;
          columnLength = columnValues.GetLength(0);
          // For more than 50 rows only 50 draws are made, and they are random rather than the
          // first rows. Draws cover every data row of the column. The same row may also
          // be drawn more than once.
          if (columnLength > cMAX_NUMBER_FORMAT_CHECKS)
          {
            columnLength = cMAX_NUMBER_FORMAT_CHECKS;
            checksReduced = true; // random access is necessary
            rand = new Random();
          }

          for (int rowNo = 2; rowNo <= columnLength; rowNo++) // exclude header, column numbers start with 1
          {
            int rowNumber = rowNo;
            if (checksReduced)
            {
              // Random.Next(min, max) excludes max, hence the + 1 to include the last row.
              rowNumber = rand.Next(2, columnValues.GetLength(0) + 1);
            }
            // preferred method of determining the type: the provided value
            object value = columnValues[rowNumber, iColumn];
            if (value != null)
            {
              oIsEmptyColumn = false;
              // Value2 gives non-double values as strings or booleans. Such a value counts as a
              // date if it parses with the CSV date format, and as a string otherwise.
              if (value.GetType() != typeof(double))
              {
                DateTime date;
                if (DateTime.TryParse(value.ToString(), CrCsvSettings.DefaultDateFormatInfo, DateTimeStyles.None, out date))
                {
                  if (!detectedValueTypes.Contains("d"))
                    detectedValueTypes.Add("d");
                }
                else
                {
                  if (!detectedValueTypes.Contains("s"))
                    detectedValueTypes.Add("s");
                }
              }
              else
              {
                // GetCell takes 0-based indices, while the Value2 array is 1-based, hence the -1
                // on both.
                IRange cell = iXlRange.GetCell(iColumn - 1, rowNumber - 1);
                valueString = value.ToString();
                string numberFormat = cell.GetNumberFormat();

                if (IsNumberFormat_General(numberFormat))
                {
                  int intval = 0;
                  // Value2 holds doubles, so "5" parses as an integer but "5.5" does not. Values
                  // outside the int range fall through to the decimal-place test.
                  if (int.TryParse(valueString, out intval))
                  {
                    if (!detectedValueTypes.Contains("i"))
                      detectedValueTypes.Add("i");
                  }
                  else if (CoUtils.CountDecimalPlaces(valueString) > 3)
                  {
                    if (!detectedValueTypes.Contains("n"))
                      detectedValueTypes.Add("n");
                  }
                  else
                  {
                    if (!detectedValueTypes.Contains("c"))
                      detectedValueTypes.Add("c");
                  }
                }
                else
                {
                  // Brackets, conditional sections after ';' and AM/PM are stripped first, so that
                  // colour codes or the letters A, P and M do not falsely match the date and time
                  // patterns.
                  string orgNumberFormat = numberFormat;
                  numberFormat = PreProcessNumberFormat(numberFormat);

                  // The date pattern matches any single y, e or d, so every format containing one
                  // of those letters counts as a date.
                  if (IsNumberFormat_Date(numberFormat))
                  {
                    if (!detectedValueTypes.Contains("d"))
                      detectedValueTypes.Add("d");
                    // Order of these condition checks is inverted to use 
                    // first the more specific value type. 

                    if (IsNumberFormat_Time(numberFormat))
                      if (!detectedValueTypes.Contains("t"))
                        detectedValueTypes.Add("t");
                  }
                  else if (IsNumberFormat_Time(numberFormat))
                  {
                    if (!detectedValueTypes.Contains("t"))
                      detectedValueTypes.Add("t");
                  }
                  else if (IsNumberFormat_CurrencyFractionPercentageScientific(numberFormat))
                  {
                    if (numberFormat.Contains("$"))
                    {
                      // Part of the regular expression in IsNumberFormat_CurrencyFractionPercentageScientific
                      // - contains a dollar sign - clear indication for a currency:
                      if (!detectedValueTypes.Contains("c"))
                        detectedValueTypes.Add("c");
                    }
                    else
                    {
                      // A percentage has no dollar sign and should be listed as a number (not as integer 
                      // because of the fractions-regexp operators), scientific values should also be treated
                      // as big numbers.
                      if (CoUtils.CountDecimalPlaces(valueString) > 3)
                      {
                        if (!detectedValueTypes.Contains("n"))
                          detectedValueTypes.Add("n");
                      }
                      else
                      {
                        if (!detectedValueTypes.Contains("c"))
                          detectedValueTypes.Add("c");
                      }
                    }
                    // Only one warning per message key is created for each column, however many
                    // cells match.
                    if (!oMessages.ContainsKey("des.wsp.UnsupportedCellFormat"))
                    {
                      int msgId = 107017;
                      CoMessengerConfig msgCfg = new CoMessengerConfig(CoeMessageType.Warning, msgId); // will be replaced by type and var1
                      oMessages.Add("des.wsp.UnsupportedCellFormat", msgCfg);
                    }
                  }
                  else if (IsNumberFormat_LocalizedCurrency(orgNumberFormat))
                  {
                    if (!detectedValueTypes.Contains("c"))
                      detectedValueTypes.Add("c");
                  }
                  else if (IsNumberFormat_SimpleNumber(numberFormat))
                  {
                    // The format has only 0, comma, dot and #, so the value's own decimal count
                    // decides between big number and currency.
                    if (CoUtils.CountDecimalPlaces(valueString) > 3)
                    {
                      if (!detectedValueTypes.Contains("n"))
                        detectedValueTypes.Add("n");
                    }
                    else
                    {
                      if (!detectedValueTypes.Contains("c"))
                        detectedValueTypes.Add("c");
                    }
                  }
                }
              }
            }
          } // for

          // One type wins outright. Of the two-type pairs, only i, n and c combine, and they
          // always widen to a big number.
          if (detectedValueTypes.Count == 1)
            valueType = detectedValueTypes[0];
          else if (detectedValueTypes.Count == 2)
          {
            // Integer may only occur without others, because it is the most limiting type.
            // Number and Currency may have equal number format (e.g. simple decimal number without numberformat).
            // Number "encompasses" currency because it is a higher number format with more means in decimals.
            // In case number and currency formats differ, currency is not supported.
            if ((detectedValueTypes.Contains("i") && detectedValueTypes.Contains("n")))
              valueType = "n";
            else if ((detectedValueTypes.Contains("n") && detectedValueTypes.Contains("c")))
              valueType = "n";
            else if ((detectedValueTypes.Contains("i") && detectedValueTypes.Contains("c")))
              valueType = "n";
            else
            {
              if (!oMessages.ContainsKey("des.wsp.InconclusiveDataType"))
              {
                int msgId = 107018;
                CoMessengerConfig msgCfg = new CoMessengerConfig(CoeMessageType.Warning, msgId); // will be replaced by type and var1
                oMessages.Add("des.wsp.InconclusiveDataType", msgCfg);
              }
            }
          }
          else
          {
            // Mixed data types are not possible and either date or time formatted values will lead to strings.
            // Warning not implemented, because time strings are quite "harmful" and might even occur in an 
            // otherwise non problematic file. The resultung warnings were not helpful.
          }
        }
      }

      return valueType;
    }

    /// <summary>
    /// Prepares a numberformat string to avoid incorrect value type results for:
    /// - conditional formats [e.g. conditional color formats]
    /// - AM/PM formats [interpreting AM as yard and PM as petametre in the SI-System]
    /// </summary>
    /// <param name="iXlNumberFormat">The original number format string.</param>
    /// <returns>A string without problematic formats.</returns>
    private string PreProcessNumberFormat(string iXlNumberFormat)
    {
      if (string.IsNullOrEmpty(iXlNumberFormat))
        return "";

      string result = iXlNumberFormat;
      // ';.*' drops every section of the format after the first. AM and PM are matched
      // case-sensitively, so lowercase am/pm stays in the string.
      String patternCloseOfConditionalFormat = ";.*|AM|PM";
      Regex reConditional = new Regex(patternCloseOfConditionalFormat);
      result = reConditional.Replace(result, "");

      // Removes bracketed parts such as [Red] or [$€-407]. Any '$' outside brackets is kept, which
      // the currency check relies on.
      String patternBetweenBrackets = @"\[[^\[]*\]";
      Regex reBetweenBrackets = new Regex(patternBetweenBrackets);
      result = reBetweenBrackets.Replace(result, "");

      return result;
    }

    /// <summary>
    /// Finds match for a "General" formatted number.
    /// </summary>
    /// <param name="iXlNumberFormat">Number format to analyze.</param>
    /// <returns>True if match, false else.</returns>
    private Boolean IsNumberFormat_General(string iXlNumberFormat)
    {
      if (String.IsNullOrEmpty(iXlNumberFormat))
        return false;

      // Matching is by substring, so any format containing "general" in any letter case is treated
      // as General.
      if (iXlNumberFormat.ToLower().Contains("general"))
        return true;

      return false;
    }

    /// <summary>
    /// Finds match for a date in a number format.
    /// </summary>
    /// <param name="iXlNumberFormat">Number format to analyze.</param>
    /// <returns>True if match, false else.</returns>
    private Boolean IsNumberFormat_Date(String iXlNumberFormat)
    {
      if (String.IsNullOrEmpty(iXlNumberFormat))
        return false;

      Regex re = new Regex("y|e|d|[yed]+.*m|m.*[yed]+");
      return re.IsMatch(iXlNumberFormat);
    }

    /// <summary>
    /// Finds match for a time in a number format.
    /// Hint: ambiguous characters like M or S should be avoidet, because they could be
    /// also part of a localized currency symbol.
    /// </summary>
    /// <param name="iXlNumberFormat">Number format to analyze.</param>
    /// <returns>True if match, false else.</returns>
    private Boolean IsNumberFormat_Time(String iXlNumberFormat)
    {
      if (String.IsNullOrEmpty(iXlNumberFormat))
        return false;

      Regex re = new Regex("h|s|[hs]+.*m|m.*[hs]+");
      return re.IsMatch(iXlNumberFormat);
    }

    /// <summary>
    /// Finds match for a currency, fraction, percentage or scientific number in a number format.
    /// </summary>
    /// <param name="iXlNumberFormat">Number format to analyze.</param>
    /// <returns>True if match, false else.</returns>
    private Boolean IsNumberFormat_CurrencyFractionPercentageScientific(String iXlNumberFormat)
    {
      if (String.IsNullOrEmpty(iXlNumberFormat))
        return false;

      // The '/' alternative matches a single '/' too, so date formats with slashes would also
      // match. Date is tested earlier, which keeps them out of this branch.
      Regex re = new Regex("\\?*[0-9]*\\/\\?*[1-9]*|\\$|\\%|[eE]");
      return re.IsMatch(iXlNumberFormat);
    }

    /// <summary>
    /// Finds match for a localized currency representation in a number format.
    /// Hint: unknown currency symbols will be wrongly interpreted as localized
    /// currency representation.
    /// </summary>
    /// <param name="iXlNumberFormat">Number format to analyze.</param>
    /// <returns>True if match, false else.</returns>
    private Boolean IsNumberFormat_LocalizedCurrency(String iXlNumberFormat)
    {
      if (String.IsNullOrEmpty(iXlNumberFormat))
        return false;

      // Matches "[$" followed by one character that is neither '-' nor ']'. The caller passes
      // the format text before preprocessing, so brackets are still present.
      Regex re = new Regex("\\[\\$[^\\-\\]]");
      return re.IsMatch(iXlNumberFormat);
    }

    /// <summary>
    /// Localized statements of a simple number represent any number, if the characters 
    /// 0 (zero), , (comma), . (dot) and # (number sign) are used, currency signs are excluded
    /// because they are relevant icon checks already.
    /// </summary>
    /// <param name="iXlNumberFormat">Number format to analyze.</param>
    /// <returns>True if match, false else.</returns>
    private Boolean IsNumberFormat_SimpleNumber(String iXlNumberFormat)
    {
      if (String.IsNullOrEmpty(iXlNumberFormat))
        return false;

      String every = "0,.#";
      String partOf = iXlNumberFormat;

      foreach (char c in partOf)
      {
        // A format is a simple number only if every character is 0, comma, dot or #. A single
        // other character, a space for example, makes it false.
        if (!every.Contains(c.ToString()))
          return false;
      }
      return true;
    }

    /// <summary>
    /// Reads the length of each column value.
    /// The calculated result is stored directly into the EaColumnInfo-Objekt.
    /// </summary>
    /// <param name="iColumnInfos">Column Info Configuration list to process.</param>
    public void ValidateValueLengthFromRange(List<CrColumnInfoConfig> iColumnInfos)
    {
      object values = GetValue2FromRange();

      if (values == null)
        return;

      object[,] valuesArray = values as object[,];

      if (valuesArray == null)
        return;

      Dictionary<int, int> columWidths = new Dictionary<int, int>();

      int rowUpperBound = valuesArray.GetUpperBound(0);
      int colUpperBound = valuesArray.GetUpperBound(1);

      int rowLowerBound = valuesArray.GetLowerBound(0);
      int colLowerBound = valuesArray.GetLowerBound(1);

      // The name says column, but this is the first data row; the header row is skipped.
      int firstColumn = rowLowerBound + 1; //ignore first row (title)


      // Columns that are empty in every row, header included, are skipped. columnCounter therefore
      // indexes iColumnInfos by non-empty column, and the two lists must line up one to one.
      List<int> emptyColumns = this.GetEmptyColumnIndizes(valuesArray);

      for (int row = firstColumn; row <= rowUpperBound; row++)
      {
        int columnCounter = 0;
        for (int col = colLowerBound; col <= colUpperBound; col++)
        {
          if (emptyColumns.Contains(col) == false)
          {
            object valueObj = valuesArray[row, col];
            if (valueObj == null)
              valueObj = "";

            if (columWidths.ContainsKey(columnCounter) == false)
              columWidths.Add(columnCounter, 0);

            // Length of the cell's ToString text. Dates therefore count as their numeric serial,
            // not as formatted text.
            int width = valueObj.ToString().Length;

            if (columWidths[columnCounter] < width)
              columWidths[columnCounter] = width;

            columnCounter++;
          }
        }
      }

      //Set the values to CrColumnInfoConfig
      foreach (KeyValuePair<int, int> pair in columWidths)
      {
        // Throws if iColumnInfos has fewer entries than there are non-empty columns.
        iColumnInfos[pair.Key].MaxLength = pair.Value;
      }

    }

    /// <summary>
    /// Gets the data represented by the range in a csv format.
    /// </summary>
    /// <param name="iColumnInfos">List of column info configurations.</param>
    /// <returns>A csv string representing the data. The string is empty if no
    /// range is provided. The string contains only a separator as many times as needed if 
    /// the range or the first row consists of empty cells only.</returns>
    public string CreateCsvDataFromRange(IList<CrColumnInfoConfig> iColumnInfos)
    {

      object values = GetValue2FromRange();

      if (values == null)
        return "";

      StringBuilder result = new StringBuilder();
      // One builder is reused for all rows and reset after each one.
      EaRowBuilder rowBuilder = new EaRowBuilder(); // use builder for every significant data row to concatenate

      object[,] valuesArray = values as object[,];
      string valueForCsv;

      if (valuesArray != null)
      {
        // Find empty columns and exclude them from processing
        // Empty columns are defined as columns, where each row is empty, including the header
        List<int> emptyColumns = this.GetEmptyColumnIndizes(valuesArray);


        int rowUpperBound = valuesArray.GetUpperBound(0);
        int colUpperBound = valuesArray.GetUpperBound(1);

        int rowLowerBound = valuesArray.GetLowerBound(0);
        int colLowerBound = valuesArray.GetLowerBound(1);

        for (int row = rowLowerBound; row <= rowUpperBound; row++)
        {
          int columnCounter = 0;
          for (int col = colLowerBound; col <= colUpperBound; col++)
          {
            if (emptyColumns.Contains(col) == false)
            {
              valueForCsv = null;
              object orgValue = valuesArray[row, col];
              // Indexing by the counter of non-empty columns assumes that iColumnInfos matches the
              // non-empty columns in order.
              CrColumnInfoConfig colInfo = iColumnInfos != null ? iColumnInfos[columnCounter] : null;


              if (iColumnInfos != null)
              {
                // When iColumnInfos is null, valueForCsv stays null, so AppendValue skips it and
                // the output holds only separators.
                valueForCsv = GetValueForCsv(row, rowLowerBound, orgValue, colInfo);
              }

              rowBuilder.AppendValue(valueForCsv);
              // The test compares against the last physical column. When trailing columns are
              // empty, the last kept value is followed by a separator, which GetStringValue then
              // trims.
              if (col < colUpperBound)
              {
                rowBuilder.AppendSeparator();
              }

              columnCounter++;
            }
          }
          // Rows whose cells are all empty or "" are dropped entirely. Because the newline depends
          // on the row index, a skipped last row leaves a trailing newline on the previous one.
          if (!rowBuilder.IsRowWithoutData)
          {
            result.Append(rowBuilder.GetStringValue());
            if (row < rowUpperBound)
            {
              result.Append(Environment.NewLine);
            }
          }
          rowBuilder.Reset();
        }

        // add info message to user
        if (this.IsForbiddenValueExcluded)
        {
          string msgText = CoLanguageOptions.GetLocalizedText("msg.wsp.exclforbiddenchar", "The character '#' cannot be uploaded to Workspace and has been replaced by an initial value");
          CoMessengerConfig msgCfg = new CoMessengerConfig(CoeMessageType.Warning, msgText);
          EaSession.Instance.Messenger.Add(msgCfg);
          // The flag is reset after reporting, so the next export does not repeat the warning.
          this.IsForbiddenValueExcluded = false;
        }
      }
      else
      {
        result.Append(values == null ? "" : values.ToString());
      }
      return result.ToString();
    }

    private string QuoteCsvData(string iCsvString)
    {
      string quote = "\"";
      string escapedQuote = "\"\"";

      iCsvString = iCsvString ?? String.Empty;
      // Standard CSV escaping: inner quotes are doubled and the whole value is wrapped. For
      // example, a"b becomes "a""b".
      string resultValue = iCsvString.Replace(quote, escapedQuote);
      resultValue = quote + resultValue + quote;
      return resultValue;
    }

    /// <summary>
    /// Gets the string representation of the columninfo configuration identified by the rows column.
    /// </summary>
    /// <param name="iRowIndex">Index for the row.</param>
    /// <param name="iLowerBoundRow">The lower bounds of all rows (normally 1).</param>
    /// <param name="iOriginalValue">The original Value.</param>
    /// <param name="iColumnInfoConfig">The column info configuration.</param>
    /// <returns>The csv string representation of the row's column.</returns>
    protected string GetValueForCsv(int iRowIndex, int iLowerBoundRow, object iOriginalValue, CrColumnInfoConfig iColumnInfoConfig)
    {
      double doubleValue;
      double doubleValueTime;
      string value = null;
      object orgValue = iOriginalValue;

      if (iOriginalValue != null)
      {
        value = orgValue.ToString();
      }

      // The header row always writes the configured column name, not the cell text, so renamed
      // columns go out with their new names.
      if (iRowIndex == iLowerBoundRow)
      {
        // use 1st row for name
        value = iColumnInfoConfig.ColumnName.StringValue;
        return QuoteCsvData(value);
      }

      // Value2 gives dates as OLE Automation serial numbers. For example, 45000 becomes a date
      // through FromOADate and is then written in the CSV date format.
      if (iRowIndex > 1 && iColumnInfoConfig.Type.GenericValue.Equals(CreColumnType.NOKF_DATS))
      {
        if (double.TryParse(value, out doubleValue))
        {
          // Date will not be automatically converted by ToString() method.
          DateTime date = DateTime.FromOADate(doubleValue);
          value = date.ToString("d", CrCsvSettings.DefaultDateFormatInfo);
        }
        else
        {
          DateTime date;
          if (DateTime.TryParse(value, CrCsvSettings.DefaultDateFormatInfo, DateTimeStyles.None, out date))
          {
            // Date will not be automatically converted by ToString() method.
            value = date.ToString("d", CrCsvSettings.DefaultDateFormatInfo);
          }
          else
          {
            // keep original value as string
          }
        }
      }
      else if (iRowIndex > 1 && iColumnInfoConfig.Type.GenericValue.Equals(CreColumnType.NOKF_TIMS))
      {
        if (double.TryParse(value, out doubleValueTime))
        {
          // Time will not be automatically converted by ToString() method.
          value = DateTime.FromOADate(doubleValueTime).ToString("t", CrCsvSettings.DefaultTimeFormatInfo);
        }
        else
        {
          DateTime date;
          if (DateTime.TryParse(value, CrCsvSettings.DefaultDateFormatInfo, DateTimeStyles.None, out date))
          {
            // Time will not be automatically converted by ToString() method.
            value = date.ToString("t", CrCsvSettings.DefaultTimeFormatInfo);
          }
          else
          {
            // keep original value as string
          }
        }
      }
      else if (iRowIndex > 1 && iColumnInfoConfig.Type.GenericValue.Equals(CreColumnType.KF_FLOATING_PT))
      {
        double doubleValueNumber;
        if (double.TryParse(value, out doubleValueNumber))
        {
          // The number is written with the CSV number format so that the decimal separator does
          // not depend on the user's culture.
          value = doubleValueNumber.ToString(CrCsvSettings.DefaultNumberFormatInfo);
        }
        else
        {
          // keep original value as string
        }
      }
      else
      {
        // no conversion, for now
        value = orgValue != null ? orgValue.ToString() : "";
        // Only String, Number, Currency and other types get a lone '#' blanked; date, time and
        // big-number values are never checked.
        value = this.ExcludeForbiddenChars(value);
      }
      return QuoteCsvData(value);
    }

    protected string ExcludeForbiddenChars(string iCsvValue)
    {
      List<char> fordiddenChars = new List<char>() { '#' };
      // Only a value that is exactly "#" is cleared. A '#' inside a longer value is kept.
      if (!String.IsNullOrEmpty(iCsvValue) && iCsvValue.Length == 1 && fordiddenChars.Contains(iCsvValue[0]))
      {
        iCsvValue = "";
        this.IsForbiddenValueExcluded = true; // set indicator for messagehandling
      }
      return iCsvValue;
    }

    /// <summary>
    /// Gets the provided range within the context that defines the workspace.
    /// </summary>
    protected virtual object GetValue2FromRange()
    {
      EaRange range = GetRangeFromContext();
      object values = null;
      if (range != null)
      {
        values = range.GetXlRange().Value2;
      }
      return values;
    }

    /// <summary>
    /// Process input document Content to find out which columns are empty
    /// and returns there Indizies.
    /// A column is empty if every value of every row in this columns is null
    /// </summary>
    /// <param name="iValues">A 2D - Array from the input Excel file</param>
    /// <returns>A list of column Indizes that are empty</returns>
    private List<int> GetEmptyColumnIndizes(object[,] iValues)
    {
      List<int> result = new List<int>();

      int rowUpperBound = iValues.GetUpperBound(0);
      int colUpperBound = iValues.GetUpperBound(1);

      int rowLowerBound = iValues.GetLowerBound(0);
      int colLowerBound = iValues.GetLowerBound(1);


      for (int col = colLowerBound; col <= colUpperBound; col++)
      {
        bool isEmpty = true;
        for (int row = rowLowerBound; row <= rowUpperBound; row++)
        {
          if (iValues[row, col] != null)
          {
            isEmpty = false;
            break;
          }
        }

        if (isEmpty)
        {
          result.Add(col);
        }
      }

      return result;
    }

    // helper class:
    private class EaRowBuilder
    {
      /// <summary>
      /// The trimming in GetStringValue removes a single character, so it assumes the separator is
      /// one character long.
      /// </summary>
      private string mColSeparator = CrCsvSettings.DefaultSettings.ColumnSeparator;

      private StringBuilder mSbRow;

      // state var
      private bool mIsRowEmpty;

      // state var
      private bool mIsRowWithoutData;

      public EaRowBuilder()
      {
        Reset();
      }

      public void Reset()
      {
        mSbRow = new StringBuilder();
        mIsRowEmpty = true;
        mIsRowWithoutData = true;
      }

      public string GetStringValue()
      {
        string result = mSbRow.ToString();
        // Removes a leading or trailing separator left behind by null values or skipped empty
        // columns.
        if (result.StartsWith(mColSeparator))
        {
          result = result.Remove(0, 1);
        }
        if (result.EndsWith(mColSeparator))
        {
          result = result.Remove(result.Length - 1, 1);
        }
        return result;
      }

      public bool AppendValue(string iValue)
      {
        if (iValue == null)
        {
          // Value is not appended
          return false;
        }
        // Whitespace-only values count as empty. Once a real value has been seen, the row stays
        // non-empty.
        mIsRowEmpty = (iValue.Equals(mColSeparator) || iValue.Trim().Equals(string.Empty)) && mIsRowEmpty;
        // A row without data may still contain quoted empty strings ("") and separators. Such rows
        // are dropped from the CSV.
        mIsRowWithoutData = (mIsRowEmpty || iValue.Trim().Equals("\"\"") || iValue.Equals(mColSeparator)) && mIsRowWithoutData;
        // Values are trimmed before they are appended, so leading and trailing spaces never reach
        // the CSV.
        mSbRow.Append(iValue.Trim());
        return true;
      }

      public void AppendSeparator()
      {
        // No separator is written before the first non-empty value. Leading empty cells therefore
        // add no separators, and column positions in such a row shift left.
        if (!mIsRowEmpty)
        {
          // Append Value assures that row and value is not empty 
          this.AppendValue(mColSeparator);
        }
      }

      public bool IsRowWithoutData
      {
        get { return mIsRowWithoutData; }
      }
    }
  }
}

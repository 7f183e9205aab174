#region using
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.conditions;
using dramevel.ip.bi.pioneer.core.utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
#endregion

namespace dramevel.ip.bi.formulas
{
  /// <summary>
  /// Implements a specific User-Derfined-Function (UDF) for Excel.
  /// Note: Name of the Udf-class must not start with 2 upper letters, like EA, because the register userdefined 
  /// functions would try to find the usabillity mode. (would try to find the class "EA" in current namespace because of 
  /// the behaviour of Type.GetType())
  /// </summary>
  [Serializable]
  public class EaUdfListOfMeasureFilters : EaUdfBase
  {
    #region enums

    /// <summary>
    /// Keywords matched by substring in the display argument, so one argument such as "DIMENSION
    /// MEASURE" selects several groups; "ALL" selects every group.
    /// </summary>
    public const string ALL       = "ALL";
    public const string DIMENSION = "DIMENSION";
    public const string MEASURE   = "MEASURE";
    public const string BEX       = "BEX";

    #endregion enums

    #region data members

    private EaDataProviderParameter mDpKey;
    private EaStringParameter mDisplay;
    private EaStringParameter mName;

    #endregion data members

    #region constructor

    public EaUdfListOfMeasureFilters(string iDpKey, string iDisplay, string iName)
    : base(EaUdfBase.FormulaNames.SAPListOfMeasureFilters)
    {
      // The result is a two-row array, so the formula is evaluated as an array formula.
      IsFormulaArray = true;

      mDpKey   = new EaDataProviderParameter();
      mDpKey.SetUdfFunc(this);
      mDisplay = new EaStringParameter();
      mName    = new EaStringParameter();

      InitParameters(iDpKey, iDisplay, iName);
    }

    #endregion constructor

    private void InitParameters(string iDpKey, string iPresentation, string iShow)
    {
      // An empty or null display argument is treated as "ALL" here, so the later Contains calls
      // never run on null.
      if (string.IsNullOrEmpty(iPresentation))
      {
        iPresentation = ALL;
      }

      mDpKey.DpKey         = iDpKey;
      mDisplay.StringValue = iPresentation;
      mName.StringValue    = iShow;
    }

    public override Boolean Equals(Object obj)
    {
      bool cRetVal = true;

      if (obj is EaUdfListOfMeasureFilters)
      {
        EaUdfListOfMeasureFilters lEqualsObj = (EaUdfListOfMeasureFilters)obj;

        if (mDpKey == null && lEqualsObj.mDpKey != null)
        {
          cRetVal = false;
        }
        else if (!mDpKey.Equals(lEqualsObj.mDpKey))
        {
          cRetVal = false;
        }
        if (mDisplay == null && lEqualsObj.mDisplay != null)
        {
          cRetVal = false;
        }
        else if (!mDisplay.Equals(lEqualsObj.mDisplay))
        {
          cRetVal = false;
        }
        if (mName == null && lEqualsObj.mName != null)
        {
          cRetVal = false;
        }
        else if (!mName.Equals(lEqualsObj.mName))
        {
          cRetVal = false;
        }
      }
      else
      {
        cRetVal = false;
      }
      return cRetVal;
    }

    /// <summary>
    /// Uses only the formula name, so all instances share one hash code; this agrees with Equals,
    /// which compares only instances of this class.
    /// </summary>
    public override int GetHashCode()
    {
      return FormulaName.GetHashCode();
    }

    public override void CalculateValue()
    {
      InitValue();

      ICrDataProvider lProvider = null;

      // VerifyDp returns null when the data provider is usable; any other value is the error
      // result to show in the cell.
      CurrentValue = mDpKey.VerifyDp(out lProvider);
      if (CurrentValue != null)
      {
        SetLastError(CrExceptionHelper.ApiErrorNumber.ErrDSInvalid, mDpKey.DpKey);
        return;
      }

      bool lFilterAll = false;
      // Repeats the empty check from InitParameters, so an empty display value still yields ALL
      // when it is reassigned after construction.
      if (string.IsNullOrEmpty(mDisplay.StringValue))
      {
        lFilterAll = true;
      }
      else
      {
        if (mDisplay.StringValue.Contains(ALL))
        {
          lFilterAll = true;
        }
      }

      List<string> lLabels = new List<string>();
      List <string> lValues = new List<string>();

      // DIMENSION with no name lists only filtered dimensions; with a name, that dimension is
      // listed even when unfiltered, with an empty value.
      if (lFilterAll || ((mDisplay.StringValue.Contains(DIMENSION) && string.IsNullOrEmpty(mName.StringValue))))
      {
        //incoming.xla: get values for all dimensions
        FillAllDimensionValues(lProvider, ref lLabels, ref lValues);
      }
      else if (mDisplay.StringValue.Contains(DIMENSION) && !string.IsNullOrEmpty(mName.StringValue))
      {
        IQvCharacteristic lDimension = lProvider.CrQueryView.QueryView.getCharacteristic(mName.StringValue);
        if (lDimension != null)
        {
          FillDimensionValues(lProvider, lDimension, true, ref lLabels, ref lValues);
        }
        else
        {
          // An unknown dimension name fails the whole formula with #VALUE!, even if MEASURE or BEX
          // was also requested.
          SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Dimension", mName.StringValue);
          CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
          return;
        }
      }

      if (lFilterAll || mDisplay.StringValue.Contains(MEASURE))
      {
        FillAllMeasureValues(lProvider, ref lLabels, ref lValues);
      }

      if (lFilterAll || mDisplay.StringValue.Contains(BEX))
      {
        FillBExValues(lProvider, ref lLabels, ref lValues);
      }

      // When no filter is found the value from InitValue is kept and no array is produced.
      if ( lLabels.Count > 0)
      {
        // Row 0 holds labels and row 1 holds values, with one column per filter; for example, 3
        // filters give a 2 x 3 array.
        string[,] lFilterArray = new string[2, lLabels.Count];

        for (int i = 0, total = lLabels.Count; i < total; i++)
        {
          lFilterArray[0, i] = lLabels[i];
          lFilterArray[1, i] = lValues[i];
        }
        CurrentValue = lFilterArray;
        ValueType    = CreValueType.String;
        ResultSize   = new Size(2, lLabels.Count);
      }
    }

    /// <summary>
    /// Retrieves all dimension values. This is used by incoming.xla.
    /// </summary>
    /// <param name="iDp">Data Provider</param>
    /// <param name="cLabels">Filter labels to be added to</param>
    /// <param name="cValues">Values to be added to</param>
    private void FillAllDimensionValues(ICrDataProvider iDp, ref List<string> cLabels, ref List<string> cValues)
    {
      // Only filtered dimensions are added here because iForceAdd is false, and entries that are
      // not IQvCharacteristic are skipped.
      IUnmodifiableList lDimensions = iDp.CrQueryView.QueryView.getCharacteristicsExt();
      for (int i = 0; i < lDimensions.size(); i++)
      {
        IQvCharacteristic lDimension = lDimensions.get(i) as IQvCharacteristic;
        if (lDimension != null)
        {
          FillDimensionValues(iDp, lDimension, false, ref cLabels, ref cValues);
        }
      }
    }

    /// <summary>
    /// Retrieves specific dimension value.
    /// If the dimension is not filtered yet, no entry would be added to the filter.
    /// </summary>
    /// <param name="iDp">Data Provider</param>
    /// <param name="iDimension">Dimension being queried</param>
    /// <param name="iForceAdd">True when the filter must add an entry even though there is no filter 
    /// being set, or false when processing incoming.xla (so that no filter entry is added if there is no filter being set).</param>
    /// <param name="cLabels"></param>
    /// <param name="cValues"></param>
    private void FillDimensionValues(ICrDataProvider iDp, IQvCharacteristic iDimension, bool iForceAdd, ref List<string> cLabels, ref List<string> cValues)
    {
      var lCondition = CrMemberBasedCondition.TransferFromBICS(iDp.CrQueryView, iDimension);
      string lConditionString = null;

      // A condition with no rules counts as no filter, so the dimension is skipped unless
      // iForceAdd is set.
      if(lCondition != null && lCondition.Rules.Count > 0)
      {
        lConditionString = GetConditionDisplayString(lCondition);
      }

      if (lConditionString != null)
      {
        string lLabel = iDimension.getText();
        cLabels.Add(lLabel);
        cValues.Add(lConditionString);
      }
      else
      {
        if (iForceAdd)
        {
          cLabels.Add(iDimension.getText());
          cValues.Add(string.Empty);
        }
      }
    }

    /// <summary>
    /// Retrieves the 3 types of measures.
    /// </summary>
    /// <param name="iDp">Data Provider</param>
    /// <param name="cLabels">Filter labels</param>
    /// <param name="cValues">Filter values</param>
    private void FillAllMeasureValues(ICrDataProvider iDp, ref List<string> cLabels, ref List<string> cValues)
    {
      // Measure filters are read in the order cell, rows, columns, and each level that has rules
      // adds one entry.
      FillMeasureValues(iDp, CreCharacteristicAssignment.All, ref cLabels, ref cValues);
      FillMeasureValues(iDp, CreCharacteristicAssignment.DetailRows, ref cLabels, ref cValues);
      FillMeasureValues(iDp, CreCharacteristicAssignment.DetailCols, ref cLabels, ref cValues);
    }

    /// <summary>
    /// Retrieves a specified type of measure.
    /// </summary>
    /// <param name="iDp">Data Provider</param>
    /// <param name="iCharAssignment">Detail Level of the query view</param>
    /// <param name="cLabels">Filter labels</param>
    /// <param name="cValues">Filter values</param>
    private void FillMeasureValues(ICrDataProvider iDp, CreCharacteristicAssignment iCharAssignment, ref List<string> cLabels, ref List<string> cValues)
    {
      CrCondition lCondition = CrValueBasedCondition.TransferFromBICS(iDp.CrQueryView, iCharAssignment);
      string lConditionString = null;

      if(lCondition != null && lCondition.Rules.Count > 0)
      {
        lConditionString = GetConditionDisplayString(lCondition);
      }

      if (lConditionString != null)
      {
        // The label stays empty for any assignment other than CELL, ROWS or COLS.
        string lLabel = string.Empty;
        if (iCharAssignment == CreCharacteristicAssignment.All)
        {
          lLabel = CoLanguageOptions.GetLocalizedText("mni.FilterMeasureAll", "All dimensions independently");
        }
        else if (iCharAssignment == CreCharacteristicAssignment.DetailRows)
        {
          lLabel = CoLanguageOptions.GetLocalizedText("mni.FilterMeasureRows", "Most detailed on rows");
        }
        else if (iCharAssignment == CreCharacteristicAssignment.DetailCols)
        {
          lLabel = CoLanguageOptions.GetLocalizedText("mni.FilterMeasureCols", "Most detailed on columns");
        }

        cLabels.Add(lLabel);
        cValues.Add(lConditionString);
      }
    }

    /// <summary>
    /// From the given condition, gets the entire list of formula elimination conditions in
    /// a format that is understandable by end user.
    /// </summary>
    /// <param name="lCondition">Given condition to be converted</param>
    /// <returns>Display string</returns>
    private string GetConditionDisplayString(CrCondition lCondition)
    {
      string lConditionString = null;

      if(lCondition != null && lCondition.Rules.Count > 0)
      {
        StringBuilder lSb = new StringBuilder();
        for (int i = 0; i < lCondition.Rules.Count; i++)
        {
          lSb.Append(lCondition.Rules[i].GetDisplayString()); // use display string
          lSb.Append("; ");
        }
        lConditionString = lSb.ToString();
        // Removes the trailing separator, so rules "A" and "B" give "A; B" rather than "A; B; ".
        if (lConditionString.EndsWith("; "))
        {
          lConditionString = lConditionString.Substring(0, lConditionString.Length - 2);
        }
      }
      return lConditionString;
    }

    private void FillBExValues(ICrDataProvider iDp, ref List<string> cLabels, ref List<string> cValues)
    {
      IModifiableList lConditions = null;
      java.util.Iterator lIterator = null;
      IQvCondition lCondition = null;

      lConditions = iDp.CrQueryView.QueryView.getConditions();
      if (lConditions != null)
      {
        lIterator = ((java.util.List)lConditions).iterator();
        if (lIterator != null)
        {
          while (lIterator.hasNext())
          {
            lCondition = (IQvCondition)lIterator.next();
            // Only active BEx conditions are listed; inactive ones add nothing.
            if (CrCondition.IsBExCondition(lCondition) && lCondition.isActive())
            {
              string lLabel = lCondition.getText();
              // Falls back to the technical name when the condition has no text, so the label is
              // never left empty because of missing text.
              if (string.IsNullOrEmpty(lLabel))
              {
                lLabel = lCondition.getName();
              }

              string lConditionString = null;
              CrCondition lBExCondition = new CrCondition();
              lBExCondition.QueryView = iDp.CrQueryView;
              CrCondition.TransferFromBICS(lCondition, lBExCondition);

              if (lBExCondition != null && lBExCondition.Rules.Count > 0)
              {
                // Only conditions whose applicability is CONDITIONAL are shown; other BEx
                // conditions that have rules are left out.
                if (CrCondition.GetApplicability(lCondition) == CrCondition.Applicability.Active)
                {
                  //conditional condition
                  lConditionString = GetConditionDisplayString(lBExCondition);
                }
              }

              if (lConditionString != null)
              {
                cLabels.Add(lLabel);
                cValues.Add(lConditionString);
              }
            }
          }
        }
      }
    }
  }
}

/*
 * Returns the formatted currency, unit and scaling text for a measure at a given set of dimension
 * members, reusing the lookup of its GetData base class. CalculateValue resolves the data
 * provider, then the measure and the dimension members. It first looks for a data cell in the
 * result set cache. If there is no cell, it falls back to the axis tuple on the format axis and
 * its uniform scaling text.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.formulas
{
  [Serializable]
  public class EaUdfGetUniformScaling : EaUdfGetData
  {
    //Constructor
    public EaUdfGetUniformScaling(string iDpKey, string iMeasureKey, string[] iDimensionMembers) 
      : base(iDpKey, iMeasureKey, iDimensionMembers)
    {
      // Replaces the formula name set by the base constructor, which also changes the GetHashCode
      // result.
      FormulaName = FormulaNames.SAPGetUniformScaling.ToString();
    }

    public override Boolean Equals(Object obj)
    {
      // Matches only this exact subclass, then defers to the base comparison of the shared
      // parameters.
      return (obj is EaUdfGetUniformScaling) && base.Equals(obj);
    }

    public override int GetHashCode()
    {
      return FormulaName.GetHashCode();
    }


    public override void CalculateValue()
    {
      InitValue();

      ICharacteristicMember lMeasure = null;
      Dictionary<string, ICharacteristicMember> lDimMem = null;
      bool lIsMeasureSingleValue = false;

      ICrDataProvider lDp;
      // If the provider cannot be resolved, the method returns without touching the value further.
      if (InitDataProvider(out lDp))
      {
        InitInternalField(lDp, out lMeasure, out lDimMem, out lIsMeasureSingleValue);
        // A single-value measure has no scaling to show, so it ends in #VALUE!.
        if (!lIsMeasureSingleValue)
        {
          CrResultSetCache lCache = lDp.CrQueryView.GetCreateResultSetCache();
          IRsDataCell lCell = lCache.GetDataCell(lDimMem);

          if (lCell != null)
          {
            CurrentValue = lCell.getFormattedCurrencyUnitScaling(); 
          }
          else
          {
            // With no direct cell, the tuple on the format axis that matches the dimension members
            // gives the uniform scaling of its cells.
            IRsAxisTuple lTuple = lCache.GetAxisTuple(lDp.CrQueryView.QueryView.getFormatAxis(), lDimMem, true);
            if (lTuple != null)
            {
              CurrentValue = lTuple.getDataCellDetails().getFormattedUniformCurrencyUnitScaling();
            }
            else
            {
              // The error is recorded, but CurrentValue keeps whatever InitValue set.
              SetLastError(CrExceptionHelper.ApiErrorNumber.ErrGeneral);
              return;
            }
          }
        }
        else
        {
          SetLastError(CrExceptionHelper.ApiErrorNumber.ErrGeneral);
          CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
        }
      }
    }
  }
}

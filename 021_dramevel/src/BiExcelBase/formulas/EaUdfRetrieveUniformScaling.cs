/*
 * Computes the result of a retrieve-uniform-scaling worksheet formula. The value is the currency
 * unit of the formula's data point when that point is calculated; otherwise Excel error values
 * stand in. It builds on the data-provider lookup in the base class. A null value gives the string
 * "#RFR". An unknown value type gives #N/A for the no-data state, or else #VALUE! plus a general
 * error.
 */
using System;
using dramevel.ip.bi.formulas;
using dramevel.ip.bi.pioneer.core.asymmetric;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;

namespace BiExcelBase.formulas
{
    [Serializable]
    public class EaUdfRetrieveUniformScaling : EaUdfRetrieveData
    {
        public EaUdfRetrieveUniformScaling(string dataProviderKey, string measureKey, string[] dimensionMembers)
            : base(dataProviderKey, measureKey, dimensionMembers)
        {
            // The formula name comes from the shared enumeration, so it always matches the name
            // the formula is registered under.
            FormulaName = EaUdfBase.FormulaNames.SAPRetrieveUniformScaling.ToString();
        }

        public override void CalculateValue()
        {
            try
            {
                ICrDataProvider dataProvider;

                // When no data provider can be set up, CurrentValue and ValueType stay as they
                // were before the call.
                if (!InitDataProvider(out dataProvider))
                {
                    return;
                }

                // Only a calculated data point overrides the value. An uncalculated or missing one
                // leaves the earlier CurrentValue to be checked below.
                if (_dataPoint != null && _dataPoint.IsCalculated)
                {
                    CurrentValue = _dataPoint.CurrencyUnit;
                    ValueType = CreValueType.String;
                }

                if (CurrentValue == null)
                {
                    CurrentValue = "#RFR";
                }
                else
                {
                    // A value of a known type passes through unchanged. Only an unknown type is
                    // turned into an Excel error.
                    if (ValueType.Equals(CreValueType.Unknown))
                    {
                        if (DataPointState.NoDataAvailable.Equals(CurrentValue))
                        {
                            CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrNA);
                        }
                        else
                        {
                            SetLastError(CrExceptionHelper.ApiErrorNumber.ErrGeneral);
                            CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception has the same result as an unrecognised value: a general error is
                // recorded and the cell shows #VALUE!.
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrGeneral);
                CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
            }
        }
    }
}

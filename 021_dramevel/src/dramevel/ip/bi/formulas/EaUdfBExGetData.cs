/*
 * Computes a worksheet formula value by reading one cell from a data provider's result set,
 * addressed by a data provider key and a list of dimension members. CalculateValue resolves the
 * key to a provider in the model workbook application and may fall back to a value cached for the
 * calling cell while the provider is not synced or its query view is not ready. Otherwise it pads
 * the member list and looks the cell up in the result-set cache. Missing keys, providers, results
 * or cells produce error text or the configured non-existing-value display. Once a result set is
 * available, the object subscribes to result-set changes on the provider's query view, and Release
 * drops that subscription.
 */
using System;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.logging;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.models;
#pragma warning disable 1591
namespace dramevel.ip.bi.formulas
{
    [Serializable]
    public class EaUdfBExGetData : EaUdfBase, IEventListener
    {
        /// <summary>
        /// Both parameter objects are bound to this formula through SetUdfFunc in the constructor
        /// before their values are set.
        /// </summary>
        private EaStringParameter _dataProviderKey;
        private EaStringArrayParameter _dimensionMembers;

        public EaUdfBExGetData(string dataProviderKey, string[] dimensionMembers)
            : base(FormulaNames.BExGetData)
        {
            _dataProviderKey = new EaStringParameter();
            _dataProviderKey.SetUdfFunc(this);
            _dimensionMembers = new EaStringArrayParameter();
            _dimensionMembers.SetUdfFunc(this);
            InitParameters(dataProviderKey, dimensionMembers);
        }

        private void InitParameters(string dataProviderKey, string[] dimensionMembers)
        {
            _dataProviderKey.StringValue = dataProviderKey;
            _dimensionMembers.ArrayValue = dimensionMembers;
        }

        /// <summary>
        /// Two instances are equal when both their key and member parameters compare equal; any
        /// object of another type is unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool lIsEqual = true;
            if (obj is EaUdfBExGetData)
            {
                EaUdfBExGetData lUdfBExGetData = (EaUdfBExGetData)obj;
                if ((_dataProviderKey == null) && (lUdfBExGetData._dataProviderKey != null))
                {
                    lIsEqual = false;
                }
                else if (!_dataProviderKey.Equals(lUdfBExGetData._dataProviderKey))
                {
                    lIsEqual = false;
                }

                if ((_dimensionMembers == null) && (lUdfBExGetData._dimensionMembers != null))
                {
                    lIsEqual = false;
                }
                else if (!_dimensionMembers.Equals(lUdfBExGetData._dimensionMembers))
                {
                    lIsEqual = false;
                }
            }
            else
            {
                lIsEqual = false;
            }

            return lIsEqual;
        }

        /// <summary>
        /// Gets the hash code for this object
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Every instance of this formula returns the same hash, so instances that Equals
            // treats as equal always share a hash code.
            return FormulaName.GetHashCode();
        }

        /// <summary>
        /// Gets the value which is to be displayed in the cell
        /// </summary>
        public override void CalculateValue()
        {
            // The value is reset first, so each early return below leaves only the error text or
            // value it assigns.
            InitValue();

            if (string.IsNullOrEmpty(_dataProviderKey.StringValue))
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrMissingParam,
                    "Data Source Alias");
                CurrentValue = "#DS_NF";
                return;
            }

            EaModelWbApplication lModelWbApplication = null;
            int originIndex = _dataProviderKey.StringValue.IndexOf('!');
            string lDataProviderKey = null;
            // The key may carry a prefix before '!', e.g. "Book1!DP_1" gives originIndex 5 and
            // Substring(6, 10 - 5 - 1 = 4) = "DP_1".
            if (originIndex > -1)
            {
                //we need to find the appropraite workbook
              string wbSourceName =  _dataProviderKey.StringValue.Substring(0, originIndex);
              lDataProviderKey = _dataProviderKey.StringValue.Substring(originIndex + 1, _dataProviderKey.StringValue.Length - originIndex - 1);
            }
            else
            {
                lModelWbApplication = GetModelWbApplication();
                lDataProviderKey = _dataProviderKey.StringValue;
            }
            // Stops with "#WB_NF" whenever no model application was obtained above.
            if(lModelWbApplication == null)
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrNoActiveApp);
                CurrentValue = "#WB_NF";
                return;
            }
            
            var lDataProvider = lModelWbApplication.DataProviderManager.GetDataProvider(lDataProviderKey);
            if (lDataProvider == null)
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrDSInvalid, _dataProviderKey.StringValue);
                CurrentValue = "#DS_NF";
                return;
            }

            // A cached value for the calling cell is used only while the provider is not synced or
            // its query view is not ready; without a cached value, calculation continues against
            // the provider.
            if (!lDataProvider.SyncRequested || !lDataProvider.IsQueryViewReady())
            {
                object lCachedValue = GetCachedValue();
                if (lCachedValue != null)
                {
                    CurrentValue = lCachedValue;
                    return;
                }
            }

            // Without a result set, the configured non-existing-value display takes priority over
            // "#NA".
            if (!lDataProvider.IsResultSetAvailable())
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrNoResultAvailable, _dataProviderKey.StringValue);
                var nonExistingvalueDisplay = GetNonExistingValueDisplay(lModelWbApplication);
                if (nonExistingvalueDisplay != null)
                {
                    CurrentValue = nonExistingvalueDisplay;
                    return;
                }
                CurrentValue = "#NA";
                return;
            }

            // Subscribing here means only formulas that reached a result set listen for its
            // changes.
            RegisterBicsDimenstionEvents(lDataProvider.CrQueryView.QueryView);
            var resultSet = lDataProvider.CrQueryView.GetCreateResultSetCache();
            
                // A null member array skips the cell lookup entirely.
                if (_dimensionMembers.ArrayValue != null)
                {
                   
                    var dimensions = _dimensionMembers.ArrayValue;
                    var paddedList = PadDimensionList(lDataProvider, dimensions);
                    var dataCell = resultSet.GetBExValue(paddedList);
                    if (dataCell != null)
                    {
                        // The raw value is replaced by the formatted value two lines later; the
                        // value type is taken from the same cell.
                        CurrentValue = dataCell.getValue();
                        ValueType = CrBicsResultSetHelper.GetCellValueType(dataCell);
                        CurrentValue = CrBicsResultSetHelper.GetCellValue(dataCell, true);
                    }
                }
            

            // Null here means no cell was found for the members, or no lookup was made.
            if (CurrentValue == null)
            {
                // a cell for the given value is not present in the result set
                SetLastError(CrExceptionHelper.ApiErrorNumber.ValueNotFoundInResultSet);
                var nonExistingvalueDisplay = GetNonExistingValueDisplay(lModelWbApplication);
                if (nonExistingvalueDisplay != null)
                {
                    CurrentValue = nonExistingvalueDisplay;
                    return;
                }
                CurrentValue = "#VAL_NF";
            }

        }

        private object GetCachedValue()
        {
            // The cache is keyed by the calling cell's UDF key; with no caller or no application
            // the result is null, which CalculateValue treats as a cache miss.
            var lKey = GetLatestCaller()?.GetUDFKey();
            return GetModelWbApplication()?.FormulaManager.GetValueForCell(lKey);
        }

        /// <summary>
        /// If any property has been set for non existing value display, then return the same
        /// </summary>
        /// <returns></returns>
        internal static object GetNonExistingValueDisplay(EaModelWbApplication wbApplication)
        {
            // Null or "#NV" means no substitute display and yields null. A numeric text such as
            // "0" is returned as the double 0 so the cell shows a number; any other text is
            // returned as is.
            string nonExistingValueDisplay = wbApplication.BExProperties.NonExistingValuesDisplay;
            if (nonExistingValueDisplay != null && (!nonExistingValueDisplay.Equals("#NV")))
            {
                double lNumber;
                if (double.TryParse(nonExistingValueDisplay, out lNumber))
                {
                    return lNumber;
                }
                    return nonExistingValueDisplay;
            }
            return null;
        }

        /// <summary>
        /// The UDF can take members lesser than teh number of characteristics in the data provider.
        /// The BICS API has a restriction to have the number of members equal to the number of characteristics,
        /// hence padding is needed in such cases.
        /// E.g Dimension list provided - [Cal. Year/Quarter, Product, Time] but Characteristics in DataProvider are (Cal. Year/Quarter, & Product)
        /// Padding is needed then [Cal. Year/Quarter, Product,]
        /// </summary>
        /// <param name="dp"></param>
        /// <param name="dimensionList"></param>
        /// <returns></returns>
        private static string[] PadDimensionList(ICrDataProvider dp, string[] dimensionList)
        {
            var lColumnsAxis = dp.CrQueryView.QueryView.getColumnsAxis();
            var lRowsAxis = dp.CrQueryView.QueryView.getRowsAxis();
            int lCharacteristicCount = lColumnsAxis.countCharacteristics()
                                       + lRowsAxis.countCharacteristics();

            int lMembersCount = dimensionList.Length;
            var lColCount = lColumnsAxis.countCharacteristics();
            // Only a member count strictly between the column characteristic count and the total
            // is padded. With 1 column and 2 row characteristics, 2 members become [a, b, ""],
            // while 1 or 3 members are returned unchanged.
            if (lMembersCount >= lCharacteristicCount 
                    || lMembersCount <= lColCount)
                {
                return dimensionList;
            }

            // The array is as long as the total characteristic count; positions past the given
            // members are filled with empty strings.
            var lPaddedArray = new string[lCharacteristicCount];
            dimensionList.CopyTo(lPaddedArray, 0);
            for (int i = lMembersCount; i < lCharacteristicCount; i++)
            {
                lPaddedArray[i] = string.Empty;
            }

            return lPaddedArray;
        }

        /// <summary>
        /// Calculates and returns the value of the formula.
        /// </summary>
        /// <returns>The calculated value</returns>
        public override object GetValue()
        {
            // Every call recalculates rather than returning a stored value.
            CalculateValue();
            return CurrentValue;
        }

        /// <summary>
        /// Tracks whether this formula is subscribed and to which query view, so the subscription
        /// can be moved or removed later.
        /// </summary>
        private bool _isBicsEventRegistered = false;
        private IQueryView _querView;

        /// <summary>
        /// Registers for valid BICS Result Set events from the GRid and also holds onto it.
        /// </summary>
        /// <param name="queryView"></param>
        private void RegisterBicsDimenstionEvents(IQueryView queryView)
        {
            // Registers once per query view: a repeat call with the same view does nothing, and a
            // different view first unsubscribes from the old one so events are not received twice.
            if (!_isBicsEventRegistered)
            {
                queryView.registerEventListener(EventTypes.RESULT_SET_CHANGED, this);
                _isBicsEventRegistered = true;
                _querView = queryView;
            }
            else
            {
                if (!queryView.Equals(_querView))
                {
                    UnregisterBicsEvents();
                    queryView.registerEventListener(EventTypes.RESULT_SET_CHANGED, this);
                    _isBicsEventRegistered = true;
                    _querView = queryView;
                }
            }
        }

        /// <summary>
        /// Unregisters the BICS events
        /// </summary>
        private void UnregisterBicsEvents()
        {
            // The flag is cleared even when no query view was stored.
            _querView?.unregisterEventListener(EventTypes.RESULT_SET_CHANGED, this);
            _isBicsEventRegistered = false;
        }

        public override void Release()
        {
            // Unsubscribes before base cleanup so the query view stops calling back into a
            // released formula.
            if (_isBicsEventRegistered)
            {
                UnregisterBicsEvents();
            }
            base.Release();
        }
        #region Implementation of IEventListener
        /// <summary>
        /// Called from the IEventListener when an event is received from the bics
        /// </summary>
        /// <param name="ie"></param>
        public void onEvent(IEvent ie)
        {
            FireResultSetChangedEvent();
        }

        #endregion
    }
}

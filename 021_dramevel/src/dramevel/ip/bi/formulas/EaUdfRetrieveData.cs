/*
 * Implements the SAPData formula, which reads one value from a data source. It builds a data point
 * definition from a provider key, a measure key and a list of dimension member strings. The
 * definition lazily yields a DataPoint. EaRetrieveDataManager resolves and executes data points in
 * batches per data source. It then flags the formulas for recalculation. CalculateValue copies the
 * data point's computed value into CurrentValue. Until that value exists, the cell holds the
 * placeholder "#RFR". DoIWantToRedisplay looks for that placeholder, and GetValue keeps the
 * formula flagged for recalculation while it is present.
 */
using System;

using dramevel.ip.bi.pioneer.core.asymmetric;
using dramevel.ip.bi.pioneer.core.asymmetric.impl;
using dramevel.ip.bi.pioneer.core.asymmetric.legacy;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.models;

using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;


namespace dramevel.ip.bi.formulas
{
    [Serializable]
    public class EaUdfRetrieveData : EaUdfBase, IDataPointSpecifier
    {
        /// <summary>
        ///  Own ticker name to distinguish from calls within SAPGetMeasureInfo
        /// </summary>
        public const string CalculateValueTickerName = "EaUdfRetrieveData.CalculateValue";

        /// <summary>
        /// Rebuilt by InitParameters on construction and on each Update.
        /// </summary>
        private IDataPointDefinition _dataPointDefinition;
        protected IDataPoint _dataPoint;

        public CrCacheIdentifier CacheId { get; set; }

        private EaDataProviderParameter _dataProviderKey = new EaDataProviderParameter();

        /// <summary>
        /// Read by EaRetrieveDataManager, which compares it with "#RFR" to decide whether a
        /// redisplay is needed.
        /// </summary>
        public object Value
        {
            get
            {
                return CurrentValue;
            }
            set
            {
                CurrentValue = value;
            }
        }

        /// <summary>
        /// False when there is no definition or its data source alias or measure name is blank. For
        /// example, a "0" measure key that CorrectEmptyMeasureKey turns into an empty string makes
        /// the function invalid.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (_dataPointDefinition == null)
                {
                    return false;
                }
                if (string.IsNullOrWhiteSpace(_dataPointDefinition.DataSource.Alias))
                {
                    return false;
                }
                if (string.IsNullOrWhiteSpace(_dataPointDefinition.Measure.Name))
                {
                    return false;
                }
                return true;
            }
        }


        public EaUdfRetrieveData(string dataProviderKey, string measureKey, string[] dimensionMembers)
            : base(FormulaNames.SAPData)
        {
            _dataProviderKey = new EaDataProviderParameter();
            _dataProviderKey.IgnoreAsyRDataProviderChangedEvents = false;
            _dataProviderKey.SetUdfFunc(this);
            // The data provider parameter is fully set up before InitParameters, because
            // InitParameters sets the key and then looks up the provider through it.
            InitParameters(dataProviderKey, measureKey, dimensionMembers);
        }

        /// <summary>
        /// Created lazily from the current definition. Update resets it, so it is rebuilt from the
        /// new definition on next access.
        /// </summary>
        public IDataPoint DataPoint
        {
            get
            {
                if (_dataPoint == null)
                {
                    _dataPoint = new DataPoint(_dataPointDefinition);
                }
                return _dataPoint;
            }
            set
            {
                _dataPoint = value;
            }
        }

        /// <summary>
        /// Drops the cached data point along with any value it computed. The next CalculateValue
        /// therefore finds no calculated point and shows "#RFR" until the point for the new
        /// definition is resolved.
        /// </summary>
        public void Update(string dataProviderKey, string measureKey, string[] dimensionMembers)
        {
            InitParameters(dataProviderKey, measureKey, dimensionMembers);
            _dataPoint = null;
        }

        public override bool Equals(object obj)
        {
            EaUdfRetrieveData other = obj as EaUdfRetrieveData;

            if (other == null)
            {
                return false;
            }

            if (!FormulaName.Equals(other.FormulaName))
            {
                return false;
            }
            if (_dataProviderKey != null)
            {
                if (!_dataProviderKey.Equals(other._dataProviderKey)) return false;
            }
            else
                if (other._dataProviderKey != null) return false;

            // The DataPoint getter builds a point when none exists, so this comparison creates
            // data points on both objects as a side effect.
            if (this.DataPoint != null)
            {
                if (!this.DataPoint.Equals(other.DataPoint)) return false;
            }
            else
                if (other.DataPoint != null) return false;

            return true;
        }


        /// <summary>
        /// Hashes on the formula name alone; Equals separates instances that differ by provider or
        /// data point.
        /// </summary>
        public override int GetHashCode()
        {
            return FormulaName.GetHashCode();
        }


        /// <summary>
        /// Expects "workbookId,sheetId,rangeId" such as "5,2,17". Any other shape, a non-numeric
        /// part, or a null formula manager yields null.
        /// </summary>
        public static ISelection GetSelectionFromRangeString(string rangeString, EaFormulaManager formulaManager)
        {
            if (formulaManager == null)
            {
                return null;
            }

            ISelection filterSelection = null;
            string[] strCacheIdParts = rangeString.Split(new char[] { ',' });

            long wbId;
            int sheetId, rangeId;
            if (strCacheIdParts.Length == 3 // this method would be called from the formula grid where the range exists and this function will recurse in the SAPData call where the range doesn't exist. Then this case shouldn't occur at all.
                && long.TryParse(strCacheIdParts[0], out wbId)
                && int.TryParse(strCacheIdParts[1], out sheetId)
                && int.TryParse(strCacheIdParts[2], out rangeId))
            {
                var caller = new EaUdfCaller(wbId, sheetId, rangeId);
                // Only a cached formula that is an ICharacteristicMemberFormula supplies a
                // selection; any other cached function gives null.
                ICharacteristicMemberFormula si = formulaManager.GetUdfFunctionFromCallerCache(caller.GetUDFKey(), null, false) as ICharacteristicMemberFormula;
                if (si != null)
                {
                    // While the formula manager reports a formula refresh in progress, the
                    // referenced formula is not recalculated and its current selection is returned
                    // as is.
                    if (!formulaManager.IsCurrentlyRefreshingFormulas)
                    {
                        si.CalculateValue();
                    }
                    filterSelection = si.Selection;
                }
            }
            return filterSelection;
        }

        public override object GetValue()
        {
            object returnValue = base.GetValue();
            var retValueType = base.GetValueType();


            // A missing value, the "#RFR" placeholder or an N/A error keeps the formula flagged so
            // it is calculated again.
            if ((CurrentValue == null) || (CurrentValue.Equals("#RFR")) || ((CurrentValue is EaExcelErrValue) && ((EaExcelErrValue)CurrentValue).Value() == (int)EaXlOprErrValueEnum.ErrNA))
            {
                IsFlaggedForRecalculation = true;
            }
            else
            {
                // An empty string or ErrValue error becomes 0 only when the configuration asks for
                // it and the value type is Integer; otherwise the base value is returned
                // unchanged.
                if (CurrentValue.Equals("") || ((CurrentValue is EaExcelErrValue) && ((EaExcelErrValue)CurrentValue).Value() == (int)EaXlOprErrValueEnum.ErrValue))
                {
                    // check whether we should return 0 instead of an empty value
                    if (BiExcelBase.Configuration.FormulaConfiguration.Instance.SAPGetDataReturnsZeroIfNoValue.Value && retValueType == CreValueType.Integer)
                    {
                        returnValue = 0;
                    }
                }

                IsFlaggedForRecalculation = false;
            }

            return returnValue;
        }

        /// <summary>
        /// Returns false in three cases: VerifyDp produced an error value, which is then the cell
        /// value; no provider was found; or the provider is not ready. In the last two cases
        /// CurrentValue stays null, and GetValue flags the formula for recalculation.
        /// </summary>
        protected bool InitDataProvider(out ICrDataProvider dataProvider)
        {
            CurrentValue = _dataProviderKey.VerifyDp(out dataProvider);
            if (CurrentValue != null)
            {
                return false;
            }

            if (dataProvider == null || !dataProvider.IsReady())
            {
                return false;
            }
            return true;
        }

        public override void CalculateValue()
        {
            try
            {
                ICrDataProvider dataProvider;
                if (!InitDataProvider(out dataProvider))
                {
                    return;
                }
                // Reads the field rather than the lazy property, so calculating never creates a
                // data point; only a point that already exists and is calculated supplies a value.
                if (_dataPoint != null && _dataPoint.IsCalculated)
                {
                    CurrentValue = _dataPoint.Value;
                    ValueType = _dataPoint.ValueType;
                }
                // After a successful InitDataProvider, CurrentValue is null here unless the data
                // point supplied a value, so an uncalculated point shows "#RFR".
                if (CurrentValue == null)
                {
                    CurrentValue = "#RFR";
                }
                else
                {
                    // An ExcelValue result means the data point could not deliver a number: no
                    // data becomes an N/A error, and any other state becomes ErrValue with a
                    // general error.
                    if (ValueType == CreValueType.ExcelValue)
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
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrGeneral);
                CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
            }
        }

        /// <summary>
        /// Gets the ShowScalingFactorInAsyFormulaMode setting of the DP
        /// </summary>
        /// <returns>
        /// the setting of the DP, false if the DP doesn't exist
        /// </returns>
        public bool ShowScalingFactors()
        {
            return GetDataProvider()?.ShowScalingFactorInAsyFormulaMode ?? false;
        }

        /// <summary>
        /// Gets the ShowUnitsInAsyFormulaMode setting of the DP
        /// </summary>
        /// <returns>
        /// the setting of the DP, false if the DP doesn't exist
        /// </returns>
        public bool ShowUnits()
        {
            return GetDataProvider()?.ShowUnitsInAsyFormulaMode ?? false;
        }

        /// <summary>
        /// The key is stored first because GetDataProvider reads it from _dataProviderKey.
        /// </summary>
        private void InitParameters(string dataProviderKey, string measureKey, string[] dimensionMembers)
        {
            _dataProviderKey.DpKey = dataProviderKey;

            DataPointDefinitionBuilder dataPointBuilder = new DataPointDefinitionBuilder();

            // When no provider is found, the data source is built from the raw key string instead.
            ICrDataProvider dataProvider = GetDataProvider(); // may be null during import of excel file
            if (dataProvider != null)
            {
                // use DP since asD supports more complex keys, e.g. ones containing "/" or "(" as part of the path
                dataPointBuilder.AddDataSource(dataProvider);
            }
            else
            {
                dataPointBuilder.AddDataSource(dataProviderKey);
            }

            measureKey = CorrectEmptyMeasureKey(measureKey, dataProvider);
            dataPointBuilder.AddMeasure(measureKey);

            FillFilters(dimensionMembers, dataPointBuilder);

            _dataPointDefinition = dataPointBuilder.GetResult();
        }

        /// <summary>
        /// Correct formulas containing empty measure key generated before SP17.
        /// Measure key '0' was used in this case. See bug CET-2274764.
        /// With DP CR but can occur with generated formulas because the previous EA
        /// version from APK-06-SP16 cannot handle cubes without measures.
        /// Hence, intern it is set to '0' instead of properly handling this case.
        /// </summary>
        private static string CorrectEmptyMeasureKey(string measureKey, ICrDataProvider dataProvider)
        {
            // The "0" key is cleared only when a query view is available and none of its
            // structures contains key figures. Without a query view, such as during import, "0" is
            // kept.
            if ("0".Equals(measureKey))
            {
                IQueryView queryView = dataProvider?.CrQueryView?.QueryView;
                if (queryView == null)
                {
                    return measureKey;
                }
                var structures = queryView.getStructures().iterator();
                bool kfStructureFound = false;
                while (structures.hasNext())
                {
                    var structure = structures.next() as IQvStructure;
                    if (structure != null && structure.containsKeyfigures())
                    {
                        kfStructureFound = true;
                        break;
                    }
                }
                if (!kfStructureFound)
                {
                    measureKey = string.Empty;
                }
            }
            return measureKey;
        }

        /// <summary>
        /// Reads the entries as characteristic/value pairs. For ["REGION", "NORTH", "PRODUCT", ""]
        /// it adds the filter REGION=NORTH; the PRODUCT pair is consumed but adds nothing because
        /// its value is empty. A "pres" attribute on the characteristic entry supplies the
        /// presentation key for its pair.
        /// </summary>
        private void FillFilters(string[] dimensionMembers, DataPointDefinitionBuilder dataPointBuilder)
        {
            bool isHanaDataSource = IsHanaDataSource();
            string charKey = null;
            string presentationKey = null;
            for (int i = 0; i < dimensionMembers.Length; i++)
            {
                EaStringWithAttributesParameter stringParameter = new EaStringWithAttributesParameter(dimensionMembers[i]);
                ISelection filterSelection = null;
                if (stringParameter.HasAttribute("range"))
                {
                    string rangeString = stringParameter.GetAttribute("range");
                    filterSelection = GetSelection(rangeString);
                }
                // An entry whose "range" attribute resolves to a selection is added as a whole
                // filter and clears any pending characteristic, so a characteristic directly
                // before it is dropped. A range that resolves to null is treated as an ordinary
                // entry.
                if (filterSelection != null)
                {
                    dataPointBuilder.AddFilter(filterSelection);
                    charKey = null;
                    presentationKey = null;
                    continue;
                }

                if (charKey == null)
                {
                    charKey = stringParameter.GetValueWithoutAttributes(isHanaDataSource);

                    if (stringParameter.HasAttribute("pres"))
                    {
                        presentationKey = stringParameter.GetAttribute("pres");
                    }
                    continue;
                }

                string valKey = stringParameter.GetValueWithoutAttributes(isHanaDataSource);
                if (!string.IsNullOrEmpty(valKey))
                {
                    dataPointBuilder.AddFilter(charKey, valKey, presentationKey);
                }
                charKey = null;
                presentationKey = null;
            }
        }

        protected virtual ICrDataProvider GetDataProvider()
        {
            // Returns null when there is no model workbook application or the provider manager
            // knows no provider for the key.
            return ((ModelApplicationBase)GetModelWbApplication())?.DataProviderManager.GetDataProvider(_dataProviderKey.DpKey);
        }

        /// <summary>
        /// The query view may be null here when no provider is found; the result then depends on
        /// how CrResultSetCache handles null.
        /// </summary>
        protected virtual bool IsHanaDataSource()
        {
            return CrResultSetCache.IsHanaDataSource(GetDataProvider()?.CrQueryView);
        }

        /// <summary>
        /// Looks up the selection through the workbook's formula manager; with no model application
        /// the manager is null and the selection is null.
        /// </summary>
        protected virtual ISelection GetSelection(string rangeString)
        {
            return GetSelectionFromRangeString(rangeString, GetModelWbApplication()?.FormulaManager);
        }


    }
}

namespace dramevel.ip.bi.formulas
{
    using System;
    using System.Collections.Generic;
    using java;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.structure;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector;
    using dramevel.ip.bi.pioneer.core.asymmetric;
    using dramevel.ip.bi.pioneer.core.exceptions;
    using dramevel.ip.bi.pioneer.core.models;
    using dramevel.ip.bi.pioneer.core.utils;
    using dramevel.ip.bi.pioneer.excel.models;

    /// <summary>Represents one GetData formula</summary>
    [Serializable]
    public class EaUdfGetData : EaUdfBase, IRangeResolver
    {
        /// <summary>Form calculating ticker name</summary>
        public const string CalculateValueTickerName = "EaUdfGetData.CalculateValue";
        /// <summary>Form calculating ticker name</summary>
        public const string OverallTickerName = "SAPGetData.Overall";
        /// <summary>Contains the parameter 1 of the formula.</summary>
        protected EaDataProviderParameter _dataProviderKey;
        /// <summary>Contains the parameter 2 of the formula.</summary>
        protected EaStringParameter _measureKey;
        /// <summary>Contains the parameter 3 of the formula.</summary>
        protected EaStringArrayParameter _dimensionMembers;

        /// <summary>
        /// The data cell from the ResultSet. The value is valid during calculation for the formula processing - a recalculation is not done.
        /// </summary>
        protected IRsDataCell _dataCell;

        /// <summary>default false, true if in the settings is configured to use current data cache only for the client-side validation.</summary>
        private bool _isOnlyClientSideValidation;

        /// <summary>
        /// Initializes a new instance of the <see cref="EaUdfGetData"/> class.
        /// Ctor for programm creation of a formula.
        /// </summary>
        /// <param name="dataProviderKey">The DP-Key.</param>
        /// <param name="measureKey">Key of Measure.</param>
        /// <param name="dimensionMembers">Array of dimension and dimension key.</param>
        public EaUdfGetData(string dataProviderKey, string measureKey, string[] dimensionMembers)
            : base(FormulaNames.SAPGetData)
        {
            // SetUdfFunc ties the data provider parameter to this formula, so VerifyDp below can
            // resolve the key on behalf of this formula.
            this._dataProviderKey = new EaDataProviderParameter();
            this._dataProviderKey.SetUdfFunc(this);
            this._measureKey = new EaStringParameter();
            this._dimensionMembers = new EaStringArrayParameter();
            // The client-side-validation flag is read once, when the formula is built; a change to
            // the setting only affects formulas created afterwards.
            this._isOnlyClientSideValidation = BiExcelBase.Configuration.FormulaConfiguration.Instance.SapGetDataClientSideValidationOnly.Value;
            this.InitParameters(dataProviderKey, measureKey, dimensionMembers);
        }

        /// <summary>
        /// Initialize parameters
        /// </summary>
        /// <param name="dataProviderKey"></param>
        /// <param name="measureKey"></param>
        /// <param name="dimensionMembers"></param>
        private void InitParameters(string dataProviderKey, string measureKey, string[] dimensionMembers)
        {
            this._dataProviderKey.DpKey = dataProviderKey;
            this._measureKey.StringValue = measureKey;
            this._dimensionMembers.ArrayValue = dimensionMembers;
        }

        #region Equality

        /// <summary>
        /// determinist if this object is equals to an other
        /// </summary>
        /// <param name="obj"> object compared to this object</param>
        public override bool Equals(object obj)
        {
            // The result starts true and every mismatch sets it false; all four fields are checked
            // even after an earlier mismatch, so the answer depends only on whether any field
            // differs.
            bool resultValue = true;
            if (obj is EaUdfGetData)
            {
                EaUdfGetData formula = (EaUdfGetData)obj;
                // Only the case "this null, other not null" is caught here; when this field is
                // null and the other's is null too, the else branch calls Equals on null and
                // throws.
                if (this._dataProviderKey == null && formula._dataProviderKey != null)
                {
                    resultValue = false;
                }
                else
                {
                    if (!this._dataProviderKey.Equals(formula._dataProviderKey))
                    {
                        resultValue = false;
                    }
                }

                if (this._measureKey == null && formula._measureKey != null)
                {
                    resultValue = false;
                }
                else
                {
                    if (!this._measureKey.Equals(formula._measureKey))
                    {
                        resultValue = false;
                    }
                }

                if (this._dimensionMembers == null && formula._dimensionMembers != null)
                {
                    resultValue = false;
                }
                else
                {
                    if (!this._dimensionMembers.Equals(formula._dimensionMembers))
                    {
                        resultValue = false;
                    }
                }

                if (!this.FormulaName.Equals(formula.FormulaName))
                {
                    resultValue = false;
                }
            }
            else
            {
                resultValue = false;
            }

            return resultValue;
        }

        /// <summary>
        /// The get hash code
        /// </summary>
        /// <returns>The <see cref="int"/> return the hash code.</returns>
        public override int GetHashCode()
        {
            // The hash uses only the formula name, so every SAPGetData formula falls into one
            // bucket; this stays consistent with Equals, which requires equal names.
            return this.FormulaName.GetHashCode();
        }

        #endregion Equality

        /// <summary>
        /// The calculate value.
        /// </summary>
        public override void CalculateValue()
        {
            // InitValue runs before anything else, so every early return below leaves the value
            // that InitValue set unless a branch overwrites it.
            this.InitValue();

            // The cell is cleared first so that GetCurrentDataCell never returns a cell from an
            // earlier calculation when this one finds none.
            this._dataCell = null;
            // dimensions
            ICharacteristicMember measureMember = null;
            Dictionary<string, ICharacteristicMember> dimensions = null;
            bool isDimensionMissing = false;
            ICrDataProvider dataProvider;
            if (this.InitDataProvider(out dataProvider))
            {
                this.InitInternalField(
                    dataProvider,
                    out measureMember,
                    out dimensions,
                    out isDimensionMissing);

                if (isDimensionMissing == false)
                {
                    // The measure is already in the dimensions dictionary under the key-figures
                    // structure name, so this lookup uses the measure and the members together.
                    IRsDataCell dataCell = dataProvider.CrQueryView.GetCreateResultSetCache().GetDataCell(dimensions);

                    if (dataCell != null)
                    {
                        this._dataCell = dataCell;
                        this.ValueType = CrBicsResultSetHelper.GetCellValueType(dataCell);
                        this.CurrentValue = CrBicsResultSetHelper.GetCellValue(dataCell, true);

                        // handle empty value 
                        if (BiExcelBase.Configuration.FormulaConfiguration.Instance.SAPGetDataReturnsZeroIfNoValue.Value && this.ValueType == CreValueType.Unknown)
                        {
                            string stringValue = this.CurrentValue as string;
                            if (stringValue != null && String.IsNullOrEmpty(stringValue))
                            {
                                this.CurrentValue = 0;
                                return;
                            }
                        }                        

                    }
                    else
                    {
                        // Check if  Value is somet as ("#Error"  or "#NA")

                        EaModelWbApplication modelApp = dataProvider.ModelApplication as EaModelWbApplication;
                        if (modelApp != null)
                        {
                            object nonExistingValueDisplay = EaUdfBExGetData.GetNonExistingValueDisplay(modelApp);

                            if (nonExistingValueDisplay != null)
                            {
                                this.CurrentValue = nonExistingValueDisplay;
                                return;
                            }

                            if (BiExcelBase.Configuration.FormulaConfiguration.Instance.SAPGetDataReturnsZeroIfNoValue.Value)
                            {
                                this.CurrentValue = 0;
                                return;
                            }
                        }                       
                    }

                }
                else
                {
                    // If setting  "Use 0 if Value is missing for GetData" is on, none of these SetLastError and CurrentValue setting should take effect !!
                    if (BiExcelBase.Configuration.FormulaConfiguration.Instance.SAPGetDataReturnsZeroIfNoValue.Value)
                    {
                        this.CurrentValue = 0;
                        return;
                    }

                    // Without the zero setting, an unresolved dimension or member gives #VALUE!
                    // and records NoCellFound.
                    this.SetLastError(CrExceptionHelper.ApiErrorNumber.NoCellFound);
                    this.CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                }
            }
        }

        /// <summary>Init the data provider for this formula</summary>
        /// <returns>
        /// True if you can use the member
        /// </returns>
        protected bool InitDataProvider(out ICrDataProvider dataProvider)
        {
            // VerifyDp returns null on success; any other value is already the error to show, so
            // it is kept as the result.
            this.CurrentValue = this._dataProviderKey.VerifyDp(out dataProvider);
            if (this.CurrentValue != null)
            {
                this.SetLastError(CrExceptionHelper.ApiErrorNumber.ErrDSInvalid, this._dataProviderKey.DpKey);
                return false;
            }

            // A provider that exists but has no result set gives #N/A instead of the #VALUE! used
            // for unresolved members.
            if (!dataProvider.IsResultSetAvailable())
            {
                this.SetLastError(CrExceptionHelper.ApiErrorNumber.ErrNoResultAvailable, this._dataProviderKey.DpKey);
                this.CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrNA);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the dataCell, that is of current interest for this formula.
        /// </summary>
        public IRsDataCell GetCurrentDataCell()
        {
            return this._dataCell;
        }

        /// <summary>
        /// Init the all internal field of this Formula.
        /// </summary>
        /// <param name="dataProvider">the data provider</param>
        /// <param name="measureMember">the member for the measure</param>
        /// <param name="dimensions">the dimensions, key is the dimensionName the value is the member.</param>
        /// <param name="isDimensionMissing">
        /// true if there is a dimension, but the member can not resolved or the dim not part of the query.
        /// </param>
        internal bool InitInternalField(
            ICrDataProvider dataProvider,
            out ICharacteristicMember measureMember,
            out Dictionary<string, ICharacteristicMember> dimensions,
            out bool isDimensionMissing)
        {
            bool isOK = false;

            measureMember = null;
            dimensions = new Dictionary<string, ICharacteristicMember>();
            isDimensionMissing = false;

            CrResultSetCache cache = dataProvider.CrQueryView.GetCreateResultSetCache();

            // measure
            ICharacteristicMember currentMeasureMember;
            // A measure that cannot be resolved is left out of the dictionary, and no missing flag
            // is raised, so the lookup then runs without a measure restriction.
            currentMeasureMember = EaUdfGetMember.GetMemberFromCache(cache, cache.GetKeyFiguresStructure(), this._measureKey.StringValue, this._isOnlyClientSideValidation);
            if (currentMeasureMember != null)
            {
                measureMember = currentMeasureMember;
                dimensions.Add(cache.GetKeyFiguresStructure().getName(), measureMember);
            }

            // dimensions
            if (this._dimensionMembers.ArrayValue != null && this._dimensionMembers.ArrayValue.Length > 0)
            {
                List<object> pairs = this.PrepareDimensionList(this._dimensionMembers.ArrayValue, out isDimensionMissing, cache.IgnoreEscapingForSlashHashAndSlashDoubleHash);
                // The helper output is read as triples of dimension key, dimension text and
                // member. A count that is not a multiple of three returns false with the missing
                // flag cleared, so CalculateValue still looks up a cell using the measure alone.
                if (pairs.Count % 3 != 0)
                {
                    isDimensionMissing = false;
                    return false;
                }

                for (int i = 0, iEnd = pairs.Count; i < iEnd; i += 3)
                {
                    string dimensionKey = pairs[i] as string;
                    string dimensionText = pairs[i + 1] as string;
                    string memberKey = pairs[i + 2] as string;

                    // The third element of a triple may be a member that is already resolved
                    // rather than a key string; exactly one of memberKey and member is then
                    // non-null.
                    ICharacteristicMember member = pairs[i + 2] as ICharacteristicMember;

                    if (!string.IsNullOrEmpty(dimensionKey))
                    {
                        IQvCharacteristic dim = cache.GetDimensionByKey(dimensionKey);

                        if (dim == null)
                        {
                            // If no dimension matches the name as a key, it is looked up again as
                            // a display text.
                            dim = cache.GetDimensionByText(dimensionKey);
                        }

                        // A dimension counts as missing when it is unknown, has no member, or does
                        // not sit on a drill axis.
                        if (dim == null || (memberKey == null && member == null) || dim.getAxis().getAxisName().isDrillAxis() == false)
                        {
                            isDimensionMissing = true;
                        }
                        else
                        {
                            if (member == null)
                            {
                                member = EaUdfGetMember.GetMemberFromCache(cache, dim, memberKey, this._isOnlyClientSideValidation, dimensionText);
                            }

                            if (member != null)
                            {
                                // If the same dimension is given twice, the first member wins and
                                // later ones are ignored silently.
                                if (dimensions.ContainsKey(dim.getName()) == false)
                                {
                                    dimensions.Add(dim.getName(), member);
                                }
                            }
                            else
                            {
                                isDimensionMissing = true;
                            }
                        }
                    }
                }

                // isOK becomes true only when members were passed; a formula with just a measure
                // returns false, but CalculateValue ignores the return value.
                isOK = true;
            }

            return isOK;
        }

        private List<object> PrepareDimensionList(string[] parameters, out bool isDimensionMissing, bool ignoreEscapingForSlashHashAndSlashDoubleHash)
        {
            isDimensionMissing = false;

            GetDataParameterHelper helper = new GetDataParameterHelper(parameters, this);

            return helper.GetDimensionList(ignoreEscapingForSlashHashAndSlashDoubleHash);
        }

        #region IRangeResolver Members

        /// <inheritdoc />
        public ICharacteristicMember GetMemberFromRangeString(string rangeString)
        {
            IResolvedMemberSelection selection;
            // The cast assumes the selection is a resolved member selection; any other non-null
            // selection type throws InvalidCastException.
            selection = (IResolvedMemberSelection)EaUdfRetrieveData.GetSelectionFromRangeString(rangeString, this.GetModelWbApplication()?.FormulaManager);
            return selection?.GetMember();
        }

        #endregion IRangeResolver Members

    }
}

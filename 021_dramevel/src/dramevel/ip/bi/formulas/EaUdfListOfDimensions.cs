/*
 * Builds a spreadsheet array formula that lists the dimensions (characteristics) of a data source
 * or planning function, chosen by key. CalculateValue checks the parameters and resolves the key
 * to a data provider or, failing that, to a planning function usage. It takes the dimension list
 * from the query view's drill-down characteristics or from the planning function's selector. It
 * then narrows the list by a text search or by axis and turns it into a string grid of name, text
 * and, when a data provider exists, axis. On the first calculation that has a caller, it
 * subscribes to filter changes and model changes so that later changes fire a result-set-changed
 * event; Release removes those subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.constants;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.formulas
{
    [Serializable]
    public class EaUdfListOfDimensions : EaUdfBase
    {
        #region Private Members

        /// <summary>
        /// Keywords for the Search In and Search parameters; most checks compare them ignoring
        /// case, but the axis switch in AxisSearch matches the exact upper-case literals.
        /// </summary>
        private const string Rows = "ROWS";
        private const string Columns = "COLUMNS";
        private const string Filter = "FILTER";
        private const string All = "ALL";
        private const string TechnicalName = "TECHNICALNAME";
        private const string Description = "DESCRIPTION";
        private const string Axis = "AXIS";

        /// <summary>
        /// Key of the data source or planning function usage whose dimensions are listed.
        /// </summary>
        private EaDataProviderParameter _dpKey;
        /// <summary>
        /// Text to look for, or an axis keyword when Search In is AXIS.
        /// </summary>
        private EaStringParameter _search;
        /// <summary>
        /// Where to search: empty, TECHNICALNAME, DESCRIPTION or AXIS.
        /// </summary>
        private EaStringParameter _searchIn;

        /// <summary>
        /// Set after the CrFilter subscription so that repeated calculations add the handler only
        /// once; Release reads it to decide whether to unsubscribe.
        /// </summary>
        private bool _filterEventHandlerRegistered;
        /// <summary>
        /// Cached on the first calculation that has a caller; non-null means ModelChangedEvent is
        /// subscribed and Release must detach it.
        /// </summary>
        private CrPlanningObjectManager _planningObjectManager;

        #endregion

        #region Public

        public EaUdfListOfDimensions(string dpKey, string searchIn, string search)
      : base(FormulaNames.SAPListOfDimensions)
        {
            // The result spans several cells, so the formula is marked as an array formula.
            this.IsFormulaArray = true;
            this._dpKey = new EaDataProviderParameter();
            // Links the data provider parameter back to this formula.
            this._dpKey.SetUdfFunc((EaUdfBase)this);
            this._search = new EaStringParameter();
            this._searchIn = new EaStringParameter();
            this._planningObjectManager = (CrPlanningObjectManager)null;
            this.InitParameters(dpKey, searchIn, search);
        }

        #endregion

        #region Common
        private void InitParameters(string dpKey, string searchIn, string search)
        {
            // Null inputs become empty strings, so later IsNullOrEmpty and Equals calls on these
            // values never see null.
            this._dpKey.DpKey = string.IsNullOrEmpty(dpKey) ? "" : dpKey;
            this._search.StringValue = string.IsNullOrEmpty(search) ? "" : search;
            this._searchIn.StringValue = string.IsNullOrEmpty(searchIn) ? "" : searchIn;
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Two instances are equal only when their data source, search and Search In parameters all
        /// compare equal; any other object type is unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool equal = true;
            EaUdfListOfDimensions udfListOfDimensions;
            if ((udfListOfDimensions = obj as EaUdfListOfDimensions) != null)
            {
                // Each parameter pair must match for equality; a difference in any one of them
                // makes the result false.
                if (this._dpKey == null && udfListOfDimensions._dpKey != null)
                    equal = false;
                else if (!this._dpKey.Equals((object)udfListOfDimensions._dpKey))
                    equal = false;
                if (this._search == null && udfListOfDimensions._search != null)
                    equal = false;
                else if (!this._search.Equals((object)udfListOfDimensions._search))
                    equal = false;
                if (this._searchIn == null && udfListOfDimensions._searchIn != null)
                    equal = false;
                else if (!this._searchIn.Equals((object)udfListOfDimensions._searchIn))
                    equal = false;
            }
            else
                equal = false;
            return equal;
        }

        public override int GetHashCode()
        {
            // Hashes only the formula name, so equal instances always share a hash code.
            return this.FormulaName.GetHashCode();
        }

        public override void CalculateValue()
        {
            // Resets the value first, so every early return below leaves the value that InitValue
            // sets, unless an error value is assigned.
            InitValue();
            // An invalid data source key or Search In value yields a spreadsheet value error after
            // EvaluateParameters has recorded the reason.
            if (!this.EvaluateParameters())
            {
                this.CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                return;
            }
            CrPlanningFunctionUsage functionUsage = (CrPlanningFunctionUsage)null;
            ICrDataProvider dataProvider;
            // VerifyDp outputs the provider; when it leaves a non-null value, the key is looked up
            // below as a planning function usage instead, and a failed lookup records a not-found
            // error.
            this.CurrentValue = this._dpKey.VerifyDp(out dataProvider);
            // Model change notifications are wired only once and only when a caller exists.
            if (this._planningObjectManager == null && this.LatestCaller != null)
            {
                this._planningObjectManager = (GetModelWbApplication() as ModelApplicationBase).PlanningObjectManager;
                this._planningObjectManager.ModelChangedEvent += new CommonEventHandler(ModelChangedEvent);
            }
            if (this.CurrentValue != null)
            {
                functionUsage =((ModelApplicationBase)GetModelWbApplication()).PlanningObjectManager.GetPlanObject(_dpKey.DpKey) as CrPlanningFunctionUsage;
                if (functionUsage == null)
                {
                    SetLastError(CrExceptionHelper.ApiErrorNumber.PlanningObjectNotFound, this._dpKey.DpKey);
                    return;
                }
            }
            // Filter notifications matter only for a data provider, whose axis column depends on
            // filters.
            if (dataProvider != null && !_filterEventHandlerRegistered && LatestCaller != null)
            {
                CrFilter.Instance.FilterChanged += new CrFilter.FilterChangedEventHandler(FilterChanged);
                _filterEventHandlerRegistered = true;
            }
            IUnmodifiableList dimensionList = (IUnmodifiableList)null;
            object[] objArray = (object[])null;
            if (functionUsage != null)
            {
                // The usage exists, but its planning object is not ready yet, so no dimensions can
                // be read.
                if (functionUsage.PlanningObject == null)
                {
                    SetLastError(CrExceptionHelper.ApiErrorNumber.ErrPoNotReady, this._dpKey.DpKey);
                    return;
                }
                // A usage whose planning object is not a CrPlanningFunction leaves dimensionList
                // null, and the result stays at its initial value.
                if (functionUsage.PlanningObject is CrPlanningFunction planningFunction)
                    dimensionList = planningFunction.BicsPlanningFunction.getSelector().getCharacteristicsExt();
            }
            else
                dimensionList = dataProvider.CrQueryView.QueryView.getCharacteristicsForDrillDown();
            // Picks one narrowing: Search "cust" with Search In empty runs ContainsSearch; Search
            // In AXIS with Search ROWS runs AxisSearch; Search In AXIS with Search ALL, or an
            // empty Search outside AXIS, keeps the whole list.
            if (!string.IsNullOrEmpty(this._search.StringValue) && !this._searchIn.StringValue.Equals(Axis, StringComparison.InvariantCultureIgnoreCase))
            {
                List<object> stringList = this.ContainsSearch(dimensionList);
                // No match gives the initial value rather than an error.
                if (stringList.Count == 0)
                {
                    this.InitValue();
                    return;
                }
                objArray = stringList.ToArray();
            }
            else if (dataProvider != null && this._searchIn.StringValue.Equals(Axis, StringComparison.InvariantCultureIgnoreCase) && !this._search.StringValue.Equals(All, StringComparison.InvariantCultureIgnoreCase))
            {
                // Axis narrowing needs a data provider; for a planning function the AXIS case
                // falls through to the full list below.
                objArray = this.AxisSearch(dataProvider, dimensionList);
                if (objArray == null || objArray.Length == 0)
                {
                    this.InitValue();
                    return;
                }
            }
            else if (dimensionList != null && !dimensionList.isEmpty())
                objArray = (object[])dimensionList.toArray();
            // Reached with null when the dimension list was null or empty.
            if (objArray == null)
            {
                this.InitValue();
                return;
            }
            // The axis column exists only for a data provider: four dimensions with a provider
            // give a 3 by 4 grid, and without one a 2 by 4 grid.
            int columnCount = dataProvider != null ? 3 : 2;
            this.CurrentValue = (object)this.GetDimensionArray(dataProvider, objArray, columnCount);
            this.ValueType = CreValueType.Array;
            // Width is the column count and height is the number of dimensions, matching the
            // array's first and second indices.
            this.ResultSize = new Size?(new Size(columnCount, objArray.Length));
        }

        /// <summary>
        /// For Search In AXIS, ROWS, COLUMNS and FILTER replace the list with that axis's
        /// characteristics, and ALL keeps the list passed in; any other Search text records an
        /// invalid-parameter error and returns null. Outside AXIS, the passed list is returned as
        /// an array, or null if it is empty.
        /// </summary>
        private object[] AxisSearch(ICrDataProvider dataProvider, IUnmodifiableList dimensions)
        {
            object[] objArray = (object[])null;
            if (this._searchIn.StringValue.Equals(Axis, StringComparison.InvariantCultureIgnoreCase))
            {
                switch (this._search.StringValue)
                {
                    case "ROWS":
                        dimensions = dataProvider.CrQueryView.QueryView.getRowsAxis().getCharacteristics();
                        break;
                    case "COLUMNS":
                        dimensions = dataProvider.CrQueryView.QueryView.getColumnsAxis().getCharacteristics();
                        break;
                    case "FILTER":
                        dimensions = dataProvider.CrQueryView.QueryView.getFreeAxis().getCharacteristics();
                        // FILTER keeps only free-axis characteristics that IsInFilter reports as
                        // filtered, not the whole free axis.
                        ModifiableList modifiableList = new ModifiableList();
                        for (int index = 0; index < dimensions.size(); ++index)
                        {
                            if (this.IsInFilter((IQvCharacteristic)dimensions.get(index)))
                                ((AbstractCollection)modifiableList).add((object)dimensions.get(index));
                        }
                        // Clearing the list stops the conversion below from replacing the filtered
                        // subset with the full free axis; when nothing is filtered, the result is
                        // null.
                        dimensions = (IUnmodifiableList)null;
                        if (!((AbstractCollection)modifiableList).isEmpty())
                        {
                            objArray = ((AbstractCollection)modifiableList).toArray();
                            break;
                        }
                        break;
                    case "ALL":
                        break;
                    default:
                        SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Search In", this._searchIn.StringValue);
                        return (object[])null;
                }
                if (objArray == null && dimensions != null && !dimensions.isEmpty())
                    objArray = (object[])dimensions.toArray();
            }
            else if (dimensions != null && !dimensions.isEmpty())
                objArray = (object[])dimensions.toArray();
            return objArray;
        }

        private string[,] GetDimensionArray(
          ICrDataProvider dataProvider,
          object[] flatDimensionArr,
          int columnCount)
        {
            // The first index is the column (0 name, 1 text, 2 axis) and the second is the
            // dimension's position in flatDimensionArr.
            string[,] dimensionArray = new string[columnCount, flatDimensionArr.Length];
            for (int index = 0; index < flatDimensionArr.Length; ++index)
            {
                ICharacteristic characteristic = (ICharacteristic)flatDimensionArr[index];
                dimensionArray[0, index] = characteristic.getName();
                IMdStructure planUnit = characteristic as IMdStructure;
                // A structure that contains key figures shows the localized Measures label instead
                // of its own text.
                dimensionArray[1, index] = !(planUnit != null) || !((IStructureWithKeyFigureCheck)planUnit).containsKeyfigures() ? characteristic.getText() : CoLanguageOptions.GetLocalizedText("lbl.Measures", "Measures");
                if (columnCount == 3)
                {
                    // A free-axis dimension shows FILTER only when it is actually filtered and an
                    // empty string otherwise; dimensions on other axes show the axis name
                    // constant's name. Non-query-view characteristics leave this cell null.
                    if (characteristic is IQvCharacteristic qvCharacteristic)
                        dimensionArray[2, index] = qvCharacteristic.getAxis() == dataProvider.CrQueryView.QueryView.getFreeAxis() ? (!this.IsInFilter(qvCharacteristic) ? "" : "FILTER") : ((Constant)qvCharacteristic.getAxis().getAxisName()).getName();
                }
            }
            return dimensionArray;
        }

        private void FilterChanged()
        {
            // Any filter change can alter the FILTER entries, so the result set is re-fired.
            this.FireResultSetChangedEvent();
        }

        public override void Release()
        {
            if (this._filterEventHandlerRegistered)
                CrFilter.Instance.FilterChanged -= new CrFilter.FilterChangedEventHandler(FilterChanged);
            if (this._planningObjectManager != null)
            {
                this._planningObjectManager.ModelChangedEvent -= new CommonEventHandler(ModelChangedEvent);
                // Cleared so that a later calculation can subscribe again.
                this._planningObjectManager = (CrPlanningObjectManager)null;
            }
            base.Release();
        }

        /// <summary>
        /// Re-fires the result when a planning function usage with this key changes, or when any
        /// Key property is renamed from or to this key.
        /// </summary>
        private void ModelChangedEvent(CoEventArgs eventArgs)
        {
            if (eventArgs == null)
                return;
            switch (eventArgs)
            {
                case CrPlanningObjectManager.EventArgs planningEventArgs:
                    if (planningEventArgs.PlanObject is CrPlanningFunctionUsage planObject && this._dpKey.DpKey.Equals(((CrModelBase)planObject).Key.StringValue))
                    {
                        FireResultSetChangedEvent();
                        break;
                    }
                    break;
                case CoPropertyBase.EventArgs propertyEventArgs:
                    if (!(propertyEventArgs.Property.Name == "Key"))
                        break;
                    CoPropertyBase.EventArgs keyEventArgs = propertyEventArgs;
                    // For example, if this formula holds DP_1 and a key changes from DP_1 to DP_2,
                    // OldValue matches and the result is re-fired; a rename between two other keys
                    // is ignored.
                    if (!keyEventArgs.OldValue.Equals((object)this._dpKey.DpKey) && !keyEventArgs.Property.Value.Equals((object)this._dpKey.DpKey))
                        break;
                    FireResultSetChangedEvent();
                    break;
            }
        }

        #endregion

        #region Helper functions

        /// <summary>
        /// The data source key must be non-empty, and Search In must be empty, TECHNICALNAME,
        /// DESCRIPTION or AXIS, ignoring case; otherwise an error naming the parameter is recorded.
        /// </summary>
        private bool EvaluateParameters()
        {
            if (string.IsNullOrEmpty(this._dpKey.DpKey))
            {
                this.SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Data Source");
                return false;
            }
            if (string.IsNullOrEmpty(this._searchIn.StringValue) || this._searchIn.StringValue.Equals(TechnicalName, StringComparison.InvariantCultureIgnoreCase) || (this._searchIn.StringValue.Equals(Description, StringComparison.InvariantCultureIgnoreCase) || this._searchIn.StringValue.Equals(Axis, StringComparison.InvariantCultureIgnoreCase)))
                return true;
            SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Search In", this._searchIn.StringValue);
            return false;
        }

        /// <summary>
        /// The dimensions whose technical name (Search In TECHNICALNAME) or description (Search In
        /// DESCRIPTION) contains the search text, ignoring case; an empty Search In looks at both.
        /// </summary>
        private List<object> ContainsSearch(IUnmodifiableList dimensions)
        {
            var result = new List<object>();
            if (dimensions == null)
                return result;
            // An empty Search In turns on both name and text matching.
            bool searchName = string.IsNullOrEmpty(this._searchIn.StringValue) || this._searchIn.StringValue.Equals(TechnicalName, StringComparison.InvariantCultureIgnoreCase);
            bool searchText = string.IsNullOrEmpty(this._searchIn.StringValue) || this._searchIn.StringValue.Equals(Description, StringComparison.InvariantCultureIgnoreCase);
            string search = this._search.StringValue;
            for (int index = 0; index < dimensions.size(); ++index)
            {
                // Entries that are not characteristics are skipped.
                if (!(dimensions.get(index) is ICharacteristic characteristic))
                    continue;
                // Null names or texts become empty strings so that IndexOf can run; for example,
                // search "mat" matches the name 0MATERIAL ignoring case.
                string name = characteristic.getName() ?? "";
                string text = characteristic.getText() ?? "";
                if ((searchName && name.IndexOf(search, StringComparison.InvariantCultureIgnoreCase) >= 0) ||
                    (searchText && text.IndexOf(search, StringComparison.InvariantCultureIgnoreCase) >= 0))
                {
                    result.Add(characteristic);
                }
            }
            return result;
        }

        /// <summary>
        /// A dimension counts as filtered only if it sits on the free axis, supports selection
        /// state and has selection components, or if the free axis's filter custom parameters
        /// contain it according to CrFilter.ExistsParameter.
        /// </summary>
        private bool IsInFilter(IQvCharacteristic dimension)
        {
            if (dimension == null)
                return false;
            // Dimensions on rows or columns never count as filtered here.
            if (dimension.getAxis() != ((IQvContext)dimension).getQueryView().getFreeAxis())
                return false;
            if (!dimension.supportsSelectionState())
                return false;
            IComponentList selectionState = dimension.getSelectionState();
            if (selectionState == null)
                return false;
            IModifiableList components = selectionState.getComponents();
            if (components != null && !components.isEmpty())
                return true;
            return CrFilter.ExistsParameter(dimension.getAxis().getCustomParameters("dramevel.ip.bi.bics.office.navigation.filter"), dimension);
        }

        #endregion
    }
}

/*
 * Lists workbook objects of one chosen kind as an array formula: data sources, crosstabs, planning
 * functions or sequences, or the custom application contexts of BW connections, optionally
 * narrowed by a substring search. CalculateValue validates the three string arguments, then
 * dispatches on the object type to one Calculate method. That method gathers matching objects from
 * a workbook manager and writes a two-dimensional string array into CurrentValue, along with
 * ResultSize. On the first calculation that has a caller, ModelChangedEvent is subscribed to the
 * workbook and to each manager read. The handler drops irrelevant events and otherwise fires a
 * result-set change. Release detaches every one of those subscriptions.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.items;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.views;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace dramevel.ip.bi.formulas
{
    [Serializable]
    public class EaUdfListOf : EaUdfBase
    {
        #region Private members

        /// <summary>
        /// Object-type keywords accepted as the first argument. Every comparison against them
        /// ignores case, so "datasources" and "DataSources" both select the data source listing.
        /// </summary>
        private const String mcDataSources = "DATASOURCES";
        private const String mcCrosstabs = "CROSSTABS";
        private const String mcPlanningFunctions = "PLANNINGFUNCTIONS";
        private const String mcPlanningSequences = "PLANNINGSEQUENCES";
        private const String mcCustApplicationContext = "CUSTOMAPPLCONTEXT";
        /// <summary>
        /// Accepted search-in values. Only DESCRIPTION changes behaviour: each listing treats any
        /// other value, including an empty one, as a search by key.
        /// </summary>
        private const String mcAlias = "ALIAS";
        private const String mcDescription = "DESCRIPTION";

        /// <summary>
        /// Upper bound on characters per output string when a custom application context is split;
        /// longer contexts are emitted as several rows.
        /// </summary>
        private const int mcMaxStrLen = 32767;

        private EaStringParameter mObjectType;
        private EaStringParameter mSearch;
        private EaStringParameter mSearchIn;
        /// <summary>
        /// Sources this formula has subscribed to. Each stays null until the first calculation with
        /// a caller needs it. A non-null value prevents a second subscription, gates the event
        /// filter in ModelChangedEvent and tells Release what to detach.
        /// </summary>
        private CrDataProviderManager mDataProviderManager;
        private CrPlanningObjectManager mPlanningObjectManager;
        private CrItemManager mItemManager;
        private EaModelWbApplication mWbApp;

        #endregion

        #region Constructor

        public EaUdfListOf(String iObjectType, String iSearch, String iSearchIn) : base(FormulaNames.SAPListOf)
        {
            // The result spills over a range rather than one cell, so every listing that assigns
            // an array also sets ResultSize to match it.
            IsFormulaArray = true;
            mObjectType = new EaStringParameter();
            mSearch = new EaStringParameter();
            mSearchIn = new EaStringParameter();

            mDataProviderManager = null;
            mPlanningObjectManager = null;
            mItemManager = null;
            mWbApp = null;

            InitParameters(iObjectType, iSearch, iSearchIn);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Normalises null or empty arguments to "" so the rest of the class can test with
        /// Equals("") and IsNullOrEmpty without meeting a null StringValue.
        /// </summary>
        private void InitParameters(String iObjectType, String iSearch, String iSearchIn)
        {
            if (String.IsNullOrEmpty(iObjectType))
            {
                mObjectType.StringValue = "";
            }
            else
            {
                mObjectType.StringValue = iObjectType;
            }

            if (String.IsNullOrEmpty(iSearch))
            {
                mSearch.StringValue = "";
            }
            else
            {
                mSearch.StringValue = iSearch;
            }

            if (String.IsNullOrEmpty(iSearchIn))
            {
                mSearchIn.StringValue = "";
            }
            else {
                mSearchIn.StringValue = iSearchIn;
            }
        }

		/// <summary>
		/// Two instances are equal when all three parameter objects compare equal. FormulaName and
		/// the subscribed managers take no part, so equality depends only on the arguments given to
		/// the constructor.
		/// </summary>
		public override bool Equals(object obj)
		{
            bool eqParams = true;

			if (obj is EaUdfListOf) {

                EaUdfListOf iOb = (EaUdfListOf)obj;

                //compare parameter objects
                if (mObjectType == null && iOb.mObjectType != null) {
                    eqParams = false;
                }
                else if (!(this.mObjectType.Equals(iOb.mObjectType))) {
                    eqParams = false;
                }
                if (mSearch == null && iOb.mSearch != null) {
                    eqParams = false;
                }
                else if (!(this.mSearch.Equals(iOb.mSearch)))   {
                    eqParams = false;
                }
                if (mSearchIn == null && iOb.mSearchIn != null) {
                    eqParams = false;
                }
                else if (!(this.mSearchIn.Equals(iOb.mSearchIn)))
                {
                    eqParams = false;
                }
			}
			else { 
				eqParams=false;
            }

            return eqParams;
        }

        /// <summary>
        /// The hash uses only FormulaName, so instances with different arguments can share a hash
        /// and Equals alone tells them apart; equal instances still get equal hashes.
        /// </summary>
        public override int GetHashCode()
		{
            return FormulaName.GetHashCode();
        }

        public override void CalculateValue()
        {
            // InitValue runs before validation, so a path below that assigns no CurrentValue (such
            // as finding no custom contexts) ends with whatever InitValue left.
            InitValue();
            if (!EvaluateParameters())
            {
                // Validation failures surface as an error value in the cell; the specific reason
                // was already recorded through SetLastError inside EvaluateParameters.
                CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                return;
            }

            // Get the Excel object
            EaModelWbApplication iWorkbook = GetModelWbApplication();

            // The workbook subscription is made once, on the first calculation that has a caller,
            // and for every object type. Calls without a caller still compute a result but
            // register nothing.
            if (mWbApp == null && LatestCaller != null)
            {
                mWbApp = iWorkbook;
                mWbApp.ModelChangedEvent += new CommonEventHandler(ModelChangedEvent);
            }

            // These branches mirror the keyword checks in EvaluateParameters, so exactly one of
            // them runs. Both planning keywords go to one method, which reads the type again.
            if (mObjectType.StringValue.Equals(mcDataSources, StringComparison.InvariantCultureIgnoreCase))
            {
                CalculateDataSources(iWorkbook);
            }
            else if (mObjectType.StringValue.Equals(mcCrosstabs, StringComparison.InvariantCultureIgnoreCase))
            {
                CalculateCrosstabs(iWorkbook);
            }
            else if (mObjectType.StringValue.Equals(mcPlanningFunctions, StringComparison.InvariantCultureIgnoreCase) ||
                    mObjectType.StringValue.Equals(mcPlanningSequences, StringComparison.InvariantCultureIgnoreCase))
            {
                CalculatePlanningObjects(iWorkbook);
            }
            else if (mObjectType.StringValue.Equals(mcCustApplicationContext, StringComparison.InvariantCultureIgnoreCase))
            {
                CalculateCustomApplicationContexts(iWorkbook);
            }
        }

        private void CalculateDataSources(EaModelWbApplication iWorkbook)
        {
            // The manager is read from the workbook on every calculation, while the field only
            // remembers which instance carries the subscription.
            CrDataProviderManager iDataProviderManager = iWorkbook.DataProviderManager;

            // UDFs can have more than one caller, so checking there is only one caller is incorrect.

            if (mDataProviderManager == null && LatestCaller != null)
            {
                mDataProviderManager = iDataProviderManager;

                // Changes to the Data Source Manager cause formulas to recalc
                mDataProviderManager.ModelChangedEvent += ModelChangedEvent;
            }

            // A data source is a candidate when it has a DataSourceInfo whose Type is not
            // "Filter". With an empty search every candidate is kept; otherwise its key or
            // description must contain the search text.
            List<ICrDataProvider> iAllDsList = new List<ICrDataProvider>();
            for (int i = 0; i < iDataProviderManager.Count; i++)
            {
                ICrDataProvider iDs = iDataProviderManager.GetDataProviderByIndex(i);
                if (iDs != null && iDs.DataSourceInfo != null && iDs.DataSourceInfo.Type != "Filter")
                {
                    if (mSearch.StringValue.Equals(""))
                    {
                        // every DS shall be returned
                        iAllDsList.Add(iDs);
                    }
                    else
                    {
                        // a search filter was specified so only specific DSs shall be returned
                        String iSearchIn = "";
                        // Only an explicit DESCRIPTION searches the description; ALIAS and an
                        // empty search-in both use the key. For example, search "Q1" with
                        // search-in "" keeps a source keyed "DS_Q1" whatever its description says.
                        if (mSearchIn.StringValue.Equals(mcDescription, StringComparison.InvariantCultureIgnoreCase))
                        {
                            iSearchIn = iDs.GetDescription();
                        } else
                        {
                            // ALIAS is default -> important for backward compatibility
                            iSearchIn = iDs.Key.StringValue;
                        }

                        if (SearchByFilter(iSearchIn, mSearch.StringValue))
                        {
                            iAllDsList.Add(iDs);
                        }
                    }
                }
            }

            // An empty listing still yields a one-by-one result holding "", so the formula fills a
            // single empty cell rather than reporting an error.
            if (iAllDsList.Count == 0)
            {
                CurrentValue = "";
                ValueType = CreValueType.Array;
                ResultSize = new Size(1, 1);
                return;
            }

            // The first index selects the field and the second the object, matching Size(width 2,
            // height Count). Three matching sources give width 2 and height 3, with keys at index
            // 0 and descriptions at index 1.
            String[,] iAllDsArr = new String[2, iAllDsList.Count];
            for (int i = 0; i < iAllDsList.Count; i++)
            {
                iAllDsArr[0, i] = iAllDsList[i].Key.StringValue;
                iAllDsArr[1, i] = iAllDsList[i].GetDescription();
            }

            CurrentValue = iAllDsArr;
            ValueType = CreValueType.Array;
            ResultSize = new Size(2, iAllDsList.Count);
        }

        private void CalculateCrosstabs(EaModelWbApplication iWorkbook)
        {
            // Crosstabs depend on both the items and the data providers, because each row reports
            // its grid's data provider key, so both managers get subscribed.
            EaItemManager iItemManager = iWorkbook.ItemManager;

            // UDFs can have more than one caller, so checking there is only one caller is incorrect.

            if (mItemManager == null && LatestCaller != null) {
                mItemManager = iItemManager;

                // Changes to the Items cause formulas to recalc
                mItemManager.ModelChangedEvent += ModelChangedEvent;
            }

            if (mDataProviderManager == null && LatestCaller != null) {
                mDataProviderManager = iWorkbook.DataProviderManager;

                // Changes to the Data Source Manager cause formulas to recalc
                mDataProviderManager.ModelChangedEvent += ModelChangedEvent;
            }

            List<EaItemGrid> iItems = new List<EaItemGrid>();
            // Only entries that are EaItemGrid count as crosstabs; other item kinds are skipped.
            // The search rule is the same as for data sources, applied to the grid's Key or
            // Description.
            foreach (KeyValuePair<String, CrModelItem> vItem in iItemManager.Items)
            {
                if (vItem.Value is EaItemGrid)
                {
                    if (mSearch.StringValue.Equals(""))
                    {
                        // every Crosstab shall be returned
                        iItems.Add((EaItemGrid)vItem.Value);
                    }
                    else
                    {
                        String iSearchIn = "";
                        if (mSearchIn.StringValue.Equals(mcDescription, StringComparison.InvariantCultureIgnoreCase))
                        {
                            iSearchIn = ((EaItemGrid)vItem.Value).Description.StringValue;
                        } else
                        {
                            // ALIAS is default -> important for backward compatibility
                            iSearchIn = ((EaItemGrid)vItem.Value).Key.StringValue;
                        }

                        if (SearchByFilter(iSearchIn, mSearch.StringValue))
                        {
                            iItems.Add((EaItemGrid)vItem.Value);
                        }
                    }
                }
            }

            // With no matching grid the value goes back through InitValue, unlike the one-cell ""
            // array used by the data source and planning listings.
            if (iItems.Count == 0) {
                InitValue();
                return;
            }

            // Three fields per grid (key, description and data provider key) give a result of
            // width 3 and one entry per grid.
            String[,] iAllItemsArr = new String[3, iItems.Count];
            for (int i = 0; i < iItems.Count; i++) {
                iAllItemsArr[0, i] = iItems[i].Key.StringValue;
                iAllItemsArr[1, i] = iItems[i].Description.StringValue;
                iAllItemsArr[2, i] = iItems[i].DataProvider.Key.StringValue;
            }

            CurrentValue = iAllItemsArr;
            ResultSize = new Size(3, iItems.Count);
        }

        private void CalculatePlanningObjects(EaModelWbApplication iWorkbook)
        {
            // Any type other than PLANNINGSEQUENCES counts as functions here. This holds because
            // CalculateValue sends only the two planning keywords to this method.
            bool iGetFunctions = true;
            if (mObjectType.StringValue.Equals(mcPlanningSequences, StringComparison.InvariantCultureIgnoreCase))
            {
                iGetFunctions = false;
            }

            CrPlanningObjectManager iPlanningObjectManagerManager = iWorkbook.PlanningObjectManager;

            // UDFs can have more than one caller, so checking there is only one caller is incorrect.

            if (mPlanningObjectManager == null && LatestCaller != null) {
                mPlanningObjectManager = iPlanningObjectManagerManager;

                // Changes to the Planning Object Manager cause formulas to recalc
                mPlanningObjectManager.ModelChangedEvent += ModelChangedEvent;
            }

            List<CrPlanningObjectUsage> iAllPlanObjectList = new List<CrPlanningObjectUsage>();
            for (int i = 0; i < iPlanningObjectManagerManager.Count; i++)
            {
                CrPlanningObjectUsage iPlanObject = iPlanningObjectManagerManager.GetPlanObjectByIndex(i);
                // Each usage's runtime type decides membership, so a usage that is neither a
                // function usage nor a sequence usage is never listed.
                if ((iGetFunctions && iPlanObject is CrPlanningFunctionUsage) ||
                    (!iGetFunctions && iPlanObject is CrPlanningSequenceUsage))
                {
                    if (mSearch.StringValue.Equals(""))
                    {
                        // every Planning Object shall be returned
                        iAllPlanObjectList.Add(iPlanObject);
                    }
                    else
                    {
                        // a search filter was specified so only specific Planning Objects shall be returned
                        String iSearchIn = "";
                        if (mSearchIn.StringValue.Equals(mcDescription, StringComparison.InvariantCultureIgnoreCase))
                        {
                            // A description search on planning objects uses GetText, the same text
                            // later written as the second field.
                            iSearchIn = iPlanObject.GetText();
                        } else
                        {
                            // ALIAS is default -> important for backward compatibility
                            iSearchIn = iPlanObject.Key.StringValue;
                        }

                        if (SearchByFilter(iSearchIn, mSearch.StringValue))
                        {
                            iAllPlanObjectList.Add(iPlanObject);
                        }
                    }
                }
            }

            // Same one-cell empty result as the data source listing when nothing matches.
            if (iAllPlanObjectList.Count == 0)
            {
                CurrentValue = "";
                ValueType = CreValueType.Array;
                ResultSize = new Size(1, 1);
                return;
            }

            String[,] iAllPlanObjectArr = new String[2, iAllPlanObjectList.Count];
            for (int i = 0; i < iAllPlanObjectList.Count; i++)
            {
                iAllPlanObjectArr[0, i] = iAllPlanObjectList[i].Key.StringValue;
                iAllPlanObjectArr[1, i] = iAllPlanObjectList[i].GetText();
            }

            CurrentValue = iAllPlanObjectArr;
            ResultSize = new Size(2, iAllPlanObjectList.Count);
        }

        /// <summary>
        /// Collects each distinct BW connection of the workbook that has a non-empty custom
        /// context, then emits one row per chunk of that context.
        /// </summary>
        private void CalculateCustomApplicationContexts(EaModelWbApplication iWorkbook) {
           List<CrBwConnection> iConnections = new List<CrBwConnection>();

            // Non-BW system infos are skipped. The connection is looked up by alias in the
            // session's connection manager, and List.Contains keeps a connection reached through
            // two infos from being listed twice.
            foreach (ISystemInfo iSystemInfo in iWorkbook.GetConnectionInfos()) {
                if (iSystemInfo is IBwSystemInfo)
                {
                    CrBwConnection iConnection = EaSession.Instance.ConnectionManager.GetConnection(iSystemInfo.Alias) as CrBwConnection;

                    if (iConnection != null && !string.IsNullOrEmpty(iConnection.CustomContext) && !iConnections.Contains(iConnection))
                    {
                        iConnections.Add(iConnection);
                    }
                }
            }

            List<String[]> iCustomContextList = new List<String[]>();
            foreach (CrBwConnection BwConn in iConnections)
            {
                String iCustomApplicationContextString = BwConn.CustomContext;
                // Each context is cut into chunks of at most mcMaxStrLen characters, with the
                // chunk number j as the second field. A 70000-character context gives chunks 0, 1
                // and 2 of 32767, 32767 and 4466 characters; Math.Min keeps the last Substring
                // inside the string.
                int iLength = iCustomApplicationContextString.Length;
                int i = 0; //position in the custom application context string
                int j = 0; //current chunk number
                while (i < iLength) {
                    int iChunkLength = Math.Min(mcMaxStrLen, iLength - i);
                    String[] oneRow = {BwConn.BwSystemInfo.SystemId, j.ToString(), iCustomApplicationContextString.Substring(i, iChunkLength)};

                    iCustomContextList.Add(oneRow);
                    // Stepping by the full maximum rather than iChunkLength works because only the
                    // final chunk can be shorter, and the loop ends right after it.
                    i = i + mcMaxStrLen;
                    j++;
                }
            }
            // Every row holds the same three fields (system id, chunk number and text), so the
            // first row's length gives the width. With no contexts nothing is assigned here and
            // the value stays as InitValue left it.
            if (iCustomContextList.Count > 0)
            {
                String[,] iExcelOuput = new String[iCustomContextList[0].Length, iCustomContextList.Count];
                for (int i = 0; i < iCustomContextList.Count; i++)
                {
                    for (int oSize = 0; oSize < iCustomContextList[0].Length; oSize++)
                    {
                        iExcelOuput[oSize, i] = iCustomContextList[i][oSize];
                    }
                }
                CurrentValue = iExcelOuput;
                ValueType = CreValueType.Array;
                ResultSize = new Size(iCustomContextList[0].Length, iCustomContextList.Count);
            }
        }

        /// <summary>
        /// Unsubscribes the handler from each held source and clears its field, so a later
        /// CalculateValue with a caller would subscribe again; base.Release runs last.
        /// </summary>
        public override void Release()
        {
            if (mDataProviderManager != null)
            {
                mDataProviderManager.ModelChangedEvent -= ModelChangedEvent;
                mDataProviderManager = null;
            }

            if (mPlanningObjectManager != null)
            {
                mPlanningObjectManager.ModelChangedEvent -= ModelChangedEvent;
                mPlanningObjectManager = null;
            }

            if (mItemManager != null)
            {
                mItemManager.ModelChangedEvent -= ModelChangedEvent;
                mItemManager = null;
            }

            if (mWbApp != null)
            {
                mWbApp.ModelChangedEvent -= ModelChangedEvent;
                mWbApp = null;
            }

            base.Release();
        }

        /// <summary>
        /// Events from every subscribed source arrive here. The condition below names those to
        /// ignore, and any other event fires a result-set change so the formula is recalculated.
        /// </summary>
        private void ModelChangedEvent(CoEventArgs iEventArgs)
        {
            // A null argument is dropped because every test below needs the event data to decide
            // relevance.
            if (iEventArgs == null)
            {
                // we need eventArgs to handle the event (also during deserialization)
                return;
            }

            // Ignored events are: query view events while data providers are subscribed, item
            // events while items are subscribed, property changes other than Key or Description
            // while items are subscribed, and workbook property changes other than
            // IsCurrentlyCleaning. Renaming or redescribing a non-workbook property, or
            // IsCurrentlyCleaning changing, therefore triggers recalculation.
            if ((mDataProviderManager != null && iEventArgs is CrQueryView.EventArgs) ||
                (mItemManager != null && iEventArgs is EaItemEvents.EventArgs) ||
                (mItemManager != null && iEventArgs is CoPropertyBase.EventArgs && ((CoPropertyBase.EventArgs)iEventArgs).Property.Name != "Key" && ((CoPropertyBase.EventArgs)iEventArgs).Property.Name != "Description") ||
                (iEventArgs is CoPropertyBase.EventArgs) && ((CoPropertyBase.EventArgs)iEventArgs).Property.Owner is EaModelWbApplication && ((CoPropertyBase.EventArgs)iEventArgs).Property.Name != "IsCurrentlyCleaning")
            {
                // we need to eliminate irrelevant events to avoid unwanted recalculation, e.g. progress events
                return;
            }
            else
            {
                FireResultSetChangedEvent();
            }
        }

        /// <summary>
        /// The object type must be one of the five keywords, and search-in may be empty, ALIAS or
        /// DESCRIPTION, both compared without case; the search text itself is never checked.
        /// Returns false after recording the first problem found.
        /// </summary>
        private bool EvaluateParameters()
        {
            if (String.IsNullOrEmpty(mObjectType.StringValue))
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Object Type");
                return false;
            }

            if (!mObjectType.StringValue.Equals(mcDataSources, StringComparison.InvariantCultureIgnoreCase) &&
                !mObjectType.StringValue.Equals(mcCrosstabs, StringComparison.InvariantCultureIgnoreCase) &&
                !mObjectType.StringValue.Equals(mcPlanningFunctions, StringComparison.InvariantCultureIgnoreCase) &&
                !mObjectType.StringValue.Equals(mcPlanningSequences, StringComparison.InvariantCultureIgnoreCase) &&
                !mObjectType.StringValue.Equals(mcCustApplicationContext, StringComparison.InvariantCultureIgnoreCase))
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Object Type", mObjectType.StringValue);
                return false;
            }

            if (!String.IsNullOrEmpty(mSearchIn.StringValue) &&
                !mSearchIn.StringValue.Equals(mcAlias, StringComparison.InvariantCultureIgnoreCase) &&
                !mSearchIn.StringValue.Equals(mcDescription, StringComparison.InvariantCultureIgnoreCase))
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Search in", mSearchIn.StringValue);
                return false;
            }

            return true;
        }

        /// <summary>
        /// String.Contains is an ordinal, case-sensitive substring test, so "q1" does not match
        /// "DS_Q1". An empty filter would match everything, but the listings handle empty searches
        /// before calling this.
        /// </summary>
        public static bool SearchByFilter(String iSearchString, String iFilter)
        {
            return iSearchString.Contains(iFilter);
        }

        #endregion
    }
}

/*
 * Wraps a BICS query view for the core layer, listening for its result-set-changed and
 * variables-submitted events and turning them into a QueryViewChangedEvent for its own
 * subscribers. Assigning BicsObject registers those listeners, and Release unregisters them and,
 * unless told to keep it, hands the query view back to the data provider's BICS application.
 * Characteristic and axis wrappers are built through the session's BICS factory and cached in
 * dictionaries. Every incoming event clears the axis cache, the result-set state and the
 * result-set cache before subscribers are told, so they rebuild from current data. Sign and zero
 * presentation are mirrored as property objects: BicsToProperties copies them from the query view,
 * and property change events write them back.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.models.properties;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.core.Interfaces;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.pioneer.core.Connections.BusinessWarehouse;
using dramevel.ip.bi.pioneer.core.Connections.Interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;

namespace dramevel.ip.bi.pioneer.core.models
{
    /// <summary>
    /// Gives access to the BICS QueryView.
    /// </summary>
    /// <remarks>"Cr", meaning "core entity", because it belongs to the core which does not have any access to the GUI.
    /// "Query" means, that this class wraps a BICS query view.
    /// </remarks>
    [Serializable]
    public class CrQueryView : CrBicsBase, IEventListener, IReleasable
    {
        /// <summary>
        /// Marked NonSerialized, so after deserialization the provider is null until DataProvider
        /// is assigned again; RefKey, IsFormulaDriven, SupportsFormulaMode, GetSystem and Release
        /// all read it.
        /// </summary>
        [NonSerialized]
        /// <summary>
        /// indicate the current is based on BO connection or BW connection
        /// </summary>
        private ICrDataProvider mDataProvider;

        /// <summary>
        /// The last known state of the query resultset.
        /// </summary>
        /// <remarks>
        /// "last known", since invalid results may be retrieved from the query <br></br>
        /// and then the state has to be reset.
        /// </remarks>
        private CrResultSetState mResultSetState;

        /// <summary>
        /// Property mirrors of the query view's display settings, created in the constructor with
        /// fixed names; EhPropertyChangedEvent dispatches on exactly those names, so renaming one
        /// in either place stops its changes from reaching BICS.
        /// </summary>
        private CrPropertySignPresentation mSignPresentation;
        private CrPropertyZeroPresentation mZeroPresentation;
        private CoPropertyString mZeroPresentationCustomString;

        /// <summary>
        /// Set only by GetResultSet, so IsResultSetAvailableAndInsync and IsResultSetNull report on
        /// the last fetched result set, not on the query view's current one; before the first
        /// GetResultSet call both see null.
        /// </summary>
        private IResultSet mResultSet;

        /// <summary>
        /// Created lazily by GetCreateResultSetCache and dropped to null by OnQueryViewChanged on
        /// every event, so a cache never outlives the result set it was built for.
        /// </summary>
        [NonSerialized]
        private CrResultSetCache mResultSetCache;

        /// <summary>
        /// Cache of characteristic wrappers keyed by BICS characteristic name; GetCharacteristic
        /// also stores null for names the query view does not know, CrQvCharacteristics clears and
        /// refills it, and a variables-submitted event replaces it with a new dictionary.
        /// </summary>
        private Dictionary<string, CrQvCharacteristic> mCharDic = new Dictionary<string, CrQvCharacteristic>();
        /// <summary>
        /// Holds at most one wrapper per axis enum value; OnQueryViewChanged replaces it with an
        /// empty dictionary on every event, so the next GetAxis call asks BICS again.
        /// </summary>
        private Dictionary<CrQvAxis.AxisEnum, CrQvAxis> mAxisDic = new Dictionary<CrQvAxis.AxisEnum, CrQvAxis>();
        /// <summary>
        /// Exposed by reference through FormatRules, so callers add and remove rules on this list
        /// directly.
        /// </summary>
        private List<CrFormatRule> mFormatRules = new List<CrFormatRule>();

        public enum EventType
        {
            /// <summary>
            /// QueryResultSetChanged is raised from onEvent for every BICS event this object
            /// listens to, while CrRedisplayNecessary is raised only from RaiseRedisplayNecessary.
            /// </summary>
            QueryResultSetChanged = 0,
            CrRedisplayNecessary = 1
        };

        /// <summary>
        /// Event payload for QueryViewChangedEvent; OnQueryViewChanged resets the wrapper's caches
        /// only when it receives this type, not for plain CoEventArgs.
        /// </summary>
        public class EventArgs : CoEventArgs
        {
            // private Members
            private EventType mType;
            private CrQueryView mCrQueryView;
            /// <summary>
            /// Null when the event was raised locally by RaiseRedisplayNecessary; set to the
            /// originating BICS event when it came through onEvent.
            /// </summary>
            private IEvent mBicsEvent;

            // public Members
            /// <summary>
            /// type of the event
            /// </summary>
            public EventType Type
            {
                set { mType = value; }
                get { return mType; }
            }
            /// <summary>
            /// crquery
            /// </summary>
            public CrQueryView CrQueryView
            {
                set { mCrQueryView = value; }
                get { return mCrQueryView; }
            }
            /// <summary>
            /// the BICS event
            /// </summary>
            public IEvent BicsEvent
            {
                set { mBicsEvent = value; }
                get { return mBicsEvent; }
            }

            /// <summary>
            /// building/ initialising an eventargs-object with constructor:
            /// </summary>
            /// <param name="iType"></param>
            /// <param name="iCrQueryView"></param>
            public EventArgs(EventType iType, CrQueryView iCrQueryView)
            {
                // The two-argument form leaves BicsEvent null, which OnQueryViewChanged reads as
                // not a variables-submitted event, so the characteristic cache survives.
                mType = iType;
                mCrQueryView = iCrQueryView;
            }

            /// <summary>
            /// initialise an eventargs-object with constructor
            /// </summary>
            /// <param name="iType"></param>
            /// <param name="iCrQueryView"></param>
            public EventArgs(EventType iType, CrQueryView iCrQueryView, IEvent iBicsEvent)
            {
                // Used by onEvent so OnQueryViewChanged can check the BICS event type and decide
                // whether the characteristic cache must be dropped.
                mType = iType;
                mCrQueryView = iCrQueryView;
                mBicsEvent = iBicsEvent;
            }
        }

        /// <summary>
        /// The field itself is NonSerialized, so subscribers are not carried through serialization
        /// and must subscribe again on the restored instance.
        /// </summary>
        [field: NonSerialized]
        public event CommonEventHandler QueryViewChangedEvent;

        #region standard methods

        /// <summary>
        /// Creates the three presentation properties with defaults (sign before the number, normal
        /// zero display, empty custom string), makes this object their owner and routes their
        /// change events to EhPropertyChangedEvent; the defaults are overwritten once
        /// BicsToProperties reads the real values from the query view.
        /// </summary>
        public CrQueryView() : base()
        {
            mSignPresentation = new CrPropertySignPresentation();
            mSignPresentation.Name = "SignPresentation";
            mSignPresentation.SignPresentationValue = CrPropertySignPresentation.SignPresentation.Before;
            mSignPresentation.Owner = this;
            mSignPresentation.PropertyChangedEvent += new CommonEventHandler(EhPropertyChangedEvent);

            mZeroPresentation = new CrPropertyZeroPresentation();
            mZeroPresentation.Name = "ZeroPresentation";
            mZeroPresentation.ZeroPresentationValue = CrPropertyZeroPresentation.ZeroPresentation.Normal;
            mZeroPresentation.Owner = this;
            mZeroPresentation.PropertyChangedEvent += new CommonEventHandler(EhPropertyChangedEvent);

            mZeroPresentationCustomString = new CoPropertyString();
            mZeroPresentationCustomString.Name = "ZeroPresentationCustomString";
            mZeroPresentationCustomString.StringValue = "";
            mZeroPresentationCustomString.Owner = this;
            mZeroPresentationCustomString.PropertyChangedEvent += new CommonEventHandler(EhPropertyChangedEvent);

        }

        /// <summary>
        /// Assigned from outside after construction; no code here creates a provider, so every
        /// member that dereferences it needs it set first.
        /// </summary>
        public ICrDataProvider DataProvider
        {
            set { mDataProvider = value; }
            get { return mDataProvider; }
        }

        public override string RefKey
        {
            get
            {
                if (mDataProvider != null)
                {
                    // Joins the provider key and the info provider's technical name with "&&"; for
                    // a key "DP1" and info provider "IP" the result is "DP1&&IP". This branch also
                    // needs QueryView and its info provider to be non-null.
                    return mDataProvider.Key.StringValue + "&&" + QueryView.getInfoProvider().getName();
                }
                else
                {
                    return base.RefKey;
                }
            }
        }

        /// <summary>
        /// Returns the tied BICS queryview.
        /// </summary>
        public IQueryView QueryView
        {
            // Casts whatever the base class holds, so the cast fails at runtime if BicsObject was
            // given anything other than an IQueryView.
            get { return (IQueryView)BicsObject; }
        }

        public override object BicsObject
        {
            get
            {
                return base.BicsObject;
            }
            set
            {
                // A null value is ignored entirely, including the null assigned inside UnRegister;
                // base.BicsObject therefore keeps the old query view after UnRegister, which is
                // why Release can still pass QueryView to releaseService afterwards.
                if (value != null)
                {
                    IQueryView iQueryView = null;
                    if (BicsObject != null)
                    {
                        // Removes the listeners from the previous query view before replacing it,
                        // so events from an old view do not keep arriving here.
                        UnRegister();
                    }

                    base.BicsObject = value;

                    iQueryView = QueryView;

                    // Result-set changes are always subscribed; the variable processor is
                    // subscribed only when the query has variables, and UnRegister checks
                    // hasVariables the same way to undo exactly what was registered.
                    iQueryView.registerEventListener(EventTypes.RESULT_SET_CHANGED, this);
                    if (iQueryView.hasVariables())
                    {
                        iQueryView.getVariableProcessor().registerEventListener(IVariableProcessor.VARIABLES_SUBMITTED, this);
                    }
                }
            }
        }

        public List<CrFormatRule> FormatRules
        {
            get { return mFormatRules; }
        }

        /// <summary>
        /// Gets the SignPresentation of the query view.
        /// </summary>
        public CrPropertySignPresentation SignPresentation
        {
            get { return mSignPresentation; }
        }

        /// <summary>
        /// Gets the ZeroPresentation of the query view.
        /// </summary>
        public CrPropertyZeroPresentation ZeroPresentation
        {
            get { return mZeroPresentation; }
        }


        /// <summary>
        /// Gets the ZeroPresentationCustomString of the query view.
        /// </summary>
        public CoPropertyString ZeroPresentationCustomString
        {
            get { return mZeroPresentationCustomString; }
        }

        #endregion

        /// <summary>
        /// Returns the text of the tied BICS queryview.
        /// </summary>
        /// <returns></returns>
        public override string GetText()
        {
            // Falls back to the base text at each step (no query view, no properties, no VIEW_TEXT
            // entry), so the result is never null because BICS lacks data, only if the base text
            // itself is null.
            if (QueryView == null) { return base.GetText(); }

            dramevel.ip.bi.@base.application.environment.IPropertiesAccess bicsProperties = QueryView.getProperties();
            if (bicsProperties == null) { return base.GetText(); }

            Object viewText = bicsProperties.getProperty("VIEW_TEXT");
            if (viewText == null) { return base.GetText(); }
            return viewText.ToString();
        }

        /// <returns>true if the cell contains a formula, otherwise false</returns>
        public bool IsFormulaDriven
        {
            get
            {
                // Delegates to the data provider, so reading this before DataProvider is assigned
                // throws.
                return DataProvider.IsFormulaDriven;
            }
        }

        /// <returns>the query id of the bics query view</returns>
        public string QueryId
        {
            get
            {
                // Generated lazily as a new GUID on first read and kept thereafter; the field is
                // serialized, so a restored instance keeps the same id.
                if (mQueryId == null)
                {
                    mQueryId = Guid.NewGuid().ToString();
                }
                return mQueryId;
            }
        }

        private string mQueryId;

        #region resultset functions

        /// <summary>
        /// Returns the ResultSet of the tied BICS queryview.
        /// </summary>
        /// <returns></returns>
        /// <remarks> Only returns resultset if it _exists_, <br></br>
        /// in case the valiable screen has not been completed for instance,<br></br>
        /// there will not be a resultset. This is in accordance with BW OLAP (GetQueryResult returned
        /// and empty query result.
        /// </remarks>
        public IResultSet GetResultSet()
        {
            // Refreshes the cached mResultSet on every call; the query view may return null, for
            // example while variables are still unsubmitted, and that null is cached too.
            mResultSet = QueryView.getResultSet();
            return mResultSet;
        }

        /// <summary>
        /// determines if the BICS resultset exists and is in the sync state
        /// </summary>
        /// <returns></returns>
        public bool IsResultSetAvailableAndInsync()
        {
            // Does not fetch anything; it returns false until GetResultSet has stored a result
            // set, even if the query view already has one.
            return (mResultSet != null && mResultSet.isInSync());
        }

        /// <summary>
        ///determines if the BICS resultset is null
        /// </summary>
        /// <returns></returns>
        public bool IsResultSetNull()
        {
            return (mResultSet == null);
        }

        /// <summary>
        /// tells if the data is loded.
        /// </summary>
        /// <returns></returns>
        public bool IsResultSetLoaded()
        {
            // Returns false instead of throwing when no query view is attached.
            if (QueryView == null)
            {
                return false;
            }

            return QueryView.isResultSetLoaded();
        }

        /// <summary>
        /// Gets the state of the resultset. 
        /// </summary>
        /// <remarks>
        /// Resultset-states are just enumerations, which inform from all the infos, which might noe be availkable in
        /// resultsets from the query result (GetQueryResult())
        /// </remarks>
        /// <returns></returns>
        public CrResultSetState GetResultSetState()
        {
            // Computed once and cached; OnQueryViewChanged sets it back to null on every event so
            // the next call translates the fresh result set's state. With no query view or no
            // result set the cached value becomes UNSPECIFIED.
            if (mResultSetState == null)
            {
                if ((QueryView != null) && (GetResultSet() != null))
                {
                    // GetResultSet is called a second time here, which fetches again and
                    // overwrites mResultSet.
                    mResultSetState = CrResultSetState.Translate(GetResultSet().getState());
                }
                else
                {
                    mResultSetState = CrResultSetState.UNSPECIFIED;
                }
            }

            return mResultSetState;
        }

        #endregion


        public string GetStateXmlForDebug()
        {
            // Passes a fixed numeric argument to getStateXml and strips CR/LF pairs so the XML
            // fits on a single line of debug output.
            return QueryView.getStateXml(4101).Replace("\r\n", "");
        }

        #region characteristics, axes, etc.

        /// <summary>
        /// gets the char by key
        /// </summary>
        public CrQvCharacteristic GetCharacteristic(string iKey)
        {
            // Looks in the cache first; on a miss the query view is asked and the result, even
            // null, is cached, so a name unknown to BICS is not asked for again until the
            // dictionary is replaced.
            CrQvCharacteristic resChar = null;
            if (!(mCharDic.TryGetValue(iKey, out resChar)))
            {
                IQvCharacteristic iChar = QueryView.getCharacteristic(iKey);

                if (iChar != null)
                {
                    // The factory builds the wrapper with this query view as its parent, so the
                    // wrapper can reach back to it.
                    resChar = (CrQvCharacteristic)CrSession.Instance.BicsFactory.createModelAdapter(iChar, this);
                }
                mCharDic.Add(iKey, resChar);
            }
            return resChar;
        }

        public List<CrQvCharacteristic> CrQvCharacteristics
        {
            get
            {
                // Rebuilds the whole cache on every read: the dictionary is cleared, so the count
                // check below holds whenever BICS reports at least one characteristic; with an
                // empty BICS list the loop is skipped and an empty list is returned.
                if (mCharDic == null)
                {
                    mCharDic = new Dictionary<string, CrQvCharacteristic>();
                }


                mCharDic.Clear();
                IUnmodifiableList charsEnum = QueryView.getCharacteristicsExt();

                if (mCharDic.Count != charsEnum.size())
                {
                    java.util.Iterator it = charsEnum.iterator();

                    while (it.hasNext())
                    {
                        IQvCharacteristic bicsChar = it.next() as IQvCharacteristic;

                        // Non-characteristic entries and repeated names are skipped, so each name
                        // appears at most once and the first BICS entry with that name wins.
                        if (bicsChar != null && !mCharDic.ContainsKey(bicsChar.getName()))
                        {
                            // Create CoreChars
                            CrQvCharacteristic coreChar =
                                (CrQvCharacteristic)CrSession.Instance.BicsFactory.createModelAdapter(bicsChar, this);

                            // Wrappers the factory returns as null are not cached, so the returned
                            // list can be shorter than the BICS list.
                            if (coreChar != null)
                            {
                                mCharDic.Add(bicsChar.getName(), coreChar);
                            }
                        }
                    }
                }

                // Returns a fresh copy of the values; adding to or removing from it does not
                // change the cache.
                return mCharDic.Values.ToList();
            }
        }


        // Enables/ disables the communication with Backend
        private bool _updateDependents;
        public bool UpdateDependents
        {
            set { _updateDependents = value; }
            get { return _updateDependents; }
        }


        /// <summary>
        /// Returns the CrQvCharacteristics which are having same characteristics as supplied by the BICS Characteristic.
        /// </summary>
        /// <param name="iBicsChar">the BICS Characteristic</param>
        /// <returns>the CrQvCharacteristic which relates to the same CrQvCharacteristic or null</returns>
        public CrQvCharacteristic GetCharacteristic(IQvCharacteristic iBicsChar)
        {
            CrQvCharacteristic rChar = null;
            // A null BICS characteristic yields null without touching the cache; otherwise lookup
            // goes by name, so the wrapper is shared with the string overload.
            if (iBicsChar != null)
            {
                rChar = GetCharacteristic(iBicsChar.getName());
            }
            return rChar;
        }

        public bool IsVariableProcessorSubmitted()
        {
            // A query without variables counts as submitted; only a variable processor that
            // reports not submitted makes this false.
            bool vpIsSubmitted = true;
            if (QueryView.hasVariables())
            {
                if (!QueryView.getVariableProcessor().isSubmitted())
                {
                    vpIsSubmitted = false;
                }
            }

            return vpIsSubmitted;
        }

        /// <summary>
        /// Returns the CrQvAxis defined by iAxis.
        /// </summary>
        /// <param name="iAxis">A member of enum CrQvAxis.Axis.</param>
        /// <returns></returns>
        public CrQvAxis GetAxis(CrQvAxis.AxisEnum iAxis)
        {
            // Cached per axis enum; a cache miss builds the wrapper through the factory and stores
            // it, and OnQueryViewChanged empties the cache on every event.
            CrQvAxis mCrHelperCrQvAxis = null;
            mAxisDic.TryGetValue(iAxis, out mCrHelperCrQvAxis);
            if (mCrHelperCrQvAxis == null)
            {
                IQvAxis bicsAxis = null;

                // Only FREE, ROWS and COLUMNS are mapped; for any other enum value bicsAxis stays
                // null and that null goes to the factory.
                switch (iAxis)
                {
                    case CrQvAxis.AxisEnum.FREE:
                        bicsAxis = QueryView.getAxis(Axis.FREE);
                        break;
                    case CrQvAxis.AxisEnum.ROWS:
                        bicsAxis = QueryView.getAxis(Axis.ROWS);
                        break;
                    case CrQvAxis.AxisEnum.COLUMNS:
                        bicsAxis = QueryView.getAxis(Axis.COLUMNS);
                        break;
                }

                mCrHelperCrQvAxis = (CrQvAxis)CrSession.Instance.BicsFactory.createModelAdapter(bicsAxis, this);

                mAxisDic.Add(iAxis, mCrHelperCrQvAxis);
            }

            return mCrHelperCrQvAxis;
        }

        /// <summary>
        /// Gets the CrQvAxis declared by the CrQvAxis.Axis member iAxis or CrQvAxis.Axis.FREE if the CrQvAxis.Axis member is neither columns nor rows.
        /// </summary>
        /// <param name="iAxis">If iAxis is neither columns nor rows, CrQvAxis.Axis.FREE will be used for the call of GetAxis</param>
        /// <returns></returns>
        public CrQvAxis GetAxis(Axis iAxis)
        {
            // Any BICS axis other than COLUMNS or ROWS falls through to FREE, so both overloads
            // share one cache entry per enum value.
            CrQvAxis.AxisEnum axisEnum = CrQvAxis.AxisEnum.FREE;
            if (iAxis.Equals(Axis.COLUMNS))
            {
                axisEnum = CrQvAxis.AxisEnum.COLUMNS;
            }
            else if (iAxis.Equals(Axis.ROWS))
            {
                axisEnum = CrQvAxis.AxisEnum.ROWS;
            }

            return GetAxis(axisEnum);
        }

        public bool IsCompactDisplayActive()
        {
            // Rows are checked before columns and the free axis is not checked at all; the first
            // active axis decides.
            if (IsCompactDisplayActiveInRows())
            {
                return true;
            }

            if (GetAxis(CrQvAxis.AxisEnum.COLUMNS).IsCompactDisplayActive())
            {
                return true;
            }

            return false;
        }

        public bool IsCompactDisplayActiveInRows()
        {
            // Goes through GetAxis, so the call builds and caches the rows axis wrapper if it is
            // not cached yet.
            if (GetAxis(CrQvAxis.AxisEnum.ROWS).IsCompactDisplayActive())
            {
                return true;
            }

            return false;
        }


        #region bics functions

        /// <summary>
        /// Gets a CrBicsBase-derivate for the related BICS queryview using the refkey.
        /// </summary>
        /// <param name="iRefKey">a reference which contains all needed information to retrieve the CrBicsBase-derivate.</param>
        /// <param name="iTypeInfo">the type of the instance that should be created (IQvCharacteristic, IQvAxis, etc.).</param>
        /// <returns>the CrBicsBase-derivate</returns>
        public CrBicsBase GetBicsWrapper(String iRefKey, Type iTypeInfo)
        {
            // Dispatches on the requested wrapper type; each branch that parses iRefKey keeps
            // feeding the remainder back into SplitRefKey and uses only the segment produced at a
            // fixed position, discarding the earlier ones.
            CrBicsBase rB = null;

            string contextPart = "";
            string refPart = "";

            if (iTypeInfo.Equals(typeof(CrQvCharacteristic)))
            {
                // The value from the fourth split is taken as the characteristic name and looked
                // up through the cached GetCharacteristic.
                contextPart = CrBicsFactory.SplitRefKey(iRefKey, out refPart);
                contextPart = CrBicsFactory.SplitRefKey(refPart, out refPart);
                contextPart = CrBicsFactory.SplitRefKey(refPart, out refPart);
                contextPart = CrBicsFactory.SplitRefKey(refPart, out refPart);  // char name
                rB = GetCharacteristic(contextPart);
            }
            else if (iTypeInfo.Equals(typeof(CrQvAxis)))
            {
                // The value from the third split is compared with the BICS axis names; anything
                // other than the columns or rows name, including an unknown string, resolves to
                // the FREE axis.
                contextPart = CrBicsFactory.SplitRefKey(iRefKey, out refPart);
                contextPart = CrBicsFactory.SplitRefKey(refPart, out refPart);
                contextPart = CrBicsFactory.SplitRefKey(refPart, out refPart);	// axis name

                CrQvAxis.AxisEnum axisType = CrQvAxis.AxisEnum.FREE;
                if (contextPart == Axis.COLUMNS.getName())
                {
                    axisType = CrQvAxis.AxisEnum.COLUMNS;
                }
                else if (contextPart == Axis.ROWS.getName())
                {
                    axisType = CrQvAxis.AxisEnum.ROWS;
                }

                rB = GetAxis(axisType);
            }
            else if (iTypeInfo.Equals(typeof(CrQvAttribute)))
            {
                // Same four splits as for a characteristic, then one more split gives the
                // attribute name; if the characteristic is unknown the result stays null.
                contextPart = CrBicsFactory.SplitRefKey(iRefKey, out refPart);
                contextPart = CrBicsFactory.SplitRefKey(refPart, out refPart);
                contextPart = CrBicsFactory.SplitRefKey(refPart, out refPart);
                contextPart = CrBicsFactory.SplitRefKey(refPart, out refPart);  // char name
                CrQvCharacteristic c = GetCharacteristic(contextPart);

                contextPart = CrBicsFactory.SplitRefKey(refPart, out refPart);  // attribute name
                if (c != null)
                {
                    rB = c.GetAttribute(contextPart);
                }
            }
            else if (iTypeInfo.Equals(typeof(CrQvCharacteristicMember)))
            {
                // Same four splits give the characteristic, the fifth gives the member key; the
                // BICS member is fetched from the characteristic and then wrapped through the
                // characteristic wrapper's GetMember.
                contextPart = CrBicsFactory.SplitRefKey(iRefKey, out refPart);
                contextPart = CrBicsFactory.SplitRefKey(refPart, out refPart);
                contextPart = CrBicsFactory.SplitRefKey(refPart, out refPart);
                contextPart = CrBicsFactory.SplitRefKey(refPart, out refPart);  // char name
                CrQvCharacteristic c = GetCharacteristic(contextPart);

                contextPart = CrBicsFactory.SplitRefKey(refPart, out refPart);  // member key
                rB = c.GetMember((IQvCharacteristicMember)c.Characteristic.getMember(contextPart));
            }
            else if (iTypeInfo.Equals(typeof(CrQvAttributeMember)))
            {
                // Attribute members cannot be resolved here, so only a warning is logged and null
                // is returned.
                CoLogger.Write("CrQueryView.GetBicsWrapper called with IQvAttributeMemver but without CrQvCharacteristicMember", CoLogger.Severity.Warning);
            }
            else if (iTypeInfo.Equals(typeof(CrQueryView)))
            {
                // Asking for a query view wrapper returns this instance rather than building a new
                // one.
                rB = this;
            }
            else
            {
                // Every other type is left to the factory, which receives the full, unsplit key.
                rB = CrSession.Instance.BicsFactory.createModelAdapter(iRefKey, this, iTypeInfo);
            }

            return rB;
        }

        /// <summary>
        /// Gets a CrBicsBase-derivate for the related BICS queryview using the BICS-object
        /// </summary>
        /// <param name="iBicsObject">a BICS-object (IQvCharacteristic, IQvAxis, etc.)</param>
        /// <returns>the CrBicsBase-derivate</returns>
        public CrBicsBase GetBicsWrapper(Object iBicsObject)
        {
            CrBicsBase rB = null;

            // The type checks run in this order and the first matching interface wins, so an
            // object implementing several of them is treated as the earliest one.
            if (iBicsObject is IQvCharacteristic)
            {
                IQvCharacteristic c = (IQvCharacteristic)iBicsObject;
                rB = GetCharacteristic(c.getName());
            }
            else if (iBicsObject is IQvAxis)
            {
                IQvAxis a = (IQvAxis)iBicsObject;
                // The axis name maps through GetAxis(Axis), so anything other than rows or columns
                // becomes the FREE wrapper.
                rB = GetAxis(a.getAxisName());
            }
            else if (iBicsObject is IQvAttribute)
            {
                IQvAttribute a = (IQvAttribute)iBicsObject;
                // The attribute container is cast to a characteristic, and the attribute wrapper
                // comes from the cached characteristic wrapper; null if that characteristic is not
                // known.
                IQvCharacteristic c = (IQvCharacteristic)a.getAttributeContainer();
                CrQvCharacteristic cc = GetCharacteristic(c.getName());
                if (cc != null)
                {
                    rB = cc.GetAttribute(a.getName());
                }
            }
            else if (iBicsObject is IQvCharacteristicMember)
            {
                IQvCharacteristicMember m = (IQvCharacteristicMember)iBicsObject;
                // Looks up the owning characteristic by name and lets its wrapper produce the
                // member wrapper.
                rB = GetCharacteristic(m.getCharacteristic().getName()).GetMember(m);
            }
            else if (iBicsObject is IQvAttributeMember)
            {
                CoLogger.Write("CrQueryView.GetBicsWrapper called with IQvAttributeMemver but without CrQvCharacteristicMember", CoLogger.Severity.Warning);
            }
            else if (iBicsObject is IQueryView)
            {
                rB = this;
            }
            else
            {
                // Types without a special case are wrapped by the factory with this query view as
                // parent.
                rB = CrSession.Instance.BicsFactory.createModelAdapter(iBicsObject, this);
            }

            return rB;
        }

        /// <summary>
        /// Unregisters from the tied BICS queryview.
        /// </summary>
        public void Release()
        {
            // Defaults to releasing the BICS service as well as unregistering.
            Release(false);
        }

        public void Release(bool keepServiceAlive)
        {
            // The finally block ensures the service is released even if unregistering or unhooking
            // the cache throws, unless keepServiceAlive asks to keep it.
            try
            {
                if (QueryView != null)
                {
                    UnRegister();
                }
                if (mResultSetCache != null)
                {
                    mResultSetCache.UnRegisterEvents();
                }
            }
            finally
            {
                if (!keepServiceAlive)
                {
                    // Runs after UnRegister, which leaves base.BicsObject in place, so QueryView
                    // is still the released view here; it also needs DataProvider to be set.
                    DataProvider.BicsApplication.releaseService(QueryView, DataProvider.BicsApplication);
                }
            }
        }

        #endregion bics functions

        // Initiates a repaint all in the pivot screen. This is needed for 
        // instance for setting some properties such as the display string for the cells with no results.
        public void RaiseRedisplayNecessary()
        {
            // Goes through OnQueryViewChanged, so besides notifying subscribers it also clears the
            // state, result-set cache and axis cache; the characteristic cache is kept because
            // this event carries no BICS event.
            OnQueryViewChanged(new EventArgs(EventType.CrRedisplayNecessary, this));
        }

        // Identifies the default query view, whose technical name starts with "!".
        public bool IsDefaultQuery()
        {
            // Calls GetTechnicalName, which throws when no query view is attached.
            return GetTechnicalName().StartsWith("!");
        }

        public bool SupportsFormulaMode()
        {
            // A missing provider, data source info or system info, as well as any non-BW system,
            // is treated as supporting formula mode.
            ISystemInfo systemInfo = DataProvider?.DataSourceInfo?.SystemInfo;
            if (systemInfo == null || !SystemInfoCreator.IsBwSystem(systemInfo.SystemType))
            {
                return true;
            }

            // Only a connection registered as CrBwConnection can veto formula mode here; a
            // connection of any other type, or none, falls through to the query checks.
            if (CrSession.Instance.ConnectionManager.GetConnection(systemInfo?.Alias) is CrBwConnection connection && !connection.SupportsFormulaMode)
            {
                return false;
            }

            if (QueryView == null)
            {
                return false;
            }

            // For a normal query the query view decides; a default query is always treated as
            // supported.
            if (!IsDefaultQuery())
            {
                return QueryView.supportsFormulaMode();
            }
            else
            {
                // support default query
                return true;
            }
        }

        /// <summary>
        /// Use this method to prepare multiple queries before doing getMember calls.
        /// </summary>
        /// <returns></returns>
        public CrResultSetCache GetCreateResultSetCache()
        {
            // Created on demand and reset to null by OnQueryViewChanged, so after any event the
            // next call builds a new cache bound to this query view.
            if (mResultSetCache == null)
            {
                mResultSetCache = new CrResultSetCache(this);
            }
            return mResultSetCache;
        }

        /// <summary>
        /// Gets the cache created for effiency reasons. Only intended to be used for pushing the CrMember into the cache.
        /// </summary>
        public CrResultSetCache GetQueryMembersCache1()
        {
            // Unlike GetCreateResultSetCache this never creates the cache, so it returns null
            // before the first GetCreateResultSetCache call or after any event.
            return mResultSetCache;
        }

        /// <summary>
        /// Gets the name of the related datasource.
        /// </summary>
        /// <returns></returns>
        public string GetDataSourceName()
        {
            // Returns the query view's display text, not its technical name (see
            // GetTechnicalName).
            return QueryView.getText();
        }

        /// <summary>
        /// Gets the last update of the query.
        /// </summary>
        /// <returns></returns>
        public DateTime? GetLastDataUpdate()
        {
            DateTime? dateTime = null;

            // GetResultSet fetches again and updates mResultSet; a missing date yields null rather
            // than a default value.
            java.util.Date childDate = GetResultSet().getDataUpToDateness();

            if (childDate != null)
            {
                dateTime = childDate.ToDateTime();
            }

            return dateTime;
        }

        /// <summary>
        /// Gets the "Data as of (master data)"
        /// </summary>
        /// <returns></returns>
        public DateTime? GetLastDataUpdateMP()
        {
            DateTime? dateTime = null;

            // Same pattern as GetLastDataUpdate but reads the maximum up-to-dateness, the
            // master-data date.
            java.util.Date childDate = GetResultSet().getMaximumDataUpToDateness();

            if (childDate != null)
            {
                dateTime = childDate.ToDateTime();
            }

            return dateTime;
        }

        /// <summary>
        /// Gets the key date.
        /// </summary>
        /// <returns></returns>
        public DateTime? GetKeyDate()
        {
            DateTime? dateTime = null;

            // The key date is read from the query view itself, not from the result set, and is
            // converted with ToUtcDateTime, unlike the other dates in this class which use
            // ToDateTime.
            java.util.Date childDate = QueryView.getDueDate();

            if (childDate != null)
            {
                dateTime = childDate.ToUtcDateTime();
            }

            return dateTime;
        }

        /// <summary>
        /// Gets the technical name.
        /// </summary>
        /// <returns></returns>
        public string GetTechnicalName()
        {
            return QueryView.getName();
        }

        /// <summary>
        /// Gets the info provider name.
        /// </summary>
        /// <returns></returns>
        public string GetInfoProviderName()
        {
            string ipName = null;

            // Returns null when the query view has no info provider; the text is the display name,
            // while GetInfoProviderTechName returns the technical name.
            if (QueryView.getInfoProvider() != null)
            {
                ipName = QueryView.getInfoProvider().getText();
            }

            return ipName;
        }

        /// <summary>
        /// Gets the technical name of the info provider name.
        /// </summary>
        /// <returns></returns>
        public string GetInfoProviderTechName()
        {
            string ipName = null;

            if (QueryView.getInfoProvider() != null)
            {
                ipName = QueryView.getInfoProvider().getName();
            }

            return ipName;
        }

        /// <summary>
        /// Gets the created at date.
        /// </summary>
        /// <returns></returns>
        public DateTime? GetCreatedAt()
        {
            DateTime? dateTime = null;

            // Lifecycle data comes from casting the query view to ILifeCycleInformation; the same
            // cast is used by GetCreatedBy, GetLastChangedBy and GetLastChangedAt.
            java.util.Date childDate = ((dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation)QueryView).getCreatedOn();

            if (childDate != null)
            {
                dateTime = childDate.ToDateTime();
            }

            return dateTime;
        }

        /// <summary>
        /// Gets the created by user.
        /// </summary>
        /// <returns></returns>
        public string GetCreatedBy()
        {
            return ((dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation)QueryView).getCreatedBy();
        }

        /// <summary>
        /// Gets the last changed by.
        /// </summary>
        /// <returns></returns>
        public string GetLastChangedBy()
        {
            return ((dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation)QueryView).getUpdatedBy();
        }

        /// <summary>
        /// Gets the last changed at date.
        /// </summary>
        /// <returns></returns>
        public DateTime? GetLastChangedAt()
        {
            DateTime? dateTime = null;

            java.util.Date childDate = ((dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation)QueryView).getUpdatedOn();

            if (childDate != null)
            {
                dateTime = childDate.ToDateTime();
            }

            return dateTime;
        }

        /// <summary>
        /// Gets the last refresh date.
        /// </summary>
        /// <returns></returns>
        public DateTime? GetLastRefreshAt()
        {
            DateTime? dateTime = null;

            // The data access date of the freshly fetched result set, converted like the other
            // dates; null when BICS reports none.
            java.util.Date childDate = GetResultSet().getDataAccessDate();

            if (childDate != null)
            {
                dateTime = childDate.ToDateTime();
            }

            return dateTime;
        }

        /// <summary>
        /// Gets the system.
        /// </summary>
        /// <returns></returns>
        public string GetSystem()
        {
            string systemId = null;

            // Each link of the provider chain is checked, so any missing piece yields null instead
            // of throwing.
            if (mDataProvider != null && mDataProvider.DataSourceInfo != null && mDataProvider.DataSourceInfo.SystemInfo != null)
            {
                systemId = mDataProvider.DataSourceInfo.SystemInfo.SystemId;
            }

            return systemId;
        }

        #region private functions

        /// <summary>
        /// Unregisters from the tied BICS queryview.
        /// </summary>
        private void UnRegister()
        {
            // Mirrors the registration in the BicsObject setter, checking hasVariables again so
            // the variable processor listener is removed only where it was added.
            if (BicsObject != null)
            {

                IQueryView iQueryView = QueryView;
                iQueryView.unregisterEventListener(EventTypes.RESULT_SET_CHANGED, this);
                if (iQueryView.hasVariables())
                {
                    iQueryView.getVariableProcessor().unregisterEventListener(IVariableProcessor.VARIABLES_SUBMITTED, this);
                }
                // This goes through the overridden setter, which ignores null, so the stored query
                // view itself remains set.
                BicsObject = null;
            }
        }


        /// <summary>
        /// Throws the CrQueryView changed event.
        /// </summary>
        protected virtual void OnQueryViewChanged(CoEventArgs iArgs)
        {
            // Resets happen before subscribers are notified, so handlers that call GetAxis,
            // GetResultSetState or GetCreateResultSetCache see fresh objects rather than ones from
            // the previous result.
            if (iArgs is EventArgs)
            {
                EventArgs eventArgs = (EventArgs)iArgs;

                mResultSetState = null;
                mResultSetCache = null;
                mAxisDic = new Dictionary<CrQvAxis.AxisEnum, CrQvAxis>();

                // Characteristics can change only when variables are submitted, so just that event
                // replaces the characteristic cache; result-set changes keep existing
                // characteristic wrappers.
                if (eventArgs.BicsEvent != null && eventArgs.BicsEvent.getType().Equals(IVariableProcessor.VARIABLES_SUBMITTED))
                {
                    mCharDic = new Dictionary<string, CrQvCharacteristic>();
                }
            }

            // The handler list is read and invoked in two steps; a subscriber removed in between
            // can still be called.
            if (QueryViewChangedEvent != null)
            {
                QueryViewChangedEvent(iArgs);
            }
        }

        /// <summary>
        /// Handles the BICS event.
        /// </summary>
        /// <param name="iEvent"></param>
        public override void onEvent(IEvent iEvent)
        {
            // Reached for every event registered in the BicsObject setter (result set changed and
            // variables submitted); all of them are reported as QueryResultSetChanged with the
            // BICS event attached.
            base.onEvent(iEvent);
            OnQueryViewChanged(new EventArgs(EventType.QueryResultSetChanged, this, iEvent));
        }

        /// <summary>
        /// Does count the bics data cells based on the number of own dimensions. After testing this
        /// avoid the idea to build a map since there are not enough lookup calls on a grid because the
        /// datacells are mainly returned by mdx map rendering method descendants and free.
        /// </summary>
        /// <param name="iStructureMember"></param>
        /// <returns></returns>
        public static List<IQvDataCell> GetDataCells(IQvStructureMember iStructureMember, IQueryView iQuery)
        {
            // Always returns a list, empty when the member or query is null or when the query has
            // neither one nor two structures.
            List<IQvDataCell> rList = new List<IQvDataCell>();

            // No structure member -> no datacells.
            if (iStructureMember != null)
            {
                IQvStructure iStructure = (IQvStructure)iStructureMember.getCharacteristic();
                // Get available query view
                if (iQuery != null)
                {
                    IQvDataCell dataCell = null;
                    // get datacells
                    int dimCount = iQuery.countStructures();

                    // With one structure the member alone addresses a cell; with two, the member
                    // is paired with every member of the other structure. For example, a member of
                    // structure A and a structure B with three members gives up to three cells,
                    // with null cells skipped.
                    switch (dimCount)
                    {
                        case 1:
                            dataCell = iQuery.getDataCell(iStructureMember);
                            if (dataCell != null)
                            {
                                rList.Add(dataCell);
                            }

                            break;

                        case 2:
                            IInfoObjectMemberAccessor secondStructure = null;
                            // Whichever structure is not the member's own is taken as the second;
                            // this assumes the member belongs to one of the query's two
                            // structures.
                            if (iQuery.getStructure(0).Equals(iStructure))
                            {
                                secondStructure = iQuery.getStructure(1);
                            }
                            else
                            {
                                secondStructure = iQuery.getStructure(0);
                            }

                            java.util.Iterator membersIterator = null;
                            java.util.List members = null;
                            IQvStructureMember childMember = null;
                            members = secondStructure.getMembers();
                            if (members != null)
                            {
                                membersIterator = members.iterator();
                                if (membersIterator != null)
                                {
                                    while (membersIterator.hasNext())
                                    {
                                        childMember = (IQvStructureMember)membersIterator.next();
                                        dataCell = iQuery.getDataCell(iStructureMember, childMember);
                                        if (dataCell != null)
                                        {
                                            rList.Add(dataCell);
                                        }
                                    }
                                }
                            }


                            break;
                    }
                }
            }

            return rList;
        }

        /// <summary>
        /// Does determine if the drill down state is NOT in navigation state.
        /// </summary>
        /// <param name="iQuery">the query to get the axis from</param>
        /// <param name="iFreeAllowed">if true, free axis will be checked to, otherwise not</param>
        /// <returns></returns>
        public static bool DrilldownInNavigationState(IQueryView iQuery, bool iFreeAllowed)
        {
            // Checks rows, then columns, then the free axis only when iFreeAllowed is true, and
            // stops at the first axis that reports true; a null query gives false.
            bool drilldown = false;

            if (iQuery != null)
            {
                drilldown = DrilldownInNavigationState(iQuery.getRowsAxis());
                if (!drilldown)
                {
                    drilldown = DrilldownInNavigationState(iQuery.getColumnsAxis());
                    if (!drilldown)
                    {
                        if (iFreeAllowed)
                        {
                            drilldown = DrilldownInNavigationState(iQuery.getFreeAxis());
                        }
                    }
                }
            }

            return drilldown;
        }

        /// <summary>
        /// Does determine if the drill down state is NOT in navigation state.
        /// </summary>
        /// <param name="iAxis"></param>
        /// <returns></returns>
        public static bool DrilldownInNavigationState(IQvAxis iAxis)
        {
            // True as soon as any characteristic on the axis is not a structure; an axis holding
            // only structures, or a null axis, gives false. The loop still runs to the end after a
            // match.
            bool drilldown = false;

            if (iAxis != null)
            {
                java.util.Iterator axisChars = ((java.util.List)iAxis.getCharacteristics()).iterator();

                while (axisChars.hasNext())
                {
                    IQvCharacteristic axisChar = (IQvCharacteristic)axisChars.next();
                    if (!((IMdCharacteristic)axisChar).isStructure())
                    {
                        drilldown = true;
                    }
                }
            }

            return drilldown;
        }

        #endregion private functions

        #endregion resultset functions


        public override void BicsToProperties()
        {
            // Base properties are loaded first, then the three presentation settings are read from
            // the query view; each reader ignores a null query view.
            base.BicsToProperties();

            GetSignPresentation(QueryView);
            GetZeroPresentation(QueryView);
            GetZeroPresentationCustomString(QueryView);
        }

        protected override void EhPropertyChangedEvent(CoEventArgs iEventArgs)
        {
            // The base handling runs first; then the property name picks the matching setter, and
            // each matched branch returns so only one setter runs.
            base.EhPropertyChangedEvent(iEventArgs);

            if (iEventArgs is CoPropertyBase.EventArgs)
            {
                CoPropertyBase.EventArgs args = (CoPropertyBase.EventArgs)iEventArgs;

                // These names must match the ones assigned in the constructor; a property with any
                // other name is left to the base class.
                if (args.Property.Name.Equals("SignPresentation"))
                {
                    CrPropertySignPresentation signPresentation = args.Property as CrPropertySignPresentation;
                    SetSignPresentation(signPresentation);
                    return;
                }

                if (args.Property.Name.Equals("ZeroPresentation"))
                {
                    CrPropertyZeroPresentation zeroPresentation = args.Property as CrPropertyZeroPresentation;
                    SetZeroPresentation(zeroPresentation);
                    return;
                }

                if (args.Property.Name.Equals("ZeroPresentationCustomString"))
                {
                    CoPropertyString zeroPresentationCustomString = args.Property as CoPropertyString;
                    SetZeroPresentationCustomString(zeroPresentationCustomString);
                }
            }
        }

        private void GetSignPresentation(IQueryView iQueryView)
        {
            if (iQueryView != null)
            {
                // Only the three known BICS values are mapped; any other value leaves the property
                // at its current setting.
                dramevel.ip.bi.@base.application.@base.SignPresentation signPresentation = iQueryView.getSignPresentation();

                if (signPresentation == dramevel.ip.bi.@base.application.@base.SignPresentation.BEFORE_NUMBER)
                {
                    mSignPresentation.SignPresentationValue = CrPropertySignPresentation.SignPresentation.Before;
                    return;
                }

                if (signPresentation == dramevel.ip.bi.@base.application.@base.SignPresentation.AFTER_NUMBER)
                {
                    mSignPresentation.SignPresentationValue = CrPropertySignPresentation.SignPresentation.After;
                    return;
                }

                if (signPresentation == dramevel.ip.bi.@base.application.@base.SignPresentation.BRACKETS)
                {
                    mSignPresentation.SignPresentationValue = CrPropertySignPresentation.SignPresentation.Brackets;
                }
            }
        }

        private void GetZeroPresentation(IQueryView iQueryView)
        {
            if (iQueryView != null)
            {
                // Each of the four BICS zero presentations maps to one property value; an
                // unrecognised value keeps the current setting.
                DataCell.ZeroPresentation zeroPresentation = iQueryView.getZeroPresentation();

                if (zeroPresentation == DataCell.ZeroPresentation.NORMAL)
                {
                    mZeroPresentation.ZeroPresentationValue = CrPropertyZeroPresentation.ZeroPresentation.Normal;
                    return;
                }

                if (zeroPresentation == DataCell.ZeroPresentation.NO_CURRENCIES_UNITS)
                {
                    mZeroPresentation.ZeroPresentationValue = CrPropertyZeroPresentation.ZeroPresentation.NoCurrenciesUnits;
                    return;
                }

                if (zeroPresentation == DataCell.ZeroPresentation.EMPTY_STRING)
                {
                    mZeroPresentation.ZeroPresentationValue = CrPropertyZeroPresentation.ZeroPresentation.EmptyString;
                    return;
                }

                if (zeroPresentation == DataCell.ZeroPresentation.CUSTOM_STRING)
                {
                    mZeroPresentation.ZeroPresentationValue = CrPropertyZeroPresentation.ZeroPresentation.CustomString;
                }
            }
        }

        private void GetZeroPresentationCustomString(IQueryView iQueryView)
        {
            if (iQueryView != null)
            {
                // Copied as is, so a null or empty string from BICS ends up in the property.
                mZeroPresentationCustomString.StringValue = iQueryView.getZeroPresentationCustomString();
            }
        }

        private void SetSignPresentation(CrPropertySignPresentation iSignPresentation)
        {
            if (iSignPresentation != null)
            {
                // Stays null when the property holds a value outside the three handled cases, and
                // then nothing is written to the query view.
                dramevel.ip.bi.@base.application.@base.SignPresentation bicsSignPresentation = null;

                switch (iSignPresentation.SignPresentationValue)
                {
                    case CrPropertySignPresentation.SignPresentation.Before:
                        bicsSignPresentation = dramevel.ip.bi.@base.application.@base.SignPresentation.BEFORE_NUMBER;
                        break;
                    case CrPropertySignPresentation.SignPresentation.After:
                        bicsSignPresentation = dramevel.ip.bi.@base.application.@base.SignPresentation.AFTER_NUMBER;
                        break;
                    case CrPropertySignPresentation.SignPresentation.Brackets:
                        bicsSignPresentation = dramevel.ip.bi.@base.application.@base.SignPresentation.BRACKETS;
                        break;
                }

                if (bicsSignPresentation != null)
                {
                    QueryView.setSignPresentation(bicsSignPresentation);
                }
            }
        }

        private void SetZeroPresentation(CrPropertyZeroPresentation iZeroPresentation)
        {
            if (iZeroPresentation != null)
            {
                // Same pattern as the sign: only the four handled values reach BICS, and anything
                // else leaves the query view unchanged.
                DataCell.ZeroPresentation bicsZeroPresentation = null;

                switch (iZeroPresentation.ZeroPresentationValue)
                {
                    case CrPropertyZeroPresentation.ZeroPresentation.Normal:
                        bicsZeroPresentation = DataCell.ZeroPresentation.NORMAL;
                        break;
                    case CrPropertyZeroPresentation.ZeroPresentation.NoCurrenciesUnits:
                        bicsZeroPresentation = DataCell.ZeroPresentation.NO_CURRENCIES_UNITS;
                        break;
                    case CrPropertyZeroPresentation.ZeroPresentation.EmptyString:
                        bicsZeroPresentation = DataCell.ZeroPresentation.EMPTY_STRING;
                        break;
                    case CrPropertyZeroPresentation.ZeroPresentation.CustomString:
                        bicsZeroPresentation = DataCell.ZeroPresentation.CUSTOM_STRING;
                        break;
                }

                if (bicsZeroPresentation != null)
                {
                    QueryView.setZeroPresentation(bicsZeroPresentation);
                }
            }
        }

        private void SetZeroPresentationCustomString(CoPropertyString iZeroPresentationCustomString)
        {
            // A null or empty custom string is never sent, so clearing the property does not clear
            // the string held by the query view; a non-empty value goes to the string overload of
            // setZeroPresentation.
            if (iZeroPresentationCustomString != null && !string.IsNullOrEmpty(iZeroPresentationCustomString.StringValue))
            {
                QueryView.setZeroPresentation(iZeroPresentationCustomString.StringValue);
            }
        }
    }
}

using java.util;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.core.logging;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.models;
using DrameVel.Cof.Framework.Utils.Collections;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Json;

namespace dramevel.ip.bi.formulas
{
    /// <summary>
    /// The user defined function (UDF) for setting filter (dimension context) based on components like drop down box etc.
    /// </summary>
    [Serializable()]
    public class EaUdfSetFilterByDropDownBox : EaUdfBase
    {        
        #region Constants

        /// <summary>
        /// A prefix to a certain name of a shape
        /// </summary>
        public const string FDD_SHAPE_PREFIX = "_pio_f_fdd_";
        /// <summary>
        /// Matched case-insensitively against the target data provider parameter in FindTargetDps,
        /// where the literal "All" is compared rather than this constant.
        /// </summary>
        public const string ALL = "ALL";

        #endregion

        #region Enumerations

        /// <summary>
        /// The selection types
        /// </summary>
        public enum SelectionTypeEnum
        {
            NotDefined,
            Multiple,
            Single, 
            LowerBoundary,
            UpperBoundary,
            MemberSelector,
            MemberSelectorByRange
        };

        #endregion

        #region Members

        /// <summary>
        /// The data provider key where the filter is set
        /// </summary>
        internal EaDataProviderParameter mDpKey;

        /// <summary>
        /// Alternative to mDimensionTechnicalName, supporting both QV & BD based DPs
        /// </summary>
        [SuppressMessage("csharpsquid", "S1104")]
        internal dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor mMemberAccessor;

        /// <summary>
        /// The dimension technical name
        /// </summary>
        internal EaStringParameter mDimensionTechnicalName;

        /// <summary>
        /// The selection type
        /// </summary>
        internal EaStringParameter mSelectionTypeString;
        /// <summary>
        /// Not serialized, so after deserialization this holds the enum default NotDefined until
        /// InitParameters runs again, and ValidateParameters then rejects the formula.
        /// </summary>
        [NonSerialized]
        internal SelectionTypeEnum mSelectionType;

        /// <summary>
        /// All data provider whose keys should be considered while getting the value from the drop down box
        /// </summary>
        internal EaStringParameter mTargetDps;

        /// <summary>
        /// The source data provider
        /// </summary>
        private ICrDataProvider mSourceDp;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public EaUdfSetFilterByDropDownBox(string iDpKey, string iDimensionTechnicalName, string iTargetDps, string  iSelectionType)
            : base(FormulaNames.SAPSetFilterComponent)
        {
            mDpKey = new EaDataProviderParameter();
            mDpKey.SetUdfFunc(this);
            mSelectionTypeString = new EaStringParameter();
            mDimensionTechnicalName = new EaStringParameter();
            mTargetDps = new EaStringParameter();
            InitParameters(iDpKey, iDimensionTechnicalName, iTargetDps, iSelectionType);
        }

        /// <summary>
        /// Used when the dimension comes from a member accessor rather than a technical name. The
        /// placeholder text stands in for the dimension name so that ValidateParameters and Equals
        /// still see a non-empty value. The target list is empty, so only the source data provider
        /// is targeted.
        /// </summary>
        public EaUdfSetFilterByDropDownBox(string iDpKey, IInfoObjectMemberAccessor iMemberAccessor, string iSelectionType)
           : base(FormulaNames.SAPSetFilterComponent)
        {
            mDpKey = new EaDataProviderParameter();
            mDpKey.SetUdfFunc(this);
            mSelectionTypeString = new EaStringParameter();
            mMemberAccessor = iMemberAccessor;
            mDimensionTechnicalName = new EaStringParameter();
            mTargetDps = new EaStringParameter();
            InitParameters(iDpKey, "mMemberAccessor", string.Empty, iSelectionType);
        }

        #endregion
        #region Functions

        /// <summary>
        /// Rebuilt on every read from the current parameters and the source data provider, and
        /// never cached.
        /// </summary>
        public OrderedDictionary<string, ICrDataProvider> TargetDps
        {
            get
            {
                return FindTargetDps();
            }
        }


        public SelectionTypeEnum SelectionType
        {
            get { return mSelectionType; }
        }

        public string SelectionTypeParam
        {
            get { return mSelectionTypeString.StringValue; }
        }

        /// <summary>
        /// The source data provider refernce
        /// </summary>
        public ICrDataProvider SourceDp
        {
            get
            {
                return mSourceDp;
            }
        }

        /// <summary>
        /// The source data provider key
        /// </summary>
        public string SourceDpParam
        {
            get { return mDpKey.DpKey; }
        }

        /// <summary>
        /// Returns null until CalculateValue has resolved the source data provider.
        /// </summary>
        public IQvCharacteristic SourceQvDimension
        {
            get
            {
                if (mSourceDp != null)
                {
                    return GetSourceQvDimension();
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Wrapper around the memberAccessor/sourceQvDimension accessors -> SourceQvDimension is null for BD based data provider
        /// </summary>
        public ICharacteristic SourceDimension
        {
            get
            {
                if (mMemberAccessor != null)
                {
                    return mMemberAccessor as ICharacteristic;
                }
                return SourceQvDimension;
            }
        }

        /// <summary> 
        /// Returns the <see cref="CrQvCharacteristic" /> of the mSourceDimension
        /// </summary>
        /// <value>
        /// The source cr dimension.
        /// </value>
        public CrQvCharacteristic SourceCrQvDimension
        {
            get
            {
                if (mSourceDp != null)
                {
                    return GetSourceCrQvDimension();
                }
                return null;
            }
        }

        /// <summary> 
        /// The source dimension's technical name
        /// </summary>
        public string SourceDimParam
        {
            get { return mDimensionTechnicalName.StringValue; }
        }

        /// <summary>
        /// Looks up by technical name only, so it does not work for the member-accessor
        /// constructor, whose name parameter holds a placeholder.
        /// </summary>
        private IQvCharacteristic GetSourceQvDimension()
        {
            return mSourceDp.CrQueryView.QueryView.getCharacteristic(mDimensionTechnicalName.StringValue);
        }

        private CrQvCharacteristic GetSourceCrQvDimension()
        {
            return mSourceDp.CrQueryView.GetCharacteristic(GetSourceQvDimension());
        }
        /// <summary>
        /// Initializes the parameter values
        /// </summary>
        private void InitParameters(string iDpKey, string iDimensionTechnicalName, string iTargetDps, string iSelectionType)
        {
            mDpKey.DpKey = iDpKey;
            mSelectionTypeString.StringValue = iSelectionType;
            // Reset first so that an unrecognised selection type stays NotDefined, which
            // ValidateParameters turns into #VALUE!.
            mSelectionType = SelectionTypeEnum.NotDefined;
            mDimensionTechnicalName.StringValue = iDimensionTechnicalName;
            mTargetDps.StringValue = iTargetDps;
            // An empty or null selection type defaults to Multiple. Other values must match an
            // enum name ignoring case, for example "lowerboundary" maps to LowerBoundary.
            if (string.IsNullOrEmpty(iSelectionType))
            {
                mSelectionType = SelectionTypeEnum.Multiple;
            }
            else
            if (String.Compare(iSelectionType, SelectionTypeEnum.Multiple.ToString(), StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                mSelectionType = SelectionTypeEnum.Multiple;
            }
            else
            if (String.Compare(iSelectionType, SelectionTypeEnum.Single.ToString(), StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                mSelectionType = SelectionTypeEnum.Single;
            }
            else
            if (String.Compare(iSelectionType, SelectionTypeEnum.LowerBoundary.ToString(), StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                mSelectionType = SelectionTypeEnum.LowerBoundary;
            }
            else
            if (String.Compare(iSelectionType, SelectionTypeEnum.UpperBoundary.ToString(), StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                mSelectionType = SelectionTypeEnum.UpperBoundary;
            }
            else
            if (String.Compare(iSelectionType, SelectionTypeEnum.MemberSelector.ToString(), StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                mSelectionType = SelectionTypeEnum.MemberSelector;
            }
            else
            if (String.Compare(iSelectionType, SelectionTypeEnum.MemberSelectorByRange.ToString(), StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                mSelectionType = SelectionTypeEnum.MemberSelectorByRange;
            }
        }

        /// <summary>
        /// Checks if two obhects are equal or not!
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // All four parameters are compared, and any mismatch makes the result false. Because
            // GetHashCode uses only the formula name, every instance of this formula shares one
            // hash bucket, which keeps hashing consistent with this comparison.
            bool lIsEqual = true;
            if (obj is EaUdfSetFilterByDropDownBox)
            {
                EaUdfSetFilterByDropDownBox lUdfSetFilterByDb = (EaUdfSetFilterByDropDownBox)obj;

                // see if the objects in which the function is placed are same or not.
                if ((mDpKey == null) && (lUdfSetFilterByDb.mDpKey != null))
                {
                    lIsEqual = false;
                }
                else if (!mDpKey.Equals(lUdfSetFilterByDb.mDpKey))
                {
                    lIsEqual = false;
                }

                if ((mDimensionTechnicalName == null) && (lUdfSetFilterByDb.mDimensionTechnicalName != null))
                {
                    lIsEqual = false;
                }
                else if (!mDimensionTechnicalName.Equals(lUdfSetFilterByDb.mDimensionTechnicalName))
                {
                    lIsEqual = false;
                }

                //  see if the caller object is same or not
                if ((mSelectionTypeString == null) && (lUdfSetFilterByDb.mSelectionTypeString != null))
                {
                    lIsEqual = false;
                }
                else if (!mSelectionTypeString.Equals(lUdfSetFilterByDb.mSelectionTypeString))
                {
                    lIsEqual = false;
                }

                // see if the WorksheetHashCode is same or not
                if ((mTargetDps == null) && (lUdfSetFilterByDb.mTargetDps != null))
                {
                    lIsEqual = false;
                }
                else if (!mTargetDps.Equals(lUdfSetFilterByDb.mTargetDps))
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
        /// Gets the hash incode for this object
        /// </summary>
        public override int GetHashCode()
        {
            return FormulaName.GetHashCode();
        }

        /// <summary>
        ///  In this method, a BICS API call is made to get the selection of the drop down box and the value of the
        /// last member selected is returned in the <see cref="UDF.UdfBase.CurrentValue"/>. The property
        /// <see cref="UDF.UdfBase.ValueType"/> is set to string, because selection is maintained as strings only.
        ///  Prior to this API call, couple of parameter checks are performed also.
        /// <br></br><br></br><b>Exceptions:</b><br></br>
        /// If a data provider, named in the second parameter is not found then <see cref="EaXlCvtErrEnum.DataSourceNotFoundError"/><br></br>
        /// If a target dimension is not found then <see cref="EaXlCvtErrEnum.RubricNotFoundError"/><br></br>
        /// </summary>
        public override void CalculateValue()
        {
            // Steps run in this order: validate parameters, resolve the data provider, check the
            // dimension, then check the target set. Each failure leaves an Excel error value in
            // CurrentValue and stops.
            InitValue();
            ValueType = CreValueType.String;
            if (ValidateParameters())
            {
                ICrDataProvider lSourceDataProvider;

                /// Check if the data provider referred is present or not.
                CurrentValue = mDpKey.VerifyDp(out lSourceDataProvider);
                // A non-null result from VerifyDp is already the error value to show, such as data
                // source not found.
                if (CurrentValue != null)
                {
                    // Means datasource or model application not found
                    return;
                }
                // Stored before SourceDimension is read, because the query-view lookup depends on
                // mSourceDp.
                mSourceDp = lSourceDataProvider;
                ICharacteristic lCharacteristic = SourceDimension;

                // Dimension found or not or to support or not to support selection state
                if (lCharacteristic == null || !lCharacteristic.supportsSelectionState())
                {
                    CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                    return;
                }

                // Lets validate the set of data providers whose the selection state to be considered here
                // If all data providers are not same values should not be displayed.
                FindTargetDps();

                // Can selection string be fetched or not.?
                if (this.CanDisplayState())
                {
                    // Reads the same dimension again, because CanDisplayState may have written an
                    // #N/A error to CurrentValue but leaves mSourceDp unchanged.
                    ICharacteristic pCharacteristic = SourceDimension;
                    CurrentValue = this.GetSelectionString(pCharacteristic);
                }
            }
        }

        /// <summary>
        /// Checks if the parameters sent to the UDF is valid or not!. In the case of simple selection types, 
        /// the target dimension should have cells or members beloninging only to one dimension
        /// </summary>
        /// <returns></returns>
        internal bool CanDisplayState()
        {
            bool lCanDisplayState = true;
            OrderedDictionary<string, ICrDataProvider> targetDps = FindTargetDps();
            // An empty or null target set, or a missing dimension, means nothing is shown.
            // CurrentValue is not set here, so the value from InitValue remains.
            if ((targetDps != null) && (SourceDimension != null) && targetDps.Count > 0)
            {
                /// Complex dimension are dimensions which doesn't support selection state at all
                /// like CalenderDate dimension.
                lCanDisplayState = SourceDimension.supportsSelectionState();
                if (lCanDisplayState)
                {
                    IComponentList lSelection = SourceDimension.getSelectionState();

                    // Single accepts zero components or exactly one ISingleMember. Anything else
                    // gives #N/A.
                    if (mSelectionType == SelectionTypeEnum.Single)
                    {
                        // Means the drop box type is simple drop down box. So the selection state should only have
                        // just one member.

                        // oops!!!! QV dimension doesn't have these convinient methods
                        List selectionobj = lSelection.getComponents();

                        // more than one components not allowed
                        if (selectionobj.size() > 1)
                        {
                            lCanDisplayState = false;
                            CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrNA);
                        }
                        else if (selectionobj.size() == 1 && !(selectionobj.get(0) is ISingleMember))
                        {
                            lCanDisplayState = false;
                            CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrNA);
                        }
                    }
                    else
                        if (mSelectionType != SelectionTypeEnum.Multiple
                            && mSelectionType != SelectionTypeEnum.MemberSelector
                            && mSelectionType != SelectionTypeEnum.MemberSelectorByRange)
                    {
                        // Uses the same dimension as above, which is the member accessor when one
                        // was given.
                        if (SourceDimension.getSelectionStateCapabilities().supportsRange() == false)
                        {
                            lCanDisplayState = false;
                            CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrNA);
                        }
                        else
                        {
                            List selectionobj = lSelection.getComponents();
                            // In case of lower boundary or upper boundary reference simple dropdown box, there
                            // should be only one interval, not more than one.
                            if (selectionobj.size() > 1)
                            {
                                lCanDisplayState = false;
                                CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrNA);
                            }
                            else if (selectionobj.size() == 1)
                            {
                                IComponent lComponent = (IComponent)selectionobj.get(0);
                                if ((lComponent is IInterval) == false)
                                {
                                    lCanDisplayState = false;
                                    CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrNA);
                                }
                                else
                                {
                                    // It has to have a bi-operator if it is an IRange
                                    IRange lRange = lComponent as IRange;
                                    if (lRange != null && !lRange.getOperator().Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator.BETWEEN))
                                    {
                                        lCanDisplayState = false;
                                        CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrNA);
                                    }
                                }
                            }
                        }
                    }                    
                }
            }                  
            else
            {
                lCanDisplayState = false;
            }
            return lCanDisplayState;
        }

        /// <summary>
        /// Gets the data provider keys referrred in the UDF.
        /// </summary>
        /// <returns></returns>
        private OrderedDictionary<string, ICrDataProvider> FindTargetDps()
        {
            OrderedDictionary<string, ICrDataProvider> targetDirectories = null;
            // An empty target list means only the source data provider. "All" (any case) means
            // every data provider that has the dimension. Any other value is a separator-delimited
            // list of keys.
            if (String.IsNullOrEmpty(mTargetDps.StringValue))
            {
                targetDirectories = new OrderedDictionary<string, ICrDataProvider>();
                targetDirectories.Add(mDpKey.DpKey, mSourceDp);
            }
            else
                if (String.Compare(mTargetDps.StringValue, "All", StringComparison.InvariantCultureIgnoreCase) != 0)
            {
                targetDirectories = new OrderedDictionary<string, ICrDataProvider>();
                OrderedDictionary<string, ICrDataProvider> targetDpss = GetModelWbApplication()
                    .GetDataProvidersForDimension(mDimensionTechnicalName.StringValue);
                // The separator comes from the formula configuration, and each character of it is
                // a split point. Keys without a data provider for this dimension, and duplicate
                // keys, are skipped silently.
                foreach (string lDpKeyCurrent in mTargetDps.StringValue.Split(BiExcelBase.Configuration.FormulaConfiguration.Instance.SapGetDataValueListSeparator.Value.ToCharArray()))
                {
                    ICrDataProvider lCurrentDp;
                    if (targetDpss.TryGetValue(lDpKeyCurrent, out lCurrentDp)
                        && !targetDirectories.ContainsKey(lDpKeyCurrent))
                    {
                        targetDirectories.Add(lDpKeyCurrent, lCurrentDp);
                    }
                }

                /// Add the main dp to the list also if it is not already added.
                if (!targetDirectories.ContainsKey(mDpKey.DpKey))
                {
                    targetDirectories.Add(mDpKey.DpKey, mSourceDp);
                }
            }
            else
            {
                targetDirectories = GetModelWbApplication()
                    .GetDataProvidersForDimension(mDimensionTechnicalName.StringValue);
            }
            return targetDirectories;
        }

        /// <summary>
        /// Checks if the parameters sent to the UDF is valid or not!
        /// </summary>
        /// <returns></returns>
        internal bool ValidateParameters()
        {
            if (mSelectionType == SelectionTypeEnum.NotDefined)
            {
                CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                return false;
            }

            // A member accessor can replace the dimension name, but a data provider key is always
            // required.
            if (string.IsNullOrEmpty(mDpKey.DpKey))
            {
                CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                return false;
            }

            if( mMemberAccessor == null && string.IsNullOrEmpty(mDimensionTechnicalName.StringValue))
            {
                CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Creates a filter string based on the parameters passed.
        /// </summary>
        /// <param name="iCharacteristic"></param>
        /// <returns></returns>
        private string GetSelectionString(ICharacteristic iCharacteristic)
        {
            string lSelection = null;
            IComponentList lComponentSelection = iCharacteristic.getSelectionState();


            // List-style types show the whole selection's display string. Boundary types show only
            // the low or high end of a single interval.
            if (mSelectionType == SelectionTypeEnum.Single 
                || mSelectionType == SelectionTypeEnum.Multiple
                || mSelectionType == SelectionTypeEnum.MemberSelector
                || mSelectionType == SelectionTypeEnum.MemberSelectorByRange)
            {
                if (lComponentSelection.getComponents().size() > 0)
                {
                    // Casts the component list itself to IComponent and ISelectionComponent, so it
                    // relies on the returned selection state implementing both.
                    lSelection = GetDisplayStringForPresentation(((IComponent)lComponentSelection).getInfoObject(),
                        "Default",
                        () => ((ISelectionComponent)lComponentSelection).getDisplayString(PresentationTypeForDisplayString));
                }

            }
            else
            {
                List selectionobj = lComponentSelection.getComponents();
                if (selectionobj.size() == 1 && (selectionobj.get(0) is IInterval))
                {
                    IInterval lInterval = (IInterval)selectionobj.get(0);
                    IInfoObjectMember lMember = null;
                    if (mSelectionType == SelectionTypeEnum.LowerBoundary)
                    {
                        // An open interval end can be null, and in that case the result stays
                        // null.
                        lMember = lInterval.getLow();
                    }
                    else
                    {
                        lMember = lInterval.getHigh();
                    }

                    if (lMember != null)
                    {
                        lSelection = GetDisplayStringForPresentation(lMember.getInfoObject(),
                            "Default",
                            () => lMember.getDisplayString(PresentationTypeForDisplayString));
                    }
                }
            }
            return lSelection;
        }

        /// <summary>
        /// Checks if the formula is FDD or not!
        /// </summary>
        /// <param name="iFormulaString"></param>
        internal static bool IsFddFormula(string iFormulaString)
        {
            bool lIsFdd = false;
            // Prefix match only, so it is case-sensitive and does not allow leading spaces. For
            // example "=SAPSetFilterComponent(" matches only if FormulaNames holds exactly that
            // name.
            if (iFormulaString.StartsWith("=" + FormulaNames.SAPSetFilterComponent + "("))
            {
                lIsFdd = true;
            }
            return lIsFdd;
        }

        /// <summary>
        /// Release the formula state
        /// </summary>
        public override void Release()
        {
        }

        public void onEvent(IEvent ie)
        {
            FireResultSetChangedEvent();
        }
        #endregion
    }
}

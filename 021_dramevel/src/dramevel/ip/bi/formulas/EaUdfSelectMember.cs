/*
 * Resolves a member of a data provider's characteristic from a dimension hint and a member
 * identifier, stores it as a selection, and returns its key, text or internal key as the cell
 * value. CalculateValue checks the data provider, then the dimension hint, then the member, and
 * stops at the first failure with an error value and a last error. The resolved member is exposed
 * through Selection and CurrentMember. The first calculation that has a caller subscribes to the
 * data provider manager's model-changed event, which invalidates the selection when the
 * input-enabled state changes; Release removes that subscription.
 */
using Selection = dramevel.ip.bi.pioneer.core.asymmetric.Selection;
using dramevel.ip.bi.@base.application.@base;
using System;
using dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using IRange = dramevel.ip.bi.pioneer.excel.xl.IRange;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.asymmetric;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.shared;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.models;
using PresentationConstants = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;

namespace dramevel.ip.bi.formulas
{
    /// <summary>
    /// Every parameter is kept as an attribute-aware string parameter. The raw data provider text
    /// is kept separately in _sourceDpKey so that the selection can be built from it.
    /// </summary>
    [Serializable]
    public class EaUdfSelectMember : EaUdfBase, ICharacteristicMemberFormula
    {
        private readonly EaDataProviderParameter mDpKey;
        private readonly EaStringWithAttributesParameter mRecogMember;
        private readonly  EaStringWithAttributesParameter mDimensionHint;
        private readonly  EaStringWithAttributesParameter mPresentation;
        private readonly EaStringWithAttributesParameter mSelectorMode;


        /// <summary>
        /// Only CalculateValue sets this, after a member has been resolved, and the model-changed
        /// handler invalidates it. It stays null until the first successful resolution.
        /// </summary>
        private Selection mSelection;
        /// <summary>
        /// Guards against subscribing to the model-changed event more than once; Release clears it.
        /// </summary>
        private bool mDPMEventRegistered = false;

        #region Properties
        public ICharacteristicMember CurrentMember
        {
            // Null while no selection exists; otherwise it is the member held by the resolved
            // selection. The reference-cell member-id formula reads this through
            // ICharacteristicMemberFormula to build its result.
            get { return ((IResolvedMemberSelection)Selection)?.GetMember(); }
        }

        public ISelection Selection
        {
            get { return mSelection; }
        }

        public string DpKey
        {
            get { return mDpKey?.DpKey; }
        }

        public string DimensionHint
        {
            // Removes only the range attribute, whereas Presentation and SelectorMode call
            // GetValueWithoutAttributes(false).
            get { return mDimensionHint?.GetValueWithoutAttribute("range"); ; }
        }

        public string Presentation
        {
            get { return mPresentation?.GetValueWithoutAttributes(false); }
        }

        public string SelectorMode
        {
            get { return mSelectorMode?.GetValueWithoutAttributes(false); }
        }

        /// <summary>
        /// Starts true and is set to false in CalculateValue when the selector mode parses to None;
        /// no code here sets it back to true.
        /// </summary>
        public bool ShowValueHelp { get; private set; } = true;


        public string FormulaString { get; set; }


        #endregion

        public EaUdfSelectMember(string iSourceDpKey, string iRecogMember, string iDimensionHint, string iPresentation, string iSelectorMode)
            : base(FormulaNames.SAPSelectMember)
        {
            mDpKey = new EaDataProviderParameter();
            mDpKey.SetUdfFunc(this);
            mRecogMember = new EaStringWithAttributesParameter();
            mDimensionHint = new EaStringWithAttributesParameter();
            mPresentation = new EaStringWithAttributesParameter();
            mSelectorMode = new EaStringWithAttributesParameter();

            // initialize the parameters with default and given values
            InitParameters(iSourceDpKey, iRecogMember, iDimensionHint, iPresentation, iSelectorMode);
        }

        /// <summary>
        /// Holds the source key text unchanged, attributes included. mDpKey receives the same text
        /// with its attributes removed, while the selection is built from this raw form.
        /// </summary>
        private string _sourceDpKey;
        private void InitParameters(string iSourceDpKey, string iRecogMember, string iDimensionHint, string iPresentation, string iSelectorMode)
        {
            EaStringWithAttributesParameter tempDpKey = new EaStringWithAttributesParameter(iSourceDpKey);
            // The incoming key is parsed as an attributed string so that the data provider lookup
            // uses the bare key.
            mDpKey.DpKey = tempDpKey.GetValueWithoutAttributes(false);
            mRecogMember.StringValue = iRecogMember;
            mDimensionHint.StringValue = iDimensionHint;
            mPresentation.StringValue = iPresentation;
            mSelectorMode.StringValue = iSelectorMode;
            _sourceDpKey = iSourceDpKey;
        }

        /// <summary>
        /// Compares the current object with another object of the class <see cref="EaUdfBase" />.
        /// </summary>
	      /// <param name="obj">The object to compare to this object.</param>
        /// <returns>
        /// Returns true when the compare object has data
        /// equal to the data of the current object.
        /// </returns>
        /// <seealso cref="CalculateValue"/>
        public override bool Equals(object obj)
        {
            /*Look at method description in base class.*/
            bool isObjEqual = true;

            // Two instances are equal only when all five parameter objects compare equal.
            // _sourceDpKey, the selection, ShowValueHelp and FormulaString play no part in the
            // comparison.
            if (obj is EaUdfSelectMember)
            {
                EaUdfSelectMember compareObj = (EaUdfSelectMember)obj;
                if (mDpKey == null && compareObj.mDpKey != null)
                {
                    isObjEqual = false;
                }
                else
                {
                    if (!mDpKey.Equals(compareObj.mDpKey))
                    {
                        isObjEqual = false;
                    }
                }
                if (mRecogMember == null && compareObj.mRecogMember != null)
                {
                    isObjEqual = false;
                }
                else
                {
                    if (!mRecogMember.Equals(compareObj.mRecogMember))
                    {
                        isObjEqual = false;
                    }
                }
                if (mDimensionHint == null && compareObj.mDimensionHint != null)
                {
                    isObjEqual = false;
                }
                else
                {
                    if (!mDimensionHint.Equals(compareObj.mDimensionHint))
                    {
                        isObjEqual = false;
                    }
                }
                if (mPresentation == null && compareObj.mPresentation != null)
                {
                    isObjEqual = false;
                }
                else
                {
                    if (!mPresentation.Equals(compareObj.mPresentation))
                    {
                        isObjEqual = false;
                    }
                }
                if (mSelectorMode == null && compareObj.mSelectorMode != null)
                {
                    isObjEqual = false;
                }
                else
                {
                    if (!mSelectorMode.Equals(compareObj.mSelectorMode))
                    {
                        isObjEqual = false;
                    }
                }
            }
            else
            {
                isObjEqual = false;
            }
            return isObjEqual;
        }

        /// <summary>
        /// According to the overridden Equals(object obj) the GetHashCode() has to be overriden as well
        /// </summary>
        /// <returns>
        /// see GetHashCode on <see cref="System.Object"/> for details on the expected return value.
        /// </returns>
        public override int GetHashCode()
        {
            // All instances share one hash, which stays consistent with Equals because equal
            // objects have the same formula name.
            return FormulaName.GetHashCode();
        }

        /// <summary>
        /// Calculates and stores the value of the user defined function.
        /// </summary>
        /// <seealso cref="Object.Equals(object)"/>
        public override void CalculateValue()
        {
            //Look at method description in base class.

            InitValue();
            EaModelWbApplication waApp = GetModelWbApplication();

            EaSelectMemberDropDownItem.SelectorModeEnum selectorModeEnum;
            // The parse ignores case and its success flag is ignored, so unparsable text leaves
            // selectorModeEnum at the enum's default value. This runs before the data provider
            // check, so ShowValueHelp is updated even when the calculation fails later.
            Enum.TryParse(mSelectorMode.GetValueWithoutAttributes(false), true, out selectorModeEnum);
            if (selectorModeEnum == EaSelectMemberDropDownItem.SelectorModeEnum.None)
            {
                ShowValueHelp = false;
            }

            ICrDataProvider iDataProvider;
            // A non-null result is taken as the cell's error value and ends the calculation.
            // Otherwise the out parameter supplies the data provider used by every later step.
            CurrentValue = mDpKey.VerifyDp(out iDataProvider);
            if (CurrentValue != null)
            {
                // SetLastError has to be outside if, so that execution is done even if for example dp not found. 
                // This will create an entry in custom error pane for xml-less.
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrDSInvalid, mDpKey.DpKey);
                return;
            }

            // Subscribes only once, and only when the formula has a caller. Without the flag, each
            // recalculation would add another handler to the event.
            if (!mDPMEventRegistered && LatestCaller != null)
            {
                waApp.DataProviderManager.ModelChangedEvent += Dpm_ModelChangedEvent;
                mDPMEventRegistered = true;
            }

            // An empty hint yields a reference error value and an invalid-parameter error before
            // any characteristic is looked up.
            if (string.IsNullOrEmpty(mDimensionHint.StringValue))
            {
                // SetLastError has to be outside if, so that execution is done even if for example dp not found. 
                // This will create an entry in custom error pane for xml-less.
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Dimension Hint");
                CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrRef);
                return;
            }

            string dimensionHint = mDimensionHint.GetValueWithoutAttributes(false);
            // The hint is looked up with all its attributes removed; an unknown characteristic
            // ends with the same reference error.
            IQvCharacteristic dimensionHintChar = iDataProvider.CrQueryView.QueryView.getCharacteristic(dimensionHint);
            if (dimensionHintChar == null)
            {
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Dimension Hint");
                CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrRef);
                return;
            }

            // An empty member argument is not treated as an error: the cell shows an empty string
            // with an unknown value type.
            if (string.IsNullOrEmpty(mRecogMember.StringValue))
            {
                // Number of parameters is lower than expected, returning empty string
                CurrentValue = string.Empty;
                ValueType = CreValueType.Unknown;
                return;
            }


            // How attributes are removed depends on the source-type check in CrResultSetCache for
            // this query view.
            string recogMember = mRecogMember.GetValueWithoutAttributes(CrResultSetCache.IsHanaDataSource(iDataProvider.CrQueryView));

            // Only the text after the first '=' found by CoEscapeUtil.IndexOf is kept, which
            // matches the dimension=member form built by BuildMemberString. For example,
            // "REGION=EAST" becomes "EAST", while "=EAST" stays unchanged because index 0 is not
            // greater than 0.
            int indexCharFic = CoEscapeUtil.IndexOf(recogMember, '=');

            if (indexCharFic > 0)
            {
                recogMember = recogMember.Substring(indexCharFic + 1);
            }

            // A trailing '=' with nothing after it, as in "REGION=", leaves an empty member and
            // takes the same empty-string path.
            if (string.IsNullOrEmpty(recogMember))
            {
                // Number of parameters is lower than expected, returning empty string
                CurrentValue = string.Empty;
                ValueType = CreValueType.Unknown;
                return;
            }

            ICharacteristicMember recogMemberBack = null;
            // Without any pres attribute the member is looked up by its plain identifier. When
            // both parameters carry one, the member parameter's pres attribute wins over the
            // dimension hint's.
            if (!mRecogMember.HasAttribute("pres") && !mDimensionHint.HasAttribute("pres"))
            {
                recogMemberBack = dimensionHintChar.getMember(recogMember) as ICharacteristicMember;
            }
            else
            {
                String pres = mRecogMember.HasAttribute("pres") ? mRecogMember.GetAttribute("pres"): mDimensionHint.GetAttribute("pres");
                if (string.Compare(pres, "Key", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    // The Key presentation is resolved through a selection component list fed with
                    // the input string, and the list's single member is taken.
                    IComponentList componentList = dimensionHintChar.createSelectionComponentList();
                    componentList.setInputString(recogMember);
                    recogMemberBack = componentList.getSingleMember() as ICharacteristicMember;
                }
                else if (string.Compare(pres, "Text", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    // Text and Internal_Key look the member up by the TEXT and KEY presentation
                    // respectively. Any other pres value falls back to the plain lookup.
                    recogMemberBack = dimensionHintChar.getMember(recogMember, PresentationConstants.TEXT);
                }
                else if (string.Compare(pres, "Internal_Key", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    recogMemberBack = dimensionHintChar.getMember(recogMember, PresentationConstants.KEY);
                }
                else
                {
                    recogMemberBack = dimensionHintChar.getMember(recogMember) as ICharacteristicMember;
                }
            }

            // If no lookup finds a member, the result is a reference error that names the member
            // parameter.
            if (recogMemberBack == null)
            {
                // SetLastError has to be outside if, so that execution is done even if for example dp not found. 
                // This will create an entry in custom error pane for xml-less.
                SetLastError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Recog Member");
                CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrRef);
                return;
            }

            // The selection is stored before the output presentation is checked, so it is kept
            // even when an unknown presentation later yields a value error.
            mSelection = new Selection(_sourceDpKey, recogMemberBack);

            IUnmodifiableList ordinaryPresentations = null;
            IUnmodifiableList allPresentations = null;
            // Hierarchy nodes take their presentations from the node type; all other members take
            // them from their characteristic.
            if (recogMemberBack.getType() == MemberType.HIERARCHY_NODE)
            {
                ordinaryPresentations = ((INode)recogMemberBack).getNodeType().getPresentationsForType(PresentationType.RESULT_SET);
                allPresentations = ((INode)recogMemberBack).getNodeType().getPresentations();
            }
            else
            {
                ordinaryPresentations = recogMemberBack.getCharacteristic().getPresentationsForType(PresentationType.RESULT_SET);
                allPresentations = recogMemberBack.getCharacteristic().getPresentations();
            }

            //Get type by string and switch type
            string presStr = mPresentation.GetValueWithoutAttributes(false);
            // The output presentation is matched ignoring case. For Key and Text, a result-set
            // presentation is preferred, then any presentation, then the member's display string.
            // An empty or null presentation matches nothing and gives a value error, because
            // string.Compare with null never returns 0 here.
            if (string.Compare(presStr, "Key", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                CrPresentation pres = CrPresentation.GetPreferredKeyPresentation(ordinaryPresentations);
                if (pres == null)
                {
                    pres = CrPresentation.GetPreferredKeyPresentation(allPresentations);
                }
                if (pres != null)
                {
                    CurrentValue = CrBicsResultSetHelper.getCharacteristicMemberText(recogMemberBack, pres.Presentation);
                }
                else
                {
                    CurrentValue = recogMemberBack.getDisplayString();
                }
            }
            else if (string.Compare(presStr, "Text", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                CrPresentation pres = CrPresentation.GetPreferredTextPresentation(ordinaryPresentations);
                if (pres == null)
                {
                    pres = CrPresentation.GetPreferredTextPresentation(allPresentations);
                }
                if (pres != null)
                {
                    CurrentValue = CrBicsResultSetHelper.getCharacteristicMemberText(recogMemberBack, pres.Presentation);
                }
                else
                {
                    CurrentValue = recogMemberBack.getDisplayString();
                }

            }
            else if (string.Compare(presStr, "Internal_Key", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                // Internal_Key returns the member's name directly, without any presentation
                // lookup.
                CurrentValue = recogMemberBack.getName();
            }
            else
            {
                // Unknown presentation
                CurrentValue = new EaExcelErrValue(EaXlOprErrValueEnum.ErrValue);
            }
        }

        private void Dpm_ModelChangedEvent(CoEventArgs iEventArgs)
        {
            CrDataProviderEventArgs args = iEventArgs as CrDataProviderEventArgs;
            // Reacts only to InputEnabledStateUpdated events for the data provider whose key
            // equals this formula's bare key, compared ordinally and case-sensitively.
            if (args != null && args.DataProvider.Key.StringValue.Equals(mDpKey.DpKey) && args.Type == CrDataProviderEventType.InputEnabledStateUpdated)
            {
                // The null check is needed because the event can arrive before any member has been
                // resolved.
                mSelection?.Invalidate();
            }
        }

        public override void Release()
        {
            if (mDPMEventRegistered)
            {
                EaModelWbApplication waApp = GetModelWbApplication();
                waApp.DataProviderManager.ModelChangedEvent -= Dpm_ModelChangedEvent;
            }
            // Cleared in every case, so the next calculation that has a caller subscribes again.
            mDPMEventRegistered = false;
        }
    }
}

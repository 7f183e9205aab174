/*
 * Applies a filter to one dimension of a data provider or planning function usage, as a worksheet
 * formula whose value is true only when a selection was changed. InitParameters stores the
 * provider key, dimension name, member text and presentation. CalculateValue, which runs on every
 * GetValue, finds the dimension, turns the member text into a selection component according to the
 * presentation, and replaces the dimension's current selection with it. The dimension and a
 * dark-member flag stay in fields so that CleanUp, called after a LITERAL evaluation, can switch
 * dark-member creation back off.
 */
namespace dramevel.ip.bi.formulas {
    using dramevel.ip.bi.pioneer.core.models;
    using dramevel.ip.bi.pioneer.core.exceptions;
    using dramevel.ip.bi.pioneer.common.main;
    using dramevel.ip.bi.pioneer.common.messagehandling;
    using dramevel.ip.bi.pioneer.core.selector.context;
    using dramevel.ip.bi.pioneer.excel.models;
    using dramevel.ip.bi.bics.dataaccess.@base.constants;
    using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
    using java.util;
    using System.Collections.Generic;
    
    
    [System.Serializable()]
    public class EaUdfSetDimensionFilter : EaUdfBase {
        public const string ALLMEMBERS = "ALLMEMBERS";
        /// <summary>
        /// The four string parameters hold the formula inputs set by InitParameters, and Equals
        /// compares instances by these four alone.
        /// </summary>
        private EaStringParameter mDpKey;
        private EaStringParameter mDimensionTechnicalName;
        private EaStringParameter mMember;
        private EaStringParameter mPresentation;
        /// <summary>
        /// Dimension resolved by the last CalculateValue; CleanUp reads it to reach the selector
        /// again.
        /// </summary>
        private ICharacteristic mDimension;
        /// <summary>
        /// True when CalculateValue switched dark-member creation on itself, so CleanUp only undoes
        /// a change this instance made.
        /// </summary>
        private bool mSetDarkMemberCreation;
        
        /// <summary>
        /// Registers the formula under FormulaNames.SAPSetFilter and starts with four empty string
        /// parameters, which InitParameters fills later.
        /// </summary>
        public EaUdfSetDimensionFilter() : 
                base(FormulaNames.SAPSetFilter) {
            this.mDpKey = new EaStringParameter();
            this.mDimensionTechnicalName = new EaStringParameter();
            this.mMember = new EaStringParameter();
            this.mPresentation = new EaStringParameter();
        }
        
        /// <summary>
        /// A null or empty presentation becomes INPUT_STRING, so a bare member text is handed to
        /// the dimension's string-input parser; the other values are stored as given.
        /// </summary>
        public void InitParameters(string iDpKey, string iDimensionTechnicalName, string iMember, string iPresentation) {
            if ((string.IsNullOrEmpty(iPresentation) == true)) {
                iPresentation = "INPUT_STRING";
            }
            this.mDpKey.StringValue = iDpKey;
            this.mDimensionTechnicalName.StringValue = iDimensionTechnicalName;
            this.mMember.StringValue = iMember;
            this.mPresentation.StringValue = iPresentation;
        }
        
        /// <summary>
        /// Equal only to another EaUdfSetDimensionFilter whose four parameters all compare equal;
        /// the resolved dimension and the dark-member flag are not compared. Each check can only
        /// clear vIsEqual, so the result is true unless some parameter differs.
        /// </summary>
        public override bool Equals(object obj) {
            bool vIsEqual = true;
            if ((obj is EaUdfSetDimensionFilter)) {
                EaUdfSetDimensionFilter vOtherFormula = ((EaUdfSetDimensionFilter)(obj));
                if (((this.mDpKey == null) 
                            && (vOtherFormula.mDpKey != null))) {
                    vIsEqual = false;
                }
                else {
                    if ((this.mDpKey.Equals(vOtherFormula.mDpKey) == false)) {
                        vIsEqual = false;
                    }
                }
                if (((this.mDimensionTechnicalName == null) 
                            && (vOtherFormula.mDimensionTechnicalName != null))) {
                    vIsEqual = false;
                }
                else {
                    if ((this.mDimensionTechnicalName.Equals(vOtherFormula.mDimensionTechnicalName) == false)) {
                        vIsEqual = false;
                    }
                }
                if (((this.mMember == null) 
                            && (vOtherFormula.mMember != null))) {
                    vIsEqual = false;
                }
                else {
                    if ((this.mMember.Equals(vOtherFormula.mMember) == false)) {
                        vIsEqual = false;
                    }
                }
                if (((this.mPresentation == null) 
                            && (vOtherFormula.mPresentation != null))) {
                    vIsEqual = false;
                }
                else {
                    if ((this.mPresentation.Equals(vOtherFormula.mPresentation) == false)) {
                        vIsEqual = false;
                    }
                }
            }
            else {
                vIsEqual = false;
            }
            return vIsEqual;
        }
        
        /// <summary>
        /// Hashes by formula name alone and ignores the four parameters, so filters with different
        /// parameters can collide while Equals still separates them.
        /// </summary>
        public override int GetHashCode() {
            return this.FormulaName.GetHashCode();
        }
        
        public override void CalculateValue() {
            // The result is reset to false first, so every early return, and every path that
            // builds no valid component, reports false.
            this.InitValue();
            this.ValueType = pioneer.core.utils.CreValueType.Unknown;
            this.CurrentValue = false;
            EaModelWbApplication vModelWbApplication = this.GetModelWbApplication();
            if ((vModelWbApplication != null)) {
                ICrDataProvider vDataProvider = vModelWbApplication.DataProviderManager.GetDataProvider(this.mDpKey.StringValue);
                // The provider key is first looked up as a data provider; if that provider or its
                // query view is missing, the same key is tried as a planning function usage.
                if (((vDataProvider != null) 
                            && (vDataProvider.CrQueryView != null)
                            && (vDataProvider.CrQueryView.QueryView != null))) {
                    pioneer.core.utils.CrResultSetCache vResultSetCache = vDataProvider.CrQueryView.GetCreateResultSetCache();
                    this.mDimension = vResultSetCache.GetDimensionByKey(this.mDimensionTechnicalName.StringValue);
                    if ((this.mDimension != null)) {
                        string vDimensionName = this.mDimension.getName();
                        // A dimension marked dependent in the provider's synchronization state is
                        // refused: an error message naming it is posted, the last error is set and
                        // the selection is left as is.
                        if (vDataProvider.DimensionSynchronizationState.GetCharacteristic(vDimensionName).IsDependent) {
                            int vErrorCode = 103053;
                            CoMessengerConfig vMessengerConfig = new CoMessengerConfig(pioneer.common.commands.CoeMessageType.Error, vErrorCode);
                            vMessengerConfig.Var1 = vDimensionName;
                            CoSession.Instance.Messenger.Add(vMessengerConfig);
                            this.SetLastError(CrExceptionHelper.ApiErrorNumber.ErrGeneral);
                            return;
                        }
                    }
                }
                else {
                    // A key that is neither a usable data provider nor a planning function usage
                    // ends with PlanningFunctionUsageNotFound, which carries the key.
                    CrPlanningFunctionUsage vPfu = (vModelWbApplication.PlanningObjectManager.GetPlanObject(this.mDpKey.StringValue) as CrPlanningFunctionUsage);
                    if ((vPfu != null)) {
                        this.mDimension = vPfu.GetFilterCharacteristic(this.mDimensionTechnicalName.StringValue);
                    }
                    else {
                        this.SetLastError(CrExceptionHelper.ApiErrorNumber.PlanningFunctionUsageNotFound, this.mDpKey.StringValue);
                        return;
                    }
                }
                // The else branch is reached when the dimension name was found in neither source
                // or the dimension keeps no selection state; both cases end in ErrGeneral.
                if (((this.mDimension != null) 
                            && this.mDimension.supportsSelectionState())) {
                    IComponent vComponentToApply = null;
                    IComponentList vListOfComponents = null;
                    // INTERNAL_KEY and LITERAL count as literal presentations, for which an empty
                    // member is not read as clearing the filter but goes on to member lookup.
                    bool vIsLiteralPresentation = ((string.Compare(this.mPresentation.StringValue, "INTERNAL_KEY", System.StringComparison.InvariantCultureIgnoreCase) == 0) 
                                || (string.Compare(this.mPresentation.StringValue, "LITERAL", System.StringComparison.InvariantCultureIgnoreCase) == 0));
                    // An empty member under any presentation other than INTERNAL_KEY or LITERAL
                    // clears all selection components and reports true.
                    if (((string.IsNullOrEmpty(this.mMember.StringValue) == true) 
                                && (vIsLiteralPresentation == false))) {
                        this.mDimension.getSelectionState().getComponents().clear();
                        this.CurrentValue = true;
                    }
                    else if ((string.Compare(this.mMember.StringValue, ALLMEMBERS, System.StringComparison.InvariantCultureIgnoreCase) == 0)) {
                        // ALLMEMBERS, matched ignoring case and under any presentation, also
                        // clears the selection.
                        this.mDimension.getSelectionState().getComponents().clear();
                        this.CurrentValue = true;
                    }
                    else if ((string.Compare(this.mPresentation.StringValue, "INPUT_STRING", System.StringComparison.InvariantCultureIgnoreCase) == 0)) {
                        // INPUT_STRING passes the raw member text to a component list for the
                        // dimension to parse; without string-input support nothing is built and
                        // the result stays false.
                        if (this.mDimension.getSelectionState().supportsStringInput()) {
                            IComponentList vMultipleValueComponent = this.mDimension.createSelectionComponentList();
                            vMultipleValueComponent.setInputString(this.mMember.StringValue);
                            vComponentToApply = vMultipleValueComponent;
                        }
                    }
                    else if (this.mDimension.getSelectionStateCapabilities().supportsSingleMember()) {
                        // The remaining presentations need single-member support, and each
                        // resolves the text to one member; a text that matches no member, or an
                        // unknown presentation, builds nothing.
                        if ((string.Compare(this.mPresentation.StringValue, "KEY", System.StringComparison.InvariantCultureIgnoreCase) == 0)) {
                            IInfoObjectMember vMember = null;
                            // Compound dimensions look the key up in the mixed compound display
                            // form, and other dimensions in the plain display key.
                            if (this.mDimension.isCompound()) {
                                vMember = this.mDimension.getMember(this.mMember.StringValue, Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT);
                            }
                            else {
                                vMember = this.mDimension.getMember(this.mMember.StringValue, Presentation.DISPLAY_KEY);
                            }
                            if ((vMember != null)) {
                                vComponentToApply = vMember.createSelection();
                            }
                        }
                        else if ((string.Compare(this.mPresentation.StringValue, "TEXT", System.StringComparison.InvariantCultureIgnoreCase) == 0)) {
                            IInfoObjectMember vMember = null;
                            Presentation vTextPresentation = Presentation.TEXT;
                            // The first text presentation among the result-set presentations is
                            // used, falling back to Presentation.TEXT when none of them is a text
                            // presentation.
                            List vResultSetPresentations = this.mDimension.getPresentationsForType(PresentationType.RESULT_SET);
                            int vCount = vResultSetPresentations.size();
                            for (int i = 0; (i < vCount); i = (i + 1)) {
                                Presentation vCurrentPresentation = ((Presentation)(vResultSetPresentations.get(i)));
                                if (vCurrentPresentation.isTextPresentation()) {
                                    vTextPresentation = vCurrentPresentation;
                                    break;
                                }
                            }
                            vMember = this.mDimension.getMember(this.mMember.StringValue, vTextPresentation);
                            if ((vMember != null)) {
                                vComponentToApply = vMember.createSelection();
                            }
                        }
                        else if ((string.Compare(this.mPresentation.StringValue, "INTERNAL_KEY", System.StringComparison.InvariantCultureIgnoreCase) == 0)) {
                            IInfoObjectMember vMember = null;
                            // INTERNAL_KEY looks the member up by Presentation.KEY instead of a
                            // display key.
                            vMember = this.mDimension.getMember(this.mMember.StringValue, Presentation.KEY);
                            if ((vMember != null)) {
                                vComponentToApply = vMember.createSelection();
                            }
                        }
                        else if ((string.Compare(this.mPresentation.StringValue, "LITERAL", System.StringComparison.InvariantCultureIgnoreCase) == 0)) {
                            this.mDimension.getSelectionStateCapabilities().getSupportedLiteralPresentations();
                            // Each parsed literal becomes a single-member component built from a
                            // literal member keyed by the text, with no lookup against the
                            // dimension; for example "A;B" gives a list of two components.
                            string[] vParsedLiterals;
                            this.ParseLiterals(out vParsedLiterals);
                            List<string> vParsedLiteralList = new System.Collections.Generic.List<string>(vParsedLiterals);
                            vListOfComponents = this.mDimension.createSelectionComponentList();
                            for (int i = 0; (i < vParsedLiteralList.Count); i = (i + 1)) {
                                ILiteralMember vLitMember = this.mDimension.createPresentationLiteralMember();
                                vLitMember.setValue(Presentation.KEY, vParsedLiteralList[i]);
                                ISingleMember vMember = ((ISingleMember)(this.mDimension.createSelectionComponent(Selection.ComponentType.SINGLE_MEMBER)));
                                vMember.set(((IInfoObjectMember)(vLitMember)));
                                vListOfComponents.add(((IComponent)(vMember)));
                            }
                            // Dark-member creation is switched on for the literal selection if it
                            // is off, and the flag records that this instance did it so CleanUp
                            // can switch it back.
                            ISelectorDarkMembers vDarkMemberSelector = ((ISelectorDarkMembers)(this.mDimension.getSelector()));
                            if ((vDarkMemberSelector.isDarkMemberCreation() == false)) {
                                vDarkMemberSelector.setDarkMemberCreation(true);
                                this.mSetDarkMemberCreation = true;
                            }
                            // In the planning-function path vDataProvider may be null, so the
                            // query view is only told to allow non-existing values when a provider
                            // with a query view was found.
                            if (((vDataProvider != null) 
                                        && (vDataProvider.CrQueryView != null))) {
                                vDataProvider.CrQueryView.QueryView.validateStateAllowNotExistingValues(true);
                            }
                        }
                    }
                    // A single component is applied only after it validates against the
                    // dimension's selection capabilities, and it then replaces the whole current
                    // selection. A failed validation leaves the selection unchanged and the result
                    // false.
                    if ((vComponentToApply != null)) {
                        if ((vComponentToApply.validate(this.mDimension.getSelectionStateCapabilities(), false, false) == true)) {
                            this.mDimension.getSelectionState().getComponents().clear();
                            this.mDimension.getSelectionState().getComponents().add(vComponentToApply);
                            this.CurrentValue = true;
                        }
                    }
                    else if (((vListOfComponents != null) 
                                && (vListOfComponents.validate(this.mDimension.getSelectionStateCapabilities(), false, false) == true))) {
                        // Only the LITERAL path fills vListOfComponents, and it replaces the
                        // selection under the same validation; member text such as ";" yields an
                        // empty list that still reaches that check.
                        this.mDimension.getSelectionState().getComponents().clear();
                        this.mDimension.getSelectionState().getComponents().add(vListOfComponents);
                        this.CurrentValue = true;
                    }
                }
                else {
                    this.SetLastError(CrExceptionHelper.ApiErrorNumber.ErrGeneral);
                    return;
                }
            }
            else {
                // Without an active model application nothing is looked up and ErrNoActiveApp is
                // set.
                this.SetLastError(CrExceptionHelper.ApiErrorNumber.ErrNoActiveApp);
            }
        }
        
        /// <summary>
        /// Splits the member text at semicolons and drops empty pieces, so "A;;B" yields A and B;
        /// text with no semicolon, even empty text, yields a one-element array holding it
        /// unchanged.
        /// </summary>
        private void ParseLiterals(out string[] oParsedLiterals) {
            if ((this.mMember.StringValue.ToLowerInvariant().IndexOf(';') != -1)) {
                oParsedLiterals = mMember.StringValue.Split(new string[] {
                            ";"}, System.StringSplitOptions.RemoveEmptyEntries);
            }
            else {
                oParsedLiterals = new string[1];
                oParsedLiterals.SetValue(mMember.StringValue, 0);
            }
        }
        
        /// <summary>
        /// Each read reruns CalculateValue, so the filter is applied again every time the value is
        /// requested.
        /// </summary>
        public override object GetValue() {
            this.CalculateValue();
            return this.CurrentValue;
        }
        
        /// <summary>
        /// Undoes a LITERAL evaluation's dark-member change: creation is switched back off only if
        /// this instance switched it on and it is still on, using the dimension from the last
        /// CalculateValue.
        /// </summary>
        public void CleanUp() {
            if ((this.mSetDarkMemberCreation == true)) {
                ISelectorDarkMembers vDarkMemberSelector = ((ISelectorDarkMembers)(this.mDimension.getSelector()));
                if ((vDarkMemberSelector.isDarkMemberCreation() == true)) {
                    vDarkMemberSelector.setDarkMemberCreation(false);
                }
            }
        }
        
        /// <summary>
        /// Names of the accepted presentation values; CalculateValue matches the same strings
        /// ignoring case.
        /// </summary>
        public static class Presentations {
            internal const string KEY = "KEY";
            internal const string TEXT = "TEXT";
            internal const string INTERNAL_KEY = "INTERNAL_KEY";
            internal const string INPUT_STRING = "INPUT_STRING";
            internal const string LITERAL = "LITERAL";
        }
    }
}

/*
 * Maps a conditional-formatting exception between the pioneer model and a BICS query view
 * exception, in both directions. TransferFromBICS builds a CrRulesBasedException from an
 * IQvException: structure contexts become Target, DisplayTarget and a structure selection,
 * thresholds become rules, characteristic contexts become custom selections, and the format type
 * is read from a custom parameter. TransferToBICS writes the same parts back the other way, and
 * both directions pass threshold values through a data cell's power-of-ten scaling factor. Each
 * instance keeps Target and DisplayTarget in step with two helper properties through change
 * events, and mirrors Name into Key. Further static helpers find or delete exceptions by structure
 * member, copy format intensities from a PQuery wrapper and build a trace XML string.
 */
using System;
using System.Collections.Generic;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.boe;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.core.selector;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.models.exceptions
{
    /// <summary>
    /// Model side of one exception. Most settings are exposed as named property objects owned by
    /// this instance; the evaluation flags, IsNew and Name are plain values. Target and
    /// DisplayTarget each have a helper property that mirrors their selected member, so edits on
    /// either side stay in step.
    /// </summary>
    public class CrException : ICoModel
    {
        #region NET_DEFAULT_MEMBERS

        /// <summary>
        /// Namespace under which the format type is stored as a custom parameter on the BICS
        /// exception. GetCustomParameterFormatType reads it, SetCustomParameterFormatType writes
        /// it, and the PQuery transfer uses both.
        /// </summary>
        public const string PARAMETER_NAMESPACE = "dramevel.ip.bi.bics.exception";
        /// <summary>
        /// Name of that custom parameter and also the Name given to the FormatType property. The
        /// parameter's value is the integer of a CreExceptionFormatType.
        /// </summary>
        public const string PARAMETER_FORMAT_TYPE = "FormatType";

        #endregion


        /// <summary>
        /// Creates every property object up front, so the getters return objects right after
        /// construction unless a setter later replaces them. Target, DisplayTarget, QueryView and
        /// Name stay null until assigned, and the rules list is handled by the derived type.
        /// </summary>
        public CrException()
        {
            // Starts empty so that TransferFromBICS and callers can Add selections directly
            // without creating the list first.
            mCustomSelections = new List<CrSelection>();
            #region NET_DEFAULT_MEMBERS

            mKey = new CoPropertyString();
            mKey.Name = "Key";
            mKey.Owner = this;
            mDescription = new CoPropertyString();
            mDescription.Name = "Description";
            mDescription.Owner = this;
            mEnabled = new CoPropertyBool();
            mEnabled.Name = "Enabled";
            mEnabled.Owner = this;

            mApplyOnCells = new CoPropertyBool();
            mApplyOnCells.Name = "ApplyOnCells";
            mApplyOnCells.Owner = this;
            mApplyOnHeadersColumns = new CoPropertyBool();
            mApplyOnHeadersColumns.Name = "ApplyOnHeadersColumns";
            mApplyOnHeadersColumns.Owner = this;
            mApplyOnHeadersRows= new CoPropertyBool();
            mApplyOnHeadersRows.Name = "ApplyOnHeadersRows";
            mApplyOnHeadersRows.Owner = this;
            mApplyOnOtherDisplayTarget = new CoPropertyBool();
            mApplyOnOtherDisplayTarget.Name = "ApplyOnOtherDisplayTarget";
            mApplyOnOtherDisplayTarget.Owner = this;
           

            //DefaultTargetHelpProperty
            _mTarget = new CrPropertyBICSBase();
            _mTarget.Name = "_Target";
            _mTarget.Owner = this;
            // Changes made to the helper property flow back into Target.QvStructureMember through
            // this handler. The Target setter detaches it while it writes the helper itself.
            _mTarget.PropertyChangedEvent += _mTarget_PropertyChangedEventHandler;

            //DisplayTargetHelpProperty
            _mDisplayTarget = new CrPropertyBICSBase();
            _mDisplayTarget.Name = "_DisplayTarget";
            _mDisplayTarget.Owner = this;
            // Same link for DisplayTarget: changes to the helper write the member back into
            // DisplayTarget through the handler, which the DisplayTarget setter detaches while it
            // writes.
            _mDisplayTarget.PropertyChangedEvent += _mDisplayTarget_PropertyChangedEventHandler;

            // Named with PARAMETER_FORMAT_TYPE, so the model property and the BICS custom
            // parameter share one name.
            mFormatType  = new CrPropertyExceptionFormatType();
            mFormatType.Name = PARAMETER_FORMAT_TYPE;
            mFormatType.Owner = this;
            #endregion
        }



        #region "NET_DEFAULT_MEMBERS"
        private CrPropertyBICSBase _mTarget;
        /// <summary>
        /// Exposes the helper property that holds Target's member as a CrBICSBase value. It has no
        /// setter, so the event subscription made in the constructor stays attached to the same
        /// object for the life of this instance.
        /// </summary>
        public CrPropertyBICSBase _Target
        {
            get { return _mTarget; }
        }

        private CrPropertyBICSBase _mDisplayTarget;
        /// <summary>
        /// Protected counterpart of _Target for DisplayTarget; only this class and derived types
        /// can reach it.
        /// </summary>
        protected CrPropertyBICSBase _DisplayTarget
        {
            get { return _mDisplayTarget; }
        }

        /// <summary>
        /// The cell flag and the three header and display flags are filled by TransferFromBICS from
        /// applyAlertLevelToDataCells, the axis value and hasTarget. TransferToBICS reads them back
        /// in the same roles.
        /// </summary>
        private CoPropertyBool mApplyOnCells;
        public CoPropertyBool ApplyOnCells
        {
            get { return mApplyOnCells; }
            set { mApplyOnCells = value; }
        }

        private CoPropertyBool mApplyOnHeadersColumns;
        /// <summary>
        /// Properties and fields are paired by name, not by declaration order: ApplyOnHeadersRows
        /// reads and writes mApplyOnHeadersRows, declared below.
        /// </summary>
        public CoPropertyBool ApplyOnHeadersRows
        {
            get { return mApplyOnHeadersRows; }
            set { mApplyOnHeadersRows = value; }
        }

        private CoPropertyBool mApplyOnHeadersRows;
        public CoPropertyBool ApplyOnHeadersColumns
        {
            get { return mApplyOnHeadersColumns; }
            set { mApplyOnHeadersColumns = value; }
        }

        private CoPropertyBool mApplyOnOtherDisplayTarget;
        public CoPropertyBool ApplyOnOtherDisplayTarget
        {
            get { return mApplyOnOtherDisplayTarget; }
            set { mApplyOnOtherDisplayTarget = value; }
        }

        private CrStructureSelection mDisplayTarget;
        /// <summary>
        /// Assigning a non-null selection copies its member into the helper property. Assigning
        /// null only clears this field, so the helper keeps the member it held before.
        /// </summary>
        public CrStructureSelection DisplayTarget
        {
            get { return this.mDisplayTarget; }
            set
            {
                mDisplayTarget = value;
                if (mDisplayTarget != null)
                {
                    // Detaching first keeps the change event from running
                    // _mDisplayTarget_PropertyChangedEventHandler during this copy, which would
                    // write the same member straight back into the selection.
                    _mDisplayTarget.PropertyChangedEvent -= _mDisplayTarget_PropertyChangedEventHandler;
                    _mDisplayTarget.CrBICSBaseValue = mDisplayTarget.QvStructureMember;
                    _mDisplayTarget.PropertyChangedEvent += _mDisplayTarget_PropertyChangedEventHandler;
                }
            }
        }

        /// <summary>
        /// Backing field for Target. It is assigned only through the Target setter, which also
        /// updates the helper _mTarget.
        /// </summary>
        private CrStructureSelection mTarget;
        /// <summary>
        /// Holds selections typed AllMembers, Result, Members, Level or Structure. TransferToBICS
        /// maps each of these types to a BICS context and passes over selections of any other type.
        /// </summary>
        private List<CrSelection> mCustomSelections = null;

        private CoPropertyString mDescription = null;

        public CoPropertyString Description
        {
            get { return mDescription; }
            set { mDescription = value; }
        }

        private CoPropertyBool mEnabled;
        public CoPropertyBool Enabled
        {
            get { return this.mEnabled; }
            set { this.mEnabled = value; }
        }

        /// <summary>
        /// Defaults to true. TransferFromBICS copies it from BICS and TransferToBICS writes it back
        /// with setEvaluationAfterCalculations.
        /// </summary>
        public bool IsEvaluatedAfterCalculation
        {
            get { return mIsEvaluatedAfterCalculation; }
            set { mIsEvaluatedAfterCalculation = value; }
        }
        private bool mIsEvaluatedAfterCalculation = true;

        /// <summary>
        /// TransferFromBICS copies this from BICS, but TransferToBICS does not send it; it calls
        /// setEvaluatedAfterScaling(false) instead.
        /// </summary>
        private bool mIsEvaluatedAfterScaling;
        public bool IsEvaluatedAfterScaling
        {
            get { return mIsEvaluatedAfterScaling; }
            set { mIsEvaluatedAfterScaling = value; }
        }

        /// <summary>
        /// True for instances built in code; TransferFromBICS sets it to false for exceptions it
        /// reads from a query view.
        /// </summary>
        bool mIsNew = true;
        public bool IsNew
        {
            get { return mIsNew; }
            set { mIsNew = value; }
        }

        protected CreExceptionType mExceptionType;
        /// <summary>
        /// Returns the protected field. This class never assigns the field, so derived types either
        /// set it or override the property.
        /// </summary>
        public virtual CreExceptionType ExceptionType
        {
            get { return this.mExceptionType; }
        }


        /// <summary>
        /// The setter replaces the whole list. TransferToBICS enumerates whichever list is set here
        /// at the time of the call.
        /// </summary>
        public List<CrSelection> CustomSelections
        {
            set { mCustomSelections = value; }
            get { return mCustomSelections; }
        }

        private CrPropertyExceptionFormatType mFormatType;
        public CrPropertyExceptionFormatType FormatType
        {
            set { mFormatType  = value; }
            get { return mFormatType ; }
        }

       
        /// <summary>
        /// Assigning a non-null selection copies its member into _mTarget with the handler
        /// detached, so the copy does not call back into this selection. Assigning null clears only
        /// this field and leaves the helper holding its previous member.
        /// </summary>
        public CrStructureSelection Target
        {
            get { return this.mTarget; }
            set
            {
                mTarget = value;
                if (mTarget != null)
                {
                    _mTarget.PropertyChangedEvent -= _mTarget_PropertyChangedEventHandler;
                    _Target.CrBICSBaseValue = mTarget.QvStructureMember;
                    _mTarget.PropertyChangedEvent += _mTarget_PropertyChangedEventHandler;
                }
            }
        }

        private CrQueryView mQueryView;
        /// <summary>
        /// Wrapper used by ValueType to reach the raw BICS query view. TransferFromBICS sets it to
        /// the wrapper it used to wrap the BICS objects.
        /// </summary>
        public CrQueryView QueryView { get { return mQueryView; } set { mQueryView = value; } }


        /// <summary>
        /// Setting Name also writes it into Key.StringValue, so Key shows the last Name assigned
        /// unless Key is edited directly.
        /// </summary>
        public string Name
        {
            get { return mName; }
            set
            {
                mName = value;
                mKey.StringValue = mName;
            }
        }
        private string mName;


        public CreValueType ValueType
        {
            // Computed on every read. The BICS object behind Target's helper member is cast to
            // IQvStructureMember and passed with the raw query view to GetDataCellValueType. Any
            // null along the ?. chain, such as a missing Target, passes null instead.
            get { return CrStructureSelection.GetDataCellValueType(Target?._QvStructureMember?.CrBICSBaseValue?.BicsObject as IQvStructureMember, null, mQueryView?.QueryView); }
        }

        #endregion

        #region NET_STATIC_FUNCTIONS

        /// <summary>
        /// Returns null when either argument is null. Otherwise it returns a CrRulesBasedException
        /// even when the BICS exception has no structures, thresholds or contexts, in which case
        /// only the base flags, axis flags and format type are filled.
        /// </summary>
        static public CrException TransferFromBICS(CrQueryView iQuery, IQvException iException)
        {
            CrRulesBasedException exception = null;
            if ((iQuery != null) && (iException != null))
            {
                exception = new CrRulesBasedException();
                exception.QueryView = iQuery;

                // base properties
                exception.Description.StringValue = iException.getText();
                // Text, active flag and the two evaluation flags are copied one to one from BICS.
                exception.Enabled.BoolValue = iException.isActive();
                exception.IsEvaluatedAfterCalculation = iException.isEvaluatedAfterCalculations();
                exception.IsEvaluatedAfterScaling = iException.isEvaluatedAfterScaling();
                // Marks the result as one that already exists in BICS rather than one newly
                // created in the model.
                exception.IsNew = false;

                

                // Member of a Characteristic
                IQvStructureMember lQvStructureMember = null;
                // The key figure member and the non-key-figure member are kept for the data cell
                // lookup below. Each stays null when its structure context selects all members or
                // is missing.
                IQvStructureMember lQvStructureMember2 = null;
                bool lHasSecondStructure = false;
                
                // Thresholds are converted only when BICS does not evaluate after scaling.
                // Otherwise lIQvDataCell stays null and ConvertToScaledValue passes the stored
                // values through unchanged.
                bool lGetDataCell = !iException.isEvaluatedAfterScaling();
                // Structures are looked up on the BICS exception's own query view, while wrappers
                // for them are taken from iQuery.
                IQueryView lIQueryView = iException.getQueryView();
                if (lIQueryView != null)
                {
                    IQvStructure lKeyFigureStructure = GetKeyFigureStructure(lIQueryView);
                    if (lKeyFigureStructure != null)
                    {
                        // The key figure structure's context decides Target: all members, or the
                        // single member returned by getMember.
                        IQvStructureContext lIQvStructureContext = iException.getStructureContext(lKeyFigureStructure);

                        if (lIQvStructureContext != null)
                        {
                            if (lIQvStructureContext.isAllMembers())
                            {
                                CrStructureSelection lTarget = new CrStructureSelection();
                                lTarget.StructureSelectionType = CreStructureSelectionType.All;
                                // The structure wrapper is cast to CrQvCharacteristic, so
                                // GetBicsWrapper must return that type here or the cast throws.
                                lTarget.QvStructure = (CrQvCharacteristic)iQuery.GetBicsWrapper(lKeyFigureStructure);
                                exception.Target = lTarget;
                            }
                            else
                            {
                                CrStructureSelection lTarget = new CrStructureSelection();
                                lTarget.StructureSelectionType = CreStructureSelectionType.Member;
                                lTarget.QvStructure = (CrQvCharacteristic)iQuery.GetBicsWrapper(lKeyFigureStructure);
                                lQvStructureMember = lIQvStructureContext.getMember();
                                lTarget.QvStructureMember = (CrQvCharacteristicMember)iQuery.GetBicsWrapper(lQvStructureMember);
                                exception.Target = lTarget;
                            }

                            // hasTarget switches on ApplyOnOtherDisplayTarget and fills
                            // DisplayTarget from either all members or the target member. Without
                            // it the flag keeps its constructor default and DisplayTarget stays
                            // null.
                            if (lIQvStructureContext.hasTarget())
                            {
                                exception.ApplyOnOtherDisplayTarget.BoolValue = true;
                                if (lIQvStructureContext.isTargetAllMembers())
                                {
                                    CrStructureSelection lDisplayTarget = new CrStructureSelection();
                                    lDisplayTarget.StructureSelectionType = CreStructureSelectionType.All;
                                    lDisplayTarget.QvStructure = (CrQvCharacteristic)iQuery.GetBicsWrapper(lKeyFigureStructure);
                                    exception.DisplayTarget = lDisplayTarget;
                                }
                                else
                                {
                                    CrStructureSelection lDisplayTarget = new CrStructureSelection();
                                    lDisplayTarget.StructureSelectionType = CreStructureSelectionType.Member;
                                    lDisplayTarget.QvStructure = (CrQvCharacteristic)iQuery.GetBicsWrapper(lKeyFigureStructure);
                                    lDisplayTarget.QvStructureMember = (CrQvCharacteristicMember)iQuery.GetBicsWrapper(lIQvStructureContext.getTargetMember());
                                    exception.DisplayTarget = lDisplayTarget;
                                }
                            }

                        }
                    }

                    // The first structure without key figures, if there is one, becomes a
                    // Structure selection in CustomSelections.
                    IQvStructure lNonKeyFigureStructure = GetNonKeyFigureStructure(lIQueryView);
                    if (lNonKeyFigureStructure != null)
                    {
                        // Set before the context check, so a second structure without a context
                        // still makes GetDataCellForScalingConversion require a non-key-figure
                        // member and return null.
                        lHasSecondStructure = true;
                        IQvStructureContext lIQvStructureContext = iException.getStructureContext(lNonKeyFigureStructure);
                        if (lIQvStructureContext != null)
                        {
                            CrStructureSelection lSelectionTypeStructure = new CrStructureSelection();
                            lSelectionTypeStructure.QvStructure = (CrQvCharacteristic)iQuery.GetBicsWrapper(lNonKeyFigureStructure);
                            lSelectionTypeStructure.SelectionType.SelectionTypeValue = CreSelectionType.Structure;
                            if (lIQvStructureContext.isAllMembers())
                            {
                                
                                lSelectionTypeStructure.StructureSelectionType = CreStructureSelectionType.All;
                            }
                            else
                            {
                                lSelectionTypeStructure.StructureSelectionType = CreStructureSelectionType.Member;
                                lQvStructureMember2 = lIQvStructureContext.getMember();
                                lSelectionTypeStructure.QvStructureMember = (CrQvCharacteristicMember)iQuery.GetBicsWrapper(lQvStructureMember2);
                            }

                            exception.CustomSelections.Add(lSelectionTypeStructure);
                        }
                    }

                }

                IQvDataCell lIQvDataCell = null;
                // Example: with one structure and key figure member M the cell is getDataCell(M).
                // With a second structure set to all members, lQvStructureMember2 is null, no cell
                // is returned and thresholds are not converted.
                if (lGetDataCell)
                {
                    //BICS logic: if AbsoluteValue only Measure else Measure and non key figure member
                    lIQvDataCell = GetDataCellForScalingConversion(iException.getQueryView(), lHasSecondStructure, lQvStructureMember, lQvStructureMember2);
                }

                IQvThreshold lIQvThreshold = null;
                
                // thresholds
                dramevel.ip.bi.@base.application.@base.IModifiableList lIModifiableList = null;
                java.util.Iterator lIIterator = null;
                // Each BICS threshold becomes one CrExceptionRule in iterator order, linked back
                // to this exception and carrying the BICS exception's changeable flag.
                lIModifiableList = iException.getThresholds();
                if (lIModifiableList != null)
                {
                    lIIterator = lIModifiableList.iterator();
                    if (lIIterator != null)
                    {
                        while (lIIterator.hasNext())
                        {
                            lIQvThreshold = (IQvThreshold)lIIterator.next();
                            CrExceptionRule lExceptionRule = new CrExceptionRule();
                            lExceptionRule.Exception = exception;
                            lExceptionRule.IsChangeable = iException.isChangeable();

                            // The level model is created from the alert level's name, not from the
                            // alert level object itself.
                            CrExceptionLevel lExceptionLevel = CrExceptionLevel.Create(lIQvThreshold.getAlertLevel().getName());
                            lExceptionRule.Level = lExceptionLevel;

                            lExceptionRule.Operator = new CrNumberOperator(lIQvThreshold.getOperator());
                            lExceptionRule.Operand1 = new CrDoubleOperand();
                            // The low value is divided by the cell's scaling factor. Example: a
                            // stored 5000 with scaling factor 3 gives 5000 / 1000 = 5.
                            double lOperand1 = ConvertToScaledValue(lIQvThreshold.getLowValue(), lIQvDataCell);
                            lExceptionRule.Operand1.DoubleValue = lOperand1;
                            // Only BETWEEN and NOT_BETWEEN get a second operand, taken from the
                            // high value; for every other operator Operand2 stays unset.
                            if (lIQvThreshold.getOperator().Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.BETWEEN)
                                || lIQvThreshold.getOperator().Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.NOT_BETWEEN))
                            {
                                lExceptionRule.Operand2 = new CrDoubleOperand();
                                var lOperand2 = ConvertToScaledValue(lIQvThreshold.getHighValue(), lIQvDataCell);
                                lExceptionRule.Operand2.DoubleValue = lOperand2;
                            }
                            exception.Rules.Add(lExceptionRule);
                        }
                    }
                }
                
                //Apply alert level to data cells
                exception.ApplyOnCells.BoolValue = iException.applyAlertLevelToDataCells();
                // axis
                var lAxisToApplyAlertLevels = iException.getAxisToApplyAlertLevels();
                // The axis value maps onto the two header flags. NONE, or any value not listed,
                // leaves both flags at their defaults.
                if (lAxisToApplyAlertLevels == dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AxisToApplyAlertLevels.COLUMNS)
                {
                    exception.ApplyOnHeadersColumns.BoolValue = true;
                }
                else if (lAxisToApplyAlertLevels == dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AxisToApplyAlertLevels.ROWS)
                {
                    exception.ApplyOnHeadersRows.BoolValue = true;
                }
                else if (lAxisToApplyAlertLevels == dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AxisToApplyAlertLevels.BOTH)
                {
                    exception.ApplyOnHeadersColumns.BoolValue = true;
                    exception.ApplyOnHeadersRows.BoolValue = true;
                }

                // characteristic context
                dramevel.ip.bi.@base.application.@base.IModifiableList lNonStructureIModifiableList = null;
                // Each characteristic context becomes at most one custom selection, chosen by its
                // operator. Contexts with a null or unlisted operator are skipped.
                IQvCharacteristicContext lOneIQvCharacteristicContext = null;
                dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.CharacteristicContextOperator lOperator = null;
                lNonStructureIModifiableList = iException.getCharacteristicContext();
                if (lNonStructureIModifiableList != null)
                {
                    lIIterator = lNonStructureIModifiableList.iterator();
                    if (lIIterator != null)
                    {
                        while (lIIterator.hasNext())
                        {
                            lOneIQvCharacteristicContext = (IQvCharacteristicContext)lIIterator.next();
                            lOperator = lOneIQvCharacteristicContext.getOperator();
                            if (lOperator != null) 
                            {
                                // RESULT and ANY carry only the characteristic and a selection
                                // type, with no members.
                                if (lOperator.Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.CharacteristicContextOperator.RESULT))
                                {
                                    CrMemberSelection lCustomSelections = new CrMemberSelection();
                                    lCustomSelections.Characteristic = (CrQvCharacteristic)iQuery.GetBicsWrapper(lOneIQvCharacteristicContext.getCharacteristic());
                                    lCustomSelections.SelectionType.SelectionTypeValue = CreSelectionType.Result;
                                    exception.CustomSelections.Add(lCustomSelections);
                                }
                                else if (lOperator.Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.CharacteristicContextOperator.ANY))
                                {
                                    CrMemberSelection lCustomSelections = new CrMemberSelection();
                                    lCustomSelections.Characteristic = (CrQvCharacteristic)iQuery.GetBicsWrapper(lOneIQvCharacteristicContext.getCharacteristic());
                                    lCustomSelections.SelectionType.SelectionTypeValue = CreSelectionType.AllMembers;
                                    exception.CustomSelections.Add(lCustomSelections);
                                }
                                else if (lOperator.Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.CharacteristicContextOperator.SINGLE_MEMBER))
                                {

                                    // SINGLE_MEMBER and SINGLE_NODE_OR_MEMBER both become a
                                    // Members selection. Writing back with TransferToBICS
                                    // therefore turns a SINGLE_MEMBER context into
                                    // SINGLE_NODE_OR_MEMBER.
                                    CrMemberSelection lCustomSelections = new CrMemberSelection();
                                    lCustomSelections.Characteristic = (CrQvCharacteristic)iQuery.GetBicsWrapper(lOneIQvCharacteristicContext.getCharacteristic());
                                    var lInfoObject = lOneIQvCharacteristicContext.getSelection();
                                    if (lInfoObject != null)
                                    {
                                        // Members is assigned a new component list created on the
                                        // characteristic, and the context's selection is copied in
                                        // through ComponentList. Without a selection Members stays
                                        // unset, but the type is still Members.
                                        lCustomSelections.Members = lOneIQvCharacteristicContext.getCharacteristic().createSelectionComponentList();
                                        lCustomSelections.ComponentList.copyContent(lInfoObject);
                                    }
                                    lCustomSelections.SelectionType.SelectionTypeValue = CreSelectionType.Members;
                                    exception.CustomSelections.Add(lCustomSelections);
                                }
                                else if(lOperator.Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.CharacteristicContextOperator.SINGLE_NODE_OR_MEMBER))
                                {

                                    CrMemberSelection lCustomSelections = new CrMemberSelection();
                                    lCustomSelections.Characteristic = (CrQvCharacteristic)iQuery.GetBicsWrapper(lOneIQvCharacteristicContext.getCharacteristic());
                                    var lInfoObject = lOneIQvCharacteristicContext.getSelection();
                                    if (lInfoObject != null)
                                    {
                                        lCustomSelections.Members = lOneIQvCharacteristicContext.getCharacteristic().createSelectionComponentList();
                                        lCustomSelections.ComponentList.copyContent(lInfoObject);
                                    }
                                    lCustomSelections.SelectionType.SelectionTypeValue = CreSelectionType.Members;
                                    exception.CustomSelections.Add(lCustomSelections);
                                }
                                else if (lOperator.Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.CharacteristicContextOperator.LEVEL))
                                {
                                    CrLevelSelection lTempLevelSelection = null;
                                    CrSelectorHierarchyLevel  lTempLevel= null;
                                    ILevel lLevel = null;
                                    // A LEVEL context without a level object adds nothing.
                                    // Otherwise a hierarchy level is built from the level text and
                                    // number with an empty second argument, and it keeps the BICS
                                    // level so TransferToBICS can pass it back.
                                    lLevel = lOneIQvCharacteristicContext.getLevel();
                                    if (lLevel != null)
                                    {
                                        lTempLevel = new CrSelectorHierarchyLevel(lLevel.getLevelText(), "", lLevel.getLevelNumber());
                                        lTempLevel.BICSLevel = lLevel;
                                        lTempLevelSelection = new CrLevelSelection();
                                        lTempLevelSelection.Characteristic = (CrQvCharacteristic)iQuery.GetBicsWrapper(lOneIQvCharacteristicContext.getCharacteristic());
                                        lTempLevelSelection.Level = lTempLevel;
                                        lTempLevelSelection.SelectionType.SelectionTypeValue = CreSelectionType.Level;
                                        exception.CustomSelections.Add(lTempLevelSelection);
                                    }

                                }
                            }

                        }
                    }
                }
                // Read last. It falls back to Background when the custom parameter is absent.
                exception.FormatType.ExceptionFormatTypeValue = GetCustomParameterFormatType(iException);
            }

            return exception;
        }

        /// <summary>
        /// Writes the model into an existing BICS exception. All model values, thresholds included,
        /// are written only when BICS reports the exception as changeable, while the format type is
        /// written in both cases. Target is processed before the thresholds because it supplies the
        /// key figure member for the scaling data cell.
        /// </summary>
        static public void TransferToBICS(CrException iException, IQvException iBICSException)
        {

            if (iException != null && iBICSException != null)
            {
                // only set new values if this exception has changeable values
                var lIsChangeable = iBICSException.isChangeable();
                // Non-changeable exceptions keep all their BICS settings; only the format type
                // below still reaches them.
                if (lIsChangeable == true)
                {

                    // values for new exception
                    iBICSException.setText(iException.Description.StringValue);
                    iBICSException.setActive(iException.Enabled.BoolValue);
                    iBICSException.setEvaluationAfterCalculations(iException.IsEvaluatedAfterCalculation);
                    // Characteristics that get no explicit context below default to ANY.
                    iBICSException.setDefaultCharacteristicContextOperator(dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.CharacteristicContextOperator.ANY);
                    // The local flag is true, so the data cell lookup below is tried for every
                    // changeable exception, while BICS itself is told the exception is not
                    // evaluated after scaling.
                    var lIsEvaluatedAfterScaling = true;
                    iBICSException.setEvaluatedAfterScaling(false);
                    iBICSException.setApplyAlertLevelToDataCells(iException.ApplyOnCells.BoolValue);

                    // AxisToApplyAlertLevels
                    iBICSException.setAxisToApplyAlertLevels(dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AxisToApplyAlertLevels.NONE);
                    // The axis starts at NONE and is raised from the two header flags: both set
                    // give BOTH, only columns gives COLUMNS, only rows gives ROWS.
                    if (iException.ApplyOnHeadersColumns.BoolValue == true)
                    {
                        if (iException.ApplyOnHeadersRows.BoolValue == true)
                        {
                            iBICSException.setAxisToApplyAlertLevels(dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AxisToApplyAlertLevels.BOTH);
                        }
                        else
                        {
                            iBICSException.setAxisToApplyAlertLevels(dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AxisToApplyAlertLevels.COLUMNS);
                        }

                    }
                    else if (iException.ApplyOnHeadersRows.BoolValue == true)
                    {
                        iBICSException.setAxisToApplyAlertLevels(dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.AxisToApplyAlertLevels.ROWS);
                    }

                    IQvStructure lQvStructure = null;
                    CrStructureSelection lStructureSelection = null;
                    IQvStructureMember lKeyFigureMember = null;

                    

                    // gather information about key figure and non key figure structures

                    // Target
                    lStructureSelection = iException.Target;
                    // Target is written only when its structure wraps an IQvStructure. A Member
                    // selection whose member is missing or not an IQvStructureMember leaves the
                    // context untouched and lKeyFigureMember null.
                    if (lStructureSelection != null && lStructureSelection.QvStructure != null &&
                        lStructureSelection.QvStructure.Characteristic is IQvStructure)
                    {
                        lQvStructure = (IQvStructure)lStructureSelection.QvStructure.Characteristic;
                        // A Target member, or all members, is pushed into the structure context. In
                        // the All case lKeyFigureMember stays null, which disables scaling for the
                        // thresholds.
                        IQvStructureContext lStructureContext = iBICSException.getStructureContext(lQvStructure);

                        if (lStructureSelection.StructureSelectionType == CreStructureSelectionType.All)
                        {
                            lStructureContext.setAllMembers();
                        }
                        else if (iException.Target.QvStructureMember != null && iException.Target.QvStructureMember.CharacteristicMember is IQvStructureMember)
                        {
                            lKeyFigureMember = (IQvStructureMember)iException.Target.QvStructureMember.CharacteristicMember;
                            lStructureContext.setMember(lKeyFigureMember);
                        }

                    }

                    // DisplayTarget
                    lStructureSelection = iException.DisplayTarget;
                    // The display target is reset whenever a usable DisplayTarget exists. A target
                    // member is set afterwards only when ApplyOnOtherDisplayTarget is on and the
                    // member is an IQvStructureMember, so an All display target or a switched-off
                    // flag leaves only the reset in BICS.
                    if (lStructureSelection != null && lStructureSelection.QvStructure != null &&
                        lStructureSelection.QvStructure.Characteristic is IQvStructure)
                    {
                        lQvStructure = (IQvStructure)lStructureSelection.QvStructure.Characteristic;
                        IQvStructureContext lStructureContext = iBICSException.getStructureContext(lQvStructure);

                        lStructureContext.resetTarget();
                        if (iException.ApplyOnOtherDisplayTarget.BoolValue && iException.DisplayTarget != null && iException.DisplayTarget.QvStructureMember != null && iException.DisplayTarget.QvStructureMember.CharacteristicMember is IQvStructureMember)
                        {
                            lStructureContext.setTargetMember((IQvStructureMember)iException.DisplayTarget.QvStructureMember.CharacteristicMember);
                        }
                    }

                    // Each custom selection becomes a new characteristic context appended to the
                    // BICS list, or for Structure selections a structure context. Other selection
                    // types are skipped.
                    IQvStructureMember lNonKeyFigureMember = null;
                    var lHasSecondStructure = false;
                    foreach (var lCustomSelection in iException.CustomSelections)
                    {
                        // AllMembers maps to ANY here and Result to RESULT below; both contexts
                        // are added only when createCharacteristicContext returns one.
                        if (lCustomSelection.SelectionType.SelectionTypeValue == CreSelectionType.AllMembers)
                        {
                            IQvCharacteristicContext lNewCharacteristicContext = null;
                            lNewCharacteristicContext =
                                iBICSException.createCharacteristicContext(
                                    (IQvCharacteristic)lCustomSelection.Characteristic.Characteristic);
                            if (lNewCharacteristicContext != null)
                            {
                                lNewCharacteristicContext.setOperator(dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.CharacteristicContextOperator.ANY);
                                iBICSException.getCharacteristicContext().add(lNewCharacteristicContext);
                            }
                        }
                        else if (lCustomSelection.SelectionType.SelectionTypeValue == CreSelectionType.Result)
                        {
                            IQvCharacteristicContext lNewCharacteristicContext = null;
                            lNewCharacteristicContext =
                                iBICSException.createCharacteristicContext(
                                    (IQvCharacteristic)lCustomSelection.Characteristic.Characteristic);
                            if (lNewCharacteristicContext != null)
                            {
                                lNewCharacteristicContext.setOperator(dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.CharacteristicContextOperator.RESULT);
                                iBICSException.getCharacteristicContext().add(lNewCharacteristicContext);
                            }
                        }
                        else if (lCustomSelection.SelectionType.SelectionTypeValue == CreSelectionType.Members)
                        {

                            IQvCharacteristicContext lNewCharacteristicContext = null;
                            CrMemberSelection lMemberSelection = null;
                            lNewCharacteristicContext =
                                iBICSException.createCharacteristicContext(
                                    (IQvCharacteristic)lCustomSelection.Characteristic.Characteristic);
                            if (lNewCharacteristicContext != null)
                            {
                                // Members selections are written as SINGLE_NODE_OR_MEMBER.
                                // setSelection receives Members, and only when ComponentList is
                                // non-null; the context is added either way.
                                lMemberSelection = (CrMemberSelection)lCustomSelection;
                                if (lMemberSelection != null)
                                {
                                    lNewCharacteristicContext.setOperator(dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.CharacteristicContextOperator.SINGLE_NODE_OR_MEMBER);

                                    if (lMemberSelection.ComponentList != null)
                                    {
                                        lNewCharacteristicContext.setSelection(lMemberSelection.Members);
                                    }
                                }
                                iBICSException.getCharacteristicContext().add(lNewCharacteristicContext);
                            }
                        }
                        else if (lCustomSelection.SelectionType.SelectionTypeValue == CreSelectionType.Level)
                        {
                            IQvCharacteristicContext lNewCharacteristicContext = null;
                            // The stored BICS level is passed back. A selection without a level
                            // still adds a LEVEL context, just without setLevel.
                            var lLevelSelection = (CrLevelSelection)lCustomSelection;
                            lNewCharacteristicContext =
                                iBICSException.createCharacteristicContext(
                                    (IQvCharacteristic)lCustomSelection.Characteristic.Characteristic);
                            if (lNewCharacteristicContext != null)
                            {
                                lNewCharacteristicContext.setOperator(dramevel.ip.bi.bics.dataaccess.@base.constants.QvException.CharacteristicContextOperator.LEVEL);
                                if (lLevelSelection.Level != null)
                                {
                                    lNewCharacteristicContext.setLevel(lLevelSelection.Level.BICSLevel);
                                }
                                iBICSException.getCharacteristicContext().add(lNewCharacteristicContext);
                            }
                        }
                        else if (lCustomSelection.SelectionType.SelectionTypeValue == CreSelectionType.Structure)
                        {
                            // Marks that a second structure exists even when it does not wrap an
                            // IQvStructure, which then makes the scaling lookup depend on
                            // lNonKeyFigureMember.
                            lHasSecondStructure = true;
                            CrStructureSelection lStructureSelection1 = null;
                            IQvStructureContext lStructureContext = null;
                            lStructureSelection1 = (CrStructureSelection)lCustomSelection;
                            if (lStructureSelection1 != null &&
                                lStructureSelection1.QvStructure != null &&
                                lStructureSelection1.QvStructure.Characteristic is IQvStructure)
                            {
                                var lNonKeyFigureStructure = (IQvStructure)lStructureSelection1.QvStructure.Characteristic;
                                lStructureContext = iBICSException.getStructureContext(lNonKeyFigureStructure);
                                if (lStructureSelection1.StructureSelectionType == CreStructureSelectionType.All)
                                {
                                    lStructureContext.setAllMembers();
                                }
                                else if (lStructureSelection1.StructureSelectionType == CreStructureSelectionType.Member && lStructureSelection1.QvStructureMember != null && lStructureSelection1.QvStructureMember.CharacteristicMember is IQvStructureMember)
                                {
                                    lNonKeyFigureMember = (IQvStructureMember)lStructureSelection1.QvStructureMember.CharacteristicMember;
                                    lStructureContext.setMember(lNonKeyFigureMember);
                                }
                            }
                        }
                    }

                    // BICS logic: if AbsoluteValue only Measure else Measure and non key figure member
                    IQvDataCell lIQvDataCell = null;
                    // With two structures both members must be known, otherwise lIQvDataCell is
                    // null and the operands are sent unconverted.
                    if (lIsEvaluatedAfterScaling == true)
                    {
                        lIQvDataCell = GetDataCellForScalingConversion(iBICSException.getQueryView(), lHasSecondStructure, lKeyFigureMember, lNonKeyFigureMember);
                    }

                    
                    // EXCEPTION RULES
                    if (iException is CrRulesBasedException)
                    {
                        
                        // Existing thresholds are cleared so the list is rebuilt from Rules in
                        // order. A model that is not a CrRulesBasedException leaves the BICS
                        // thresholds untouched.
                        iBICSException.getThresholds().clear();

                        var lExceptionRulesBased = (CrRulesBasedException)iException;
                        foreach (var lExceptionRule in lExceptionRulesBased.Rules)
                        {

                            IQvThreshold lBICSThreshold = null;
                            lBICSThreshold = iBICSException.createThreshold();

                            // Level and Operator must be non-null on each rule, and Operand2 as
                            // well for BETWEEN and NOT_BETWEEN, or these reads throw.
                            lBICSThreshold.setAlertLevel(lExceptionRule.Level.Level);

                            var lOperator = lExceptionRule.Operator.NumberOperator;
                            lBICSThreshold.setOperator(lOperator);
                            if (lOperator.Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.BETWEEN) || lOperator.Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator.NOT_BETWEEN))
                            {
                                // Operands are multiplied back by the cell's factor. Example: a
                                // model value 5 with scaling factor 3 is sent as 5 * 1000 = 5000.
                                var lOperand1Number = ConvertToUnScaledValue(lExceptionRule.Operand1.DoubleValue, lIQvDataCell);
                                var lOperand2Number = ConvertToUnScaledValue(lExceptionRule.Operand2.DoubleValue, lIQvDataCell);
                                lBICSThreshold.setIntervall(lOperand1Number, lOperand2Number);
                            }
                            else
                            {
                                var lOperand1Number = ConvertToUnScaledValue(lExceptionRule.Operand1.DoubleValue, lIQvDataCell);
                                lBICSThreshold.setValue(lOperand1Number);
                            }
                            iBICSException.getThresholds().add(lBICSThreshold);
                        }
                    }
                }
                // Runs outside the changeable check, so the format type is written for
                // non-changeable exceptions too.
                SetCustomParameterFormatType(iException.FormatType.ExceptionFormatTypeValue, iBICSException);
            }
        }

        /// <summary>
        /// Creates a new exception on the query view, fills it and appends it to the view's
        /// exception list. Returns null without creating anything when the query view is null; with
        /// a null iException the new exception is still added, unfilled.
        /// </summary>
        static public dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvException TransferToBICS(
            CrException iException, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView iQueryView)
        {
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvException lBICSException = null;
            if (iQueryView != null)
            {
                lBICSException = iQueryView.createException();
                TransferToBICS(iException, lBICSException);
                // isChangeable: Only System defined exceptions are not changeable (isChangeable flag is set in the backend)
                iQueryView.getExceptions().add(lBICSException);
            }
            return lBICSException;
        }

        /// <summary>
        /// Returns the data cell whose scaling factor converts threshold values, or null when it
        /// cannot be found: no query view, no key figure member, or a second structure without its
        /// member. Example: one structure and member M gives getDataCell(M); two structures need
        /// getDataCell(M, N).
        /// </summary>
        static IQvDataCell GetDataCellForScalingConversion(IQueryView iQueryView, bool iHasSecondStructure, IQvStructureMember iMeasure, IQvStructureMember iNonCharStructureMember)
        {
            if (iQueryView == null)
            {
                return null;
            }

            if (iMeasure == null)
            {
                return null;
            }

            if (!iHasSecondStructure)
            {
                return iQueryView.getDataCell(iMeasure);
            }

            if (iNonCharStructureMember == null)
            {
                return null;
            }

            return iQueryView.getDataCell(iMeasure, iNonCharStructureMember);
        }

        /// <summary>
        /// Multiplies by ten to the power of the scaling factor. A null cell or factor -1 returns
        /// the value unchanged. Example: factor 2 turns 3.5 into 350.
        /// </summary>
        static double ConvertToUnScaledValue(double iValue, IQvDataCell iDataCell)
        {
            if (iDataCell == null)
            {
                return iValue;
            }

            var lScalingFactor = iDataCell.getScalingFactor();

            if (lScalingFactor == -1)
            {
                return iValue;
            }

            var lFactor = ConvertScalingFactor(lScalingFactor);

            return iValue * lFactor;


        }

        /// <summary>
        /// Inverse of ConvertToUnScaledValue: divides by the same power of ten, so factor 2 turns
        /// 350 into 3.5. A null cell or factor -1 passes the value through.
        /// </summary>
        static double ConvertToScaledValue(double iValue, IQvDataCell iDataCell)
        {
            if (iDataCell == null)
            {
                return iValue;
            }

            var lScalingFactor = iDataCell.getScalingFactor();

            if (lScalingFactor == -1)
            {
                return iValue;
            }

            var lFactor = ConvertScalingFactor(lScalingFactor);
            
            return iValue / lFactor;
        }

        /// <summary>
        /// Maps a factor from 0 to 10 onto ten raised to that power. Any other value, negatives
        /// included, gives 1, so it leaves values unchanged. long is needed because 10^10 exceeds
        /// the int range.
        /// </summary>
        static long ConvertScalingFactor(int iScalingFactor)
        {
            switch (iScalingFactor)
            {
                case 0:
                    return 1L;
                case 1:
                    return 10L;
                case 2:
                    return 100L;
                case 3:
                    return 1000L;
                case 4:
                    return 10000L;
                case 5:
                    return 100000L;
                case 6:
                    return 1000000L;
                case 7:
                    return 10000000L;
                case 8:
                    return 100000000L;
                case 9:
                    return 1000000000L;
                case 10:
                    return 10000000000L;
            }

            return 1;
        }

        /// <summary>
        /// Reads the integer custom parameter and casts it to CreExceptionFormatType; the cast
        /// keeps any integer, even one without a named enum value. Background is returned when the
        /// parameter or its value object is missing.
        /// </summary>
        static public CreExceptionFormatType GetCustomParameterFormatType(IQvException iException)
        {

            var lFormatType = CreExceptionFormatType.Background;		
            IParameterList lCustomParameters = iException.getCustomParameters(PARAMETER_NAMESPACE);
            if (lCustomParameters.existsAny(PARAMETER_FORMAT_TYPE))
            {
                IParameter lParameter = lCustomParameters.getParameter(PARAMETER_FORMAT_TYPE);
                if (lParameter != null)
                {
                    lFormatType = (CreExceptionFormatType)lParameter.getIntValue();
                }
            }
            return lFormatType;
        }

        /// <summary>
        /// Creates a parameter holding the enum's integer, removes any existing entry of that name,
        /// inserts the new one at index 0 and writes the list back under the namespace. When the
        /// exception returns no parameter list nothing is written.
        /// </summary>
        static public void SetCustomParameterFormatType(CreExceptionFormatType iFormatType, IQvException iBICSException )
        {
            IParameterList lIParameterList = iBICSException.getCustomParameters(PARAMETER_NAMESPACE);
            IParameter lIParameterIntensity = ParameterFactory.createParameter(PARAMETER_FORMAT_TYPE);
            lIParameterIntensity.setValue((int)iFormatType);
            if (lIParameterList != null)
            {
                if (lIParameterList.existsAny(PARAMETER_FORMAT_TYPE))
                {
                    lIParameterList.remove(PARAMETER_FORMAT_TYPE);
                }
                lIParameterList.set(lIParameterIntensity, 0);
                iBICSException.setCustomParameters(PARAMETER_NAMESPACE, lIParameterList);
            }
        }
        /// <summary>
        /// Applies the PQuery's conditional formatting to every exception currently in the query
        /// view. Nothing happens for a null view, list or iterator.
        /// </summary>
        static public void TransferFromPQueryToBICS(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView iQueryView, ICrPQuerytInfoObjectWrap iPQuery)
        {

            // Check for conditional formatting-informtion of the PQuery, when informtion exist, they are copied in the exception
            if (iQueryView != null)
            {
                dramevel.ip.bi.@base.application.@base.IModifiableList lTmpIModifiableList = null;
                java.util.Iterator lTmpIIterator = null;
                lTmpIModifiableList = iQueryView.getExceptions();
                if (lTmpIModifiableList != null)
                {
                    lTmpIIterator = lTmpIModifiableList.iterator();
                    if (lTmpIIterator != null)
                    {
                        while (lTmpIIterator.hasNext())
                        {
                            var lOneIQvException = (IQvException)lTmpIIterator.next();
                            TransferFromPQueryToBICS(lOneIQvException, iPQuery);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks up a formatting intensity for one exception and, when it is non-zero, stores it as
        /// the format type. The key is the MDASEXCEPTIONGROUP parameter in the MDAS_DOMAIN
        /// namespace when present; the exception name is tried when that yields no key or 0.
        /// </summary>
        static private void TransferFromPQueryToBICS(dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvException iException, ICrPQuerytInfoObjectWrap iPQuery)
        {

            if (iException != null && iPQuery != null)
            {
                String lKey = null;
                // Zero means not found: TryGetValue sets the out value to 0 on a miss, and a
                // stored 0 is treated the same way.
                int lIntensity = 0;
                var lConditionalFormattingInformation = iPQuery.ConditionalFormattings;
                if (lConditionalFormattingInformation != null)
                {
                    var lCustomParameters = iException.getCustomParameters("MDAS_DOMAIN");
                    if (lCustomParameters != null)
                    {
                        if (lCustomParameters.exists("MDASEXCEPTIONGROUP"))
                            lKey = lCustomParameters.getValue("MDASEXCEPTIONGROUP");
                    }                    
                }               
                       
                // Example: if group key G maps to 3, the intensity is 3 and the name lookup is
                // skipped; if G is missing, the exception name is looked up next.
                if(lKey != null)
                    lConditionalFormattingInformation.TryGetValue(lKey, out lIntensity);

                // if no MDASEXCEPTIONGROUP parameter exists, use exception name for search
                if (lIntensity == 0 && lConditionalFormattingInformation != null)
                    lConditionalFormattingInformation.TryGetValue(iException.getName(), out lIntensity);


                // A non-zero intensity is written as the format type through a plain integer cast,
                // so intensity numbers are used directly as CreExceptionFormatType values.
                if (lIntensity != 0)
                {

                    // For the value 8, an existing trend symbol format type is kept instead of 8.
                    // Any other stored format type is overwritten by 8.
                    if (lIntensity == 8) //AlertLevel Symbol
                    {
                        // use exception custom parameters if available
                        var lCustomParameters = iException.getCustomParameters(PARAMETER_NAMESPACE);
                        if (lCustomParameters != null)
                        {
                            if (lCustomParameters.existsAny(PARAMETER_FORMAT_TYPE))
                            {
                                // reading custom parameters to identify that used format type
                                var lFormatType = CrException.GetCustomParameterFormatType(iException);
                                switch (lFormatType)
                                {
                                    case CreExceptionFormatType.TrendAscendingSymbol:
                                    case CreExceptionFormatType.TrendDescendingSymbol:
                                    case CreExceptionFormatType.TrendGreySymbol:
                                        lIntensity = (int)lFormatType;
                                        break;
                                }
                            }
                        }
                    }
                    // write back to BICS

                    CrException.SetCustomParameterFormatType((CreExceptionFormatType)lIntensity, iException);
                }
            }

        }

        /// <summary>
        /// Builds a flat XML string for tracing by concatenation, putting each property object's
        /// ToString output between tags. Returns an empty string for a null exception.
        /// </summary>
        public static string SerializeTraceXML(CrException iException)
        {
            var lXML = "";
            if (iException != null)
            {
                lXML += String.Format("<{0}>", "Exception");
                // The Name element is filled from Description, not from the Name property.
                lXML += String.Format("<{0}>{1}</{0}>", "Name", iException.Description);
                if (iException.Target != null)
                {
                    lXML += String.Format("<{0}>{1}</{0}>", "Measure", iException.Target.ToString());
                }

                lXML += String.Format("<{0}>{1}</{0}>", "Format", iException.FormatType.ToString());
                    
                // The Rules section appears only for rules-based exceptions. Each rule part is
                // written only when it is non-null, so Operand2 is missing for single-value
                // operators.
                if (iException is CrRulesBasedException)
                {
                    var lException = (CrRulesBasedException)iException;
                    lXML += String.Format("<{0}>", "Rules");
                    foreach (var lRule in lException.Rules)
                    {
                        lXML += String.Format("<{0}>", "Rule");
                        if (lRule.Level != null)
                        {
                            lXML += String.Format("<{0}>{1}</{0}>", "Level", lRule.Level.ToString());
                        }
                        if (lRule.Operator != null)
                        {
                            lXML += String.Format("<{0}>{1}</{0}>", "Operator", lRule.Operator.ToString());
                        }
                        if (lRule.Operand1 != null)
                        {
                            lXML += String.Format("<{0}>{1}</{0}>", "Operand1", lRule.Operand1.ToString());
                        }
                        if (lRule.Operand2 != null)
                        {
                            lXML += String.Format("<{0}>{1}</{0}>", "Operand2", lRule.Operand2.ToString());
                        }
                      
                        lXML += String.Format("</{0}>", "Rule");

                    }
                    lXML += String.Format("</{0}>", "Rules");
               }


                lXML += String.Format("<{0}>{1}</{0}>", "ApplyOnCells", iException.ApplyOnCells.ToString());
                lXML += String.Format("<{0}>{1}</{0}>", "ApplyOnHeadersColumns", iException.ApplyOnHeadersColumns.ToString());
                lXML += String.Format("<{0}>{1}</{0}>", "ApplyOnHeadersRows", iException.ApplyOnHeadersRows.ToString());
                lXML += String.Format("<{0}>{1}</{0}>", "ApplyOnOtherDisplayTarget", iException.ApplyOnOtherDisplayTarget.ToString());
                // DisplayTarget is written only when the flag is on and a selection is set,
                // matching what TransferToBICS sends.
                if (iException.ApplyOnOtherDisplayTarget.BoolValue == true)
                {
                    if (iException.DisplayTarget != null)
                    {
                        lXML += String.Format("<{0}>{1}</{0}>", "DisplayTarget", iException.DisplayTarget.ToString());
                    }
                }

                lXML+="</Exception>";

            }
            return lXML;
        }

        /// <summary>
        /// Collects the changeable exceptions of the member's query view whose structure context
        /// member is this same object. Returns an empty list for a null member, a member without
        /// query view, or a characteristic that is not a structure. The member must also be an
        /// IQvCharacteristicMember, or the cast throws.
        /// </summary>
        public static List<dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvException>  GetExceptionsDefinedOnStructureMember(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMember iStructureMember)
        {
            List<dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvException> lExceptions = new List<dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvException>();
            var lQueryView = iStructureMember != null ? ((IQvCharacteristicMember)iStructureMember).getQueryView() : null;
            if (lQueryView == null)
                return lExceptions;

            var lStructure = ((IQvCharacteristicMember)iStructureMember).getCharacteristic() as IQvStructure;
            if (lStructure == null)
                return lExceptions;

            var lExceptionsBICS = lQueryView.getExceptions();
            var lOneIQvException = (IQvException)null;
            // Walking backwards returns matches last-first; example: matching exceptions A, B, C
            // in list order come back as C, B, A.
            for (int i = lExceptionsBICS.size() - 1; i >= 0; i--)
            {
                lOneIQvException = lExceptionsBICS.get(i) as IQvException;
                if (lOneIQvException == null)
                    continue;

                // Non-changeable exceptions are never returned, so passing this list to
                // DeleteExceptions leaves them in place.
                if (lOneIQvException.isChangeable() == false)
                    continue;

                var lQvStructureContext = lOneIQvException.getStructureContext(lStructure);
                var lStructureMember = lQvStructureContext != null ? lQvStructureContext.getMember() : null;
                // Interface comparison is by reference, so a different object describing the same
                // member does not match.
                if (iStructureMember == lStructureMember)
                {
                    lExceptions.Add(lOneIQvException);
                }
            }

            return lExceptions;   
        }

        /// <summary>
        /// Removes each listed exception from the query view's exception list, one remove call per
        /// entry. The list passed in is only read, so it may be the result of
        /// GetExceptionsDefinedOnStructureMember.
        /// </summary>
        public static void DeleteExceptions(List<dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception.IQvException> exceptionsToDelete, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView iQueryView)
        {
            var lExceptionsBICS = iQueryView != null ? iQueryView.getExceptions() : null;

            foreach (var lException in exceptionsToDelete)
            {
                lExceptionsBICS.remove(lException);
            }
        }

        /// <summary>
        /// Returns the first structure by index that contains key figures, or null when there is
        /// none or the view is null. countStructures is read again on every loop pass.
        /// </summary>
        static IQvStructure GetKeyFigureStructure(IQueryView iQv)
        {
            IQvStructure lIQvStructure = null;
            IQvStructure lResultIQvStructure = null;
            if (iQv != null)
            {
                for (int x = 0; x < iQv.countStructures(); x++)
                {
                    lIQvStructure = iQv.getStructure(x);
                    if (lIQvStructure.containsKeyfigures())
                    {
                        lResultIQvStructure = lIQvStructure;
                        break;
                    }
                }
            }
            return lResultIQvStructure;
        }

        /// <summary>
        /// Mirror of GetKeyFigureStructure that returns the first structure without key figures.
        /// TransferFromBICS treats this one as the second structure.
        /// </summary>
        static IQvStructure GetNonKeyFigureStructure(IQueryView iQv)
        {
            IQvStructure lIQvStructure = null;
            IQvStructure lResultIQvStructure = null;
            if (iQv != null)
            {
                for (int x = 0; x < iQv.countStructures(); x++)
                {
                    lIQvStructure = iQv.getStructure(x);
                    if (lIQvStructure.containsKeyfigures() == false)
                    {
                        lResultIQvStructure = lIQvStructure;
                        break;
                    }
                }
            }
            return lResultIQvStructure;
        }

        #endregion

        /// <summary>
        /// Read-only; this class changes its value only through the Name setter.
        /// </summary>
        public CoPropertyString Key
        {
            get { return mKey; }
        }
        private CoPropertyString mKey;

        #region ICoModel
        /// <summary>
        /// Allows every command, whatever the command and context.
        /// </summary>
        public void CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext, ref CoeCommandAllowed cResult)
        {
            cResult = CoeCommandAllowed.Yes;
        }

        public void Delete()
        {
        }

        #endregion
        /// <summary>
        /// Runs when _Target's value changes outside the Target setter and copies the new member
        /// into the current Target selection. Target must be set when this fires, or the handler
        /// throws.
        /// </summary>
        private void _mTarget_PropertyChangedEventHandler(CoEventArgs iEventArgs)
        {
            Target.QvStructureMember = (CrQvCharacteristicMember)_mTarget.CrBICSBaseValue;
        }

        /// <summary>
        /// Same for DisplayTarget: copies the helper's member into the current selection, which
        /// must be set when the event fires.
        /// </summary>
        private void _mDisplayTarget_PropertyChangedEventHandler(CoEventArgs iEventArgs)
        {
            DisplayTarget.QvStructureMember = (CrQvCharacteristicMember)_mDisplayTarget.CrBICSBaseValue;
        }
    }
}

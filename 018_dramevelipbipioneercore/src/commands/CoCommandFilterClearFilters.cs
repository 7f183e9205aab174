/*
 * Keeps undo/redo snapshots of a query view's state and defines two undoable commands: one clears
 * the member selection of the selected characteristics, the other removes measure conditions.
 * CrUndoQueryViewStateChange stores only a query view reference key and looks the query view up
 * again on every call, so a snapshot outlives the objects that created it. Its CaptureState must
 * run before the change, because Undo restores whatever the undo buffer holds. Each command calls
 * CaptureState in ExecuteCommand before changing anything, then passes its own Undo and Redo to
 * that holder. In each command, UpdateVisibleState looks at the first selected view and decides
 * whether the command is shown and enabled.
 */
using System.Collections.Generic;

using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.views;

using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
using dramevel.ip.bi.pioneer.core.models.conditions;

using bici = dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition;

namespace dramevel.ip.bi.pioneer.core.commands
{
    /// <summary>
    /// Undo information for both full load and partial load operations.
    /// Information is the same in all cases except in the case of a partial load operation 
    /// where the information returned for variable information is only for the input enabled variable structure.
    /// </summary>
    [System.Serializable()]
    public class CrUndoQueryViewStateChange
    {
        /// <summary>
        /// Chooses which variable-related flags VariableInformationToBicsFlags adds when a state
        /// XML is captured. Full has no case in that switch, so it maps to 0, and None maps to 514.
        /// </summary>
        public enum VariableInformation
        {
            Full,
            AllInputEnabled,
            InputEnabledSpace,
            None,
        }

        /// <summary>
        /// Instances come only from the static factories. The reference key is the only link to the
        /// query view, so if that view can no longer be found, Undo and Redo return false and leave
        /// the buffers untouched.
        /// </summary>
        protected CrUndoQueryViewStateChange(string iQueryViewRefKey)
        {
            mQueryViewRefKey = iQueryViewRefKey;
        }

        /// <summary>
        /// Create a CrUndoQueryViewStateChange object using a reference key. This is non-model. 
        /// All undo-redo capability will be queryview based.
        /// </summary>
        /// <param name="iQueryViewRefKey"></param>
        /// <returns></returns>
        public static CrUndoQueryViewStateChange CreateFromReferenceKey(string iQueryViewRefKey)
        {
            // The key is not checked. An empty key makes GetQueryView return null, so every later
            // call does nothing.
            return new CrUndoQueryViewStateChange(iQueryViewRefKey);
        }

        public static CrUndoQueryViewStateChange CreateFromModelObject(dramevel.ip.bi.pioneer.common.models.ICoModel iModelObject)
        {
            // Returns null when the model object does not resolve to a CrQueryView, so callers
            // must check the result before calling CaptureState.
            CrUndoQueryViewStateChange lRetVal = null;

            CrQueryView lQueryView = CrTypes.Instance.TryGetCrQueryView(iModelObject);
            if (lQueryView != null)
            {
                lRetVal = new CrUndoQueryViewStateChange(lQueryView.RefKey);
            }

            return lRetVal;
        }

        #region getters/setters
        /// <summary>
        /// Holds the compressed state XML that CaptureState(..., true) produces. Undo decompresses
        /// it before applying it, so any value assigned here must already be in that compressed
        /// form.
        /// </summary>
        public string UndoBuffer
        {
            get { return mUndoBuffer; }
            set { mUndoBuffer = value; }
        }

        public bool UndoBufferHasExitVectors
        {
            get { return mUndoBufferHasExitVectors; }
            set { mUndoBufferHasExitVectors = value; }
        }

        /// <summary>
        /// Empty right after CaptureState, and filled by Undo when IsMultiStepUndo is false.
        /// </summary>
        public string RedoBuffer
        {
            get { return mRedoBuffer; }
            set { mRedoBuffer = value; }
        }

        /// <summary>
        /// When true, Undo and Redo only apply their buffer and do not overwrite the opposite
        /// buffer, so both snapshots stay as the caller set them across several steps.
        /// </summary>
        public bool IsMultiStepUndo
        {
            get { return mIsMultiStepUndo; }
            set { mIsMultiStepUndo = value; }
        }
        #endregion getters/setters

        #region generic undo/redo

        /// <summary>
        /// Stores the current state under the default variable information (None), compressed. It
        /// also empties the redo buffer, so a redo from before this change can no longer be
        /// applied. If the query view cannot be resolved, both buffers keep their previous values.
        /// </summary>
        public void CaptureState()
        {
            CrQueryView lCrQueryView = GetQueryView();
            if (lCrQueryView != null && lCrQueryView.QueryView != null)
            {
                mUndoBuffer = CaptureState(lCrQueryView.QueryView, true);
                mRedoBuffer = "";
            }
        }

        /// <summary>
        /// Captures the current state into the redo buffer before applying the undo snapshot.
        /// Swapping the two steps would store the restored state rather than the state being left.
        /// Returns false only when the query view or its IQueryView is missing.
        /// </summary>
        public bool Undo()
        {
            bool lRetVal = false;

            CrQueryView lCrQueryView = GetQueryView();
            if (lCrQueryView != null && lCrQueryView.QueryView != null)
            {
                if (!mIsMultiStepUndo)
                {
                    // For multistep undo (e.g. seltemp), don't change the redo buffer
                    mRedoBuffer = CaptureState(lCrQueryView.QueryView, true);
                }

                // BICS_FLAGS.FLAGS_PLANNING = BICS_FLAGS.FLAGS_VARIABLE (512) - The state includes state of planning functions.
                lCrQueryView.QueryView.setStateByXml(CoCompressorUtil.Decompress(mUndoBuffer), 512);
                lRetVal = true;
            }

            return lRetVal;
        }

        /// <summary>
        /// Mirrors Undo: the state being left goes into the undo buffer, then the redo snapshot is
        /// applied with the same flag 512.
        /// </summary>
        public bool Redo()
        {
            bool lRetVal = false;

            CrQueryView lCrQueryView = GetQueryView();
            if (lCrQueryView != null && lCrQueryView.QueryView != null)
            {
                if(!mIsMultiStepUndo)
                {
                    mUndoBuffer = CaptureState(lCrQueryView.QueryView, true);
                }

                // BICS_FLAGS.FLAGS_PLANNING = BICS_FLAGS.FLAGS_VARIABLE (512) - The state includes state of planning functions.
                lCrQueryView.QueryView.setStateByXml(CoCompressorUtil.Decompress(mRedoBuffer), 512);
                lRetVal = true;
            }

            return lRetVal;
        }

        #endregion generic undo/redo

        #region quickstate specific utilities

        /// <summary>
        /// All instance fields are marked NonSerialized, so serializing the class carries neither
        /// the key nor the buffers. A deserialized instance has no key, and GetQueryView's empty
        /// check then makes it return null.
        /// </summary>
        [System.NonSerialized]
        private bool mIsMultiStepUndo = false;
        [System.NonSerialized]
        private bool mUndoBufferHasExitVectors = false;

        [System.NonSerialized]
        private string mQueryViewRefKey = "";
        [System.NonSerialized]
        private string mUndoBuffer = "";
        [System.NonSerialized]
        private string mRedoBuffer = "";


        /// <summary>
        /// Looks the query view up in the active application on every call instead of caching it.
        /// An empty key returns null without any lookup.
        /// </summary>
        public CrQueryView GetQueryView()
        {
            CrQueryView lRetVal = null;

            if (!string.IsNullOrEmpty(mQueryViewRefKey))
            {
                lRetVal = CrSession.Instance.ActiveApplication.GetQueryView(mQueryViewRefKey);
            }

            return lRetVal;
        }

        /// <summary>
        /// Returns the data provider's name, or an empty string when the query view or its data
        /// provider is missing.
        /// </summary>
        public string GetDataProviderID()
        {
            string lRetVal = "";
            CrQueryView lCrQueryView = GetQueryView();

            if (lCrQueryView != null && lCrQueryView.DataProvider != null)
            {
                lRetVal = lCrQueryView.DataProvider.GetName();
            }

            return lRetVal;
        }

        /// <summary>
        /// Uses VariableInformation.None, which is the variant CaptureState() and both member-level
        /// overloads below rely on.
        /// </summary>
        public static string CaptureState(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView iQueryView, bool iUseCompression)
        {
            return CaptureState(iQueryView, iUseCompression, VariableInformation.None);
        }

        /// <summary>
        /// Returns an empty string, not null, for a null query view. The flag word is the mapped
        /// value ORed with 4096. For example, None gives 514 | 4096 = 4610, InputEnabledSpace gives
        /// 96 | 4096 = 4192, AllInputEnabled gives 4128, and Full gives 4096.
        /// </summary>
        public static string CaptureState(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView iQueryView, bool iUseCompression, VariableInformation iVariableInformation)
        {
            string lRetVal = "";

            if (iQueryView != null)
            {
                // BICS_FLAGS.FLAGS_PLANNING = BICS_FLAGS.FLAGS_VARIABLE (512) - The state includes state of planning functions.
                // BICS_FLAGS.FLAGS_ENABLE_FOR_SERVER_DOWNLOAD = 4096 - The state shall be enabled for the server download (see BICS_FLAGS.FLAGS_ENABLE_FOR_CLIENT_DOWNLOAD). Default: Property 'EnableForClientDownload'
                lRetVal = iQueryView.getStateXml(VariableInformationToBicsFlags(iVariableInformation) | 4096);

                if (iUseCompression) lRetVal = CoCompressorUtil.Compress(lRetVal);
            }

            return lRetVal;
        }

        /// <summary>
        /// Full has no case and falls through with 0, so a Full capture requests only the bits
        /// added by the caller.
        /// </summary>
        private static long VariableInformationToBicsFlags(VariableInformation iVariableInformation)
        {
            long lRetVal = 0;

            switch (iVariableInformation)
            {
                case VariableInformation.None:
                    // BICS_FLAGS.FLAGS_SETTINGS = BICS_FLAGS.FLAGS_FILTER (2) - The state includes filter settings e.g. results row count.
                    lRetVal = 514;
                    break;

                case VariableInformation.InputEnabledSpace:
                    // 0x020 (32) When loading the state the input enabled variable characteristic containing the structure id SPACE is created if not already present
                    // 0x040 (64) When loading the state the input enabled variables of the variable characteristic containing the structure id SPACE are updated
                    lRetVal = 96;
                    break;

                case VariableInformation.AllInputEnabled:
                    // 0x020 (32) When loading the state the input enabled variable characteristic containing the structure id SPACE is created if not already present
                    lRetVal = 32;
                    break;
            }

            return lRetVal;
        }


        /// <summary>
        /// Walks from the characteristic to its query view and captures that whole view's state
        /// with None. A null characteristic gives an empty string.
        /// </summary>
        public static string CaptureState(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic iCharacteristic, bool iUseCompression)
        {
            string lRetVal = "";

            if (iCharacteristic != null)
            {
                lRetVal = CaptureState(iCharacteristic.getQueryView(), iUseCompression);
            }

            return lRetVal;
        }

        /// <summary>
        /// Goes through the member's characteristic to the query view overload. A null at either
        /// step ends in an empty string.
        /// </summary>
        public static string CaptureState(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember iMember, bool iUseCompression)
        {
            string lRetVal = "";

            if (iMember != null)
            {
                lRetVal = CaptureState(iMember.getCharacteristic(), iUseCompression);
            }

            return lRetVal;
        }

        #endregion quickstate specific utilities
    }

    /// <summary>
    /// Clears the member selection of the selected characteristics.
    /// </summary>
    [System.Serializable()]
    public class CrCommandFilterClearFilters : CoCommandBase, ICrUndoByQueryViewStateXML
    {
        /// <summary>
        /// Set by ExecuteCommand from the first selected view that has a model object. It stays
        /// null when that object has no query view, and then Undo and Redo return false.
        /// </summary>
        [System.NonSerialized]
        private CrUndoQueryViewStateChange mUndoQueryViewStateChange = null;


        protected override void Init()
        {
            // The localized text is looked up with a fallback string. -1 is passed as the icon id.
            string lName = CoLanguageOptions.GetLocalizedText("cmd.SelectAllMembers", "Select All Members");
            Init("dramevel.ip.bi.pioneer.core.command.FilterClearFilters", -1, lName);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            // The flags are set after base.Init so they take effect for this command. Among them
            // they mark it as undoable, changing and context dependent.
            base.Init(iName, iIconId, iText);
            Visible = true;
            IsUndoable = true;
            IsChanging = true;
            IsContextDependent = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        /// <summary>
        /// Initialize with a command processor.
        /// </summary>
        /// <param name="iCommandProcessor">command processor</param>
        public CrCommandFilterClearFilters(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {

        }

        /// <summary>
        /// Initialize from another command
        /// </summary>
        /// <param name="iCommand"></param>
        public CrCommandFilterClearFilters(CoCommandBase iCommand)
            : base(iCommand)
        {

        }

        public override string UndoRedoDisplayText
        {
            get
            {
                // TextUndoRedo is filled by ExecuteCommand with the comma-separated captions of
                // the characteristics it cleared.
                return CoLanguageOptions.GetLocalizedText("cmd.SelectAllMembersUndo", "Select All Members for {0}", TextUndoRedo);
            }
        }

        protected override bool ExecuteCommand()
        {
            // A missing context or view list counts as success, with nothing captured and nothing
            // changed.
            if (CommandContext == null) return true;
            if (CommandContext.Views == null) return true;

            // Counts only views that have a model object, so "first" means the first such view. A
            // view without a characteristic still increments the counter.
            int i = 0;
            foreach (ICoSelectable lCommandSelection in CommandContext.Views)
            {
                if (lCommandSelection.ModelObject != null)
                {
                    bool lFirst = (i == 0);

                    if (lFirst)
                    {
                        // State is captured once, before the first selection is cleared, and only
                        // from the first object's query view. A selection spanning several query
                        // views has its undo tied to that first view alone.
                        mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromModelObject(lCommandSelection.ModelObject);
                        if (mUndoQueryViewStateChange != null)
                        {
                            mUndoQueryViewStateChange.CaptureState();
                        }
                    }

                    // Objects that do not resolve to a characteristic, or whose characteristic
                    // lacks selection state support, are skipped without any change.
                    CrQvCharacteristic lCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(lCommandSelection.ModelObject);
                    if (lCharacteristic != null)
                    {
                        dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic c = lCharacteristic.Characteristic;
                        if (c != null && c.supportsSelectionState())
                        {
                            // Prefers the characteristic's text and falls back to its name. For
                            // example, a text "Region" followed by a characteristic with empty
                            // text and name "0CALMONTH" gives "Region, 0CALMONTH".
                            if (!string.IsNullOrEmpty(c.getText()))
                            {
                                if (!lFirst) TextUndoRedo += ", " + c.getText();
                                else TextUndoRedo = c.getText();
                            }
                            else
                            {
                                if (!lFirst) TextUndoRedo += ", " + c.getName();
                                else TextUndoRedo = c.getName();
                            }

                            // reset
                            c.getSelectionState().getComponents().clear();
                        }
                    }

                    // Incremented only after the first object has captured state and set the text,
                    // which keeps the later objects appending rather than replacing.
                    i++;
                }
            }
            return true;
        }


        public override bool Undo()
        {
            bool lRetVal = false;

            if (mUndoQueryViewStateChange != null)
            {
                // Delegates to the snapshot holder, which applies the saved state to the whole
                // query view, not just the cleared characteristics.
                lRetVal = mUndoQueryViewStateChange.Undo();
            }

            return lRetVal;
        }

        public override bool Redo()
        {
            bool lRetVal = false;

            if (mUndoQueryViewStateChange != null)
            {
                lRetVal = mUndoQueryViewStateChange.Redo();
            }

            return lRetVal;
        }

        public CrUndoQueryViewStateChange UndoQueryViewStateChange
        {
            get { return mUndoQueryViewStateChange; }
        }

        /// <summary>
        /// Both flags start false and change only when the first view resolves to a characteristic
        /// that is not dimension-synchronization dependent and supports selection state. Visible
        /// and enabled are decided separately, so the command can be shown but disabled when the
        /// selection is empty.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool lEnabled = false;
            bool lVisible = false;

            if (iCommandContext != null && iCommandContext.FirstView != null && iCommandContext.FirstView.ModelObject != null)
            {
                CrQvCharacteristic lCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(iCommandContext.FirstView.ModelObject);
                if (lCharacteristic != null && !lCharacteristic.IsDimensionSynchronizationDependent)
                {
                    dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic c = lCharacteristic.Characteristic;
                    if (c != null && c.supportsSelectionState())
                    {
                        bool lContainsDependent = false;

                        // A data provider that cannot be resolved counts as containing no
                        // dependent.
                        ICrDataProvider iCrDataProvider = CrTypes.Instance.TryGetDataProvider(iCommandContext.FirstView.ModelObject);
                        if (iCrDataProvider != null)
                        {
                            lContainsDependent = iCrDataProvider.DataProviderContainsDependent;
                        }
                        // 'Select all members' must not remove the measures
                        if ((c.getAxis().getAxisName() != null && !c.getAxis().getAxisName().Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS)) || !(lContainsDependent))
                        {
                            // Reached when the characteristic is not on the rows axis, or when the
                            // provider has no dependent. So on rows with a dependent provider the
                            // command stays hidden.
                            lVisible = true;
                            // Hides the command when the first object is a total member, such as
                            // attribute totals, even if the other conditions hold.
                            if (CrCharacteristicMember.IsTotalMember(CrTypes.Instance.TryGetCrQvCharacteristicMember(iCommandContext.FirstView.ModelObject)))// case of attributes totals
                            {
                                lVisible = false;
                            }

                            if (lVisible)
                            {
                                // Enabled only when the selection state has at least one
                                // component, since an empty list has nothing to clear.
                                dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList lComponentList = c.getSelectionState();
                                if (lComponentList != null)
                                {
                                    dramevel.ip.bi.@base.application.@base.IModifiableList lComponents = lComponentList.getComponents();
                                    if (lComponents != null && !lComponents.isEmpty())
                                    {
                                        lEnabled = true;
                                    }
                                }
                                // when we have a non empty structure selection we still don't want to use the command
                                if (lEnabled && c.isStructure() && ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure)c).getAxis().getAxisName().Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE))
                                {
                                    // A structure on the free axis with a non-empty selection
                                    // stays visible but disabled.
                                    lEnabled = false;
                                }
                            }
                        }

                    }
                }
            }
            // Checked last, so a new-line cell hides the command whatever was decided above. The
            // enabled flag is left as computed.
            if (CrUtils.IsNewLineCell(iCommandContext))
            {
                lVisible = false;
            }

            // Visible and VisibleInContextMenu always receive the same value.
            Enabled = lEnabled;
            VisibleInContextMenu = lVisible;
            Visible = lVisible;
        }
    }

    /// <summary>
    /// Base class and command to clear all measure filters.
    /// </summary>
    [System.Serializable()]
    public class CrCommandFilterClearMeasureFilters : CoCommandBase, ICrUndoByQueryViewStateXML
    {
        /// <summary>
        /// Protected so that subclasses, which change CharacteristicAssignment, share the same undo
        /// holder.
        /// </summary>
        [System.NonSerialized]
        protected CrUndoQueryViewStateChange mUndoQueryViewStateChange = null;

        protected override void Init()
        {
            // The localized text is looked up with a fallback string. -1 is passed as the icon id.
            string lName = CoLanguageOptions.GetLocalizedText("cmd.FilterClearMeasureFilters", "Reset");
            Init("dramevel.ip.bi.pioneer.core.command.FilterClearMeasureFilters", -1, lName);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            Visible = true;
            IsUndoable = true;
            IsChanging = true;
            IsContextDependent = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        /// <summary>
        /// Initialize with a command processor.
        /// </summary>
        /// <param name="iCommandProcessor">command processor</param>
        public CrCommandFilterClearMeasureFilters(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {

        }

        /// <summary>
        /// Initialize from another command
        /// </summary>
        /// <param name="iCommand"></param>
        public CrCommandFilterClearMeasureFilters(CoCommandBase iCommand)
            : base(iCommand)
        {

        }

        public override string UndoRedoDisplayText
        {
            get
            {
                // Fixed text for the base assignment. Subclasses with another
                // CharacteristicAssignment would show this same text unless they override it.
                return CoLanguageOptions.GetLocalizedText("cmd.FilterClearMeasFiltUndo", "Clear Filter By Measures for all dimensions independently");
            }
        }

        /// <summary>
        /// Drives GetDrillContext, which both ExecuteCommand and UpdateVisibleState use to pick the
        /// conditions they act on. Here it maps to EACH_INDEPENDENT.
        /// </summary>
        protected virtual CreCharacteristicAssignment CharacteristicAssignment
        {
            get { return CreCharacteristicAssignment.All; }
        }

        /// <summary>
        /// Clears all measure filters on the end as defined by the 
        /// characteristic assignment.
        /// </summary>
        /// <returns>true if command execution was successful</returns>
        protected override bool ExecuteCommand()
        {
            if (CommandContext != null && CommandContext.FirstView != null &&
                CommandContext.FirstView.ModelObject != null)
            {
                CrQueryView lCrQueryView = CrTypes.Instance.TryGetCrQueryView(CommandContext.FirstView.ModelObject);
                if (lCrQueryView != null)
                {
                    // Created from the reference key, so the holder is never null once a query
                    // view is found. State is captured before any condition is removed, so Undo
                    // brings the removed conditions back.
                    mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(
                        lCrQueryView.RefKey);
                    mUndoQueryViewStateChange.CaptureState();

                    if (lCrQueryView.QueryView != null)
                    {
                        // Query views that support neither full nor simple conditions are left
                        // untouched, although the snapshot has already been taken.
                        if (lCrQueryView.QueryView.supportsConditions() || lCrQueryView.QueryView.supportsSimpleConditions())
                        {
                            List<bici.IQvCondition> lRelevantConditions = CrCondition.GetConditions(lCrQueryView.QueryView);
                            if (lRelevantConditions != null)
                            {
                                foreach (bici.IQvCondition lCondition in lRelevantConditions)
                                {
                                    // BEx conditions are always kept. For others, only those whose
                                    // drill context matches GetDrillContext are removed. With the
                                    // default All, a condition with context DETAILS_ON_ROWS stays
                                    // in place.
                                    if (!CrCondition.IsBExCondition(lCondition)&&
                                        lCondition.getDrillContext().Equals(GetDrillContext()))
                                    {
                                        lCrQueryView.QueryView.getConditions().remove(lCondition);
                                    }
                                }//end loop over relevant conditions
                            }//end relevant conditions exist
                        }//end condition support
                    }//end query view exists
                }//end query view model object known
            }//end context exists

            // Reports success even when the context, the query view or any matching condition is
            // missing.
            return true;
        }

        public override bool Undo()
        {
            bool lRetVal = false;

            if (mUndoQueryViewStateChange != null)
            {
                // Delegates to the snapshot holder, which applies the saved state to the whole
                // query view, not just the removed conditions.
                lRetVal = mUndoQueryViewStateChange.Undo();
            }

            return lRetVal;
        }

        public override bool Redo()
        {
            bool lRetVal = false;

            if (mUndoQueryViewStateChange != null)
            {
                lRetVal = mUndoQueryViewStateChange.Redo();
            }

            return lRetVal;
        }

        public CrUndoQueryViewStateChange UndoQueryViewStateChange
        {
            get { return mUndoQueryViewStateChange; }
        }

        /// <summary>
        /// Two facts drive the result. lFixedKFInContext covers a member of a key-figure structure,
        /// or a data cell, in navigation state. lContextHasConditions means at least one removable
        /// condition matches the drill context. A fixed key figure makes the command visible, and
        /// enabled only when conditions exist. Otherwise it appears, and is enabled, only for a
        /// grid selected without a cell that has such conditions.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool lEnabled = false;
            bool lVisible = false;

            bool lContextHasConditions = false;
            bool lFixedKFInContext = false;

            if (iCommandContext != null && iCommandContext.FirstView != null &&
                iCommandContext.FirstView.ModelObject != null)
            {
                CrQueryView lCrQueryView = CrTypes.Instance.TryGetCrQueryView(iCommandContext.FirstView.ModelObject);
                if (lCrQueryView != null)
                {
                    if (lCrQueryView.QueryView != null)
                    {

                        if (lCrQueryView.QueryView.supportsConditions() || lCrQueryView.QueryView.supportsSimpleConditions())
                        {

                            List<bici.IQvCondition> lRelevantConditions;

                            //argument true means that the information is stored in query mode. in navigation state this argument is ignored.
                            if (CrQueryView.DrilldownInNavigationState(lCrQueryView.QueryView, true))
                            {
                                // When the first object resolves to a member, lFixedKFInContext
                                // depends only on whether that member's characteristic is a
                                // structure that reports containing key figures.
                                CrQvCharacteristicMember lCharacteristicMember =
                                    CrTypes.Instance.TryGetCrQvCharacteristicMember(iCommandContext.FirstView.ModelObject);
                                if (lCharacteristicMember != null)
                                {
                                    dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember iqvcm = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember)lCharacteristicMember.CharacteristicMember;
                                    if ((iqvcm != null) && (iqvcm.getCharacteristic() is dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructure) &&
                                        ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IStructureWithKeyFigureCheck)iqvcm.getCharacteristic()).containsKeyfigures())
                                    {
                                        lFixedKFInContext = true;//Command is only visible if there is a fixed member that exists in filter context conditions
                                    }
                                }
                                else
                                {
                                    // If there isn't a view provided we test on the ICrDataCell which has a rsdatacell setting
                                    if (iCommandContext.FirstView.ModelObject is ICrDataCell && (iCommandContext.FirstView.ModelObject as ICrDataCell).RsDataCell != null)
                                    {
                                        lFixedKFInContext = true;//Command is only visible if there is a fixed member that exists in filter context conditions
                                    }
                                }
                            }

                            // Conditions are counted only when the navigation-state check with
                            // argument false holds, so in other states the command never becomes
                            // enabled through this path.
                            lRelevantConditions = CrCondition.GetConditions(lCrQueryView.QueryView);

                            if (lRelevantConditions != null)
                            {
                                if (CrQueryView.DrilldownInNavigationState(lCrQueryView.QueryView, false))
                                {
                                    foreach (bici.IQvCondition lCondition in lRelevantConditions)
                                    {
                                        // Uses the same filter as ExecuteCommand, so enabled means
                                        // at least one condition that execution would actually
                                        // remove.
                                        if (!CrCondition.IsBExCondition(lCondition) &&
                                           lCondition.getDrillContext().Equals(GetDrillContext()))
                                        {
                                            lContextHasConditions = true;
                                            break;
                                        }
                                    }
                                }

                            }

                            if (lFixedKFInContext)
                            {
                                lVisible = true;
                                if (lContextHasConditions)
                                {
                                    //argument false means that the information is stored in nav mode. in query mode this argument is ignored.
                                    lEnabled = lEnabled = CrQueryView.DrilldownInNavigationState(lCrQueryView.QueryView, false);
                                }
                            }
                            else
                            {
                                // Without a fixed key figure, the command applies only when the
                                // grid itself is selected rather than one of its cells.
                                if (IsGridWithoutCells(iCommandContext))
                                {
                                    if (lContextHasConditions)
                                    {
                                        lVisible = true;
                                        lEnabled = true;
                                    }
                                }
                            }
                        }
                    }
                }

            }

            Enabled = lEnabled;
            VisibleInContextMenu = lVisible;
            Visible = lVisible;
        }

        /// <summary>
        /// Maps the assignment to a condition drill context. Both combination assignments map to
        /// CHARACTERISTICS, and any unlisted value gives null.
        /// </summary>
        private dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.DrillContext GetDrillContext()
        {
            dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.DrillContext lRetVal=null;
            switch (CharacteristicAssignment)
            {
                case CreCharacteristicAssignment.All:
                    lRetVal = dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.DrillContext.EACH_INDEPENDENT;
                    break;
                case CreCharacteristicAssignment.DetailRows:
                    lRetVal = dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.DrillContext.DETAILS_ON_ROWS;
                    break;
                case CreCharacteristicAssignment.DetailCols:
                    lRetVal = dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.DrillContext.DETAILS_ON_COLUMNS;
                    break;
                case CreCharacteristicAssignment.CombinationRows:
                case CreCharacteristicAssignment.CombinationCols:
                    lRetVal = dramevel.ip.bi.bics.dataaccess.@base.constants.Condition.DrillContext.CHARACTERISTICS;
                    break;
            }
            return lRetVal;
        }

        /// <summary>
        /// Returns true only when the first view's object resolves to a grid but not to a grid
        /// cell. Any missing context or view gives false.
        /// </summary>
        private bool IsGridWithoutCells(CoCommandContext iCommandContext)
        {
            if(iCommandContext==null)
            {
                return false;
            }
            if (iCommandContext.FirstView == null)
            {
                return false;
            }
            if (CrTypes.Instance.TryGetModelItemGrid(iCommandContext.FirstView.ModelObject) == null)
            {
                return false;
            }
            if (CrTypes.Instance.TryGetGridCell(iCommandContext.FirstView.ModelObject) != null)
            {
                return false;
            }
            return true;
        }

    }
}

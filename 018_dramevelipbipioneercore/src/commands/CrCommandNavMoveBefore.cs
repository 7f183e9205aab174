/*
 * Moves the selected characteristic to another place on its axis, either before a chosen
 * characteristic or to the last position. UpdateVisibleState lists every other characteristic on
 * the selected one's axis, labelling structures that contain key figures as Measures, and appends
 * a final last-position entry with a null Tag. ExecuteCommand captures the query view's state by
 * reference key. It then pastes the selected characteristic before the chosen one through a
 * one-view target context built from CrSelectableBase, or, for the final entry, adds it to the
 * axis's characteristic list. Undo and Redo replay the captured state, and the undo text names the
 * moved and target characteristics.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.pioneer.core.utils;
namespace dramevel.ip.bi.pioneer.core.commands
{
    using System;
    using System.Collections.Generic;
    using dramevel.ip.bi.bics.dataaccess.@base.constants;
    using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector;
    using dramevel.ip.bi.@base.application.@base;
    using dramevel.ip.bi.pioneer.common.commands;
    using dramevel.ip.bi.pioneer.common.models;
    using dramevel.ip.bi.pioneer.common.utils;
    using dramevel.ip.bi.pioneer.common.views;
    using dramevel.ip.bi.pioneer.core.models;
    using java.util;
    using Axis = dramevel.ip.bi.bics.dataaccess.@base.constants.Axis;
    using java;

    [Serializable]
    public class CrCommandNavMoveBefore : CoCommandValueListBase, ICrUndoByQueryViewStateXML
    {
        /// <summary>
        /// Minimal selectable that wraps a model object so a target CoCommandContext can be built
        /// for Paste. It allows no commands, and Clone copies ModelObject but not Key.
        /// </summary>
        public class CrSelectableBase : ICoSelectable
        {
            #region Attributes

            private string mKey = "";
            /// <summary>
            /// Not serialized, so a deserialized instance has no model object.
            /// </summary>
            [NonSerialized]
            private ICoModel mModelObject;

            #endregion

            #region Properties

            public string Key
            {
                get { return mKey; }
                set
                {
                    mKey = value;
                }
            }

            public ICoModel ModelObject
            {
                get { return mModelObject; }
                set
                {
                    mModelObject = value;
                }
            }

            #endregion

            #region ICoSelectable Members

            public bool CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext)
            {
                return false;
            }

            public ICoSelectable Clone()
            {
                var result = new CrSelectableBase();
                result.ModelObject = ModelObject;
                return result;
            }

            #endregion
        }




        /// <summary>
        /// Set on each execution that finds a query view and stays null otherwise, in which case
        /// Undo and Redo return false.
        /// </summary>
        [NonSerialized]
        protected CrUndoQueryViewStateChange mUndoQueryViewStateChange = null;
        /// <summary>
        /// Selects the last-position undo text; it is set only in the branch that moves the
        /// characteristic to the end.
        /// </summary>
        private bool mLastPosition = false;

        /// <summary>
        /// Characteristic names recorded during execution for UndoRedoDisplayText; both are empty
        /// until then.
        /// </summary>
        protected string mTextUndoRedoSource = "";
        protected string mTextUndoRedoTarget = "";



        public CrCommandNavMoveBefore(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        //Set the name and graphical set of the command
        protected override void Init()
        {
            var text = CoLanguageOptions.GetLocalizedText("cmd.NavMoveBefore", "Move Before");
            Init("dramevel.ip.bi.pioneer.core.command.NavMoveBefore", -1, text);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            IsContextDependent = true;
            IsChanging = true;
            IsUndoable = true;
            Visible = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        public override string UndoRedoDisplayText
        {
            get
            {
                // Example with the fallback texts: moving Region to the end gives "Move Region to
                // Last Position", while moving it before Product gives "Move Region Before
                // Product".
                if (mLastPosition)
                {
                    return CoLanguageOptions.GetLocalizedText("cmd.NavMoveBeforeUndoLastPos", "Move {0} to Last Position", mTextUndoRedoSource);
                }
                return CoLanguageOptions.GetLocalizedText("cmd.NavMoveBeforeUndo", "Move {0} Before {1}", mTextUndoRedoSource, mTextUndoRedoTarget);
            }
        }

        protected override bool ExecuteCommand()
        {
            // Never changed below, so the method returns true on every path, including when no
            // query view or characteristic is found.
            Boolean changedFlag = true;

            if (CommandContext != null && CommandContext.FirstView != null)
            {
                CrQueryView queryView = null;
                queryView = CrTypes.Instance.TryGetCrQueryView(CommandContext.FirstView.ModelObject);
                if (queryView != null)
                {
                    QueryView qv = (QueryView)queryView.QueryView;
                    // State is captured before the characteristic moves so Undo can restore the
                    // earlier layout.
                    mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(queryView.RefKey);
                    mUndoQueryViewStateChange.CaptureState();

                    //n Get the selected Target Characteristic
                    CrQvCharacteristic selectedChar = null;
                    IQvCharacteristic bicsTargetChar = null;
                    CrQvCharacteristic selectedBeforeChar = null;
                    IQvCharacteristic bicsBeforeChar = null;
                    CoCommandValue value = null;

                    selectedChar = CrTypes.Instance.TryGetCrQvCharacteristic(CommandContext.FirstView.ModelObject);
                    if (selectedChar != null)
                    {
                        //n Get the BICS Characteristic
                        bicsTargetChar = selectedChar.Characteristic;

                        if (bicsTargetChar != null)
                        {
                            mTextUndoRedoSource = bicsTargetChar.getText();
                            // The entry chosen from the list built by CreateValueList; its Tag
                            // holds a characteristic, or null for the last-position entry.
                            value = this.Values[this.Index];
                            if (value != null)
                            {
                                if (value.Tag is IQvCharacteristic)
                                {
                                    // The BICS characteristic in the Tag is mapped back to its
                                    // wrapper through the query view, because Paste is called on
                                    // the wrapper.
                                    selectedBeforeChar = (CrQvCharacteristic)queryView.GetBicsWrapper(value.Tag);
                                    bicsBeforeChar = selectedBeforeChar.Characteristic;


                                    if (bicsBeforeChar != null)
                                    {
                                        mTextUndoRedoTarget = bicsBeforeChar.getText();
                                        // The target context holds only the wrapper of the chosen
                                        // characteristic. The source context is this command's
                                        // own, whose first view is the characteristic being moved.
                                        CrSelectableBase rBeforeCharSelectable = new CrSelectableBase();
                                        rBeforeCharSelectable.ModelObject = selectedBeforeChar;
                                        List<ICoSelectable> rBeforeCharViewsListXross = new List<ICoSelectable>();
                                        rBeforeCharViewsListXross.Add(rBeforeCharSelectable);
                                        CoCommandContext beforeCharTargetContext = new CoCommandContext();
                                        beforeCharTargetContext.Views = rBeforeCharViewsListXross;
                                        CoPasteInfo pasteInfo = new CoPasteInfo();
                                        pasteInfo.SourceContext = this.CommandContext;
                                        pasteInfo.TargetContext = beforeCharTargetContext;

                                        String pasteText = "";
                                        // Before places the source ahead of the target; the text
                                        // returned through pasteText is not used.
                                        selectedBeforeChar.Paste(pasteInfo, CoePastePosition.Before, ref pasteText);

                                        return changedFlag;

                                    }

                                }
                                else
                                {
                                    // Reached for the last-position entry, whose Tag is null; that
                                    // entry's label describes this add call on the axis's
                                    // characteristic list.
                                    mLastPosition = true;
                                    // - the last of all
                                    bicsTargetChar.getAxis().getCharacteristics().add(bicsTargetChar);
                                }

                            }

                        }

                    }
                }
            }
            return changedFlag;
        }

        public override bool Undo()
        {
            bool undone = false;

            if (mUndoQueryViewStateChange != null)
            {
                undone = mUndoQueryViewStateChange.Undo();
            }

            return undone;
        }

        public override bool Redo()
        {
            bool redone = false;

            if (mUndoQueryViewStateChange != null)
            {
                redone = mUndoQueryViewStateChange.Redo();
            }
            return redone;
        }
        /// <summary>
        /// Exposes the state captured by the last execution; it is null before any run.
        /// </summary>
        public CrUndoQueryViewStateChange UndoQueryViewStateChange
        {
            get => mUndoQueryViewStateChange;
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool enabledFlag = false;
            bool visibleFlag = false;

            // Enable dependent on query definition
            if (iCommandContext != null && iCommandContext.FirstView != null && iCommandContext.FirstView.ModelObject is CrQvCharacteristic)
            {
                // The characteristic comes from the first view only; other selected views are not
                // considered.
                IQvCharacteristic actualCharacteristic = ((CrQvCharacteristic)iCommandContext.FirstView.ModelObject).Characteristic;
                if (actualCharacteristic != null)
                {
                    bool supportDependent = false;
                    // Without a data provider, supportDependent stays false and the command is
                    // shown on any axis.
                    ICrDataProvider pcrdp = CrTypes.Instance.TryGetDataProvider(iCommandContext.FirstView.ModelObject);
                    if (pcrdp != null)
                    {
                        supportDependent = pcrdp.DataProviderContainsDependent;
                    }

                    Axis aActualAxis = actualCharacteristic.getAxis().getAxisName();

                    // The command is hidden only when the data provider contains dependents and
                    // the axis is rows or has a null name.
                    if ((aActualAxis != null && aActualAxis.Equals(Axis.ROWS) == false) || supportDependent == false)
                    {
                        visibleFlag = true;
                        CreateValueList(actualCharacteristic);
                        // When the axis list exists, Values ends with the last-position entry, so
                        // a count above one means another characteristic is present. Example: axis
                        // A, B, C with B selected gives A, C and the last entry, three values, so
                        // the command is enabled. A lone characteristic yields only the last
                        // entry, so the command is visible but disabled.
                        if (this.Values.Count > 1)
                        {
                            // always enable command
                            enabledFlag = true;
                        }
                    }
                }
            }
            // Both flags are recomputed on each call, so a context that fails any check leaves the
            // command disabled and hidden.
            Enabled = enabledFlag;
            VisibleInContextMenu = visibleFlag;
        }

        /// <summary>
        /// Rebuilds Values from the axis of the given characteristic, skipping that characteristic
        /// so it is never offered as its own target. A null argument leaves the existing list
        /// untouched, and a null axis list leaves it cleared and empty.
        /// </summary>
        protected void CreateValueList(IQvCharacteristic iBICSCharacteristic)
        {
            if (iBICSCharacteristic != null)
            {
                this.Values.Clear();

                IModifiableList selectionChrs = null;
                Iterator actualChrIter = null;
                IQvCharacteristic currentCharacteristic = null;
                CoCommandValue lastActualCharacteristic = null;

                selectionChrs = iBICSCharacteristic.getAxis().getCharacteristics();
                if (selectionChrs != null)
                {
                    actualChrIter = selectionChrs.iterator();
                    if (actualChrIter != null)
                    {
                        while (actualChrIter.hasNext())
                        {
                            currentCharacteristic = (IQvCharacteristic)actualChrIter.next();

                            // Compared with Equals, so only the selected characteristic itself is
                            // excluded.
                            if (currentCharacteristic.Equals(iBICSCharacteristic) == false)
                            {
                                string itemtext = currentCharacteristic.getText();

                                //n show a structure with keyfigures as "Measures"
                                if (currentCharacteristic.isStructure() && ((IMdStructure)currentCharacteristic).containsKeyfigures())
                                {
                                    itemtext = CoLanguageOptions.GetLocalizedText("lbl.Measures", "Measures");
                                }

                                lastActualCharacteristic = new CoCommandValue(itemtext, currentCharacteristic);
                                this.Values.Add(lastActualCharacteristic);
                            }
                        }
                    }

                    // Add the last characteristic: move after the last item
                    lastActualCharacteristic = new CoCommandValue(CoLanguageOptions.GetLocalizedText("mni.NavMoveBeforeLastPos", "Move To Last Position"), null);

                    // Its null Tag is what ExecuteCommand uses to tell this entry apart from a
                    // characteristic.
                    this.Values.Add(lastActualCharacteristic);
                }
            }
        }
    }
}

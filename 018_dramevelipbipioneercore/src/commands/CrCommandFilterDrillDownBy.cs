/*
 * Offers the characteristics on a query view's free axis as a value list. When one is chosen, it
 * is inserted into the axis at the position of the drilled-down characteristic of the selected
 * members; that characteristic is then filtered to those members and added to the free axis.
 * UpdateVisibleState rebuilds the list through CreateValueList, so ExecuteCommand reads
 * Values[Index] from the list of the last update. ExecuteCommand first captures the query view
 * state. GetSelectedMembersByCharacteristic then groups the selection and finds the insert
 * position, and ApplyFiltersAndMoveToFreeAxis rewrites each characteristic's selection state. Undo
 * and Redo replay the captured state, and the two text fields feed UndoRedoDisplayText.
 */
using System;
using System.Collections.Generic;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.views;


namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrCommandFilterDrillDownBy : CoCommandValueListBase, ICrUndoByQueryViewStateXML
    {
        /// <summary>
        /// Snapshot of the query view taken in CaptureUndoState before any change; Undo and Redo
        /// return false while it is null. It is not serialized with the command.
        /// </summary>
        [NonSerialized]
        private CrUndoQueryViewStateChange mUndoQueryViewStateChange = null;
        /// <summary>
        /// Quoted text of the characteristic being filtered, the {0} of UndoRedoDisplayText;
        /// GetSelectedMembersByCharacteristic sets it to the last qualifying characteristic it
        /// meets.
        /// </summary>
        [NonSerialized]
        private string mTextUndoRedo1 = "";
        /// <summary>
        /// Quoted text of the characteristic swapped in, the {1} of UndoRedoDisplayText, set in
        /// ExecuteCommand.
        /// </summary>
        [NonSerialized]
        private string mTextUndoRedo2 = "";

        protected override void Init()
        {
            String lName = CoLanguageOptions.GetLocalizedText("cmd.FilterDrillDownBy", "Filter Members and Swap With");

            Init("dramevel.ip.bi.pioneer.core.command.FilterDrillDownBy", -1, lName);
        }
        protected override void Init(String iName, int iIconId, String iText)
        {
            base.Init(iName, iIconId, iText);
            this.Visible = true;
            this.IsUndoable = true;
            this.IsChanging = true;
            this.IsContextDependent = true;
            this.IsSyncComments = true;
            this.IsTransferringPlanValues = true;
        }

        public CrCommandFilterDrillDownBy(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }
        public CrCommandFilterDrillDownBy(CoCommandBase iCommand) : base(iCommand)
        {
        }

        public override String UndoRedoDisplayText
        {
            get
            {
                // Both fields already carry their quotes, so filtering a characteristic with text
                // Country and swapping with Region gives Filter 'Country' and Swap With 'Region'
                // in the default language.
                return CoLanguageOptions.GetLocalizedText("cmd.FilterDrillDownByUndo", "Filter {0} and Swap With {1}",mTextUndoRedo1, mTextUndoRedo2);
            }
        }

        /// <summary>
        /// Returns false on a missing context, query view, chosen characteristic, axis or selected
        /// member; otherwise the result of ApplyFiltersAndMoveToFreeAxis decides.
        /// </summary>
        protected override bool ExecuteCommand()
        {
            if (base.CommandContext == null)
                return false;
            
            if (base.CommandContext.Views == null)
                return false;

            if (base.CommandContext.Views.Count == 0)
                return false;

            CrQueryView lCrQueryView = CrTypes.Instance.TryGetCrQueryView(CommandContext.FirstView.ModelObject);
            
            if (lCrQueryView == null)
                return false;

            // The snapshot is taken before anything changes so Undo restores the view as it was;
            // it is taken even when a later check returns false.
            CaptureUndoState(lCrQueryView);

            IQvCharacteristic lCharacteristicToSwapWith = GetCharacteristicToSwapWith();
            if (lCharacteristicToSwapWith == null)
                return false;

            mTextUndoRedo2 = GetTextUndoRedo(lCharacteristicToSwapWith);

            // The axis comes from the first selected view's model object, while the insert
            // position comes from the characteristic's own axis in
            // GetSelectedMembersByCharacteristic.
            CrQvAxis lCrAxis = CrTypes.Instance.TryGetCrQvAxis(CommandContext.FirstView.ModelObject);
            if (lCrAxis == null)
                return false;

            if (lCrAxis.Axis == null)
                return false;          
            
            //Get Selected members
            int lIndexToInsert;
            var lSelectedMembersByCharacteristic = GetSelectedMembersByCharacteristic(out lIndexToInsert);
            if(lSelectedMembersByCharacteristic == null)
                return false;

            // -1 means no selected view resolved to a member of a characteristic that supports
            // selection state; the dictionary is then empty, not null, so this is the check that
            // stops the command. Otherwise the chosen characteristic takes the drilled-down one's
            // index: with that one at index 2, the chosen one goes to 2 and the drilled-down one
            // shifts to 3 before the filtering step.
            if(lIndexToInsert == -1)
                return false;

            //Move dimension drilled down to chosen dimension
            lCrAxis.Axis.getCharacteristics().add(lIndexToInsert, lCharacteristicToSwapWith);

            //Filter the selected members
            return ApplyFiltersAndMoveToFreeAxis(lSelectedMembersByCharacteristic);
        }

        /// <summary>
        /// Rewrites each grouped characteristic's selection to its selected members, structures
        /// through ApplyFilterAndSortingToStructure and other characteristics through
        /// ApplyFilterAndSorting, then adds it to its query view's free axis. Characteristics
        /// without selection state support are skipped. The result is true whenever the dictionary
        /// is non-null, even when it is empty.
        /// </summary>
        private bool ApplyFiltersAndMoveToFreeAxis(Dictionary<IQvCharacteristic, List<IQvCharacteristicMember>> selectedMembersByCharacteristics)
        {
            if (selectedMembersByCharacteristics == null)
                return false;

            foreach (IQvCharacteristic characteristic in selectedMembersByCharacteristics.Keys)
            {
                if (characteristic.supportsSelectionState())
                {
                    if (characteristic.isStructure())
                        ApplyFilterAndSortingToStructure(characteristic as IQvStructure, selectedMembersByCharacteristics[characteristic]);
                    else
                        ApplyFilterAndSorting(characteristic, selectedMembersByCharacteristics[characteristic]);

                    characteristic.getQueryView().getFreeAxis().getCharacteristics().add(characteristic);
                }
            }
            return true;
        }

        /// <summary>
        /// Filters a structure to one member. The selection is cleared and an including EQUAL range
        /// on the member is added; when the member is a hierarchy node, each child gets an
        /// excluding EQUAL range, so the node itself stays and its children do not. A list that
        /// does not hold exactly one member leaves the structure unchanged.
        /// </summary>
        private void ApplyFilterAndSortingToStructure(IQvStructure iStructure, List<IQvCharacteristicMember> iList)
        {
            if (iStructure == null)
                return;

            if (iList == null)
                return;

            if (iList.Count != 1)
                return;

            //store Sorting for ResultSetSorting
            IQvSorting lSorting = iStructure.getResultSetSorting();

            // The sort type is read before the selection is cleared so a default sorting can be
            // set again afterwards. It stays null when there is no result-set sorting; the DEFAULT
            // comparison at the end is then false, so lSorting is not dereferenced while null.
            Sorting.Type lSortType = null;
            if (lSorting != null)
                lSortType = lSorting.getType();

            // Filter on structure's chosen members 
            IComponentList lWholeSelection = iStructure.getSelectionState();
            lWholeSelection.clear();
            IQvCharacteristicMember selectedMember = iList[0];
            IRange structSelection = iStructure.createSelectionComponent(Selection.ComponentType.RANGE) as IRange;
            structSelection.setSign(Selection.RangeSign.INCLUDING);
            structSelection.setOperator(Selection.RangeOperator.EQUAL);
            structSelection.setLow(selectedMember);
            lWholeSelection.add(structSelection);

            //also exclude all childs so only drilled down member is chosen
            INode member = selectedMember as INode;
            if (member == null)
                return;

            // Example: a node with children A and B ends with three components: include the node,
            // exclude A, exclude B.
            var childrenIter = member.getChildren().iterator();
            while (childrenIter.hasNext())
            {
                selectedMember = childrenIter.next() as IQvStructureMember;
                structSelection = iStructure.createSelectionComponent(Selection.ComponentType.RANGE) as IRange;
                structSelection.setSign(Selection.RangeSign.EXCLUDING);
                structSelection.setOperator(Selection.RangeOperator.EQUAL);
                structSelection.setLow(selectedMember);
                lWholeSelection.add(structSelection);
            }

            if (Sorting.Type.DEFAULT.Equals(lSortType))
            {
                lSorting.setSortByDefault();
            }
        }

        /// <summary>
        /// Replaces the characteristic's selection state with one member entry per list item, in
        /// list order; an empty list leaves the selection cleared. Lists built by
        /// GetSelectedMembersByCharacteristic always hold at least one member, because each new
        /// list gets its first member at once.
        /// </summary>
        private void ApplyFilterAndSorting(IQvCharacteristic characteristic, List<IQvCharacteristicMember> list)
        {
            if (characteristic == null)
                return;

            if (list == null)
                return;

            // Filter on chosen members 
            IQvSorting lSorting = characteristic.getResultSetSorting();
            // Same capture as in the structure path: a DEFAULT type is set again after the
            // selection is replaced, and a missing sorting leaves lSortType null so nothing is
            // set.
            Sorting.Type lSortType = null;
            if (lSorting != null)
                lSortType = lSorting.getType();            
             
            IComponentList lSelectionState = characteristic.getSelectionState();
            lSelectionState.clear();
            foreach (IQvCharacteristicMember iQvCharacteristicMember in list)
            {
                lSelectionState.addMember(iQvCharacteristicMember);
            }

            if (Sorting.Type.DEFAULT.Equals(lSortType))
            {
                lSorting.setSortByDefault();
            }
        }

        /// <summary>
        /// Groups the members of the selected views by their characteristic, keeping only
        /// characteristics that support selection state, and reports through oIndexToInsert that
        /// characteristic's position on its axis. When members of several characteristics are
        /// selected, the index and mTextUndoRedo1 come from the last qualifying view in iteration
        /// order. Returns null only without a context or view list; otherwise it returns a
        /// dictionary that may be empty.
        /// </summary>
        private Dictionary<IQvCharacteristic, List<IQvCharacteristicMember>> GetSelectedMembersByCharacteristic(out int oIndexToInsert)
        {
            // Stays -1 when no view qualifies, which ExecuteCommand treats as nothing to do.
            oIndexToInsert = -1;

            if (base.CommandContext == null)
                return null;

            if (base.CommandContext.Views == null)
                return null;

            Dictionary<IQvCharacteristic, List<IQvCharacteristicMember>> selectedMembersByCharacteristic = new Dictionary<IQvCharacteristic, List<IQvCharacteristicMember>>();

            foreach (ICoSelectable iSelectable in base.CommandContext.Views)
            {
                // Views whose model object does not resolve to a characteristic member are
                // skipped.
                CrQvCharacteristicMember lCrQvCharacteristicMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(iSelectable.ModelObject);

                if (lCrQvCharacteristicMember != null)
                {
                    IQvCharacteristicMember characteristicMember = lCrQvCharacteristicMember.CharacteristicMember as IQvCharacteristicMember;

                    if (characteristicMember != null)
                    {
                        IQvCharacteristic characteristic = characteristicMember.getCharacteristic();

                        if (characteristic != null && characteristic.supportsSelectionState())
                        {
                            mTextUndoRedo1 = GetTextUndoRedo(characteristic);

                            if (!selectedMembersByCharacteristic.ContainsKey(characteristic))
                            {
                                selectedMembersByCharacteristic.Add(characteristic, new List<IQvCharacteristicMember>());
                            }

                            // characteristic selection state can return members with hierachy and such all mixed
                            if (!selectedMembersByCharacteristic[characteristic].Contains(characteristicMember))
                            {
                                // Contains goes by the member's Equals, so a member reached
                                // through two views is kept once.
                                selectedMembersByCharacteristic[characteristic].Add(characteristicMember);
                            }

                            // Recomputed for every qualifying view, so the last one determines the
                            // insert position.
                            oIndexToInsert = characteristic.getAxis().getCharacteristics().indexOf(characteristic);
                        }
                    }
                }
            }

            return selectedMembersByCharacteristic;
        }

        /// <summary>
        /// Prefers the characteristic's text and falls back to its name when the text is null or
        /// empty, then wraps the result in single quotes: an empty text and the name X give 'X'.
        /// Null input gives null.
        /// </summary>
        private String GetTextUndoRedo(IQvCharacteristic iCharacteristic)
        {
            if (iCharacteristic == null)
                return null;

            String lText = iCharacteristic.getText();
            String lName = iCharacteristic.getName();

            String lTextUndoRedo = String.IsNullOrEmpty(lText) ? lName : lText;
            return String.Format("'{0}'", lTextUndoRedo);

        }
        /// <summary>
        /// Reads the characteristic stored as the Tag of the value at Index in the list built by
        /// CreateValueList. An index past the end, a null entry or a Tag that is not a
        /// characteristic gives null.
        /// </summary>
        private IQvCharacteristic GetCharacteristicToSwapWith()
        {
            if (Values == null)
                return null;

            if (Values.Count <= Index)
                return null;

            CoCommandValue lValue = Values[Index];
            if (lValue == null)
                return null;

            return lValue.Tag as IQvCharacteristic;
        }

        /// <summary>
        /// Creates the undo record from the query view's reference key and captures its current
        /// state; a null view leaves any earlier record as it was.
        /// </summary>
        private void CaptureUndoState(CrQueryView iQueryView)
        {

            if (iQueryView == null)
                return;
            mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(iQueryView.RefKey);
            mUndoQueryViewStateChange.CaptureState();
        }
        /// <summary>
        /// Restores the captured state; false when no state was captured.
        /// </summary>
        public override bool Undo()
        {
            bool result = false;
            if (mUndoQueryViewStateChange != null)
            {
                result = mUndoQueryViewStateChange.Undo();
            }
            return result;
        }
        /// <summary>
        /// Reapplies the change through the same record; false when no state was captured.
        /// </summary>
        public override bool Redo()
        {
            bool result = false;
            if (mUndoQueryViewStateChange != null)
            {
                result = mUndoQueryViewStateChange.Redo();
            }
            return result;
        }
        public CrUndoQueryViewStateChange UndoQueryViewStateChange
        {
            get
            {
                return mUndoQueryViewStateChange;
            }
        }


        /// <summary>
        /// Decides visibility and enablement from the first selected view. The entry is hidden
        /// outright when the member's characteristic reports no selection state support. It is
        /// shown for non-result members of characteristics not tied to dimension synchronization.
        /// It is enabled only when the characteristic is off the free axis and the free axis offers
        /// at least one characteristic. Without aggregation support it is disabled for more than
        /// one selected view, and for hierarchy nodes unless the characteristic is a structure.
        /// Dependent grids and new-line cells hide it.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool lEnabled = false;
            bool lVisible = false;
            CrModelItemGrid lItemGrid = null;
            //for now only available for info cube dimensions
            //Strategy: used defaults and disable command if characteristic doesnt support selection state
            if (iCommandContext != null)
            {
                if (iCommandContext.FirstView != null)
                {
                    if (iCommandContext.FirstView.ModelObject != null)
                    {
                        lItemGrid = CrTypes.Instance.TryGetModelItemGrid(iCommandContext.FirstView.ModelObject);
                        CrQvCharacteristicMember lCrQvCharacteristicMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(iCommandContext.FirstView.ModelObject);
                        //hide the menu entry for multidimensonal characteristics
                        
                        if( lCrQvCharacteristicMember != null && lCrQvCharacteristicMember.CrCharacteristic?.Characteristic?.supportsSelectionState() == false)
                        {
                            // The null-conditional chain yields null, not false, when the
                            // characteristic is missing, so only an explicit false hides the entry
                            // here.
                            Enabled = false;
                            VisibleInContextMenu = false;
                            Visible = false;
                            return;
                        }

                        if (lCrQvCharacteristicMember != null && lCrQvCharacteristicMember.CrCharacteristic != null
                                        && lCrQvCharacteristicMember.CrCharacteristic.IsDimensionSynchronizationDependent == false)
                        {
                            // The explicit cast throws for an object of another type; only a null
                            // member gets to the null check below.
                            var lCrCharacteristicMember = (IQvCharacteristicMember)lCrQvCharacteristicMember.CharacteristicMember;
                            //not allow for some member types
                            if (lCrCharacteristicMember != null)
                            {
                                var lType = lCrCharacteristicMember.getType();
                                if (!lType.Equals(MemberType.RESULT))
                                {
                                    lVisible = true;

                                    IQvCharacteristic lCharacteristic = lCrCharacteristicMember.getCharacteristic();
                                    if (!(lCharacteristic.getAxis().getAxisName().Equals(Axis.FREE)))
                                    {
                                        CrQueryView lCrQueryView = CrTypes.Instance.TryGetCrQueryView(iCommandContext.FirstView.ModelObject);
                                        if (lCrQueryView != null)
                                        {
                                            // Values is rebuilt here, so ExecuteCommand picks from
                                            // the free axis as it stood at this update.
                                            CreateValueList(lCrQueryView.QueryView);
                                            if (Values.Count > 0)
                                            {
                                                lEnabled = true;
                                            }
                                        }



                                        //needs aggregation on if selecting fragments, filtering by DrillDown requires only one characteristic
                                        //if not aggregating disable command for characteristics with multiple occurrences in columns
                                        if (!lCharacteristic.supportsAggregation())
                                        {
                                            if (iCommandContext.Views != null && iCommandContext.Views.Count > 1)
                                            {
                                                lEnabled = false;
                                            }
                                            else
                                            {
                                                if (MemberType.HIERARCHY_NODE.Equals(lCrCharacteristicMember.getType()))
                                                {
                                                    if (lCharacteristic.isStructure() == false)
                                                        lEnabled = false;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (lItemGrid != null && lItemGrid.IsDependent)
            {
                lVisible = false;
            }

            if (CrUtils.IsNewLineCell(iCommandContext))
                lVisible = false;

            //still show command but disable, this way user knows the command exists for this dimension (and will be available in info cube)
            VisibleInContextMenu = lVisible;
            Enabled = lEnabled;
            Visible = lVisible;
        }


        /// <summary>
        /// Rebuilds Values from the characteristics on the query view's free axis, ordered by text.
        /// A repeated text is keyed with the first free number suffix so every entry survives:
        /// texts Region, Country, Region give keys Country, Region, Region1, listed as Country,
        /// Region, Region, each with its characteristic as Tag. Raises CommandChanged with the
        /// Visible flag afterwards, also when the free axis is missing and the list stays empty. A
        /// null query view leaves Values untouched.
        /// </summary>
        protected void CreateValueList(IQueryView iQueryView)
        {
            if (iQueryView != null)
            {
                Values.Clear();
                IModifiableList characteristics = null;
                java.util.Iterator iter = null;
                IQvCharacteristic characteristic = null;
                CoCommandValue commandValue = null;
                //Create SortedList for free dimensions only.
                SortedList<String, IQvCharacteristic> lSortedCharacteristics = new SortedList<string, IQvCharacteristic>();
                IQvAxis freeAst = iQueryView.getFreeAxis();
                if (freeAst != null)
                {
                    characteristics = freeAst.getCharacteristics();
                    if (characteristics != null)
                    {
                        iter = characteristics.iterator();
                        if (iter != null)
                        {
                            while (iter.hasNext())
                            {
                                characteristic = iter.next() as IQvCharacteristic;
                                if (!lSortedCharacteristics.ContainsKey(characteristic.getText()))
                                {
                                    lSortedCharacteristics.Add(characteristic.getText(), characteristic);
                                }
                                else
                                {
                                    // Counts up from 1 until the key is free, so a third Region
                                    // becomes Region2.
                                    int i = 1;
                                    while (lSortedCharacteristics.ContainsKey(characteristic.getText() + i))
                                    {
                                        i++;
                                    }
                                    lSortedCharacteristics.Add(characteristic.getText() + i, characteristic);
                                }

                            }

                            foreach (IQvCharacteristic characteristicValue in lSortedCharacteristics.Values)
                            {
                                // The display text is the plain text; the suffix only keeps the
                                // sort keys unique.
                                commandValue = new CoCommandValue(characteristicValue.getText(), characteristicValue);
                                Values.Add(commandValue);

                            }
                        }
                    }
                }
                OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Visible));
            }
        }
    }
}

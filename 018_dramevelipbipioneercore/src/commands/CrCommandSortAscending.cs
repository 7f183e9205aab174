/*
 * Applies a sort direction (ascending by default) to the query view behind the selected grid
 * cells, characteristic headers or key-figure data cells. UpdateVisibleState and ExecuteCommand
 * both call AnalyseContext, which turns every selected view into a ModelObjectAnalysisResult
 * stored in the shared mModelObjectAnalysisResultList. UpdateVisibleState uses those results to
 * set visibility, enablement and the toggle state. ExecuteCommand first records the query view
 * state for undo, then applies member sorting for characteristics or measure sorting for data
 * cells. Undo and Redo replay that recorded state.
 */
namespace dramevel.ip.bi.pioneer.core.commands {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using dramevel.ip.bi.bics.dataaccess.@base.constants;
    using dramevel.ip.bi.pioneer.common.commands;
    using dramevel.ip.bi.pioneer.common.models;
    using dramevel.ip.bi.pioneer.common.utils;
    using dramevel.ip.bi.pioneer.common.utils.display;
    using dramevel.ip.bi.pioneer.common.views;
    using dramevel.ip.bi.pioneer.core.models;
    using dramevel.ip.bi.pioneer.core.models.grid.cell;
    using dramevel.ip.bi.pioneer.core.models.grid.sectionI;
    using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
    using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
    using dramevel.ip.bi.pioneer.core.models.shared;
    using dramevel.ip.bi.pioneer.core.utils;
    using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
    using dramevel.ip.bi.@base.application.@base;
    using dramevel.ip.bi.@base.constants;
    using java.util;
    using Sorting = bics.dataaccess.@base.constants.Sorting;
    using ArrayList = System.Collections.ArrayList;

    /// <summary>
    /// Serializable command whose undo works by restoring an XML snapshot of the query view state.
    /// The sort direction comes from the virtual SortDirection property, so every query and every
    /// change goes through that one value.
    /// </summary>
    [Serializable]
    public class CrCommandSortAscending : CoCommandBase, ICrUndoByQueryViewStateXML {

        #region Member Variables

        /// <summary>
        /// Created only in ExecuteCommand, and only when the first analysis result carries a query
        /// view. Undo, Redo and the UndoQueryViewStateChange property all read it.
        /// </summary>
        [NonSerialized]
        protected CrUndoQueryViewStateChange mUndoQueryViewStateChange;

        /// <summary>
        /// The direction is kept as its name string, not the enum object. Because this field is not
        /// marked NonSerialized, the chosen direction travels with the serialized command.
        /// </summary>
        protected string mSortDirection;

        protected virtual Sorting.Direction SortDirection {
            get {
                // When no direction has been stored yet, ascending is filled in before the name is
                // converted back to the enum.
                mSortDirection = mSortDirection ?? Sorting.Direction.ASCENDING.getName();
                return Sorting.Direction.get(mSortDirection);
            }

            set { mSortDirection = value.getName(); }
        }

        /// <summary>
        /// Holds one analysis result per selected view. AnalyseContext replaces this list on each
        /// call, and ExecuteCommand, SetSorting and UpdateVisibleState only read it afterwards.
        /// </summary>
        [NonSerialized]
        protected List<ModelObjectAnalysisResult> mModelObjectAnalysisResultList = new List<ModelObjectAnalysisResult>();

        private List<string> mTimeCharacteristicsNamesList = new List<string>();

        #endregion


        #region Constructor

        public CrCommandSortAscending(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor) { }

        public CrCommandSortAscending(CoCommandBase iCommand) : base(iCommand) { }

        #endregion


        #region Public and Protected Methods

        /// <summary>
        /// Looks up the localized menu text, with "Sort Ascending" as the fallback. Icon id -1
        /// means no icon until UpdateVisibleState finds the sorting already active.
        /// </summary>
        protected override void Init() {
            var lText = CoLanguageOptions.GetLocalizedText("cmd.SortAscending", "Sort Ascending");
            Init("dramevel.ip.bi.pioneer.core.command.sortAscending", -1, lText);
        }


        /// <summary>
        /// Sets the command flags: it depends on context, changes data and can be undone. It also
        /// fixes the direction to ascending, syncs comments and transfers plan values.
        /// </summary>
        protected override void Init(string iName, int iIconId, string iText) {
            base.Init(iName, iIconId, iText);

            IsContextDependent = true;
            IsChanging = true;
            IsUndoable = true;

            Visible = true;

            SortDirection = Sorting.Direction.ASCENDING;

            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        #endregion


        #region CoCommandProcessor Member

        /// <summary>
        /// The {0} placeholder is filled with TextUndoRedo, which SetSorting sets to the text of
        /// the last item it sorted.
        /// </summary>
        public override string UndoRedoDisplayText => CoLanguageOptions.GetLocalizedText("cmd.SortAscendingUndo", "Sort Ascending by {0}", TextUndoRedo);

        /// <summary>
        /// When ToggleState is set, UpdateVisibleState has already found this exact sorting active,
        /// so nothing is done and false is returned.
        /// </summary>
        protected override bool ExecuteCommand() {
            if (ToggleState) { return false; }

            // The context is analysed again because the list may be stale or cleared since
            // UpdateVisibleState ran.
            AnalyseContext(CommandContext);

            // Capture Query View state
            if (mModelObjectAnalysisResultList.Count > 0 && mModelObjectAnalysisResultList[0].mCrQueryView != null) {
                // The snapshot must be taken before any sorting changes, so that Undo can return
                // the query view to its earlier state. Only the first result's query view is
                // recorded.
                mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(mModelObjectAnalysisResultList[0].mCrQueryView.RefKey);
                mUndoQueryViewStateChange.CaptureState();
            }

            // Both branches call SetSorting on every result. An empty list sorts nothing, yet the
            // method still reports success.
            if (mModelObjectAnalysisResultList.Count > 1) {
                foreach (var s in mModelObjectAnalysisResultList) {
                    SetSorting(s);
                }
            } else if (mModelObjectAnalysisResultList.Count == 1) {
                var lStruct = mModelObjectAnalysisResultList[0];
                SetSorting(lStruct);
            }

            return true;
        }

        /// <summary>
        /// Picks one kind of sorting per result in a fixed order: a characteristic cell first, then
        /// a characteristic, and only then a data cell or a fully resolved structure member.
        /// </summary>
        private void SetSorting(ModelObjectAnalysisResult lStruct) {
            if (lStruct.mCharacteristicCell != null) {
                TextUndoRedo = lStruct.mCharacteristicCell.Text;

                IQvSorting qvSorting;
                // When an active hierarchy is assigned, its own result-set sorting object is
                // changed instead of the flat characteristic's. IsMemberSortingAlreadyActive makes
                // the same choice so the two stay consistent.
                if (lStruct.mCharacteristicCell.Characteristic.isHierarchyAssigned() && lStruct.mCharacteristicCell.Characteristic.getHierarchy().isActive()) {
                    qvSorting = lStruct.mCharacteristicCell.Characteristic.getHierarchy().getResultSetSorting();
                } else {
                    qvSorting = lStruct.mCharacteristicCell.Characteristic.getResultSetSorting();
                }

                // An attribute cell sorts by its attribute rather than by the owning
                // characteristic, while the sorting object itself still belongs to that
                // characteristic.
                IInfoObject infoObject = lStruct.mCharacteristicCell.Characteristic;
                if(lStruct.mCharacteristicCell is ICrAttributeCell)
                {
                    infoObject = ((ICrAttributeCell)lStruct.mCharacteristicCell).Attribute;
                }

                // Time characteristics always sort by KEY presentation, whatever presentation the
                // cell displays.
                var presentation = CrBicsResultSetHelper.IsTimeCharacteristic(infoObject) ? Presentation.KEY : lStruct.mCharacteristicCell.Presentation;

                qvSorting.setSortByMembersPresentation(infoObject, presentation);

                // Any predefined member order is cleared. IsMemberSortingAlreadyActive treats a
                // non-empty order as "not active", so the state it reports afterwards matches the
                // sorting set here.
                if (qvSorting.hasPredefinedMembersOrder()) { qvSorting.getPredefinedMembersOrder().clear(); }

                qvSorting.setDirection(SortDirection);
                return;
            } else if (lStruct.mCharacteristic != null) {
                TextUndoRedo = lStruct.mCharacteristic.GetText();

                IQvSorting qvSorting;
                if (lStruct.mCharacteristic.Characteristic.isHierarchyAssigned() && lStruct.mCharacteristic.Characteristic.getHierarchy().isActive()) {
                    qvSorting = lStruct.mCharacteristic.Characteristic.getHierarchy().getResultSetSorting();
                } else {
                    qvSorting = lStruct.mCharacteristic.Characteristic.getResultSetSorting();
                }

                if (qvSorting.hasPredefinedMembersOrder()) { qvSorting.getPredefinedMembersOrder().clear(); }

                // The presentation comes from the result-set helper. If it returns null, the
                // sort-by presentation is left untouched and only the direction is changed.
                CrPresentation lPresentation = CrBicsTextHelper.GetResultSetPresentation(lStruct.mCharacteristic.Characteristic);
                if (lPresentation != null) {
                    var presentation = CrBicsResultSetHelper.IsTimeCharacteristic(lStruct.mCharacteristic.Characteristic) ? Presentation.KEY : lPresentation.Presentation;
                    qvSorting.setSortByMembersPresentation(lStruct.mCharacteristic.Characteristic, presentation);
                }

                qvSorting.setDirection(SortDirection);
                return;
            } else if (lStruct.mDataCell != null || lStruct.mSelectedMember != null && lStruct.mMissingMemberStructureIndex < 0) {
                TextUndoRedo = CoDisplayUtils.GetText(GetDataCellFromFields(lStruct));
                SetMeasureSorting(lStruct);
            }
        }

        public override bool Undo() {
            return mUndoQueryViewStateChange.Undo();
        }

        public override bool Redo() {
            return mUndoQueryViewStateChange.Redo();
        }

        public CrUndoQueryViewStateChange UndoQueryViewStateChange {
            get { return mUndoQueryViewStateChange; }
        }

        /// <summary>
        /// The results are cleared first, so a context that yields nothing leaves the command
        /// hidden, disabled and untoggled.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext) {
            Reset();

            bool lActive = false;
            var lVisible = false;
            var lEnabled = false;

            //hide this command if selected data region is a dependent model
            CrModelItemGrid lGrid = null;

            if (iCommandContext != null && iCommandContext.FirstView != null) {
                lGrid = CrTypes.Instance.TryGetModelItemGrid(iCommandContext.FirstView.ModelObject);

                // The command is visible only over a characteristic, and it is hidden again when
                // the member under the cursor is a result (totals) member.
                if (CrTypes.Instance.TryGetCrQvCharacteristic(iCommandContext.FirstView.ModelObject) != null) {
                    lVisible = true;
                    var member = CrTypes.Instance.TryGetCrQvCharacteristicMember(iCommandContext.FirstView.ModelObject);

                    if (member != null && member.CharacteristicMember != null && member.CharacteristicMember.getType().Equals(MemberType.RESULT)) {
                        lVisible = false;
                    }
                }
            }


            AnalyseContext(iCommandContext);

            // Every result in a multi-selection has passed the multi-select check in
            // AnalyseContext. The toggle shows as active only when every item already has this
            // member sorting; a single unsorted item turns it off.
            if (mModelObjectAnalysisResultList.Count > 1)  {
                lEnabled = true;
                lActive = true;
                foreach (var s in mModelObjectAnalysisResultList) {
                    if (!IsMemberSortingAlreadyActive(s)) {
                        lActive = false;
                        break;
                    }
                }
            } else if (mModelObjectAnalysisResultList.Count == 1) {
                var lStruct = mModelObjectAnalysisResultList[0];
                if (lStruct.mCharacteristicCell != null) {
                    lActive = IsMemberSortingAlreadyActive(lStruct);
                    lEnabled = true;
                } else if (lStruct.mCharacteristic != null) {
                    lActive = IsMemberSortingAlreadyActive(lStruct);
                    lEnabled = true;
                } else if (lStruct.mSelectedMember != null) {
                    // Virtual structure members cannot be sorted. A member whose counterpart in
                    // the other structure is still missing leaves the command neither enabled nor
                    // active.
                    if (lStruct.mSelectedMember is IQvCharacteristicMemberVirtual) {
                        lEnabled = false;
                    } else if (lStruct.mMissingMemberStructureIndex < 0) {
                        // Enablement for measure sorting comes from the axis through the out
                        // parameter, not from the analysis itself.
                        lActive = IsMeasureSortingAlreadyActive(out lEnabled, lStruct);
                    }
                } else if (lStruct.mDataCell != null) {
                    lVisible = true;
                    lActive = IsMeasureSortingAlreadyActive(out lEnabled, lStruct);
                }

                // No sort commands on new line cell
                if (CrUtils.IsNewLineCell(iCommandContext)) { lVisible = false; }
            }

            // Grids of a dependent model always hide and disable the command, overriding every
            // decision made above.
            if (lGrid != null && lGrid.IsDependent) {
                lVisible = false;
                lEnabled = false;
            }

            VisibleInContextMenu = lVisible;
            Enabled = lEnabled;
            // An active sorting shows icon 100 and sets ToggleState, which makes ExecuteCommand do
            // nothing.
            if (lActive) {
                IconId = 100;
                ToggleState = true;
            } else {
                IconId = -1;
                ToggleState = false;
            }
        }

        #endregion


        #region Helpers

        /// <summary>
        /// One result is built per view in iCommandContext.Views, and the list is all-or-nothing.
        /// With several views, any result without multi-select support empties the list and ends
        /// the loop. For example, selecting a characteristic cell together with a data cell yields
        /// an empty list, because the data cell result leaves mSupportsMultiSelectSort false. A
        /// single view is always kept.
        /// </summary>
        protected void AnalyseContext(CoCommandContext iCommandContext) {
            mModelObjectAnalysisResultList = new List<ModelObjectAnalysisResult>();
            // First check
            if (iCommandContext != null && iCommandContext.FirstView != null) {
                var lSupportsMultiSelectSort = true;
                foreach (ICoSelectable s in iCommandContext.Views) {
                    var lResult = AnalyseModelObject(s.ModelObject);
                    mModelObjectAnalysisResultList.Add(lResult);
                    if (lSupportsMultiSelectSort) {
                        if (!lResult.mSupportsMultiSelectSort && iCommandContext.Views.Count > 1) {
                            mModelObjectAnalysisResultList.Clear();
                            return;
                        }
                    } else {
                        if (!lResult.mSupportsMultiSelectSort) {
                            mModelObjectAnalysisResultList.Clear();
                            return;
                        }
                    }
                    lSupportsMultiSelectSort = false;
                }
            }
        }

        /// <summary>
        /// Classifies one model object. Tuple element cells on a structure are resolved to a
        /// structure member, or to its pair of members. Other objects are checked as a
        /// characteristic cell, title cell or characteristic, with a data cell as the last
        /// fallback.
        /// </summary>
        private ModelObjectAnalysisResult AnalyseModelObject(ICoModel lModel) {
            var lResult = new ModelObjectAnalysisResult();
            if (lModel != null) {
                if (lModel is ICrTupleElementCell) {
                    var lTupleCell = (ICrTupleElementCell)lModel;
                    lResult.mCrQueryView = lTupleCell.Grid.ModelItem.DataProvider.CrQueryView;
                    IQueryView lQueryView = null;
                    if (lTupleCell.Characteristic != null) {
                        lQueryView = lTupleCell.Characteristic.getQueryView();
                    }
                    if (lQueryView != null) {
                        // With two structures (for example key figures on one axis and another
                        // structure elsewhere), a data cell needs a member from each.
                        // mMissingMemberStructureIndex records the index of the structure whose
                        // member is still unknown.
                        if (lTupleCell.Characteristic.isStructure()) {
                            lResult.mStructMemberFound = true;
                            lResult.mSelectedMember = (IQvStructureMember)lTupleCell.CharacteristicMember;


                            IQvStructure lSelectedStructure = (IQvStructure)lTupleCell.Characteristic;
                            IQvStructure lOtherStructure = null;
                            var lCharacteristicIndexList = new ArrayList();
                            lCharacteristicIndexList.Add(lSelectedStructure.getIndex());
                            if (lQueryView.countStructures() == 2) {
                                lOtherStructure = lQueryView.getStructure(0);
                                lResult.mMissingMemberStructureIndex = 0;
                                if (lOtherStructure == lSelectedStructure) {
                                    lOtherStructure = lQueryView.getStructure(1);
                                    lResult.mMissingMemberStructureIndex = 1;
                                }
                                // A single-member filter on the other structure supplies the
                                // second member, so the missing index goes back to -1.
                                if (lOtherStructure.getSelectionState().isSingleMemberSelection()) {
                                    // If other structure has a filter member set, sorting with the selected member is possible
                                    lResult.mMissingMemberStructureIndex = -1;
                                    lResult.mSelectedMember = (IQvStructureMember)lTupleCell.CharacteristicMember;
                                    lResult.mOtherMember = (IQvStructureMember)lOtherStructure.getSelectionState().getSingleMember();
                                    lCharacteristicIndexList.Add(lOtherStructure.getIndex());
                                } else {
                                    // If other structure has no filter member set, take member of other structure at same axis position
                                    // Only if both are at ROWS or both are at COLUMNS axis
                                    if (lOtherStructure.getAxis() == lSelectedStructure.getAxis()) {
                                        lResult.mMissingMemberStructureIndex = -1;
                                        lResult.mSelectedMember = (IQvStructureMember)lTupleCell.CharacteristicMember;
                                        lResult.mOtherMember = (IQvStructureMember)lTupleCell.Tuple.getElement(lOtherStructure.getIndex()).getCharacteristicMember();
                                        lCharacteristicIndexList.Add(lOtherStructure.getIndex());
                                    }
                                }
                            }
                            // Ignore restricted results position in structures
                            for (var i = 0; i < lSelectedStructure.getAxis().getCharacteristics().size(); i++) {
                                if (lCharacteristicIndexList.Contains(i) || lTupleCell.Tuple.getElement(i).getCharacteristicMember().getType() == IQvCharacteristicMember.TYPE_RESULT) { continue; }
                                // No restricted key figure found -> member of other structure is invalid -> sorting is not possible
                                lResult.mSelectedMember = null;
                                break;
                            }
                        } else {
                            var lCrChar = CrTypes.Instance.TryGetCrQvCharacteristic(lModel);
                            lResult = CreateResultFromCrQvCharacteristic(lCrChar, lResult);
                        }
                    }
                }

                if (!lResult.mStructMemberFound) {
                    if (lModel is ICrCharacteristicCell) {
                        ICrCharacteristicCell lCharCell = (ICrCharacteristicCell)lModel;
                        // A characteristic cell qualifies only if it has a presentation, its
                        // characteristic supports result-set sorting, and the cell is not virtual.
                        // Structure characteristics are excluded.
                        if (lCharCell != null && lCharCell.Presentation != null && lCharCell.Characteristic.supportsResultSetSorting() && !lCharCell.IsVirtual) {
                            if (!lCharCell.Characteristic.isStructure()) {
                                lResult.mCharacteristicCell = lCharCell;
                                lResult.mCrQueryView = lResult.mCharacteristicCell.Grid.ModelItem.DataProvider.CrQueryView;

                                // Attribute cells and tuple element cells are sorted alone, so
                                // only plain characteristic cells allow multi-select sorting.
                                if (!(lCharCell is ICrAttributeCell) && !(lCharCell is ICrTupleElementCell))
                                {
                                    lResult.mSupportsMultiSelectSort = true;
                                }
                            }
                        } else if (lModel is CrTitleCharacteristicCell2) {
                            var lCrChar = CrTypes.Instance.TryGetCrQvCharacteristic(lModel);
                            lResult = CreateResultFromCrQvCharacteristic(lCrChar, lResult);
                        }
                    } else if (lModel is CrQvCharacteristic) {
                        var lCrChar = (CrQvCharacteristic)lModel;
                        lResult = CreateResultFromCrQvCharacteristic(lCrChar, lResult);
                    }

                    // The data cell fallback runs only when no characteristic cell was taken.
                    // Sorting by a data cell always targets the ROWS axis of the query view.
                    if (lResult.mCharacteristicCell == null) {
                        var lDataCell = lModel as ICrDataCell;
                        if (lDataCell != null && lDataCell.RsDataCell != null && !lDataCell.IsVirtual) {
                            lResult.mCrQueryView = lDataCell.Grid.ModelItem.DataProvider.CrQueryView;
                            lResult.mDataCell = lDataCell.RsDataCell.getDataCell();
                            lResult.mAxisToBeSorted = lResult.mCrQueryView.QueryView.getAxis(Axis.ROWS);
                        }
                    }
                }
            }
            return lResult;
        }

        /// <summary>
        /// The incoming result is returned unchanged when there is no characteristic or it cannot
        /// sort the result set. A usable characteristic is recorded with its query view and always
        /// allows multi-select sorting.
        /// </summary>
        private ModelObjectAnalysisResult CreateResultFromCrQvCharacteristic(CrQvCharacteristic lCharacteristic, ModelObjectAnalysisResult result) {
            if (lCharacteristic?.Characteristic == null) {
                return result;
            }
            if (!lCharacteristic.Characteristic.supportsResultSetSorting()) {
                return result;
            }

            result.mCharacteristic = lCharacteristic;
            result.mCrQueryView = lCharacteristic.CrQvAxis.CrQueryView;
            result.mSupportsMultiSelectSort = true;
            return result;
        }

        /// <summary>
        /// Only the list is cleared; the next AnalyseContext call replaces it anyway.
        /// </summary>
        protected virtual void Reset() {
            mModelObjectAnalysisResultList.Clear();
        }

        /// <summary>
        /// Uses the stored data cell when there is one. Otherwise the cell is looked up from the
        /// selected member alone with one structure, or from both members with two. Any other
        /// structure count passes null to GetBicsWrapper.
        /// </summary>
        protected CrQvDataCell GetDataCellFromFields(ModelObjectAnalysisResult iStruct) {
            IQvDataCell lDataCell = null;
            if (iStruct.mDataCell != null) {
                lDataCell = iStruct.mDataCell;
            } else if (iStruct.mSelectedMember != null) {
                var lQueryView = iStruct.mSelectedMember.getCharacteristic().getQueryView();
                if (lQueryView.countStructures() == 1) {
                    lDataCell = lQueryView.getDataCell(iStruct.mSelectedMember);
                } else if (lQueryView.countStructures() == 2) {
                    lDataCell = lQueryView.getDataCell(iStruct.mSelectedMember, iStruct.mOtherMember);
                }
            }
            return (CrQvDataCell)iStruct.mCrQueryView.GetBicsWrapper(lDataCell);
        }

        /// <summary>
        /// Reports active only when every condition holds: the sorting type is MEMBERS on the same
        /// info object, the presentation is non-null and equal, the direction is the same, and no
        /// predefined member order exists. The characteristic, hierarchy, attribute and time-key
        /// choices mirror those in SetSorting.
        /// </summary>
        protected bool IsMemberSortingAlreadyActive(ModelObjectAnalysisResult iStruct) {
            var lActive = false;
            IQvSorting lSorting = null;
            IQvCharacteristic lChar = null;
            Presentation presentation = null;
            if (iStruct.mCharacteristicCell != null) {
                lChar = iStruct.mCharacteristicCell.Characteristic;
            } else if (iStruct.mCharacteristic != null) {
                lChar = iStruct.mCharacteristic.Characteristic;
            }
            if (lChar.isHierarchyAssigned() && lChar.getHierarchy().isActive()) {
                lSorting = lChar.getHierarchy().getResultSetSorting();
            } else {
                lSorting = lChar.getResultSetSorting();
            }

            if (iStruct.mCharacteristicCell != null) {
                presentation = iStruct.mCharacteristicCell.Presentation;
            } else {
                CrPresentation lPresentation = CrBicsTextHelper.GetResultSetPresentation(lChar);
                if (lPresentation != null) {
                    presentation = lPresentation.Presentation;
                }
            }

            IInfoObject infoObject = lChar;
            if (iStruct.mCharacteristicCell is ICrAttributeCell) {
                infoObject = ((ICrAttributeCell)iStruct.mCharacteristicCell).Attribute;
            }

            if (CrBicsResultSetHelper.IsTimeCharacteristic(lChar)) {
                presentation = Presentation.KEY;
            }

            if (lSorting.getType().Equals(Sorting.Type.MEMBERS)
                && infoObject.Equals(lSorting.getInfoObject())
                && presentation != null && presentation.Equals(lSorting.getPresentation())
                && SortDirection.Equals(lSorting.getDirection()) && lSorting.getPredefinedMembersOrder().size() == 0) {
                lActive = true;
            }
            return lActive;
        }

        /// <summary>
        /// A data cell sorts the ROWS axis stored during analysis. A structure member sorts the
        /// axis returned by getOtherDrillAxis for its own axis. The wrapper axis reports through
        /// lPossible whether this sorting can be set at all.
        /// </summary>
        protected bool IsMeasureSortingAlreadyActive(out bool lPossible, ModelObjectAnalysisResult iStruct) {
            IQvAxis qvAxis = null;
            if (iStruct.mAxisToBeSorted != null) {
                qvAxis = iStruct.mAxisToBeSorted;
            } else {
                qvAxis = iStruct.mSelectedMember.getCharacteristic().getAxis().getOtherDrillAxis();
            }
            return iStruct.mCrQueryView.GetAxis(qvAxis.getAxisName()).IsMeasureSortingActive(GetDataCellFromFields(iStruct), SortDirection, false, out lPossible);
        }

        /// <summary>
        /// Uses the same axis choice as IsMeasureSortingAlreadyActive. Nothing is changed when no
        /// data cell can be resolved.
        /// </summary>
        protected void SetMeasureSorting(ModelObjectAnalysisResult iStruct) {
            IQvAxis qvAxis = null;
            if (iStruct.mAxisToBeSorted != null) {
                qvAxis = iStruct.mAxisToBeSorted;
            } else {
                qvAxis = iStruct.mSelectedMember.getCharacteristic().getAxis().getOtherDrillAxis();
            }
            var lDataCell = GetDataCellFromFields(iStruct);
            if (lDataCell != null) {
                iStruct.mCrQueryView.GetAxis(qvAxis.getAxisName()).SetMeasureSorting(lDataCell, SortDirection, false);
            }
        }


        #endregion


        #region Structs

        /// <summary>
        /// Holds the outcome of analysing one selected object. At most one of mCharacteristicCell,
        /// mCharacteristic, mDataCell or mSelectedMember decides the sorting path.
        /// mMissingMemberStructureIndex of -1 means no structure member is missing.
        /// </summary>
        protected class ModelObjectAnalysisResult {
            public CrQvCharacteristic mCharacteristic = null;
            public IQvDataCell mDataCell = null;
            public ICrCharacteristicCell mCharacteristicCell = null;
            public CrQueryView mCrQueryView = null;
            public IQvAxis mAxisToBeSorted = null;
            public IQvStructureMember mSelectedMember = null;
            public IQvStructureMember mOtherMember = null;
            public bool mStructMemberFound = false;
            public bool mSupportsMultiSelectSort = false;
            public int mMissingMemberStructureIndex = -1;
        }

        #endregion
    }
}

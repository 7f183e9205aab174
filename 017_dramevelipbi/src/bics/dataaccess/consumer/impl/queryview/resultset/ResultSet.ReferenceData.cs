/*
 * Builds and caches reference values for data cells whose detail calculation needs figures from
 * outside the current view, and handles exception, post-processing and generic state
 * notifications. refreshQueryResultReferenceData temporarily rewrites the provider query view: its
 * selection components, row and column characteristics, hierarchy drill levels and conditions. It
 * then reads one provider data cell per row tuple into queryResultReferenceData and puts every
 * saved setting back. resortAfterListCalculation flags data-value sorting on one cell for reversal
 * and sets resortTuples. The notify methods mark the result set or its post-processing out of
 * sync, and two of them pass an event type to the manager.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.legacy;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.matrix;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using java.lang;
using java.util;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
using Sorting = dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset{

public partial class ResultSet : EventSource, IResultSetBaseInt, IResultSetDeltaUpdate{
	/// <summary>
	/// Only cells not yet keyed in queryResultReferenceData are gathered, so a cell already cached
	/// is kept across later calls. If nothing new is found, the provider view is left untouched and
	/// only the server synchronization at the end runs.
	/// </summary>
	private void refreshQueryResultReferenceData(){
		ArrayList unrestrictedDataCells = null;
		ArrayList normalizedDataCells = null;
		IUnmodifiableList dataCells = this.queryView.getDataCells();
		for (int i = 0; i < dataCells.size(); ++i){
			IQvDataCellInternal dataCell = (IQvDataCellInternal) dataCells.get(i);
			// Cells needing unrestricted data go to one list. Normalize-to-result cells go to
			// another, but only when a structure they sit on has a hierarchy and
			// isDataCellUsedInSelectionState holds.
			if (dataCell.getDetailCalculation().requriesUnrestrictedDataForCalculation()){
				if (this.queryResultReferenceData != null && this.queryResultReferenceData.containsKey(dataCell)){
					// Setting the local to null, rather than leaving the loop step, is how an
					// already cached cell is skipped; the append below checks for it.
					dataCell = null;
				}
				if (dataCell != null){
					if (unrestrictedDataCells == null){
						unrestrictedDataCells = new ArrayList(10);
					}
					unrestrictedDataCells.add(dataCell);
				}
			}
			else if (dataCell.getDetailCalculation() == DataCell.DetailCalculation.NORMALIZE_GROUP_RESULT || dataCell.getDetailCalculation() == DataCell.DetailCalculation.NORMALIZE_OVERALL_RESULT){
				// Members 0 and 1 belong to the first and second structure; either can be null,
				// and each null member is simply not checked.
				IQvStructureMember structureMember = ((IQvDataCell) dataCell).getStructureMember(0);
				IQvStructureMember structureMember2 = ((IQvDataCell) dataCell).getStructureMember(1);
				IQvStructure structure;
				if (structureMember != null){
					structure = (IQvStructure) structureMember.getInfoObject();
					if (structure.isHierarchyAssigned()){
						if (this.queryResultReferenceData != null && this.queryResultReferenceData.containsKey(dataCell)){
							dataCell = null;
						}
						if (dataCell != null && this.isDataCellUsedInSelectionState(dataCell)){
							if (normalizedDataCells == null){
								normalizedDataCells = new ArrayList(10);
							}
							// Below, normalizedDataCells is only tested for null, to decide
							// whether hierarchy drill levels are changed for the read.
							normalizedDataCells.add(dataCell);
						}
					}
				}
				if (structureMember2 != null){
					structure = (IQvStructure) structureMember2.getInfoObject();
					if (structure.isHierarchyAssigned()){
						if (this.queryResultReferenceData != null && this.queryResultReferenceData.containsKey(dataCell)){
							dataCell = null;
						}
						if (dataCell != null && this.isDataCellUsedInSelectionState(dataCell)){
							if (normalizedDataCells == null){
								normalizedDataCells = new ArrayList(10);
							}
							normalizedDataCells.add(dataCell);
						}
					}
				}
			}
		}
		// From here the provider view is changed step by step, and each change is undone after the
		// reference values are read.
		if (unrestrictedDataCells != null || normalizedDataCells != null){
			if (this.queryResultReferenceData == null){
				this.queryResultReferenceData = new HashMap();
			}
			int structureCount = this.queryView.countStructures();
			IProviderSelectorSelectionStateSupport selectionStateSupport = null;
			ArrayList savedComponents = null;
			// Selection components are swapped only when unrestricted cells exist. savedComponents
			// is a copy, so the same live list can be cleared now and refilled afterwards.
			if (unrestrictedDataCells != null && this.providerQueryView is IProviderSelectorSelectionStateSupport){
				selectionStateSupport = (IProviderSelectorSelectionStateSupport) this.providerQueryView;
				List components = selectionStateSupport.getSelectionState().getCartesianProduct().getComponents();
				savedComponents = new ArrayList(components);
				components.clear();
				if (structureCount > 0){
					for (int i = 0; i < structureCount; ++i){
						IQvStructureInternal structure = this.queryView.getStructure(i);
						object providerObject = structure.getProviderObject();
						if (providerObject is IProviderSelectionStateSupport && providerObject is IProviderMemberAccessSupport){
							IProviderSelectionStateSupport providerSelectionStateSupport = (IProviderSelectionStateSupport) providerObject;
							IProviderMemberAccessSupport providerMemberAccessSupport = (IProviderMemberAccessSupport) providerObject;
							if (providerSelectionStateSupport.supportsSelectionState() && providerSelectionStateSupport.getSelectionStateCapabilities().supports(ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER)){
								// The set gathers the distinct members that the unrestricted cells
								// use on structure i. Example: cells on members A and A give one
								// member, added as a single-member filter. Cells on A and B give
								// two, added as a component list only if MULTIPLE_COMPONENTS is
								// supported; otherwise no component is added for that structure.
								HashSet structureMembers = new HashSet();
								for (int j = 0; j < unrestrictedDataCells.size(); ++j){
									IQvDataCellInternal unrestrictedCell = (IQvDataCellInternal) unrestrictedDataCells.get(j);
									IQvStructureMember member = ((IQvDataCell) unrestrictedCell).getStructureMember(i);
									structureMembers.add(member);
								}
								if (structureMembers.size() == 1){
									// The provider member behind the view member is what the
									// selection component is set to, so the filter is expressed in
									// provider terms.
									IProviderSingleMember providerSingleMember = (IProviderSingleMember) providerMemberAccessSupport.createSelectionComponent(Selection.ComponentType.SINGLE_MEMBER);
									IQvStructureMember qvStructureMember = (IQvStructureMember) structureMembers.iterator().next();
									IInfoObjectMemberBase infoObjectMemberBase = (IInfoObjectMemberBase) qvStructureMember;
									providerSingleMember.set(infoObjectMemberBase.getProviderMember());
									components.add(providerSingleMember);
								}
								else if (providerSelectionStateSupport.getSelectionStateCapabilities().supports(ProviderSelectionCapabilitiesCapability.MULTIPLE_COMPONENTS)){
									IProviderComponentList providerComponentList = providerMemberAccessSupport.createSelectionComponentList();
									for (Iterator memberIterator = structureMembers.iterator(); memberIterator.hasNext();){
										IProviderSingleMember componentMember = (IProviderSingleMember) providerMemberAccessSupport.createSelectionComponent(Selection.ComponentType.SINGLE_MEMBER);
										IQvStructureMember componentStructureMember = (IQvStructureMember) memberIterator.next();
										IInfoObjectMemberBase componentMemberBase = (IInfoObjectMemberBase) componentStructureMember;
										componentMember.set(componentMemberBase.getProviderMember());
										providerComponentList.getComponents().add(componentMember);
									}
									components.add(providerComponentList);
								}
							}
						}
					}
				}
			}
			// Rows are rebuilt from at most the first two structures, skipping any on the free
			// axis, and columns are emptied. The result therefore carries the structures on rows
			// and nothing on columns.
			ArrayList savedRowCharacteristics = new ArrayList(this.providerQueryView.getAxis(Axis.ROWS).getCharacteristics());
			this.providerQueryView.getAxis(Axis.ROWS).getCharacteristics().clear();
			IQvStructureInternal firstStructure = null;
			IQvStructureInternal secondStructure = null;
			// The value -2 marks a drill level that was not changed; the restore step only resets
			// levels that differ from it.
			int firstDrillLevel = - 2;
			int secondDrillLevel = - 2;
			if (structureCount > 0){
				firstStructure = this.queryView.getStructure(0);
				Axis firstAxisName = (firstStructure.getAxis() == null ? null : firstStructure.getAxis().getAxisName());
				if (!Axis.FREE.Equals(firstAxisName)){
					IProviderQvStructure firstProviderStructure = (IProviderQvStructure) firstStructure.getProviderObject();
					this.providerQueryView.getAxis(Axis.ROWS).getCharacteristics().add(firstProviderStructure);
					// With normalize cells present, the hierarchy's default drill level is saved
					// first, then the initial drill level is set to the maximum level's number.
					if (normalizedDataCells != null && firstStructure.isHierarchyAssigned()){
						firstDrillLevel = ((IQvCharacteristic) firstStructure).getHierarchy().getDefaultDrillLevel();
						int levelNumber = ((IQvCharacteristic) firstStructure).getHierarchy().getMaximumLevel().getLevelNumber();
						((IProviderHierarchySupport) firstProviderStructure).getHierarchy().setInitialDrillLevel(levelNumber);
					}
				}
			}
			if (structureCount > 1){
				secondStructure = this.queryView.getStructure(1);
				Axis secondAxisName = (secondStructure.getAxis() == null ? null : secondStructure.getAxis().getAxisName());
				if (!Axis.FREE.Equals(secondAxisName)){
					IProviderQvStructure secondProviderStructure = (IProviderQvStructure) secondStructure.getProviderObject();
					this.providerQueryView.getAxis(Axis.ROWS).getCharacteristics().add(secondProviderStructure);
					if (normalizedDataCells != null && secondStructure.isHierarchyAssigned()){
						secondDrillLevel = ((IQvCharacteristic) secondStructure).getHierarchy().getDefaultDrillLevel();
						int secondLevelNumber = ((IQvCharacteristic) secondStructure).getHierarchy().getMaximumLevel().getLevelNumber();
						((IProviderHierarchySupport) secondProviderStructure).getHierarchy().setInitialDrillLevel(secondLevelNumber);
					}
				}
			}
			ArrayList savedColumnCharacteristics = new ArrayList(this.providerQueryView.getAxis(Axis.COLUMNS).getCharacteristics());
			this.providerQueryView.getAxis(Axis.COLUMNS).getCharacteristics().clear();
			ArrayList savedConditions = null;
			// Conditions are cleared only when unrestricted cells exist; normalize cells alone
			// leave them in place.
			if (unrestrictedDataCells != null && this.providerQueryView is IProviderQvConditionSupport){
				IProviderQvConditionSupport conditionSupport = (IProviderQvConditionSupport) this.providerQueryView;
				List conditions = conditionSupport.getConditions();
				// The copy is kept, so the cleared conditions are restored below.
				savedConditions = new ArrayList(conditions);
				conditions.clear();
			}
			IProviderResultSet providerResultSet = this.providerQueryView.getResultSet();
			// Fetching the provider result set here reads data under the modified settings.
			// Nothing is cached unless it has data and contains data cells, though the restore
			// steps below run either way.
			if (providerResultSet.getState().hasData() && providerResultSet.containsDataCells()){
				// With no structures, the result has a single cell at (0, 0), which is cached
				// under the view's one data cell.
				if (this.queryView.countStructures() == 0){
					IProviderRsDataCell providerDataCell = providerResultSet.getDataCell(0, 0);
					IQvDataCellInternal queryDataCell = this.queryView.getDataCell();
					RsDataCell rsDataCell = this.allocateRsDataCell();
					rsDataCell.setup(this, providerDataCell, null, null);
					this.queryResultReferenceData.put(queryDataCell, rsDataCell);
				}
				else{
					IProviderRsAxis providerRowsAxis = providerResultSet.getAxis(Axis.ROWS);
					Iterator tupleIterator;
					int tupleCount;
					// Tuples are read through a range iterator when the provider supports it,
					// otherwise from the full tuple list. Both ways give tupleCount for sizing the
					// cell range.
					if (providerRowsAxis is IProviderRsIteratorForTuplesSupport){
						IProviderRsIteratorForTuplesSupport tuplesSupport = (IProviderRsIteratorForTuplesSupport) providerRowsAxis;
						tupleCount = tuplesSupport.countTuples();
						tupleIterator = tuplesSupport.getTupleRangeIterator(0, tupleCount - 1);
					}
					else{
						List tuples = providerRowsAxis.getTuples();
						tupleIterator = tuples.iterator();
						tupleCount = tuples.size();
					}
					Iterator dataCellIterator;
					if (providerResultSet is IProviderRsIteratorForDataCellsSupport){
						IProviderRsIteratorForDataCellsSupport dataCellsSupport = (IProviderRsIteratorForDataCellsSupport) providerResultSet;
						// The cell range covers column 0 and rows 0 to tupleCount - 1, so one cell
						// lines up with each tuple.
						dataCellIterator = dataCellsSupport.getDataCellRangeIterator(0, 0, 0, tupleCount - 1);
					}
					else{
						dataCellIterator = providerResultSet.getDataCells().iterator();
					}
					// The loop is driven by tuples only, and the data cell iterator advances in
					// step with them, one cell per tuple.
					while (tupleIterator.hasNext()){
						IProviderRsDataCell providerRsDataCell = (IProviderRsDataCell) dataCellIterator.next();
						IProviderRsAxisTuple providerRsAxisTuple = (IProviderRsAxisTuple) tupleIterator.next();
						IQvStructureMember firstMember = null;
						IQvStructureMember secondMember = null;
						// Tuple element 0 maps back to a member of the first structure and element
						// 1 to a member of the second. A missing element leaves that member null,
						// and getDataCell is called with the null.
						if (firstStructure != null && !providerRsAxisTuple.getElements().isEmpty()){
							IProviderRsAxisTupleElement firstElement = (IProviderRsAxisTupleElement) providerRsAxisTuple.getElements().get(0);
							firstMember = (IQvStructureMember) firstStructure.getBaseMember(firstElement.getCharacteristicMember());
						}
						if (structureCount > 1 && secondStructure != null && providerRsAxisTuple.getElements().size() > 1){
							IProviderRsAxisTupleElement secondElement = (IProviderRsAxisTupleElement) providerRsAxisTuple.getElements().get(1);
							secondMember = (IQvStructureMember) secondStructure.getBaseMember(secondElement.getCharacteristicMember());
						}
						IQvDataCell referencedDataCell = ((IQueryView) this.queryView).getDataCell(firstMember, secondMember);
						RsDataCell referenceCell = this.allocateRsDataCell();
						referenceCell.setup(this, providerRsDataCell, null, null);
						// The key is the view's data cell for that member pair. Every tuple is
						// stored this way, including cells that were not in the new lists, and an
						// existing key is overwritten.
						this.queryResultReferenceData.put(referencedDataCell, referenceCell);
					}
				}
			}
			// The restore order is columns, rows, drill levels, selection components, then
			// conditions. Each live list is cleared and refilled from its copy, so the list
			// objects themselves stay the same.
			this.providerQueryView.getAxis(Axis.COLUMNS).getCharacteristics().clear();
			this.providerQueryView.getAxis(Axis.COLUMNS).getCharacteristics().addAll(savedColumnCharacteristics);
			this.providerQueryView.getAxis(Axis.ROWS).getCharacteristics().clear();
			this.providerQueryView.getAxis(Axis.ROWS).getCharacteristics().addAll(savedRowCharacteristics);
			// The saved default drill level is written back only when it was captured, meaning it
			// differs from -2.
			if (firstStructure != null && firstStructure.isHierarchyAssigned() && firstDrillLevel != - 2){
				IProviderQvStructure providerStructure = (IProviderQvStructure) firstStructure.getProviderObject();
				((IProviderHierarchySupport) providerStructure).getHierarchy().setInitialDrillLevel(firstDrillLevel);
			}
			if (secondStructure != null && secondStructure.isHierarchyAssigned() && secondDrillLevel != - 2){
				IProviderQvStructure providerStructure = (IProviderQvStructure) secondStructure.getProviderObject();
				((IProviderHierarchySupport) providerStructure).getHierarchy().setInitialDrillLevel(secondDrillLevel);
			}
			// selectionStateSupport is non-null only if components were saved, so savedComponents
			// is set here.
			if (selectionStateSupport != null){
				List restoredComponents = selectionStateSupport.getSelectionState().getCartesianProduct().getComponents();
				restoredComponents.clear();
				restoredComponents.addAll(savedComponents);
			}
			if (savedConditions != null){
				List restoredConditions = ((IProviderQvConditionSupport) this.providerQueryView).getConditions();
				restoredConditions.clear();
				restoredConditions.addAll(savedConditions);
			}
		}
		// This runs on every call, including when no reference data was refreshed.
		if (this.providerQueryView is IProviderServerSynchronizationSupport){
			((IProviderServerSynchronizationSupport) this.providerQueryView).synchronizeServerState();
		}
	}

	/// <summary>
	/// Walks every characteristic on the rows and columns axes that supports result-set sorting.
	/// Sorting by data cell value on exactly this cell, compared by reference, is reversed and
	/// resortTuples is set. Every other sortable characteristic has its reversal cleared, so a
	/// reversal from an earlier call does not remain.
	/// </summary>
	private void resortAfterListCalculation(IQvDataCellInternal dataCell){
		ArrayList rows = new ArrayList();
		rows.addAll(this.rowsAxis.getAxis().getCharacteristics().getList());
		rows.addAll(this.columnAxis.getAxis().getCharacteristics().getList());
		Iterator iterator = rows.iterator();
		while (iterator.hasNext()){
			IQvCharacteristic chara = (IQvCharacteristic) iterator.next();
			if (chara.supportsResultSetSorting()){
				IQvSorting fmSorting;
				// An active assigned hierarchy carries its own result-set sorting, which is used
				// in place of the characteristic's.
				if (chara.isHierarchyAssigned() && chara.getHierarchy().isActive()){
					fmSorting = (IQvSorting) chara.getHierarchy().getResultSetSorting();
				}
				else{
					fmSorting = (IQvSorting) chara.getResultSetSorting();
				}
				if (fmSorting.getType() == Sorting.Type.DATA_CELL_VALUE && fmSorting.getDataCell() == dataCell){
					fmSorting.setReverseSortingDirection(true);
					this.resortTuples = true;
				}
				else{
					fmSorting.setReverseSortingDirection(false);
				}
			}
		}
	}

	/// <summary>
	/// Returns 0 when all selections for one characteristic are invalid or the state is
	/// size-limit-exceeded or data-access-problems. Otherwise the count comes from the data cell
	/// matrix.
	/// </summary>
	public virtual int getAvailableDataCellCount(){
		if (this.allSelectionsForOneCharacteristicAreInvalid || this.resultSetState == dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.SIZE_LIMIT_EXCEEDED || this.resultSetState == dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.DATA_ACCESS_PROBLEMS){
			return 0;
		}
		return ((IRsMatrixData) this.dataCells).getDataCount();
	}

	/// <summary>
	/// The flag is cleared by notifyPostProcessing when the result visibility setting changes.
	/// </summary>
	public virtual bool isInSync(){
		return this.resultSetIsInSync;
	}

	/// <summary>
	/// Post-processing is marked out of sync. A non-empty display string of the visual selection
	/// state raises RESULT_SET_CHANGED; an empty one raises only RESULT_SET_POST_PROCESSING.
	/// </summary>
	public virtual void notifyExceptionChange(){
		this.exceptionChanged = true;
		this.setPostProcessingOutOfSync();
		EventType @event;
		if (this.queryView.getVisualSelectionStateForResultSet().getDisplayString().Length > 0){
			@event = EventTypes.RESULT_SET_CHANGED;
		}
		else{
			@event = EventTypes.RESULT_SET_POST_PROCESSING;
		}
		this.manager.notifyResultSetChanged(@event);
	}

	/// <summary>
	/// No event is sent here. When synchronizeResultVisibilitySetting returns true, the whole
	/// result set is marked out of sync and the next change is no longer limited to new data.
	/// </summary>
	public virtual void notifyPostProcessing(){
		this.setPostProcessingOutOfSync();
		if (this.queryView.synchronizeResultVisibilitySetting()){
			this.resultSetIsInSync = false;
			this.resultSetChangeOnlyNewData = false;
		}
	}

	/// <summary>
	/// Marks the whole result set out of sync and always reports RESULT_SET_CHANGED to the manager.
	/// </summary>
	public virtual void notifyGenericStateChanged(){
		this.setOutOfSync();
		this.manager.notifyResultSetChanged(EventTypes.RESULT_SET_CHANGED);
	}
}
}

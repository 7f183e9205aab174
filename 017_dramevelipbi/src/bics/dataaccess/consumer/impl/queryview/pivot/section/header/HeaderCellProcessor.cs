/*
 * Fills in one pivot-table header cell from a result-set tuple and its title state. apply stores
 * the settings, tuple, axis and span objects on the cell, then either handles a scaling-factor
 * cell or runs a fixed chain of private steps. Each step reads what earlier steps wrote to the
 * cell: tuple element, characteristic member, attribute member, presentation, sorting, text,
 * hierarchy, data entry, drag and drop, documents, merging, colour and alignment. The header state
 * and parallel span objects are shared across cells, holding the column-span start cell and the
 * remaining row span. Sorting and data entry also build command sequences from the data provider
 * and store them on the cell.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.header;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.util;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.axis;
using dramevel.ip.bi.web.metadata.impl;
using dramevel.ip.bi.web.metadata.v070;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.display.attributes;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.header
{
    /// <summary>
    /// Holds no state of its own; every step is static and works only on the cell passed in, so one
    /// instance or none serves all cells.
    /// </summary>
    internal sealed class HeaderCellProcessor : java.lang.Object
    {
        internal HeaderCellProcessor()
        {
        }
        /// <summary>
        /// Scaling-factor cells skip the rest of the chain, so this step sets type, drag and drop
        /// flags, text and alignment itself; the tuple is stored as drag object but the cell is
        /// neither source nor target.
        /// </summary>
        private static void  processScaling(IHeaderPivotCell cell)
        {
        	IHeaderState headerState = cell.getHeaderState();
        	cell.setPivotCellType(PivotCellType.SCALING);
        	cell.setDragDropObject(cell.getTuple());
        	cell.setIsDragSource(false);
        	cell.setIsDropTarget(false);
        	// A null header state is allowed here and yields empty text with the default header
        	// style; the totals style is applied only when a header state exists.
        	if (headerState != null) {
        		cell.setText(headerState.getScalingFactor());
        		if (cell.getHeaderState().isTotals()) {
        			cell.setStyleScheme(GenericSemanticCellStyle.TOTAL);
        		}
        	}else {
        		cell.setText("");
        	}
        	cell.setVerticalAlignment(GenericAlignment.CENTER);
        	cell.setHorizontalAlignment(GenericAlignment.BEGIN);
        	// Column axis scaling cells are forced right after the default BEGIN, so rows keep
        	// BEGIN.
        	if (cell.getAxisName() == Axis.COLUMNS) {
        		cell.setHorizontalAlignment(GenericAlignment.FORCE_RIGHT);
        	}
        }
        /// <summary>
        /// Resolves which tuple element the cell shows. For a universal hierarchy the element index
        /// is -1 and the element is the focus element of the tuple's axis hierarchy info; otherwise
        /// the title state's index is used, and -1 leaves the element unset.
        /// </summary>
        private static void  processTupleElement(IHeaderPivotCell cell)
        {
        	IRsAxisTuple tuple = cell.getTuple();
        	if (cell.getTitleState().getType().isUniversalHierarchy()) {
        		IRsAxisHierarchyTupleInfo info = tuple.getAxisHierarchyInfo();
        		// The -1 index is later read by processParallelMerge to fall back to a span of 1,
        		// and by data entry as the passive sub-index.
        		cell.setTupleElementIndex(- 1);
        		if (info != null) {
        			IRsAxisTupleElement focusElement = info.getFocusElement();
        			cell.setTupleElement(focusElement);
        		}
        	}else {
        		int index = cell.getTitleState().getIndex();
        		cell.setTupleElementIndex(index);
        		if (index != - 1) {
        			cell.setTupleElement(tuple.getElement(index));
        		}
        	}
        }
        /// <summary>
        /// Leaves the characteristic member unset when no tuple element was resolved, so later
        /// steps that check the member for null skip their work.
        /// </summary>
        private static void  processCharacteristicMember(IHeaderPivotCell cell)
        {
        	IRsAxisTupleElement tupleElement = cell.getTupleElement();
        	if (tupleElement != null) {
        		cell.setCharacteristicMember(tupleElement.getCharacteristicMember());
        	}
        }
        /// <summary>
        /// Needs both an attribute name from the title state and a characteristic on the cell; the
        /// attribute is stored even when the lookup returns null, which clears any earlier value.
        /// </summary>
        private static void  processAttributeMember(IHeaderPivotCell cell)
        {
        	String attributeName = cell.getTitleState().getAttributeName();
        	if (attributeName != null && cell.getCharacteristic() != null) {
        		IQvAttribute attribute = (IQvAttribute)cell.getCharacteristic().getAttribute(attributeName);
        		cell.setAttribute(attribute);
        		if (attribute != null) {
        			IQvCharacteristicMember member = cell.getCharacteristicMember();
        			// With an active hierarchy on the axis, the attribute member is read only if
        			// the characteristic lists the attribute among its result-set attributes;
        			// without a hierarchy it is read unconditionally.
        			if (cell.getResultAxis().getAxis().isHierarchyActive()) {
        				if (cell.getCharacteristic().getResultSetAttributes().contains(attribute)) {
        					IQvAttributeMember attributeMember = member.getAttributeMember(attribute);
        					cell.setAttributeMember(attributeMember);
        				}
        			}else {
        				IQvAttributeMember attributeMember = member.getAttributeMember(attribute);
        				cell.setAttributeMember(attributeMember);
        			}
        		}
        	}
        }
        /// <summary>
        /// An explicit presentation on the title state wins. Otherwise the list is chosen by title
        /// type: the attribute's result-set presentations for attribute titles, the node type's
        /// list for hierarchy node members, or the characteristic's list for other members.
        /// </summary>
        private static void  processPresentation(IHeaderPivotCell cell)
        {
        	Presentation presentation = cell.getTitleState().getPresentation();
        	if (presentation == null) {
        		IRestrictedModifiableList presentations = null;
        		ITitleState.Type type = cell.getTitleState().getType();
        		if (type.isAttribute()) {
        			IQvAttribute attribute = cell.getAttribute();
        			if (attribute != null) {
        				presentations = attribute.getResultSetPresentations();
        			}
        		}else {
        			IQvCharacteristicMember member = cell.getCharacteristicMember();
        			if (member != null) {
        				if (member.getType().isNode()) {
        					presentations = member.getNode().getNodeType().getResultSetPresentations();
        				}else {
        					presentations = cell.getCharacteristic().getResultSetPresentations();
        				}
        			}
        		}
        		// The title state's presentation index picks from that list; an index at or past
        		// the list size, or no list, leaves the presentation null, which processText then
        		// treats as no text.
        		int presentationIndex = cell.getTitleState().getPresentationIndex();
        		if (presentations != null && presentationIndex < presentations.size()) {
        			presentation = (Presentation)presentations.get(presentationIndex);
        		}
        	}
        	cell.setPresentation(presentation);
        }
        /// <summary>
        /// Decides the sort direction shown on a column header and builds the command that sorts
        /// the other axis by this element's data cell. Row cells and elements that cannot sort by
        /// value are disabled.
        /// </summary>
        private static void  processSorting(IHeaderPivotCell cell)
        {
        	if (cell.getAxisName() != Axis.COLUMNS) {
        		cell.setSortDirection(GenericSortDirection.DISABLED);
        		return ;
        	}
        	IRsAxisTupleElement element = cell.getTupleElement();
        	if (element != null && element.supportsSortByValue()) {
        		IQueryView queryView = element.getQueryView();
        		IRsAxis rsAxis = element.getFirstTuple().getAxis();
        		IQvDataCell dataCell = element.getSortingDataCell();
        		IQvAxis otherAxis = rsAxis.getOtherRsAxis().getAxis();
        		IRestrictedModifiableList characteristics = otherAxis.getCharacteristics();
        		// Sorting by value needs something on the other axis to reorder, so an empty
        		// characteristic list disables it.
        		if (characteristics.size() == 0) {
        			cell.setSortDirection(GenericSortDirection.DISABLED);
        			return ;
        		}
        		// Only the last element in the tuple that supports sort by value gets a sort
        		// control. Example: elements A, B, C with the cell on B; if C also supports it, B
        		// is disabled.
        		bool valid = false;
        		IRsAxisTuple tuple = cell.getTuple();
        		for (int index = 0; index < tuple.getElements().size(); index ++) {
        			IRsAxisTupleElement tupleElement = tuple.getElement(index);
        			if (tupleElement == element) {
        				valid = true;
        			}else if (valid && tupleElement.supportsSortByValue()) {
        				cell.setSortDirection(GenericSortDirection.DISABLED);
        				return ;
        			}
        		}
        		// valid now means every sortable characteristic on the other axis agrees on
        		// sorting by this data cell in one direction. If no characteristic supports
        		// sorting, valid stays true and direction stays null.
        		valid = true;
        		GenericSortDirection direction = null;
        		for (int index = 0; index < characteristics.size(); index ++) {
        			IQvCharacteristic characteristic = (IQvCharacteristic)characteristics.get(index);
        			if (characteristic.supportsResultSetSorting()) {
        				IQvSorting sorting = getSorting(characteristic);
        				int contextMatch = 0;
        				// A non-empty member context must be fully matched by members of the
        				// non-structure tuple elements. Example: context {m1, m2} with both
        				// present gives matchCount 2 equal to size 2, a match; only m1 present
        				// gives 1, no match. An empty or missing context counts as a match.
        				if (sorting != null && !sorting.getSortByDataCellMemberContext().isEmpty()) {
        					IModifiableList memberContext = sorting.getSortByDataCellMemberContext();
        					int matchCount = 0;
        					java.util.Iterator iterator = memberContext.iterator();
        					while (iterator.hasNext()) {
        						IQvCharacteristicMember member = (IQvCharacteristicMember)iterator.next();
        						for (int elementIndex = 0; elementIndex < cell.getTuple().size(); elementIndex ++) {
        							if (!cell.getTuple().getElement(elementIndex).getCharacteristic().isStructure()) {
        								if (member == cell.getTuple().getElement(elementIndex).getCharacteristicMember()) {
        									matchCount ++;
        								}
        							}
        						}
        					}
        					if (matchCount > 0 && matchCount == memberContext.size()) {
        						contextMatch = 1;
        					}
        				}else {
        					contextMatch = 1;
        				}
        				// Any characteristic that sorts by something else, by another data cell
        				// (compared by reference), with an unmatched context, or in a different
        				// direction from an earlier one makes the state invalid.
        				if (sorting != null && sorting.getType() == Sorting.Type.DATA_CELL_VALUE && contextMatch != 0) {
        					GenericSortDirection sortDirection = convertDirection(sorting.getDirection());
        					IQvDataCell sortingDataCell = sorting.getDataCell();
        					if (dataCell == sortingDataCell) {
        						if (direction == null) {
        							direction = sortDirection;
        						}else if (direction != sortDirection) {
        							valid = false;
        						}
        					}else {
        						valid = false;
        					}
        				}else {
        					valid = false;
        				}
        			}
        		}
        		// Invalid states show NONE, meaning the data is not sorted by this cell.
        		if (valid) {
        			cell.setSortDirection(direction);
        		}else {
        			cell.setSortDirection(GenericSortDirection.NONE);
        		}
        		// The command asks for the reverse of the current direction: ascending requests
        		// descending, descending requests ascending, and any other state requests
        		// ascending.
        		String directionName;
        		if (cell.getSortDirection() == GenericSortDirection.ASCENDING) {
        			directionName = SharedMetadataParameter.DIRECTION_Value.F4_DESCENDING.getName();
        		}else if (cell.getSortDirection() == GenericSortDirection.DESCENDING) {
        			directionName = SharedMetadataParameter.DIRECTION_Value.F4_ASCENDING.getName();
        		}else {
        			directionName = SharedMetadataParameter.DIRECTION_Value.F4_ASCENDING.getName();
        			// Only reached in the NONE case with a direction found: if it was ascending
        			// and a sortable characteristic's sorting has no data-cell-value type,
        			// descending is requested instead.
        			if (!valid && direction != null) {
        				for (int index = 0; index < characteristics.size(); index ++) {
        					IQvCharacteristic characteristic = (IQvCharacteristic)characteristics.get(index);
        					if (characteristic.supportsResultSetSorting()) {
        						IQvSorting sorting = getSorting(characteristic);
        						if (sorting != null && !sorting.getTypes().contains(Sorting.Type.DATA_CELL_VALUE)) {
        							if (direction == GenericSortDirection.ASCENDING) {
        								directionName = SharedMetadataParameter.DIRECTION_Value.F4_DESCENDING.getName();
        							}
        						}
        					}
        				}
        			}
        		}
        		// Without a data provider no command is built, but the sort direction computed
        		// above is kept.
        		ICommunicationProcessor dataProvider = cell.getDataProvider();
        		if (dataProvider != null) {
        			ICommandSequence sequence = dataProvider.createCommandSequence();
        			for (int index = 0; index < characteristics.size(); index ++) {
        				IQvCharacteristic characteristic = (IQvCharacteristic)characteristics.get(index);
        				if (characteristic.supportsResultSetSorting()) {
        					// Structures whose sorting exists and has no data-cell-value type are
        					// left out; every other sortable characteristic gets its own
        					// SET_SORTING command in the one sequence.
        					if (characteristic.isStructure()) {
        						IQvSorting sorting = getSorting(characteristic);
        						if (sorting != null && !sorting.getTypes().contains(Sorting.Type.DATA_CELL_VALUE)) {
        							continue;
        						}
        					}
        					ICommand command = cell.getDataProvider().getCommand(SharedMetadataCommands.SET_SORTING.getName());
        					sequence.add(command);
        					// Each command gets a copy of the target data provider reference list
        					// so commands do not share the same list object.
        					if (cell.getSettings().getTargetDataProviderRefList() != null) {
        						command.set(cell.getSettings().getTargetDataProviderRefList().copy());
        					}
        					command.set(SharedMetadataParameter.CHARACTERISTIC.getName(), characteristic.getName());
        					IParameter sortingType = command.set(SharedMetadataParameter.SORTING_TYPE.getName(), SharedMetadataParameter.SORT_BY_VALUE.getName());
        					IParameter sortByValue = sortingType.getChildList().set(SharedMetadataParameter.SORT_BY_VALUE.getName(), (String)null);
        					sortByValue.getChildList().set(SharedMetadataParameter.DIRECTION.getName(), directionName);
        					IParameter dataCellParameter = sortByValue.getChildList().set(SharedMetadataParameter.DATA_CELL.getName(), (String)null);
        					// The data cell is described by one characteristic member per
        					// query-view structure, numbered from 1; the name and characteristic
        					// are filled only when a sorting data cell exists, otherwise the
        					// entries stay empty.
        					for (int structureIndex = 0 ; structureIndex < queryView.countStructures(); structureIndex ++) {
        						IParameter memberParameter = dataCellParameter.getChildList().set(SharedMetadataParameter.CHARACTERISTIC_MEMBER.getName(), (String)null, structureIndex + 1);
        						if (dataCell != null) {
        							IQvStructureMember structureMember = dataCell.getStructureMember(structureIndex);
        							memberParameter.getChildList().set(SharedMetadataParameter.MEMBER_NAME.getName(), structureMember.getName());
        							memberParameter.getChildList().set(SharedMetadataParameter.CHARACTERISTIC.getName(), structureMember.getCharacteristic().getName());
        						}
        					}
        				}
        			}
        			// The sequence is built either way but stored only when interaction is
        			// allowed.
        			if (cell.isInteractionAllowed()) {
        				cell.setSortingCommandSequence(sequence);
        			}
        		}
        	}else {
        		// Also reached for row cells via the early return above, so sorting never appears
        		// outside columns.
        		cell.setSortDirection(GenericSortDirection.DISABLED);
        	}
        }
        /// <summary>
        /// Sets text only when a characteristic member was resolved; otherwise any existing text is
        /// left. The text may be set to null, which processLineMerge uses to decide merging.
        /// </summary>
        private static void  processText(IHeaderPivotCell cell)
        {
        	IQvCharacteristicMember member = cell.getCharacteristicMember();
        	if (member != null) {
        		String cellText = null;
        		Presentation presentation = cell.getPresentation();
        		if (cell.getTitleState().getType().isAttribute()) {
        			IAttributeMember attributeMember = cell.getAttributeMember();
        			if (attributeMember != null) {
        				if (presentation != null) {
        					cellText = BicsTextHelper.getAttributeMemberText(member, attributeMember, presentation, PresentationType.RESULT_SET);
        				}
        			}else {
        				// An attribute title without an attribute member falls back to the
        				// characteristic member's text, but only on totals with an attribute on
        				// the title state; otherwise the text becomes null.
        				if (cell.getTitleState().getAttribute() != null && cell.getHeaderState().isTotals()) {
        					cellText = BicsTextHelper.getCharacteristicMemberText(cell.getCharacteristicMember(), presentation, PresentationType.RESULT_SET);
        				}
        			}
        		}else {
        			if (presentation != null) {
        				cellText = BicsTextHelper.getCharacteristicMemberText(member, presentation, PresentationType.RESULT_SET);
        			}
        		}
        		cell.setText(cellText);
        	}
        }
        /// <summary>
        /// Turns hierarchy titles into hierarchy cells: sets type, alignment, drill state and
        /// display level, then maps the result-set drill state to the generic drill state used for
        /// display. Non-hierarchy titles are left untouched.
        /// </summary>
        private static void  processHierarchy(IHeaderPivotCell cell)
        {
        	ITitleState.Type type = cell.getTitleState().getType();
        	if (type.isHierarchy()) {
        		cell.setPivotCellType(PivotCellType.HIERARCHY);
        		cell.setIsHierarchyCell(true);
        		IPivotTableSettings settings = cell.getSettings();
        		// Hierarchy actions stay available in navigation-only mode even when general
        		// interaction is off.
        		cell.setHasHierarchyAction(settings.isInteractionAllowed() || settings.hasOnlyNavigationOnHierarchies());
        		// Axis hierarchy cells never sort, overriding what processSorting set, and always
        		// use top alignment; drill state and level come from the tuple's hierarchy info
        		// when present.
        		if (type.isUniversalHierarchy()) {
        			cell.setHierarchyType(GenericHierarchyType.AXIS_HIERARCHY);
        			cell.setSortDirection(GenericSortDirection.DISABLED);
        			cell.setHierarchyAlignment(Alignment.TOP);
        			IRsAxisHierarchyTupleInfo info = cell.getTuple().getAxisHierarchyInfo();
        			if (info != null) {
        				cell.setBicsDrillState(info.getDrillState());
        				cell.setHierarchyLevel(info.getDisplayLevel());
        			}
        		}else {
        			cell.setHierarchyType(GenericHierarchyType.CHARACTERISTIC_HIERARCHY);
        			IQvCharacteristic characteristic = cell.getCharacteristic();
        			if (characteristic != null) {
        				IQvHierarchy hierarchy = characteristic.getHierarchy();
        				Alignment alignment = hierarchy.getNodeAlignment();
        				cell.setHierarchyAlignment(alignment);
        			}
        			IRsAxisTupleElement tupleElement = cell.getTupleElement();
        			if (tupleElement != null) {
        				// Data entry rows have no drill state and level 0, which later maps to
        				// ATTRIBUTE and to the first hierarchy colour.
        				if (!tupleElement.isDataEntryEnabled()) {
        					cell.setBicsDrillState(tupleElement.getDrillState());
        					cell.setHierarchyLevel(tupleElement.getDisplayLevel());
        				}else {
        					cell.setBicsDrillState(null);
        					cell.setHierarchyLevel(0);
        				}
        			}
        		}
        		// Only the first element of a block gets a drill control; other elements of the
        		// block show as ATTRIBUTE.
        		if (type.isUniversalHierarchy()) {
        			if (cell.getTitleState().isFirstElementOfBlock()) {
        				IRsAxisHierarchyTupleInfo info = cell.getTuple().getAxisHierarchyInfo();
        				java.util.Collection supportedStates = null;
        				if (info != null) {
        					supportedStates = info.getSupportedDrillStates();
        				}
        				// A collapsed node uses EXPAND when the hierarchy supports expanding,
        				// otherwise a plain drill.
        				if (cell.getBicsDrillState() == Hierarchy.DrillState.COLLAPSED) {
        					if (supportedStates != null && supportedStates.contains(Hierarchy.DrillState.EXPANDED)) {
        						cell.setHierarchyType(GenericHierarchyType.AXIS_HIERARCHY_EXPAND);
        					}else {
        						cell.setHierarchyType(GenericHierarchyType.AXIS_HIERARCHY_DRILL);
        					}
        					cell.setDrillState(GenericDrillState.COLLAPSED);
        				}else if (cell.getBicsDrillState() == Hierarchy.DrillState.EXPANDED || cell.getBicsDrillState() == Hierarchy.DrillState.DRILL_DOWN) {
        					if (cell.getBicsDrillState() == Hierarchy.DrillState.DRILL_DOWN) {
        						if (supportedStates != null && supportedStates.contains(Hierarchy.DrillState.EXPANDED)) {
        							cell.setHierarchyType(GenericHierarchyType.AXIS_HIERARCHY_DRILL_NO_DEFAULT);
        						}else {
        							cell.setHierarchyType(GenericHierarchyType.AXIS_HIERARCHY_DRILL);
        						}
        					}else {
        						cell.setHierarchyType(GenericHierarchyType.AXIS_HIERARCHY_EXPAND);
        					}
        					Alignment alignment = cell.getHierarchyAlignment();
        					if (alignment == Alignment.BOTTOM) {
        						cell.setDrillState(GenericDrillState.EXPANDED_UP);
        					}else {
        						cell.setDrillState(GenericDrillState.EXPANDED_DOWN);
        					}
        				}else if (cell.getBicsDrillState() == Hierarchy.DrillState.LEAF) {
        					cell.setDrillState(GenericDrillState.LEAF);
        				}else {
        					// Any drill state outside COLLAPSED, EXPANDED, DRILL_DOWN and LEAF,
        					// including null, throws.
        					throw new java.lang.IllegalArgumentException("Assertion: Unknown drill state: " + cell.getBicsDrillState());
        				}
        			}else {
        				cell.setDrillState(GenericDrillState.ATTRIBUTE);
        			}
        		}else {
        			// Characteristic hierarchies accept COLLAPSED, EXPANDED, LEAF and null; null
        			// marks a cell without drill state, such as a data entry row, and shows
        			// ATTRIBUTE. Any other state throws.
        			if (cell.getTitleState().isFirstElementOfBlock()) {
        				Hierarchy.DrillState drillState = cell.getBicsDrillState();
        				if (drillState == Hierarchy.DrillState.COLLAPSED) {
        					cell.setDrillState(GenericDrillState.COLLAPSED);
        				}else if (drillState == Hierarchy.DrillState.EXPANDED) {
        					Alignment alignment = cell.getHierarchyAlignment();
        					if (alignment == Alignment.BOTTOM) {
        						cell.setDrillState(GenericDrillState.EXPANDED_UP);
        					}else {
        						cell.setDrillState(GenericDrillState.EXPANDED_DOWN);
        					}
        				}else if (drillState == Hierarchy.DrillState.LEAF) {
        					cell.setDrillState(GenericDrillState.LEAF);
        				}else if (drillState == null) {
        					cell.setDrillState(GenericDrillState.ATTRIBUTE);
        				}else {
        					throw new java.lang.IllegalArgumentException("Assertion: Unknown drill state: " + drillState);
        				}
        			}else {
        				cell.setDrillState(GenericDrillState.ATTRIBUTE);
        			}
        		}
        	}
        }
        /// <summary>
        /// Handles tuple elements open for data entry: decides whether an input field is shown,
        /// builds its value help command, and flags invalid values. Other elements are left
        /// unchanged.
        /// </summary>
        private static void  processDataEntry(IHeaderPivotCell cell)
        {
        	IRsAxisTupleElement tupleElement = cell.getTupleElement();
        	if (tupleElement != null && tupleElement.isDataEntryEnabled()) {
        		bool inputVisible = false;
        		// Attribute titles never show the input. Under an active hierarchy only
        		// presentation index 0 shows it; otherwise only a key presentation does.
        		if (cell.getTitleState().getType().isAttribute()) {
        		}else if (tupleElement.getCharacteristic().isHierarchyAssigned() && tupleElement.getCharacteristic().getHierarchy().isActive()) {
        			if (cell.getTitleState().getPresentationIndex() != 0) {
        			}else {
        				inputVisible = true;
        			}
        		}else {
        			Presentation presentation = cell.getTitleState().getPresentationResolved();
        			if (presentation != null) {
        				if (presentation.isKeyPresentation()) {
        					inputVisible = true;
        				}
        			}
        		}
        		if (inputVisible) {
        			cell.setIsTupleElementInputVisible(true);
        			// The value help is a sequence of SUPPRESS_VALIDATION then the single value
        			// selector dialog, aimed at this tuple and element index on the cell's axis
        			// and limited to values only.
        			cell.setPassiveTransferParameter(CellType.PV_NEWLINE_HEADERCELL, cell.getTupleIndex(), cell.getTupleElementIndex());
        			ICommandSequence sequence = cell.getDataProvider().createCommandSequence();
        			ICommand command = cell.getDataProvider().getCommand(SharedMetadataCommands.SUPPRESS_VALIDATION.getName());
        			sequence.add(command);
        			command = cell.getDataProvider().getCommandForDialog(SharedMappingReferences.DLG_SINGLE_VALUE_SELECTOR.getName());
        			sequence.add(command);
        			command.set(SharedMetadataParameter.CHARACTERISTIC.getName(), cell.getTitleState().getCharacteristic().getName());
        			if (cell.getAxisName() == Axis.COLUMNS) {
        				command.set(SharedMetadataParameter.PASSIVE_TYPE.getName(), IBicsPresentableObjectMemberReceiver.Type.NEW_COLUMNS_TUPLE_ELEMENT.getName());
        			}else {
        				command.set(SharedMetadataParameter.PASSIVE_TYPE.getName(), IBicsPresentableObjectMemberReceiver.Type.NEW_ROWS_TUPLE_ELEMENT.getName());
        			}
        			command.set(SharedMetadataParameter.PASSIVE_INDEX.getName(), cell.getTupleIndex());
        			command.set(SharedMetadataParameter.PASSIVE_SUB_INDEX.getName(), cell.getTupleElementIndex());
        			command.set(SharedMetadataParameter.ONLY_VALUES.getName(), true);
        			cell.setTupleElementValueHelpCmd(sequence);
        		}
        		// Invalid values are flagged for every data entry element, whether or not the
        		// input is visible.
        		bool hasInvalidValue = cell.getTupleElement().hasInvalidValue() || cell.getTupleElement().getInvalidValueMessages().size() > 0;
        		cell.setHasInvalidValue(hasInvalidValue);
        	}
        }
        /// <summary>
        /// Must run after processDataEntry: cells showing an input field are neither drag source
        /// nor drop target. The tuple element, possibly null, is the drag object.
        /// </summary>
        private static void  processDragDropObject(IHeaderPivotCell cell)
        {
        	cell.setDragDropObject(cell.getTupleElement());
        	cell.setIsDragSource(!cell.isTupleElementInputVisible());
        	cell.setIsDropTarget(!cell.isTupleElementInputVisible());
        }
        /// <summary>
        /// Structures show the document symbol when metadata documents exist; other characteristics
        /// show it for master data documents, and only on the first element of that type. The cell
        /// must have a characteristic whenever it has a member.
        /// </summary>
        private static void  processDocuments(IHeaderPivotCell cell)
        {
        	if (cell.getCharacteristicMember() != null) {
        		cell.setDocuments(cell.getCharacteristicMember());
        		ISection_I_Momentum momentum = cell.getMomentum();
        		if (cell.getCharacteristic().isStructure()) {
        			cell.setIsDocumentSymbolVisible(momentum.hasMetadataDocuments());
        		}else {
        			cell.setIsDocumentSymbolVisible(momentum.hasMasterdataDocuments() && cell.getTitleState().isFirstElementOfType());
        		}
        	}
        }
        /// <summary>
        /// Decides whether this cell merges into the column span of an earlier cell. Data entry
        /// elements and characteristics without aggregation never merge. Requires a non-null header
        /// state, which both outcomes use.
        /// </summary>
        private static bool  processLineMerge(IHeaderPivotCell cell)
        {
        	bool merged = false;
        	IHeaderState headerState = cell.getHeaderState();
        	if (cell.getTupleElement() == null || !cell.getTupleElement().isDataEntryEnabled()) {
        		if (cell.getCharacteristic() != null && cell.getCharacteristic().supportsAggregation()) {
        			// Inherited totals always merge and the first element of a type never does;
        			// after that, a cell merges only when it has no text, and never under table
        			// design settings.
        			if (headerState.isInheritedTotals()) {
        				merged = true;
        			}else if (cell.getTitleState().isFirstElementOfType()) {
        				merged = false;
        			}else if (cell.getText() == null) {
        				IPivotTableSettings settings = cell.getSettings();
        				if (settings is TableDesignPivotTableSettings) {
        					merged = false;
        				}else {
        					merged = true;
        				}
        			}
        		}
        	}
        	// A merged cell takes its start cell from the header state's span counter; an anchor
        	// records itself in the header state under its characteristic member.
        	if (merged) {
        		cell.setIsColSpanAnchor(false);
        		cell.setColSpanStartCell(headerState.incSpan());
        	}else {
        		cell.setIsColSpanAnchor(true);
        		IQvCharacteristicMember member = cell.getCharacteristicMember();
        		headerState.setSpanStartCell(member, cell);
        	}
        	return merged;
        }
        /// <summary>
        /// Merges equal neighbouring elements down the axis when row and column merging is on and
        /// repeated texts are off. The parallel span shared between cells holds how many following
        /// cells still belong to the current span.
        /// </summary>
        private static bool  processParallelMerge(IHeaderPivotCell cell)
        {
        	bool merged = false;
        	if (!cell.getSettings().hasRepetitionTexts() && cell.getParallelSpan() != null) {
        		int span = cell.getParallelSpan().getRemainingSpan();
        		// A positive remaining span means this cell is covered by an earlier origin and is
        		// marked as a non-origin.
        		if (span > 0) {
        			merged = true;
        			cell.setRowSpanOrigin(span, false);
        		}else {
        			merged = false;
        			int tupleIndex = cell.getTupleIndex();
        			int elementIndex = cell.getTupleElementIndex();
        			span = 1;
        			// Counts following tuples whose element at the same index is the same object.
        			// Example: tuples 3, 4 and 5 share it, so tuple 3 gets span 3 and leaves 2
        			// remaining; tuples 4 and 5 merge, and tuple 6 starts afresh. Index -1 keeps
        			// span 1.
        			if (elementIndex != - 1) {
        				IRsAxisTuple tuple = cell.getResultAxis().getTuple(tupleIndex);
        				IRsAxisTupleElement element = tuple.getElement(elementIndex);
        				for (int index = tupleIndex + 1; index < cell.getResultAxis().size(); index ++) {
        					tuple = cell.getResultAxis().getTuple(index);
        					IRsAxisTupleElement nextElement = tuple.getElement(elementIndex);
        					if (element != nextElement) {
        						break;
        					}
        					span ++;
        				}
        			}
        			cell.setRowSpanOrigin(span, true);
        		}
        		// Counts down by one per cell, so it reaches 0 exactly at the last covered cell.
        		cell.getParallelSpan().setRemainingSpan(span - 1);
        	}
        	return merged;
        }
        /// <summary>
        /// Sets the header colour scheme and alert values. Hierarchy cells still on the plain
        /// header style get a level style: level 0 uses LEVEL1, 1 uses LEVEL2, 2 uses LEVEL3, and
        /// any other level uses LEVEL4.
        /// </summary>
        private static void  processSemanticColor(IHeaderPivotCell cell)
        {
        	if (cell.getPivotCellType().isTypeOf(PivotCellType.HIERARCHY)) {
        		if (cell.getStyleScheme() == GenericSemanticCellStyle.HEADER) {
        			if (cell.getHierarchyLevel() == 0) {
        				cell.setStyleScheme(GenericSemanticCellStyle.HIERARCHY_LEVEL1);
        			}else if (cell.getHierarchyLevel() == 1) {
        				cell.setStyleScheme(GenericSemanticCellStyle.HIERARCHY_LEVEL2);
        			}else if (cell.getHierarchyLevel() == 2) {
        				cell.setStyleScheme(GenericSemanticCellStyle.HIERARCHY_LEVEL3);
        			}else {
        				cell.setStyleScheme(GenericSemanticCellStyle.HIERARCHY_LEVEL4);
        			}
        		}
        	}
        	// Totals override any hierarchy level style because this runs afterwards.
        	if (cell.getHeaderState().isTotals()) {
        		cell.setStyleScheme(GenericSemanticCellStyle.TOTAL);
        	}
        	bool isLast = cell.getTitleState().isLastCharacteristic();
        	if (isLast) {
        		// Alert values are set on the span's start cell when this cell is merged, so the
        		// visible anchor carries them; cells of other characteristics reset alerts to
        		// normal.
        		if (cell.getColSpanStartCell() != null) {
        			cell = (IHeaderPivotCell)cell.getColSpanStartCell();
        		}
        		IRsAxisTuple tuple = cell.getTuple();
        		QvException.AlertLevel alertLevel = tuple.getMaxAlertLevel();
        		cell.setAlertLevel(alertLevel);
        		cell.setAlertThreshold(tuple.getMaxAlertThreshold());
        		cell.setAlertThresholds(tuple.getAlertThresholds());
        	}else {
        		cell.setAlertLevel(QvException.AlertLevel.NORMAL);
        		cell.setAlertThreshold(null);
        		cell.setAlertThresholds(null);
        	}
        }
        /// <summary>
        /// Vertical alignment follows the first cell of a span. Only non-row axes change the
        /// horizontal default: scaling cells are forced right and title cells align to the end.
        /// </summary>
        private static void  processAlignment(IHeaderPivotCell cell)
        {
        	cell.setVerticalAlignment(GenericAlignment.FIRST_CELL);
        	cell.setHorizontalAlignment(GenericAlignment.BEGIN);
        	ITitleState titleState = cell.getTitleState();
        	if (titleState.getAxisType() != Axis.ROWS) {
        		if (cell.getPivotCellType() == PivotCellType.SCALING) {
        			cell.setHorizontalAlignment(GenericAlignment.FORCE_RIGHT);
        		}else if (cell.getPivotCellType().isTypeOf(PivotCellType.TITLE)) {
        			cell.setHorizontalAlignment(GenericAlignment.END);
        		}
        	}
        }
        /// <summary>
        /// An active assigned hierarchy has its own result-set sorting, which takes precedence over
        /// the characteristic's.
        /// </summary>
        private static IQvSorting getSorting(IQvCharacteristic characteristic)
        {
        	if (characteristic.isHierarchyAssigned() && characteristic.getHierarchy().isActive()) {
        		return characteristic.getHierarchy().getResultSetSorting();
        	}
        	return characteristic.getResultSetSorting();
        }
        /// <summary>
        /// Anything other than ascending, including null, is reported as descending.
        /// </summary>
        private static GenericSortDirection convertDirection(Sorting.Direction direction)
        {
        	if (direction == Sorting.Direction.ASCENDING) {
        		return GenericSortDirection.ASCENDING;
        	}
        	return GenericSortDirection.DESCENDING;
        }
        /// <summary>
        /// Entry point for one header cell. The shared fields are set before any step runs because
        /// every step reads them from the cell; the axis name comes from the tuple's axis.
        /// </summary>
        public static void  apply(IHeaderPivotCell cell, IPivotTableSettings settings, ISection_I_Momentum momentum, IRsAxisTuple tuple, int tupleIndex, ITitleState titleState, IParallelSpan parallelSpan, IHeaderState headerState)
        {
        	cell.setSettings(settings);
        	cell.setMomentum(momentum);
        	cell.setPivotCellType(PivotCellType.HEADER);
        	cell.setStyleScheme(GenericSemanticCellStyle.HEADER);
        	cell.setIsInteractionAllowed(settings.isInteractionAllowed());
        	cell.setDataProvider(settings.getDataProvider());
        	cell.setTuple(tuple);
        	cell.setTupleIndex(tupleIndex);
        	cell.setAxisName(tuple.getAxis().getAxis().getAxisName());
        	cell.setResultAxis(tuple.getAxis());
        	cell.setTitleState(titleState);
        	cell.setParallelSpan(parallelSpan);
        	cell.setHeaderState(headerState);
        	ITitleState.Type type = titleState.getType();
        	// Scaling-factor titles bypass all other steps, including alignment, which
        	// processScaling sets itself.
        	if (type == ITitleState.Type.SCALING_FACTORS) {
        		processScaling(cell);
        	}else {
        		// The order matters: element before member, member before attribute, attribute
        		// before presentation before text, sorting before hierarchy so axis hierarchies
        		// can disable it, data entry before drag and drop, and merging before colour,
        		// which reads the span start cell.
        		processTupleElement(cell);
        		processCharacteristicMember(cell);
        		processAttributeMember(cell);
        		processPresentation(cell);
        		processSorting(cell);
        		processText(cell);
        		processHierarchy(cell);
        		processDataEntry(cell);
        		processDragDropObject(cell);
        		processDocuments(cell);
        		processLineMerge(cell);
        		if (settings.isRowColumnMergeEnabled()) {
        			processParallelMerge(cell);
        		}
        		processSemanticColor(cell);
        		processAlignment(cell);
        	}
        }
    }
}

/*
 * Builds the title cells of a pivot table's header area and, for row titles, the sort toggle
 * attached to them. createCell picks a cell shape from the title state's type and its position
 * within that type. Private helpers read the characteristic's current result-set sorting, decide
 * which sort indicator the cell shows, and fill a SET_SORTING command whose parameters request the
 * next sort state. createTwinCell calls createCell once per axis and then keeps one half, both
 * halves or neither. The only shared state is the title state passed in: createCell may grow its
 * anchor span and stores on it the first cell it builds for a type.
 */
using System;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.display.attributes;
using dramevel.ip.bi.@base.application.display.dragdrop;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.@base.command.impl;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.settings;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.util.builder.bi;
using dramevel.ip.bi.web.metadata.v070;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.section.title
{
	public class TitleCellFactory : java.lang.Object
	{
		/// <summary>
		/// Returns a title cell for one axis position. A null state or a scaling-factors state
		/// gives a bare cell. A presentation state gives either a span placeholder (later
		/// positions) or the full cell with text, sorting and drag-and-drop (first position of its
		/// type). Any other type gives a cell that anchors no span. Every result gets axis
		/// alignment and the title state. isTwinCellContent stops later positions from growing the
		/// anchor span when createTwinCell is the caller.
		/// </summary>
		public static IPivotCell createCell(IPivotTableSettings settings, ITitleState titleState, Axis axisReference, bool isTwinCellContent)
		{
			int twinCellFlag = isTwinCellContent ? 1 : 0;
			IPivotCell titleCell;
			if (titleState == null)
			{
				titleCell = PivotCell.createTitleCell();
			}
			else if ((object)titleState.getType() == (object)ITitleState.Type.SCALING_FACTORS)
			{
				titleCell = PivotCell.createTitleCell();
			}
			else if (titleState.getType().isPresentation())
			{
				// Later positions of the same presentation type become placeholders that either
				// merge into the first cell or repeat its title.
				if (!titleState.isFirstElementOfType())
				{
					// Without repetition, each later position merges into the first cell of its
					// type, so the anchor's span grows by one per such position. Twin content
					// never grows it.
					if (twinCellFlag == 0 && !settings.isTitleRepetitionEnabled())
					{
						titleState.incrementAnchorCellSpan();
					}
					titleCell = PivotCell.createTitleCell();
					// A placeholder on the columns axis anchors a column span and one on the rows
					// axis anchors a row span. createTwinCell reads exactly these flags to decide
					// which half survives.
					titleCell.setIsColSpanAnchor((((object)axisReference != (object)Axis.COLUMNS) ? 0 : 1) != 0);
					titleCell.setIsRowSpanAnchor((((object)axisReference != (object)Axis.ROWS) ? 0 : 1) != 0);
					// With repetition, every position repeats the title text and anchors both
					// spans, so no cell merges into another.
					if (settings.isTitleRepetitionEnabled())
					{
						titleCell.setIsColSpanAnchor(true);
						titleCell.setIsRowSpanAnchor(true);
						titleCell.setText(titleState.getTitle());
					}
				}
				else
				{
					// First position of its type: this cell alone carries the text, sort state,
					// documents and drag-and-drop behaviour.
					IPivotCell firstTitleCell = PivotCell.createTitleCell();
					firstTitleCell.setAxisName(axisReference);
					// Sort state is set only for row-axis titles. On the columns axis the cell's
					// sort direction is left untouched.
					if ((object)titleState.getType() == (object)ITitleState.Type.CHARACTERISTIC_ATTRIBUTE_PRESENTATION)
					{
						if ((object)axisReference == (object)Axis.ROWS)
						{
							IQvSorting sorting = getSorting(titleState.getCharacteristic());
							IUnmodifiableList attributes = sorting.getAttributes();
							// The attribute is sortable only when the current sorting lists it
							// among its attributes. Otherwise the indicator is DISABLED and no
							// command is attached.
							if (attributes.contains(titleState.getAttribute()))
							{
								// An arrow shows only when the active sort is a member sort on
								// this very attribute. Any other sort shows NONE but still offers
								// the command.
								if (isAscDescSorting(sorting, (IInfoObject)titleState.getAttribute()))
								{
									if ((object)sorting.getDirection() == (object)Sorting.Direction.ASCENDING)
									{
										firstTitleCell.setSortDirection(GenericSortDirection.ASCENDING);
									}
									else if ((object)sorting.getDirection() == (object)Sorting.Direction.DESCENDING)
									{
										firstTitleCell.setSortDirection(GenericSortDirection.DESCENDING);
									}
									else
									{
										firstTitleCell.setSortDirection(GenericSortDirection.NONE);
									}
								}
								else
								{
									firstTitleCell.setSortDirection(GenericSortDirection.NONE);
								}
								if (settings.isInteractionAllowed())
								{
									ICommand sortingCommand = createAttributeSortCommand(settings, titleState.getCharacteristic(), titleState.getAttribute());
									// The command is null when the settings have no data provider,
									// and then no sort toggle is attached.
									if (sortingCommand != null)
									{
										firstTitleCell.setSortingCommandSequence(CommandSequence.create(new ICommand[]
										{
											sortingCommand
										}));
									}
								}
							}
							else
							{
								firstTitleCell.setSortDirection(GenericSortDirection.DISABLED);
							}
						}
					}
					else if ((object)titleState.getType() == (object)ITitleState.Type.CHARACTERISTIC_PRESENTATION || (object)titleState.getType() == (object)ITitleState.Type.CHAR_HIERARCHY_PRESENTATION)
					{
						if ((object)axisReference == (object)Axis.ROWS)
						{
							// Structures are never sortable from their title.
							if (titleState.getCharacteristic() is IQvStructure)
							{
								firstTitleCell.setSortDirection(GenericSortDirection.DISABLED);
							}
							else
							{
								IQvSorting characteristicSorting = getSorting(titleState.getCharacteristic());
								// Sortable only when the sorting supports the member or default
								// sort types.
								if (containsAscDescSorting(characteristicSorting))
								{
									// For a characteristic, a DEFAULT sort also counts as an
									// ascending/descending sort, so the arrow follows the default
									// sort's direction too.
									if (isAscDescSorting(characteristicSorting, (IInfoObject)titleState.getCharacteristic()))
									{
										if ((object)characteristicSorting.getDirection() == (object)Sorting.Direction.ASCENDING)
										{
											firstTitleCell.setSortDirection(GenericSortDirection.ASCENDING);
										}
										else if ((object)characteristicSorting.getDirection() == (object)Sorting.Direction.DESCENDING)
										{
											firstTitleCell.setSortDirection(GenericSortDirection.DESCENDING);
										}
										else
										{
											firstTitleCell.setSortDirection(GenericSortDirection.NONE);
										}
									}
									else
									{
										firstTitleCell.setSortDirection(GenericSortDirection.NONE);
									}
									if (settings.isInteractionAllowed())
									{
										ICommand characteristicSortCommand = createCharacteristicSortCommand(settings, titleState.getCharacteristic());
										firstTitleCell.setSortingCommandSequence(CommandSequence.create(new ICommand[]
										{
											characteristicSortCommand
										}));
									}
								}
								else
								{
									firstTitleCell.setSortDirection(GenericSortDirection.DISABLED);
								}
							}
						}
					}
					string title = titleState.getTitle();
					firstTitleCell.setText(title);
					// In this branch isFirstElementOfType is already true, so visibility depends
					// on hasDocIconsMetaData alone.
					firstTitleCell.setIsDocumentSymbolVisible((!settings.hasDocIconsMetaData() || !titleState.isFirstElementOfType() ? 0 : 1) != 0);
					if (titleState.getDragDropObject() is IDocumentsEnabled)
					{
						firstTitleCell.setDocuments((IDocumentsEnabled)titleState.getDragDropObject());
					}
					firstTitleCell.setDragDropObject(titleState.getDragDropObject());
					firstTitleCell.setIsDragSource(true);
					firstTitleCell.setIsDropTarget(true);
					// Starts from a fixed flag set and adds the extension edge matching the axis:
					// END for row titles, BOTTOM for column titles.
					int smartHoverArea = 768;
					if ((object)axisReference == (object)Axis.ROWS)
					{
						smartHoverArea |= IDragDropDef.Extension.END.getSmartHoverFlag();
					}
					else
					{
						smartHoverArea |= IDragDropDef.Extension.BOTTOM.getSmartHoverFlag();
					}
					firstTitleCell.setSmartHoverAreas(smartHoverArea);
					// The title state keeps this first cell. The placeholder branch never calls
					// setCellInstance.
					titleState.setCellInstance(firstTitleCell);
					titleCell = firstTitleCell;
				}
			}
			else
			{
				// Types without a presentation get a cell that anchors neither span, so
				// createTwinCell treats such a half as absent.
				titleCell = PivotCell.createTitleCell();
				titleCell.setIsColSpanAnchor(false);
				titleCell.setIsRowSpanAnchor(false);
			}
			// Column titles align to the first cell vertically and to the end horizontally. Row
			// titles are centred vertically and start-aligned.
			if ((object)axisReference == (object)Axis.COLUMNS)
			{
				titleCell.setVerticalAlignment(GenericAlignment.FIRST_CELL);
				titleCell.setHorizontalAlignment(GenericAlignment.END);
			}
			else
			{
				titleCell.setVerticalAlignment(GenericAlignment.CENTER);
				titleCell.setHorizontalAlignment(GenericAlignment.BEGIN);
			}
			// Set on every path, so a cell built from a null state reports null.
			titleCell.setTitleState(titleState);
			return titleCell;
		}
		
		/// <summary>
		/// An assigned hierarchy that is active owns the result-set sorting; otherwise the
		/// characteristic's own sorting applies. Both the displayed arrow and the command go
		/// through this, so they read the same sorting.
		/// </summary>
		private static IQvSorting getSorting(IQvCharacteristic characteristic)
		{
			if (characteristic.isHierarchyAssigned() && characteristic.getHierarchy().isActive())
			{
				return characteristic.getHierarchy().getResultSetSorting();
			}
			return characteristic.getResultSetSorting();
		}
		
		/// <summary>
		/// Tells whether the current sort is the member (ascending/descending) sort of the given
		/// object, comparing by reference. An attribute needs type MEMBERS on that same attribute.
		/// Any other info object also accepts DEFAULT, whatever its target. Example: MEMBERS on
		/// characteristic C gives true for C and false for attribute A of C; DEFAULT gives true for
		/// C and false for A.
		/// </summary>
		private static bool isAscDescSorting(IQvSorting sorting, IInfoObject infoObject)
		{
			if (infoObject is IAttribute)
			{
				if ((object)sorting.getType() == (object)Sorting.Type.MEMBERS && (object)sorting.getInfoObject() == (object)infoObject)
				{
					return true;
				}
				return false;
			}
			if ((object)sorting.getType() != (object)Sorting.Type.DEFAULT)
			{
				if ((object)sorting.getType() != (object)Sorting.Type.MEMBERS || (object)sorting.getInfoObject() != (object)infoObject)
				{
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// Builds a SET_SORTING command that toggles an attribute's sort, or returns null without a
		/// data provider. If the attribute is already member-sorted, ascending becomes descending
		/// and any other direction becomes ascending, keeping the current presentation. Otherwise
		/// an ascending sort starts with the best fitting presentation.
		/// </summary>
		private static ICommand createAttributeSortCommand(IPivotTableSettings settings, IQvCharacteristic characteristic, IQvAttribute attribute)
		{
			if (settings.getDataProvider() == null)
			{
				return null;
			}
			// The command is fetched by name and then filled in order: characteristic name,
			// optional target providers, then the sorting-type subtree.
			ICommand command = settings.getDataProvider().getCommand(SharedMetadataCommands.SET_SORTING.getName());
			((IParameterList)command).set(SharedMetadataParameter.CHARACTERISTIC.getName(), characteristic.getName());
			if (settings.getTargetDataProviderRefList() != null)
			{
				((IParameterList)command).set(settings.getTargetDataProviderRefList().copy());
			}
			IQvSorting sorting = getSorting(characteristic);
			if (isAscDescSorting(sorting, (IInfoObject)attribute))
			{
				Sorting.Direction direction = sorting.getDirection();
				Presentation presentation = sorting.getPresentation();
				if ((object)direction == (object)Sorting.Direction.ASCENDING)
				{
					setSortByAttributeMember(command, attribute.getName(), presentation, SharedMetadataParameter.DIRECTION_Value.F4_DESCENDING);
				}
				else
				{
					setSortByAttributeMember(command, attribute.getName(), presentation, SharedMetadataParameter.DIRECTION_Value.F4_ASCENDING);
				}
			}
			else
			{
				// Supported presentations come from the sorting for the characteristic, while
				// candidates come from the attribute's result-set presentations.
				IUnmodifiableList supportedPresentations = sorting.getPresentations((IInfoObject)characteristic);
				IRestrictedModifiableList resultSetPresentations = attribute.getResultSetPresentations();
				Presentation bestPresentation = findBestFittingSortPresentation(supportedPresentations, resultSetPresentations);
				setSortByAttributeMember(command, attribute.getName(), bestPresentation, SharedMetadataParameter.DIRECTION_Value.F4_ASCENDING);
			}
			return command;
		}
		
		/// <summary>
		/// A null sorting counts as not sortable.
		/// </summary>
		private static bool containsAscDescSorting(IQvSorting sorting)
		{
			if (sorting != null)
			{
				if (sorting.getTypes().contains(Sorting.Type.MEMBERS) || sorting.getTypes().contains(Sorting.Type.DEFAULT))
				{
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Builds the characteristic sort command as a cycle. Ascending becomes descending.
		/// Descending becomes hierarchy order for a hierarchy sorting, selection order when
		/// SELECTION is a supported type, and ascending member order otherwise. A characteristic
		/// that is not member-sorted starts ascending with the best fitting presentation. Without a
		/// data provider the command stays null and null is returned.
		/// </summary>
		private static ICommand createCharacteristicSortCommand(IPivotTableSettings settings, IQvCharacteristic characteristic)
		{
			ICommunicationProcessor dataProvider = settings.getDataProvider();
			ICommand command = null;
			if (dataProvider != null)
			{
				command = dataProvider.getCommand(SharedMetadataCommands.SET_SORTING.getName());
				if (settings.getTargetDataProviderRefList() != null)
				{
					((IParameterList)command).set(settings.getTargetDataProviderRefList().copy());
				}
				((IParameterList)command).set(SharedMetadataParameter.CHARACTERISTIC.getName(), characteristic.getName());
			}
			IQvSorting sorting = getSorting(characteristic);
			// If the direction is neither ascending nor descending, no sorting type is written,
			// and the command carries only the characteristic and targets.
			if (isAscDescSorting(sorting, (IInfoObject)characteristic) && command != null)
			{
				Sorting.Direction direction = sorting.getDirection();
				Presentation presentation = sorting.getPresentation();
				if ((object)direction == (object)Sorting.Direction.ASCENDING)
				{
					setSortByCharacteristicMember(command, presentation, SharedMetadataParameter.DIRECTION_Value.F4_DESCENDING);
				}
				else if ((object)direction == (object)Sorting.Direction.DESCENDING)
				{
					// Example: a descending hierarchy sorting toggles to hierarchy order, which
					// has no direction parameter.
					if ((object)sorting is IQvHierarchySorting)
					{
						setSortByHierarchy(command);
					}
					else
					{
						IUnmodifiableList sortTypes = sorting.getTypes();
						if (sortTypes.contains(Sorting.Type.SELECTION))
						{
							setSortBySelection(command, SharedMetadataParameter.DIRECTION_Value.F4_ASCENDING);
						}
						else
						{
							setSortByCharacteristicMember(command, presentation, SharedMetadataParameter.DIRECTION_Value.F4_ASCENDING);
						}
					}
				}
			}
			else
			{
				// This path runs even when command is null: the presentation lookup still happens,
				// and setSortByCharacteristicMember then does nothing.
				IUnmodifiableList supportedPresentations = sorting.getPresentations((IInfoObject)characteristic);
				IRestrictedModifiableList resultSetPresentations = characteristic.getResultSetPresentations();
				Presentation bestPresentation = findBestFittingSortPresentation(supportedPresentations, resultSetPresentations);
				setSortByCharacteristicMember(command, bestPresentation, SharedMetadataParameter.DIRECTION_Value.F4_ASCENDING);
			}
			return command;
		}
		
		/// <summary>
		/// Returns the first result-set presentation that the sorting supports, falling back to the
		/// first result-set presentation. Example: result set [P1, P2] with supported [P2] gives
		/// P2; with supported [] it gives P1; an empty result set throws.
		/// </summary>
		private static Presentation findBestFittingSortPresentation(IUnmodifiableList supportedPresentations, IRestrictedModifiableList resultSetPresentations)
		{
			Presentation sortPresentation = null;
			for (int i = 0; i < ((List)resultSetPresentations).size(); i++)
			{
				Presentation candidate = (Presentation)((List)resultSetPresentations).get(i);
				if (supportedPresentations.contains(candidate))
				{
					sortPresentation = candidate;
					break;
				}
			}
			if (sortPresentation == null)
			{
				if (((List)resultSetPresentations).size() > 0)
				{
					sortPresentation = (Presentation)((List)resultSetPresentations).get(0);
				}
				else
				{
					BIBaseRuntimeException.ne();
					throw Throwable.__unmap(new BIBaseRuntimeException("No presentation for sorting found. Program error, sorting should not be made available."));
				}
			}
			return sortPresentation;
		}
		
		/// <summary>
		/// Writes a SORTING_TYPE parameter whose child of the same sort name holds the attribute
		/// name, member presentation, direction and result presentation area. presentation must be
		/// non-null, since its name is read.
		/// </summary>
		private static void setSortByAttributeMember(ICommand command, string presentationReference, Presentation presentation, SharedMetadataParameter.DIRECTION_Value direction)
		{
			IParameter sortingParameter = ((IParameterList)command).set(SharedMetadataParameter.SORTING_TYPE.getName(), SharedMetadataParameter.SORT_BY_ATTRIBUTE_MEMBER.getName());
			IParameter sorting = sortingParameter.getChildList().set(SharedMetadataParameter.SORT_BY_ATTRIBUTE_MEMBER.getName(), (string)null);
			sorting.getChildList().set(SharedMetadataParameter.ATTRIBUTE.getName(), presentationReference);
			sorting.getChildList().set(SharedMetadataParameter.MEMBER_PRESENTATION.getName(), presentation.getName());
			sorting.getChildList().set(SharedMetadataParameter.DIRECTION.getName(), direction.getName());
			sorting.getChildList().set(SharedMetadataParameter.PRESENTATION_AREA.getName(), SharedMetadataParameter.PRESENTATION_AREA_Value.F4_PA_RESULT.getName());
		}
		
		/// <summary>
		/// A null command is ignored. A null presentation writes a default sort with a direction;
		/// otherwise a characteristic member sort also records the member presentation.
		/// </summary>
		private static void setSortByCharacteristicMember(ICommand command, Presentation presentation, SharedMetadataParameter.DIRECTION_Value direction)
		{
			if (command == null)
			{
				return;
			}
			if (presentation == null)
			{
				IParameter commandParameter = ((IParameterList)command).set(SharedMetadataParameter.SORTING_TYPE.getName(), SharedMetadataParameter.SORT_BY_DEFAULT.getName());
				IParameter @params = commandParameter.getChildList().set(SharedMetadataParameter.SORT_BY_DEFAULT.getName(), (string)null);
				@params.getChildList().set(SharedMetadataParameter.DIRECTION.getName(), direction.getName());
				@params.getChildList().set(SharedMetadataParameter.PRESENTATION_AREA.getName(), SharedMetadataParameter.PRESENTATION_AREA_Value.F4_PA_RESULT.getName());
			}
			else
			{
				IParameter memberParameter = ((IParameterList)command).set(SharedMetadataParameter.SORTING_TYPE.getName(), SharedMetadataParameter.SORT_BY_CHARACTERISTIC_MEMBER.getName());
				IParameter memberParams = memberParameter.getChildList().set(SharedMetadataParameter.SORT_BY_CHARACTERISTIC_MEMBER.getName(), (string)null);
				memberParams.getChildList().set(SharedMetadataParameter.MEMBER_PRESENTATION.getName(), presentation.getName());
				memberParams.getChildList().set(SharedMetadataParameter.DIRECTION.getName(), direction.getName());
				memberParams.getChildList().set(SharedMetadataParameter.PRESENTATION_AREA.getName(), SharedMetadataParameter.PRESENTATION_AREA_Value.F4_PA_RESULT.getName());
			}
		}
		
		/// <summary>
		/// A hierarchy sort records only the presentation area and has no direction.
		/// </summary>
		private static void setSortByHierarchy(ICommand command)
		{
			IParameter commandParameter = ((IParameterList)command).set(SharedMetadataParameter.SORTING_TYPE.getName(), SharedMetadataParameter.SORT_BY_HIERARCHY.getName());
			IParameter @params = commandParameter.getChildList().set(SharedMetadataParameter.SORT_BY_HIERARCHY.getName(), (string)null);
			@params.getChildList().set(SharedMetadataParameter.PRESENTATION_AREA.getName(), SharedMetadataParameter.PRESENTATION_AREA_Value.F4_PA_RESULT.getName());
		}
		
		/// <summary>
		/// Writes the same SORT_BY_DEFAULT shape as the null-presentation branch of
		/// setSortByCharacteristicMember: a direction plus the result presentation area.
		/// </summary>
		private static void setSortBySelection(ICommand command, SharedMetadataParameter.DIRECTION_Value direction)
		{
			IParameter commandParameter = ((IParameterList)command).set(SharedMetadataParameter.SORTING_TYPE.getName(), SharedMetadataParameter.SORT_BY_DEFAULT.getName());
			IParameter @params = commandParameter.getChildList().set(SharedMetadataParameter.SORT_BY_DEFAULT.getName(), (string)null);
			@params.getChildList().set(SharedMetadataParameter.DIRECTION.getName(), direction.getName());
			@params.getChildList().set(SharedMetadataParameter.PRESENTATION_AREA.getName(), SharedMetadataParameter.PRESENTATION_AREA_Value.F4_PA_RESULT.getName());
		}
		
		/// <summary>
		/// Private, so the class, which has only static methods, cannot be instantiated.
		/// </summary>
		private TitleCellFactory()
		{
		}
		
		/// <summary>
		/// Builds the corner cell where a row title (left) meets a column title (top). Both halves
		/// are built with the twin flag, so neither grows an anchor span. A half counts only if it
		/// anchors the span that runs into the corner. Example: with title repetition, both halves
		/// anchor both spans, so a twin cell results.
		/// </summary>
		public static IPivotCell createTwinCell(IPivotTableSettings settings, ITitleState titleStateLeft, ITitleState titleStateRight)
		{
			// Both calls run before any check, so their effects on the title states, such as
			// storing a first cell, happen even when a half is dropped.
			IPivotCell leftCell = createCell(settings, titleStateLeft, Axis.ROWS, true);
			IPivotCell topCell = createCell(settings, titleStateRight, Axis.COLUMNS, true);
			// When neither half anchors, an empty title cell stands in for the corner.
			if (!leftCell.isColSpanAnchor() && !topCell.isRowSpanAnchor())
			{
				return PivotCell.createTitleCell();
			}
			if (!leftCell.isColSpanAnchor())
			{
				return topCell;
			}
			if (!topCell.isRowSpanAnchor())
			{
				return leftCell;
			}
			// When both halves anchor, the twin keeps both and joins their texts with " | ".
			// Example: texts Region and Year give "Region | Year".
			IPivotCell twinCell = PivotCell.createTwinCell();
			twinCell.setLeftCell(leftCell);
			twinCell.setRightCell(topCell);
			BiStringBuilder titleBuilder = BiStringBuilderFactory.getNextAvailable(typeof(TitleCellFactory));
			titleBuilder.append(leftCell.getText());
			titleBuilder.append(" | ");
			titleBuilder.append(topCell.getText());
			twinCell.setText(titleBuilder.resolveAndRelease());
			return twinCell;
		}
	}
}

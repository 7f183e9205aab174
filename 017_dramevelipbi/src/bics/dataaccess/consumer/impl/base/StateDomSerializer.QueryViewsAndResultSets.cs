/*
 * Writes the state of a query view and its result set into a DOM through an IDomWriter, which
 * builds the tree from paired addNode and nodeCompleted calls. serializeQueryView writes the
 * selector first, then axes, data cells, drill operations, exceptions and conditions, and can hand
 * the result set on to the result-set methods. serializeRsAxisIndices writes an axis's tuples and
 * returns the axis indices it kept. Those index arrays let serializeRsDataCells write only the
 * cells that lie on kept rows and columns. All methods share the bit flags in mode, which switch
 * parts of the output on or off and can swap the row and column axes.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.application.variableprocessor;
using dramevel.ip.bi.@base.application.variables;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.@base.service.xml;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.documents;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.blending;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor;
using ResultSet = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.@base
{
	public partial class StateDomSerializer : java.lang.Object, IStateDomSerializer
	{
		[LineNumberTable(new byte[]
		{
			161, 103, 139, 139, 112,
			107, 113, 166, 107, 209,
			107, 110, 166, 107, 111,
			166, 139, 103, 103, 103,
			143, 113, 107, 102, 113,
			107, 102, 101, 113, 107,
			102, 113, 107, 134, 113,
			107, 134, 166, 111, 107,
			118, 118, 112, 145, 107,
			126, 114, 106, 230, 61,
			232, 70, 198, 107, 107,
			110, 198, 178, 107, 107,
			126, 107, 106, 230, 61,
			232, 70, 166, 107, 107,
			126, 114, 106, 230, 61,
			232, 70, 166, 107, 107,
			126, 108, 114, 111, 230,
			60, 232, 72, 134, 107,
			107, 118, 198, 111, 104,
			108, 216, 119, 127, 0,
			103, 107, 173, 138, 114,
			127, 0, 176, 110, 120,
			178, 134
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/IQueryViewInternal;Lcom/sap/ip/bi/base/service/xml/IDomWriter;JLjava/util/Map<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>;)V")]
		public virtual void serializeQueryView(IQueryViewInternal queryView, IDomWriter domWriter, long mode, Map restrictions)
		{
			// The selector is written whether or not the state is initialized, so a view that is
			// not yet initialized still yields its selector and the document-application node.
			serializeSelector(queryView, domWriter, mode, restrictions);
			if (queryView.isStateInitialized())
			{
				// The custom text is stored as a node value, not an element, so readers get it as
				// the text of the customText node.
				if (queryView.getInfoProvider().hasCustomText())
				{
					domWriter.addNode("customText");
					domWriter.setNodeValue(queryView.getInfoProvider().getText());
					domWriter.nodeCompleted();
				}
				if (queryView.supportsDataEntry())
				{
					domWriter.addElement("IS_INPUT_ENABLED", queryView.isDataEntryEnabled());
				}
				domWriter.addNode("DRILL_DOWN_CHARACTERISTICS_SORTING");
				serializeObjectSorter(queryView.getQvCharacteristicsForDrillDownSorting(), domWriter, mode);
				domWriter.nodeCompleted();
				domWriter.addNode("VISUAL_SELECTION_STATE_FOR_RESULT_SET");
				serializeSelection(queryView.getVisualSelectionStateForResultSet(), domWriter, mode, null);
				domWriter.nodeCompleted();
				domWriter.addNode("AXES");
				IQvAxisInternal columnsAxis = queryView.getColumnsAxis();
				IQvAxisInternal rowsAxis = queryView.getRowsAxis();
				IQvAxisInternal freeAxis = queryView.getFreeAxis();
				// With bit 65536 set, each axis node carries the other axis's name while holding
				// this axis's content, and rows and columns change order in the output. Every
				// other node here keeps its normal meaning.
				if ((mode & 65536L) > 0L)
				{
					domWriter.addNode("AXIS", rowsAxis.getName());
					serializeQvAxis(columnsAxis, domWriter, mode, restrictions);
					domWriter.nodeCompleted();
					domWriter.addNode("AXIS", columnsAxis.getName());
					serializeQvAxis(rowsAxis, domWriter, mode, restrictions);
					domWriter.nodeCompleted();
				}
				else
				{
					domWriter.addNode("AXIS", rowsAxis.getName());
					serializeQvAxis(rowsAxis, domWriter, mode, restrictions);
					domWriter.nodeCompleted();
					domWriter.addNode("AXIS", columnsAxis.getName());
					serializeQvAxis(columnsAxis, domWriter, mode, restrictions);
					domWriter.nodeCompleted();
				}
				// The free axis is never swapped. The second nodeCompleted below closes the AXES
				// wrapper that was opened above.
				domWriter.addNode("AXIS", freeAxis.getName());
				serializeQvAxis(freeAxis, domWriter, mode, restrictions);
				domWriter.nodeCompleted();
				domWriter.nodeCompleted();
				// Data cell definitions are skipped only when bit 262144 is set. The presentation
				// attributes are written even when getDataCells returns null, which leaves an
				// empty DATA_CELLS node.
				if ((mode & 262144L) <= 0L)
				{
					domWriter.addNode("DATA_CELLS");
					domWriter.addNodeAttribute("signPresentation", queryView.getSignPresentation().getName());
					domWriter.addNodeAttribute("zeroPresentation", queryView.getZeroPresentation().getName());
					// The custom zero string is only written for CUSTOM_STRING, so for any other
					// zero presentation it is absent rather than empty.
					if (queryView.getZeroPresentation() == DataCell.ZeroPresentation.CUSTOM_STRING)
					{
						domWriter.addNodeAttribute("zeroPresentationCustomString", queryView.getZeroPresentationCustomString());
					}
					if (queryView.getDataCells() != null)
					{
						Iterator iterator = queryView.getDataCells().iterator();
						while (iterator.hasNext())
						{
							IQvDataCell iqvDataCell = (IQvDataCell)iterator.next();
							domWriter.addNode("DATA_CELL", iqvDataCell.getName());
							serializeQvDataCell(iqvDataCell, domWriter, mode);
							domWriter.nodeCompleted();
						}
					}
					domWriter.nodeCompleted();
				}
				if (queryView.supportsCurrencyTranslation())
				{
					domWriter.addNode("CURRENCY_TRANSLATION");
					serializeQvCurrencyTranslationSetting(queryView.getCurrencyTranslationSetting(), domWriter, mode);
					domWriter.nodeCompleted();
				}
				domWriter.addElement("RESULT_SET_SIZE_LIMIT", queryView.getResultSetSizeLimit());
				domWriter.addNode("DRILL_OPERATIONS");
				// DRILL_OPERATIONS, EXCEPTIONS and CONDITIONS nodes are always written, even when
				// their list is null. That keeps the shape of the output the same for readers.
				if (queryView.getDrillOperations() != null)
				{
					Iterator iterator2 = ((List)queryView.getDrillOperations()).iterator();
					while (iterator2.hasNext())
					{
						IQvDrillOperation iqvDrillOperation = (IQvDrillOperation)iterator2.next();
						domWriter.addNode("DRILL_OPERATION");
						serializeQvDrillOperation(iqvDrillOperation, domWriter, mode);
						domWriter.nodeCompleted();
					}
				}
				domWriter.nodeCompleted();
				domWriter.addNode("EXCEPTIONS");
				if (queryView.getExceptions() != null)
				{
					Iterator iterator3 = ((ModifiableList)queryView.getExceptions()).iterator();
					while (iterator3.hasNext())
					{
						IQvException iqvException = (IQvException)iterator3.next();
						domWriter.addNode("EXCEPTION", iqvException.getName());
						serializeQvException(iqvException, domWriter, mode);
						domWriter.nodeCompleted();
					}
				}
				domWriter.nodeCompleted();
				domWriter.addNode("CONDITIONS");
				if (queryView.getConditions() != null)
				{
					Iterator iterator4 = ((ModifiableList)queryView.getConditions()).iterator();
					while (iterator4.hasNext())
					{
						IQvCondition iqvCondition = (IQvCondition)iterator4.next();
						// Conditions that are not IQvConditionInternal are skipped without a
						// trace, because serializeQvCondition only accepts the internal type.
						if (iqvCondition is IQvConditionInternal)
						{
							domWriter.addNode("CONDITION", iqvCondition.getName());
							serializeQvCondition((IQvConditionInternal)iqvCondition, domWriter, mode);
							domWriter.nodeCompleted();
						}
					}
				}
				domWriter.nodeCompleted();
				if (queryView is IBlendedQueryView)
				{
					domWriter.addNode("BLEND_SPECIFICATION");
					domWriter.addElement("PRESERVE_MEMBERS", ((IBlendedQueryView)queryView).isPreserveMembers());
					domWriter.nodeCompleted();
				}
				// Bit 131072 embeds the result set. The cast assumes the query view also
				// implements IRsResultSetManagerSimple. The mask -1073741825 clears only bit
				// 1073741824 before passing mode on, and null restrictions mean whole axes.
				if ((mode & 131072L) > 0L)
				{
					IResultSet resultSet = ((IRsResultSetManagerSimple)queryView).getResultSet();
					if (resultSet is IResultSetBaseInt)
					{
						serializeResultSet((IResultSetBaseInt)resultSet, domWriter, mode & -1073741825L, null, null);
					}
				}
			}
			// The service is looked up through the application's session anchor. If none is found,
			// the method returns before opening the node, so no DOCUMENT_APPLICATION_ASSIGNED node
			// appears at all.
			IDocumentApplicationManagerServiceDescription serviceDescription = (IDocumentApplicationManagerServiceDescription)IDocumentApplicationManagerService.SERVICE_TYPE.createServiceDescription(queryView.getSessionAnchor());
			IDocumentApplicationManagerService documentApplicationManagerService = (IDocumentApplicationManagerService)queryView.getApplication().getShareableService(serviceDescription, ((ISessionBoundObject)queryView.getApplication()).getSessionAnchor());
			if (documentApplicationManagerService == null)
			{
				return;
			}
			domWriter.addNode("DOCUMENT_APPLICATION_ASSIGNED");
			IDocumentApplication assignedDocumentApplication = documentApplicationManagerService.getAssignedDocumentApplication(queryView);
			// When a service exists but no document application is assigned, an empty
			// DOCUMENT_APPLICATION_ASSIGNED node is still written.
			if (assignedDocumentApplication != null)
			{
				domWriter.addElement("DOCUMENT_APPLICATION_ID", assignedDocumentApplication.getName());
				if (queryView.getApplication().getServiceDescription().getPropertiesExt().containsKey("bics0.documentEnabled"))
				{
					domWriter.addElement("DOCUMENT_APPLICATION_IS_ACTIVE", "X");
				}
				IDocumentApplicationTag documentApplicationTag = assignedDocumentApplication.getDocumentApplicationTagHandler().getDocumentApplicationTag();
				// A tag whose name is empty is treated like a missing tag and writes no element.
				if (documentApplicationTag != null && !java.lang.String.instancehelper_isEmpty(documentApplicationTag.getName()))
				{
					domWriter.addElement("DOCUMENT_APPLICATION_TAG", documentApplicationTag.getName());
				}
			}
			domWriter.nodeCompleted();
		}

		[LineNumberTable(new byte[]
		{
			170, 186, 103, 98, 105,
			98, 101, 109, 109, 170,
			134, 116, 104, 227, 69,
			111, 117, 103, 101, 135,
			101, 205, 120, 120, 173,
			114, 171, 110, 219, 195,
			104, 107, 99, 170, 109,
			103, 110, 142, 125, 103,
			120, 163, 101, 131, 101,
			149, 103, 113, 139, 113,
			99, 229, 59, 236, 73,
			101, 227, 69, 135, 111,
			107, 109, 112, 98, 109,
			112, 141, 101, 173, 100,
			237, 10, 239, 123, 102,
			166, 140, 163, 107, 111
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int[] serializeRsAxisIndices(IRsAxisBase axis, IDomWriter domWriter, long mode, IRsAxisTupleElement restriction)
		{
			// Works out the inclusive index range to write and the first element position inside
			// each tuple. It writes the kept tuples and returns their axis indices in order, for
			// serializeRsDataCells to use.
			int firstIndex;
			int lastIndex;
			int elementStart;
			// With no restriction the whole axis is used. An empty axis gives lastIndex -1 and
			// count 0, so the loop never runs and an empty array comes back.
			if (restriction == null)
			{
				firstIndex = 0;
				lastIndex = axis.size() - 1;
				elementStart = 0;
			}
			else
			{
				firstIndex = restriction.getFirstTuple().getAxisIndex();
				lastIndex = restriction.getLastTuple().getAxisIndex();
				// Elements up to and including the restricting element are shared by every tuple
				// in the range, so writing starts one position past it.
				elementStart = restriction.getIndex() + 1;
			}
			int count = lastIndex - firstIndex + 1;
			int reduced = (((mode & 8L) <= 0L) ? 0 : 1);
			int[] indices = new int[count];
			int lastSlot = -1;
			Axis axisName;
			// This mirrors the axis swap in serializeQueryView, so the AXIS name written here
			// matches the swapped layout.
			if ((mode & 65536L) > 0L)
			{
				if (axis.getAxis().getAxisName() == Axis.ROWS)
				{
					axisName = Axis.COLUMNS;
				}
				else
				{
					axisName = Axis.ROWS;
				}
			}
			else
			{
				axisName = axis.getAxis().getAxisName();
			}
			int suppressTotals = (((mode & 33554432L) <= 0L) ? 0 : 1);
			int suppressExpanded = (((mode & 67108864L) <= 0L) ? 0 : 1);
			int hierarchyActive = ((!axis.getAxis().isHierarchyActive()) ? 0 : 1);
			domWriter.addNode("AXIS", axisName.getName());
			domWriter.addNode("TUPLES");
			// The size attribute is written before the loop, so it is only given when no tuple can
			// be dropped by the suppression flags. Then it equals count.
			if (suppressTotals == 0 && suppressExpanded == 0)
			{
				domWriter.addNodeAttribute("size", count.ToString());
			}
			IRsAxisTupleBase previousTuple = null;
			int maxGroupLevel = axis.getMaxGroupLevel();
			for (int index = firstIndex; index <= lastIndex; index++)
			{
				int include = 1;
				IRsAxisTupleBase tuple = axis.getTuple(index);
				// Tuples with no elements are always kept, whatever the suppression flags say.
				if (tuple.size() > 0)
				{
					// Hierarchy axes decide by the focus element: results are dropped for totals
					// suppression, and EXPANDED or DRILL_DOWN nodes are dropped for expanded
					// suppression. Flat axes instead drop tuples below the maximum group level, or
					// tuples with any EXPANDED element from elementStart on.
					if (hierarchyActive != 0)
					{
						IRsAxisTupleElement focusElement = tuple.getAxisHierarchyInfo().getFocusElement();
						Hierarchy.DrillState drillState = tuple.getAxisHierarchyInfo().getDrillState();
						if (suppressTotals != 0 && focusElement.getCharacteristicMember().getType().isResult())
						{
							include = 0;
						}
						else if (suppressExpanded != 0 && (drillState == Hierarchy.DrillState.EXPANDED || drillState == Hierarchy.DrillState.DRILL_DOWN))
						{
							include = 0;
						}
					}
					else if (suppressTotals != 0 && tuple.getGroupLevel() != maxGroupLevel)
					{
						include = 0;
					}
					else if (suppressExpanded != 0)
					{
						for (int k = elementStart; k < tuple.size(); k++)
						{
							IRsAxisTupleElement element = tuple.getElement(k);
							if (element.getDrillState() == Hierarchy.DrillState.EXPANDED)
							{
								include = 0;
								break;
							}
						}
					}
				}
				if (include != 0)
				{
					// Reduced output for more than 50 tuples writes only the first 21 and last 21
					// positions. For firstIndex 0 and lastIndex 99, indices 0–20 and 79–99 are
					// written. From index 79 on, elementStart is reset to 0, so those tuples are
					// written in full.
					if (reduced != 0 && count > 50)
					{
						if (index - firstIndex <= 20)
						{
							this.serializeRsAxisTuple(tuple, domWriter, mode, previousTuple, elementStart);
						}
						else if (lastIndex - index == 20)
						{
							elementStart = 0;
							this.serializeRsAxisTuple(tuple, domWriter, mode, previousTuple, elementStart);
						}
						else if (lastIndex - index < 20)
						{
							this.serializeRsAxisTuple(tuple, domWriter, mode, previousTuple, elementStart);
						}
					}
					else
					{
						this.serializeRsAxisTuple(tuple, domWriter, mode, previousTuple, elementStart);
					}
					// A kept tuple is recorded and becomes previousTuple even when reduced mode
					// did not write it. The returned array therefore lists every kept index, not
					// only those written.
					previousTuple = tuple;
					indices[++lastSlot] = index;
				}
			}
			domWriter.nodeCompleted();
			domWriter.nodeCompleted();
			// The array is sized for the full range, so it is trimmed when tuples were dropped.
			// For example, keeping 3 of 5 returns a 3-slot copy.
			if (lastSlot + 1 == indices.Length)
			{
				return indices;
			}
			int[] trimmed = new int[lastSlot + 1];
			System2.arraycopy(indices, 0, trimmed, 0, lastSlot + 1);
			return trimmed;
		}

		[LineNumberTable(new byte[]
		{
			169, 140, 119, 119, 107,
			147, 176, 145, 102, 104,
			101, 103, 136, 104, 39,
			171, 101, 228, 69, 145,
			102, 104, 101, 103, 136,
			104, 39, 171, 101, 228,
			72, 102, 109, 109, 143,
			134, 127, 8, 191, 11,
			103, 146, 119, 107, 110,
			110, 106, 230, 47, 47,
			239, 87, 101, 109, 109,
			146, 119, 107, 110, 110,
			106, 230, 56, 44, 239,
			79, 102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void serializeRsDataCells(IRsDataCellsInternal dataCellsInternal, IDomWriter domWriter, long mode, int[] rsAxisIndicesRows, int[] rsAxisIndicesColumns)
		{
			// Bit 268435456 drops cells whose value exception is NULL. Bit 8 limits which cells
			// are written, but only in the unswapped branch.
			int swapAxes = (((mode & 65536L) <= 0L) ? 0 : 1);
			int skipNullCells = (((mode & 268435456L) <= 0L) ? 0 : 1);
			domWriter.addNode("DATA_CELLS");
			int reduced = (((mode & 8L) <= 0L) ? 0 : 1);
			if (dataCellsInternal.getResultSet().containsDataCells())
			{
				int size = dataCellsInternal.getResultSet().getColumnsAxis().size();
				int[] columnIndices;
				// An axis of size 0 still gets one index, 0, so a result set with data cells on
				// one axis only still writes its cells.
				if (size == 0)
				{
					columnIndices = new int[1];
				}
				else if (rsAxisIndicesColumns == null)
				{
					columnIndices = new int[size];
					for (int i = 0; i < size; i++)
					{
						columnIndices[i] = i;
					}
				}
				else
				{
					columnIndices = rsAxisIndicesColumns;
				}
				size = dataCellsInternal.getResultSet().getRowsAxis().size();
				int[] rowIndices;
				if (size == 0)
				{
					rowIndices = new int[1];
				}
				else if (rsAxisIndicesRows == null)
				{
					rowIndices = new int[size];
					for (int j = 0; j < size; j++)
					{
						rowIndices[j] = j;
					}
				}
				else
				{
					rowIndices = rsAxisIndicesRows;
				}

				int outer;
				int outerCount;
				int inner;
				int innerCount;
				int include;
				IRsDataCell dataCell;
				if (swapAxes == 0)
				{
					outer = 0;
					outerCount = rowIndices.Length;
					while (outer < outerCount)
					{
						inner = 0;
						innerCount = columnIndices.Length;
						while (inner < innerCount)
						{
							int initial;
							if (reduced != 0)
							{
								initial = 0;
							}
							else
							{
								initial = 1;
							}
							include = initial;
							if (reduced != 0)
							{
								int rowIncluded;
								// Reduced mode keeps positions 0–20 and the trailing positions
								// where count minus position is below 20. For 100 rows that means
								// 0–20 and 81–99. A cell is written only if both its row and its
								// column position are kept.
								if (outerCount > 50 && outer > 20 && outerCount - outer >= 20)
								{
									rowIncluded = 0;
								}
								else
								{
									rowIncluded = 1;
								}
								include = rowIncluded;
								int previous = include;
								int columnIncluded;
								if (innerCount > 50 && inner > 20 && innerCount - inner >= 20)
								{
									columnIncluded = 0;
								}
								else
								{
									columnIncluded = 1;
								}
								include = previous & columnIncluded;
							}
							if (include != 0)
							{
								// getDataCell takes the column index first. The column and row
								// attributes give positions within the index arrays, not axis
								// indices, so they line up with the filtered tuples that were
								// written.
								dataCell = dataCellsInternal.getDataCell(columnIndices[inner], rowIndices[outer]);
								if (skipNullCells == 0 || dataCell.getValueException() != ResultSet.ValueException.NULL)
								{
									domWriter.addNode("DATA_CELL");
									domWriter.addNodeAttribute("column", inner);
									domWriter.addNodeAttribute("row", outer);
									serializeRsDataCell(dataCell, domWriter, mode);
									domWriter.nodeCompleted();
								}
							}
							inner++;
						}
						outer++;
					}
				}
				else
				{
					// In swapped mode, columns form the outer loop and rows the inner one. The row
					// position is written as "column" and the column position as "row", matching
					// the swapped axes. No reduced filtering happens here.
					outer = 0;
					outerCount = columnIndices.Length;
					while (outer < outerCount)
					{
						inner = 0;
						innerCount = rowIndices.Length;
						while (inner < innerCount)
						{
							dataCell = dataCellsInternal.getDataCell(columnIndices[outer], rowIndices[inner]);
							if (skipNullCells == 0 || dataCell.getValueException() != ResultSet.ValueException.NULL)
							{
								domWriter.addNode("DATA_CELL");
								domWriter.addNodeAttribute("column", inner);
								domWriter.addNodeAttribute("row", outer);
								serializeRsDataCell(dataCell, domWriter, mode);
								domWriter.nodeCompleted();
							}
							inner++;
						}
						outer++;
					}
				}
			}
			domWriter.nodeCompleted();
		}
		[LineNumberTable(new byte[]
		{
			170, 48, 130, 111, 171,
			104, 195, 139, 135, 107,
			209, 143, 135, 107, 182,
			108, 178, 107, 107, 112,
			101, 246, 70, 111, 105,
			107, 144, 106, 230, 58,
			233, 73, 102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void serializeRsAxisTuple(IRsAxisTuple tuple, IDomWriter domWriter, long mode, IRsAxisTuple previousTuple, int restrictionStart)
		{
			// When bit 134217728 is set, elements that equal those of the previous written tuple
			// are left out: equalsUpToIndex gives the last equal position and writing starts after
			// it. The start never falls below restrictionStart.
			int start = 0;
			if ((mode & 134217728L) > 0L)
			{
				start = tuple.equalsUpToIndex(previousTuple) + 1;
			}
			if (start < restrictionStart)
			{
				start = restrictionStart;
			}
			domWriter.addNode("TUPLE");
			QvException.AlertLevel maxAlertLevel = tuple.getMaxAlertLevel();
			// The alert level is only written when it is above NORMAL, so a missing ALERT_LEVEL
			// means normal.
			if (maxAlertLevel != QvException.AlertLevel.NORMAL)
			{
				domWriter.addElement("ALERT_LEVEL", maxAlertLevel.getName());
			}
			if ((mode & 536870912L) > 0L)
			{
				// Bit 536870912 adds details shared by all cells of the tuple. A negative scaling
				// factor means there is none to write.
				IRsAxisTupleDataCellDetails dataCellDetails = tuple.getDataCellDetails();
				if (dataCellDetails.getUniformValueType() != null)
				{
					domWriter.addElement("DATA_CELL_VALUE_TYPE", dataCellDetails.getUniformValueType().getName());
				}
				if (dataCellDetails.getUniformScalingFactor() >= 0)
				{
					domWriter.addElement("SCALING_FACTOR", dataCellDetails.getUniformScalingFactor());
				}
				if (dataCellDetails.hasUniformCurrencyUnit())
				{
					// A currency unit that is uniform but null is written as an empty
					// CURRENCY_UNIT_VALUE. That differs from a non-uniform unit, which writes no
					// element.
					if (dataCellDetails.getUniformCurrencyUnit() == null)
					{
						domWriter.addElement("CURRENCY_UNIT_VALUE", "");
					}
					else
					{
						domWriter.addElement("CURRENCY_UNIT_VALUE", dataCellDetails.getUniformCurrencyUnit().getFormatted());
					}
				}
			}
			int i = start;
			int count = tuple.size();
			while (i < count)
			{
				IRsAxisTupleElement element = tuple.getElement(i);
				domWriter.addNode("ELEMENT");
				// The index is relative to the restriction. With restrictionStart 2 and start 3,
				// the first ELEMENT gets index 1, and an unrestricted tuple starts at 0.
				domWriter.addNodeAttribute("index", i - restrictionStart);
				serializeRsAxisTupleElement(element, domWriter, mode);
				domWriter.nodeCompleted();
				i++;
			}
			domWriter.nodeCompleted();
		}
		
		
		[LineNumberTable(new byte[]
		{
			168, 243, 104, 120, 108,
			118, 107, 150, 107, 177,
			103, 107, 103, 107, 112,
			101, 145, 112, 104, 108,
			144, 114, 123, 104, 108,
			107, 127, 2, 45, 169,
			102, 101, 146, 112, 104,
			127, 14, 112, 104, 105,
			103, 113, 107, 101, 107,
			107, 107, 102, 198, 102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void serializeVariable(IVariable variable, IDomWriter domWriter, long mode)
		{
			// The variable's name is used as the node key when isVariableNameRequired says so,
			// otherwise its technical name.
			string name;
			if (isVariableNameRequired(variable))
			{
				name = variable.getName();
			}
			else
			{
				name = variable.getTechnicalName();
			}
			domWriter.addNode("VARIABLE", name);
			domWriter.addNodeAttribute("type", variable.getVariableType().getName());
			if (variable is IProcessorVariable)
			{
				domWriter.addNodeAttribute("isStateVariable", ((IProcessorVariable)variable).isStateVariable());
			}
			// Bit 4 adds the display text of the variable.
			if ((mode & 4L) > 0L)
			{
				domWriter.addNodeAttribute("text", variable.getText());
			}
			VariableType variableType = variable.getVariableType();
			if (variableType == VariableType.DOUBLE)
			{
				IDoubleVariable doubleVariable = (IDoubleVariable)variable;
				// A null numeric value is written as the string "NULL" in the value attribute, so
				// readers must check for that before parsing a number.
				if (doubleVariable.hasNullValue())
				{
					domWriter.addNodeAttribute("value", "NULL");
				}
				else
				{
					domWriter.addNodeAttribute("value", doubleVariable.getValue());
				}
			}
			else if (variableType == VariableType.INTEGER)
			{
				IIntegerVariable integerVariable = (IIntegerVariable)variable;
				if (integerVariable.hasNullValue())
				{
					domWriter.addNodeAttribute("value", "NULL");
				}
				else
				{
					domWriter.addNodeAttribute("value", integerVariable.getValue());
				}
			}
			else if (variableType == VariableType.TEXT || variableType == VariableType.PASSWORD)
			{
				ITextVariable textVariable = (ITextVariable)variable;
				// Multi-value text variables write a VALUES node with one VALUE element per entry
				// instead of a value attribute. PASSWORD variables go through the same path as
				// TEXT.
				if (textVariable.supportsMultipleValues())
				{
					domWriter.addNode("VALUES");
					Iterator iterator = ((List)textVariable.getValues()).iterator();
					while (iterator.hasNext())
					{
						string value = (string)iterator.next();
						domWriter.addElement("VALUE", value);
					}
					domWriter.nodeCompleted();
				}
				else
				{
					domWriter.addNodeAttribute("value", textVariable.getValue());
				}
			}
			else if (variableType == VariableType.OBJECT)
			{
				IObjectVariable objectVariable = (IObjectVariable)variable;
				// An object variable with no object gets an empty value attribute.
				domWriter.addNodeAttribute("value", (objectVariable.getObject() != null) ? objectVariable.getObject().getName() : "");
			}
			else if (variableType == Variable.Type.INFO_OBJECT_MEMBER)
			{
				ICharacteristicMemberVariable characteristicMemberVariable = (ICharacteristicMemberVariable)variable;
				IComponent selection = characteristicMemberVariable.getSelection();
				if (selection != null)
				{
					// A characteristic selection writes its own node. Any other component is
					// wrapped in SELECTIONS and SELECTION nodes so the nesting matches. A null
					// selection writes no value at all.
					if (selection.getType() == Selection.ComponentType.CHARACTERISTIC_SELECTION)
					{
						serializeSelectionComponent(selection, domWriter, mode, null);
					}
					else
					{
						domWriter.addNode("SELECTIONS");
						domWriter.addNode("SELECTION");
						serializeSelectionComponent(selection, domWriter, mode, null);
						domWriter.nodeCompleted();
						domWriter.nodeCompleted();
					}
				}
			}
			// Variable types that match no branch get only the name, type, and optional attribute
			// and text.
			domWriter.nodeCompleted();
		}

		[LineNumberTable(new byte[]
		{
			166, 210, 107, 118, 118,
			119, 102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void serializeLiteralMember(ILiteralMember literalMember, IDomWriter domWriter, long mode)
		{
			// The value is read in the member's own presentation, so PRESENTATION and VALUE always
			// agree. The cast assumes every literal member is also an IInfoObjectMember.
			domWriter.addNode("MEMBER");
			domWriter.addNodeAttribute("type", literalMember.getType().getName());
			domWriter.addElement("PRESENTATION", literalMember.getPresentation().getName());
			domWriter.addElement("VALUE", ((IInfoObjectMember)literalMember).getValue(literalMember.getPresentation()));
			domWriter.nodeCompleted();
		}

		[LineNumberTable(new byte[]
		{
			166, 204, 113, 118, 102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void serializeMembersExit(IMembersExit membersExit, IDomWriter domWriter, long mode)
		{
			// A members exit writes only its name and type. The mode argument is not used.
			domWriter.addNode("MEMBER", membersExit.getName());
			domWriter.addNodeAttribute("type", membersExit.getType().getName());
			domWriter.nodeCompleted();
		}
	}
}

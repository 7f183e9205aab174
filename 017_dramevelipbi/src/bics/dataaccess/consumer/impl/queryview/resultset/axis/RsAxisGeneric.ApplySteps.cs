/*
 * Reorders and prunes the tuples of one result-set axis: it orders them by each characteristic's
 * active sorting, drops members outside a visual selection, condenses hierarchy nodes, suppresses
 * zero rows and inserts tuples returned for a drill. The steps read the axis definition in qvAxis
 * and the owning resultSet with its query view. The costlier steps run inside profiling events
 * from m_statisticManager, each started and ended as a pair. Data-entry tuples are kept in a
 * separate list, and each change to that list made here notifies the module manager that the
 * planning line count changed.
 */
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.statistic;
using dramevel.ip.bi.@base.service.session;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis
{
	public abstract partial class RsAxisGeneric : Object, IRsAxisCommon, IRsAxisBase, IRsAxis, IRsContext, IQvContext, IContext, IRsDataEntry, IDestructible, ISessionBoundObject
	{
		/// <exception cref="Throwable"/>
		public void sortTuples(bool forceConsumerSorting)
		{
			int tuplesCount = this.getTuplesCount();
			// With zero or one tuple no order can change, so no profiling event is opened.
			if (tuplesCount <= 1)
				return;
			IStatisticEvent statisticEvent = m_statisticManager.startProfilingEvent(new StringBuilder("Sort tuples:").append(this.qvAxis.getAxisName().getName()).ToString());
			// sortings is indexed by characteristic position; sortingCount starts at the number of
			// characteristics and is trimmed below.
			int sortingCount = this.qvAxis.countCharacteristics();
			IQvSortingInternal[] sortings = new IQvSortingInternal[sortingCount];
			bool sortingFound = false;
			List skippedSortings = new ArrayList();
			// Walks from the last characteristic backwards so that trailing characteristics
			// without a sorting can be dropped from sortingCount before any sorting is found.
			for (int index = sortingCount - 1; index >= 0; index--)
			{
				IQvCharacteristicInternal characteristic = (IQvCharacteristicInternal)this.qvAxis.getCharacteristics().get(index);
				object sorting;
				if (characteristic.isHierarchyAssigned() && ((IQvCharacteristic)characteristic).getHierarchy().isActive())
				{
					sorting = characteristic.getHierarchyBase().getResultSetSortingBase();
					IQvHierarchySortingInternal hierarchySorting = (IQvHierarchySortingInternal)sorting;
					// A hierarchy sorting by data cell value, without a break hierarchy and not on
					// the last characteristic, is skipped and reported as an INFO message when the
					// next characteristic is not a structure and has hidden results or no result
					// aggregation modes.
					if (!((IQvCharacteristic)characteristic).getHierarchy().hasBreakHierarchyForResultSetAccess() && (object)hierarchySorting.getType() == (object)Sorting.Type.DATA_CELL_VALUE && index < sortingCount - 1)
					{
						IQvCharacteristic nextCharacteristic = (IQvCharacteristic)this.qvAxis.getCharacteristics().get(index + 1);
						if (nextCharacteristic != null && !nextCharacteristic.isStructure() && ((object)nextCharacteristic.getResultVisibility() == (object)Visibility.HIDDEN || nextCharacteristic.getResultAggregationModes().isEmpty()))
						{
							skippedSortings.add(hierarchySorting);
							IMessage message = this.getQueryView().getMessageManagerBase().createMessage(Level.INFO, ikvm.runtime.Util.getClassFromTypeHandle(typeof(Localization).TypeHandle), "sort_by_data_cell_not_applicable", new object[]
							{
								characteristic.getName()
							});
							this.getQueryView().getMessageManagerBase().addMessage(message);
						}
					}
				}
				else
				{
					sorting = characteristic.getResultSetSortingBase();
				}
				// Unless consumer sorting is forced, a sorting that does not require consumer-side
				// sorting is discarded and treated as absent.
				if (sorting != null && !forceConsumerSorting)
				{
					if (!((IQvSortingInternal)sorting).isConsumerSortingRequired(true))
						sorting = null;
				}
				// The skipped check catches a hierarchy sorting that was added to skippedSortings
				// in this same iteration.
				if (sorting != null && !skippedSortings.contains(sorting))
				{
					((IQvSortingInternal)sorting).prepareForTupleElementSorting(this.resultSet, this.qvAxis.getAxisName(), index);
					sortings[index] = (IQvSortingInternal)sorting;
					sortingFound = true;
				}
				else if (!sortingFound)
				{
					// Only trailing gaps shrink the count; a gap below a found sorting leaves a
					// null slot in the array. Example: with three characteristics where only index
					// 0 has a sorting, indices 2 and 1 each decrement, so performSorting receives
					// a count of 1.
					sortingCount--;
				}
			}
			// When no usable sorting exists the count reaches 0 and the tuples keep their order.
			if (sortingCount > 0)
				this.performSorting(sortingCount, sortings);
			m_statisticManager.endEvent(statisticEvent);
		}

		/// <exception cref="Throwable"/>
		public void applyVisualSelectionState()
		{
			// Characteristics with a null or empty visual selection state leave the tuples
			// untouched.
			IRestrictedModifiableListBase characteristics = this.qvAxis.getCharacteristics();
			Iterator iterator = characteristics.iterator();
			while (iterator.hasNext())
			{
				IQvCharacteristic characteristic = (IQvCharacteristic)iterator.next();
				IComponentList visualSelectionStateForResultSet = characteristic.getVisualSelectionStateForResultSet();
				if (visualSelectionStateForResultSet != null && visualSelectionStateForResultSet.getComponents().size() != 0)
				{
					// Walks backward one element at a time. After reading this characteristic's
					// element, index jumps to just before the element's first tuple, so an element
					// spanning tuples 5 to 8 is checked once, at 8, and tuple 4 is next. Removing
					// the element only affects tuples from its first tuple onward, so the lower
					// indices still to visit stay valid.
					int index = this.size() - 1;
					while (index >= 0)
					{
						RsAxisTupleBase tuple = this.getTuple(index);
						RsAxisTupleElement rsAxisTupleElement = (RsAxisTupleElement)((IRsAxisTuple)tuple).getElement(characteristic);
						index = rsAxisTupleElement.getFirstTuple().getAxisIndex() - 1;
						// Members whose type is a result type are kept even when they are outside
						// the selection.
						if (!((IComponent)visualSelectionStateForResultSet).containsMember((IInfoObjectMember)rsAxisTupleElement.getCharacteristicMember(), true) && !rsAxisTupleElement.getCharacteristicMember().getType().isResult())
						{
							rsAxisTupleElement.removeFromAxis(false);
						}
					}
				}
			}
		}

		/// <exception cref="Throwable"/>
		public void applyResultVisibility()
		{
			// Same as requesting ResultVisibilityMode.ALL.
			this.applyResultVisibility(RsAxisGeneric.ResultVisibilityMode.ALL);
		}

		/// <exception cref="Throwable"/>
		public void applyHierarchyOnStartList()
		{
			// Does nothing, and records no profiling event, when the axis has no active hierarchy.
			if (!this.qvAxis.isHierarchyActive())
				return;
			IStatisticEvent statisticEvent = m_statisticManager.startProfilingEvent("AxisHierarchy");
			Iterator roots = this.getRoots();
			while (roots.hasNext())
			{
				RsAxisTupleElement tupleElement = (RsAxisTupleElement)roots.next();
				this.applyHierarchyOnTupleElement(tupleElement);
			}
			m_statisticManager.endEvent(statisticEvent);
		}

		/// <exception cref="Throwable"/>
		public void applyNodeCondensation()
		{
			// Skipped while this axis or the other axis is in process, when this axis has no
			// tuples, or when data entry is enabled for the query view.
			if (((RsAxisGeneric)this.getOtherRsAxis()).inProcess || this.inProcess)
				return;
			if (this.size() == 0)
				return;
			if (this.resultSet.getQueryView().isDataEntryEnabled())
				return;
			int lastCondensedIndex = -1;
			IRestrictedModifiableListBase characteristics = this.getAxis().getCharacteristics();
			bool[] condensedCharacteristics = new bool[characteristics.size()];
			int index = 0;
			int characteristicsCount = this.getAxis().countCharacteristics();
			while (index < characteristicsCount)
			{
				IQvCharacteristic characteristic = (IQvCharacteristic)characteristics.get(index);
				if (characteristic.isHierarchyAssigned())
				{
					IQvHierarchy hierarchy = characteristic.getHierarchy();
					// A characteristic is marked when its active hierarchy has hidden levels or
					// hidden node types, or has node condensation switched on with no break
					// hierarchy for result-set access and no symmetric drill mode on the axis.
					if (hierarchy.isActive() && ((!hierarchy.hasBreakHierarchyForResultSetAccess() && hierarchy.getNodeCondensation() && !this.qvAxis.hasSymmetricDrillMode()) || hierarchy.hasHiddenLevels() || hierarchy.hasHiddenNodeTypes()))
					{
						// lastCondensedIndex ends as the highest marked position and is passed
						// with the flags to the per-root overload; it stays -1 when nothing is
						// marked.
						lastCondensedIndex = index;
						condensedCharacteristics[index] = true;
					}
				}
				index++;
			}
			if (lastCondensedIndex < 0)
				return;
			List rootsList = this.getRootsList();
			Iterator iterator = rootsList.iterator();
			while (iterator.hasNext())
			{
				IRsAxisTupleElement parent = (IRsAxisTupleElement)iterator.next();
				this.applyNodeCondensation(parent, condensedCharacteristics, lastCondensedIndex);
				// Stops after the current root once the result set reports its size limit
				// exceeded, leaving the later roots unprocessed.
				if ((object)this.getResultSet().getState() == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.SIZE_LIMIT_EXCEEDED)
				{
					return;
				}
			}
		}

		/// <exception cref="Throwable"/>
		public void applyZeroSuppression()
		{
			if (!this.resultSet.containsDataCells())
				return;
			// The action is recorded before the mode check. It is therefore set even when zero
			// suppression is inactive, but not when the result set has no data cells.
			this.tupleManipulationAction = RsAxisGenericTupleManipulationAction.zeroSuppression;
			if (!this.qvAxis.getZeroTupleSuppressionMode().isActive())
				return;
			if (this.resultSet.containsDataCells())
			{
				IStatisticEvent statisticEvent = m_statisticManager.startProfilingEvent("ZeroSuppression");
				IQvStructure groupStructure = null;
				IQvStructure secondGroupStructure = null;
				// remainingCount ends as the number of characteristics that are not grouped
				// structures; groupStructure takes the first grouped structure and
				// secondGroupStructure the last later one.
				int remainingCount = this.qvAxis.getCharacteristics().size();
				IRestrictedModifiableListBase characteristics = this.qvAxis.getCharacteristics();
				bool skipStructureGroupsUnihier = this.getQueryView().getProperties().getBooleanValue(IRsAxisCommon.SKIP_STRUCT_GROUPS_UNIHIER, false);
				Iterator iterator = characteristics.iterator();
				while (iterator.hasNext())
				{
					IQvCharacteristic characteristic = (IQvCharacteristic)iterator.next();
					if (characteristic.isStructure())
					{
						IQvStructure structure = (IQvStructure)characteristic;
						bool hasGroups = structure.hasGroupsTuplesForZeroSuppression();
						// With the SKIP_STRUCT_GROUPS_UNIHIER property set, a structure whose axis
						// has an active hierarchy is not treated as grouped.
						if (skipStructureGroupsUnihier && structure.getAxis() != null && structure.getAxis().isHierarchyActive())
							hasGroups = false;
						// A structure counts as grouped only if it has group tuples and its
						// selection is not both a single-member selection and an
						// only-single-members selection.
						if (hasGroups && (!((IComponent)structure.getSelectionState()).isSingleMemberSelection() || !((IComponent)structure.getSelectionState()).isOnlySingleMembersSelection(false)))
						{
							remainingCount--;
							if (groupStructure == null)
							{
								groupStructure = structure;
							}
							else
							{
								secondGroupStructure = structure;
							}
						}
					}
				}
				// When every characteristic is a grouped structure, nothing is suppressed.
				if (remainingCount == 0)
				{
					m_statisticManager.endEvent(statisticEvent);
					return;
				}
				int tupleCount = this.size();
				// tupleStates holds one entry per tuple. Once zeroSuppressionRecursiveCheck fills
				// it, a positive value marks a tuple for removal, and zero or a negative value
				// keeps it.
				int[] tupleStates = new int[tupleCount];
				this.zeroSuppressionRecursiveCheck(null, tupleStates);
				if (groupStructure != null || secondGroupStructure != null)
				{
					IStatisticEvent groupingEvent = m_statisticManager.startProfilingEvent("ZeroSuppressionGrouping");
					if (groupStructure == null)
					{
						throw new UnsupportedOperationException();
					}
					int groupIndex = groupStructure.getIndex();
					int secondGroupIndex = -1;
					if (secondGroupStructure != null)
					{
						secondGroupIndex = secondGroupStructure.getIndex();
					}
					int characteristicsCount = this.qvAxis.countCharacteristics();
					List groupTuples = new ArrayList();
					bool[] handled = new bool[tupleCount];
					// Each zero tuple is grouped with the other tuples in its parent range that
					// agree on every characteristic after the group structure, except the second
					// group structure. The tuple stays removable only if every tuple in its group
					// is zero as well.
					for (int tupleIndex = 0; tupleIndex < tupleCount; tupleIndex++)
					{
						if (tupleStates[tupleIndex] > 0 && !handled[tupleIndex])
						{
							RsAxisTupleBase tuple = this.getTuple(tupleIndex);
							groupTuples.clear();
							groupTuples.add(tuple);
							int current;
							int last;
							// The range is the tuples under the element just before the group
							// structure, or the whole axis when the group structure comes first.
							if (groupIndex > 0)
							{
								IRsAxisTupleElement groupParent = ((IRsAxisTuple)tuple).getElement(groupIndex - 1);
								current = groupParent.getFirstTuple().getAxisIndex();
								last = groupParent.getLastTuple().getAxisIndex();
							}
							else
							{
								current = 0;
								last = tupleCount - 1;
							}
							bool keepGroup = true;
							bool matches;
							// Scans current from the start of the range to its end, looking for
							// tuples that match the chosen tuple.
							for (matches = false; current >= 0 && current <= last && !matches; current++, matches = false)
							{
								for (int characteristicIndex = groupIndex; characteristicIndex < characteristicsCount && current <= last; characteristicIndex++)
								{
									matches = false;
									if (characteristicIndex == groupIndex || characteristicIndex == secondGroupIndex)
									{
										matches = true;
									}
									else
									{
										IQvCharacteristicMember characteristicMember = ((IRsAxisTuple)tuple).getElement(characteristicIndex).getCharacteristicMember();
										do
										{
											// Candidates are skipped a whole element at a time, by
											// jumping past the candidate's last tuple, until one
											// carries the same member object.
											RsAxisTupleElementBase candidate = this.getTuple(current).getElement(characteristicIndex);
											if ((object)((IRsAxisTupleElement)candidate).getCharacteristicMember() == (object)characteristicMember)
											{
												matches = true;
												break;
											}
											current = ((IRsAxisTupleElement)candidate).getLastTuple().getAxisIndex() + 1;
										}
										while (current <= last);
									}
									if (matches)
									{
										// The found tuple must also match on every characteristic
										// between the group structure and this one. If it does
										// not, the search restarts at the characteristic after the
										// group structure, with current left where it is.
										for (int checkIndex = groupIndex + 1; matches && checkIndex < characteristicIndex; checkIndex++)
										{
											if (checkIndex != secondGroupIndex)
											{
												matches = (object)this.getTuple(current).getElement(checkIndex).getCharacteristicMember() == (object)((IRsAxisTuple)tuple).getElement(checkIndex).getCharacteristicMember();
											}
										}
										if (!matches)
										{
											characteristicIndex = groupIndex;
										}
									}
								}
								// A matching tuple other than the chosen one joins the group if it
								// is zero; a nonzero match means the group must be kept.
								if (current <= last && current != tupleIndex && matches)
								{
									if (tupleStates[current] > 0)
									{
										groupTuples.add(this.getTuple(current));
									}
									else
									{
										keepGroup = false;
									}
								}
							}
							Iterator groupIterator = groupTuples.iterator();
							while (groupIterator.hasNext())
							{
								IRsAxisTuple groupTuple = (IRsAxisTuple)groupIterator.next();
								// A fully zero group is marked handled, so none of its tuples
								// starts another group.
								if (keepGroup)
								{
									handled[groupTuple.getAxisIndex()] = true;
								}
								else
								{
									// In a group kept because of a nonzero member, each zero tuple
									// is set to -1 and so kept. Along each of its elements and
									// their parent chains, any element spanning a single tuple
									// also has that tuple kept, and a chain stops at a tuple that
									// is already kept.
									current = groupTuple.getAxisIndex();
									if (tupleStates[current] > 0)
									{
										tupleStates[current] = -1;
										for (int elementIndex = groupTuple.size() - 1; elementIndex >= 0; elementIndex--)
										{
											for (IRsAxisTupleElement rsAxisTupleElement = groupTuple.getElement(elementIndex); rsAxisTupleElement != null; rsAxisTupleElement = rsAxisTupleElement.getParent())
											{
												if ((object)rsAxisTupleElement.getFirstTuple() == (object)rsAxisTupleElement.getLastTuple())
												{
													current = rsAxisTupleElement.getFirstTuple().getAxisIndex();
													if (tupleStates[current] <= 0)
														break;
													tupleStates[current] = -1;
												}
											}
										}
									}
								}
							}
						}
					}
					m_statisticManager.endEvent(groupingEvent);
				}
				int rangeStart = -1;
				int rangeEnd = -1;
				// Scans backwards collecting runs of consecutive positive tuples and removes each
				// run as one range, so indices not yet visited don't shift. Example: states [1, 1,
				// -1, 0, 1] remove tuple 4 first, then tuples 0 to 1.
				for (int index = tupleCount - 1; index >= 0; index--)
				{
					if (tupleStates[index] > 0)
					{
						if (rangeStart < 0)
						{
							rangeEnd = index;
						}
						rangeStart = index;
					}
					else if (rangeStart >= 0)
					{
						this.removeTuples(rangeStart, rangeEnd);
						this.m_hasRemovedTuplesByZeroSuppression = true;
						rangeStart = -1;
					}
				}
				// A run that reaches index 0 is removed after the loop.
				if (rangeStart >= 0)
				{
					this.removeTuples(rangeStart, rangeEnd);
					this.m_hasRemovedTuplesByZeroSuppression = true;
				}
				m_statisticManager.endEvent(statisticEvent);
				return;
			}
			this.setLocked(false);
			this.clean();
			this.setLocked(true);
		}

		/// <exception cref="Throwable"/>
		public List addDrillTuples(Hierarchy.DrillState drillState, RsAxisTupleElement drillElement, List providerTuples)
		{
			// A null or empty provider list yields a new empty list without touching the axis.
			if (providerTuples != null && providerTuples.size() != 0)
			{
				// Capacity for all provider tuples is reserved up front.
				this.ensureAdditionalCapacity(providerTuples.size());
				// Under symmetric drill mode, when the drilled element is not on the first
				// characteristic, the provider tuples are split into blocks that share the same
				// elements at positions 0 to lastParentIndex. Each block is added by its own call.
				if (drillElement.getIndex() > 0 && this.qvAxis.hasSymmetricDrillMode())
				{
					int lastParentIndex = drillElement.getIndex() - 1;
					ArrayList list = new ArrayList(providerTuples.size());
					int blockEnd = providerTuples.size() - 1;
					IProviderRsAxisTuple providerRsAxisTuple = (IProviderRsAxisTuple)providerTuples.get(blockEnd);
					List blockElements = providerRsAxisTuple.getElements();
					int changed = 0;
					// Walks backward, comparing each tuple with the last tuple of the current
					// block; the inner loop stops at the first parent position that differs.
					for (int j = blockEnd - 1; j >= 0; j += -1)
					{
						IProviderRsAxisTuple providerRsAxisTuple2 = (IProviderRsAxisTuple)providerTuples.get(j);
						List elements = providerRsAxisTuple2.getElements();
						for (int k = 0; changed == 0 && k <= lastParentIndex; k++)
						{
							IProviderRsAxisTupleElement providerRsAxisTupleElement = (IProviderRsAxisTupleElement)blockElements.get(k);
							IProviderRsAxisTupleElement providerRsAxisTupleElement2 = (IProviderRsAxisTupleElement)elements.get(k);
							// Identical element objects count as equal. Otherwise the members must
							// be equal, and when tuple j's element supports hierarchy, the block's
							// element must support it too and have the same display level.
							if ((object)providerRsAxisTupleElement != (object)providerRsAxisTupleElement2)
							{
								int difference;
								if (providerRsAxisTupleElement2.getCharacteristicMember().Equals(providerRsAxisTupleElement.getCharacteristicMember()))
								{
									difference = 0;
								}
								else
									difference = 1;
								changed = difference;
								if (changed == 0 && providerRsAxisTupleElement2 is IProviderRsAxisTupleElementHierarchySupport)
								{
									if (!(providerRsAxisTupleElement is IProviderRsAxisTupleElementHierarchySupport))
									{
										changed = 1;
									}
									else
										changed = ((IProviderRsAxisTupleElementHierarchySupport)providerRsAxisTupleElement).getDisplayLevel() == ((IProviderRsAxisTupleElementHierarchySupport)providerRsAxisTupleElement2).getDisplayLevel() ? 0 : 1;
								}
							}
						}
						// Example: five tuples whose parents read A, A, B, B, B. At j = 1 the
						// parent changes, so tuples 2 to 4 are added and the block becomes 0 to 1,
						// which is added after the loop. Results for the later block come first in
						// the returned list.
						if (changed != 0)
						{
							list.addAll(this.addDrillTuplesForElement(drillState, drillElement, providerTuples, j + 1, blockEnd));
							blockElements = elements;
							blockEnd = j;
							changed = 0;
						}
					}
					list.addAll(this.addDrillTuplesForElement(drillState, drillElement, providerTuples, 0, blockEnd));
					return list;
				}
				// Otherwise all provider tuples are added in one call.
				return this.addDrillTuplesForElement(drillState, drillElement, providerTuples);
			}
			return new ArrayList(0);
		}

		/// <exception cref="Throwable"/>
		public void addDataEntryTuple(IRsAxisTuple tuple)
		{
			RsAxisTupleBase item = (RsAxisTupleBase)tuple;
			this.getDataEntryTuples().add(item);
			// Each added tuple triggers a planning line count notification.
			this.getQueryView().getModuleManager().notifyPlanningLineCountChanged();
		}

		/// <exception cref="Throwable"/>
		public int getDataEntryTuplesCount()
		{
			// Returns 0 when data entry is disabled or when no data-entry tuple list has been
			// created.
			if (!this.isDataEntryEnabled() || this.m_dataEntryTuples == null)
				return 0;
			return this.m_dataEntryTuples.size();
		}

		/// <exception cref="Throwable"/>
		public virtual IRsAxisTuple removeDataEntryTuple(int index)
		{
			// Calling this with data entry disabled throws UnsupportedOperationException.
			if (!this.isDataEntryEnabled())
				throw new UnsupportedOperationException();
			// Returns null, without sending a notification, when the list was never created.
			if (this.m_dataEntryTuples == null)
				return null;
			RsAxisTupleBase rsAxisTupleBase = (RsAxisTupleBase)this.m_dataEntryTuples.remove(index);
			this.getQueryView().getModuleManager().notifyPlanningLineCountChanged();
			return rsAxisTupleBase;
		}

		/// <exception cref="Throwable"/>
		public virtual void removeAllDataEntryTuples()
		{
			// Like removeDataEntryTuple, throws when data entry is disabled.
			if (!this.isDataEntryEnabled())
				throw new UnsupportedOperationException();
			if (this.m_dataEntryTuples != null)
				this.m_dataEntryTuples.clear();
			// The notification is sent even when there was no list to clear.
			this.getQueryView().getModuleManager().notifyPlanningLineCountChanged();
		}
	}
}

using System;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis
{
	using Alignment = dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment;
	using Axis = dramevel.ip.bi.bics.dataaccess.@base.constants.Axis;
	using Hierarchy = dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy;
	using ValueException = dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException;
	using IRsDataCellInternal = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.datacells.IRsDataCellInternal;
	using RsAxisTuple = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTuple;
	using RsAxisTupleBase = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase;
	using RsAxisTupleDataEntry = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleDataEntry;
	using RsAxisTupleElement = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.RsAxisTupleElement;
	using RsAxisTupleElementBase = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.RsAxisTupleElementBase;
	using IRsAxisTuple = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple;
	using IRsAxisTupleElement = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement;
	using IQvCharacteristic = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristic;
	using IProviderRsAxisTuple = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTuple;
	using IProviderRsAxisTupleElement = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTupleElement;
	using IRsAxisTupleElementParentChildDetection = dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements.IRsAxisTupleElementParentChildDetection;
	using ArrayList = java.util.ArrayList;
	using Iterator = java.util.Iterator;
	using List = java.util.List;
	using Integer = java.lang.Integer;
	using UnsupportedOperationException = java.lang.UnsupportedOperationException;
	using ApplicationProgramErrorException = dramevel.ip.bi.@base.application.exceptions.ApplicationProgramErrorException;
	using IModifiableList = dramevel.ip.bi.@base.application.@base.IModifiableList;

	/// <summary>
	/// Generic implementation of a result set axis. This class contains the
	/// basic functionality to access the result set axis. This includes:
	/// navigating on axis entry level via
	/// <code>RsAxisTupleBase</code> and
	/// <code>RsAxisTupleElement</code>
	/// interface implementations, accessing data cells at the axis etc. The
	/// following outlines some aspects of this class:
	/// <code> RsAxisGeneric </code>
	/// implements the
	/// <code>IRsAxis</code>
	/// and 
	/// <code>IRsAxisInternal</code>
	/// interface. Proper handling of those interfaces is the responsibility of
	/// the sub classes.
	/// </summary>
	/// <seealso cref= RsAxis </seealso>
	/// <seealso cref= <code>RsAxisX</code> </seealso>
	/// <seealso cref= RsAxisTupleBase </seealso>
	/// <seealso cref= RsAxisTupleElement </seealso>
	/// 
	public abstract partial class RsAxisGeneric
	{
		/// <summary>
		/// Executes a check for zero suppression.
		/// This method describes an algorithm, which checks, if all
		/// hierarchical sub nodes of a node can be suppressed during zero bottom
		/// tuple suppression. The node is handed over with the method parameter
		/// <code>suppressElement</code>
		/// and the nodes corresponding tuples are copied into the hierarchical
		/// sub nodes (see description of the
		/// <code>groupByHierarchies</code> method
		/// respectively the topology <code>global</code> in the particular
		/// class implementing
		/// <code>IRsAxis</code> and
		/// <code>IRsAxisInternal</code>
		/// interface). Hence the according structure must be created before the
		/// invocation of the recursive check.
		/// 
		/// </summary>
		/// <param name="suppressElement">
		///          The element to be checked </param>
		/// <param name="codeVector">
		///          intelligence vector for axis size estimation </param>
		/// <returns> True if there are at least 2 tuples corresponding to the
		///         groups/axis entries relating to the given element, which
		///         cannot be suppressed. In the zero tuple suppression mode
		///         those groups will not be deleted. </returns>
		private bool zeroSuppressionRecursiveCheck(IRsAxisTupleElement suppressElement, int[] codeVector)
		{
			// Set only when the element's children are walked; the side-by-side next objects of
			// such a node are then checked in a second pass, because the first pass covers only
			// its children.
			bool decreaseHierarchyDrillCountFlag = false;
			Iterator iter = null;

			// A null element starts the check at the axis roots. An element with neither children
			// nor next objects leaves iter null, so condition1 stays 1 and only the bottom-tuple
			// check below decides the result.
			if (suppressElement == null)
			{
				iter = getRoots();
			}
			else if (suppressElement.hasChildren())
			{
				iter = suppressElement.getChildrenExt();
				decreaseHierarchyDrillCountFlag = true;
			}
			else if (suppressElement.hasNextObject())
			{
				iter = suppressElement.getNextObjectRootsExt();
			}

			// Integer flags are combined with &= so that every child is still visited after one
			// child has failed. A short-circuit && would stop the recursion, and the codeVector
			// marks of the remaining subtrees would never be written.
			int condition1 = 1;
			if (iter != null)
			{
				while (iter.hasNext())
				{
					IRsAxisTupleElement nextElement = (IRsAxisTupleElement) iter.next();
					condition1 &= zeroSuppressionRecursiveCheck(nextElement, codeVector) ? 1 : 0;
				}
			}

			int condition1nonLeafNode = 1;
			// also check nodes, which have next objects at their side
			if (decreaseHierarchyDrillCountFlag && suppressElement.hasNextObject())
			{
				// This reuses iter, so the later test iter != null is also true when only this
				// pass ran.
				iter = suppressElement.getNextObjectRootsExt();
				while (iter.hasNext())
				{
					IRsAxisTupleElement nextElement = ((IRsAxisTupleElement) iter.next());
					condition1nonLeafNode &= zeroSuppressionRecursiveCheck(nextElement, codeVector) ? 1 : 0;
				}
			}

			bool sinkNodeHandled = false;
			// Reached when at least one child group cannot be suppressed. The walk below decides
			// whether the element is a sink, meaning every child returned by the iterator has
			// exactly this element as parent. A child with a null parent or a different parent
			// ends the walk with sinkNode false.
			if ((condition1 == 0) && (iter != null) && (suppressElement != null))
			{
				/*
				 * Check, if at least one child element might be rendered, since
				 * no child element were rendered during the above check, the
				 * current element cannot be rendered too.
				 */

				bool sinkNode = true;

				if (suppressElement.hasChildren())
				{
					iter = suppressElement.getChildrenExt();
				}
				else if (suppressElement.hasNextObject())
				{
					iter = suppressElement.getNextObjectRootsExt();
				} // if

				while (iter.hasNext())
				{
					IRsAxisTupleElement checkElement = ((IRsAxisTupleElement) iter.next());
					if (checkElement.getParent() == null)
					{
						sinkNode = false;
						break;
					}
					else if (checkElement.getParent() == suppressElement)
					{
						sinkNode = true;
					}
					else
					{
						sinkNode = false;
						break;
					}
				}

				if (sinkNode)
				{
					// this is a sink node all tuples might be suppressed, when
					// created according child hierarchy groups are empty
					IRsAxisTupleElement currentElement = suppressElement;
					sinkNodeHandled = true;
					bool canSuppress = true;

					while (currentElement != null)
					{
						// A group spanning more than one tuple is kept whenever any tuple in its
						// range is already marked -1. When none is, the detail candidate tuple is
						// marked -1 instead. Note that canSuppress is never reset, so once one
						// group fails the test, the groups above it skip that re-marking.
						if (currentElement.getFirstTuple() != currentElement.getLastTuple())
						{
							// group for a complete axis entry - check for at least 1
							// element tuple to be relevant
							int firstTupleIndex = currentElement.getFirstTuple().getAxisIndex();
							int lastTupleIndex = currentElement.getLastTuple().getAxisIndex();
							int index = firstTupleIndex;
							for (; index <= lastTupleIndex; )
							{
								// Meaning of codeVector values: 0 is unchecked, 1 is marked for
								// suppression, and -1 is kept in the view.
								if (codeVector[index] == -1)
								{
									canSuppress = false;
									break;
								}
								index++;
							} // for
							if (canSuppress)
							{
								// undo zero suppression marking at central detail tuples
								codeVector[currentElement.getDetailCandidateTuple().getAxisIndex()] = -1;
							}
						}
						else
						{
							// group for a single axis entry (tuple) - corresponding tuple
							// can be deleted
							codeVector[currentElement.getDetailCandidateTuple().getAxisIndex()] = -1;
						} // if

						/*
						 * Ascend to parent tuple (if it's last tuple is an
						 * predecessor) or start iteration for next down level
						 * tuple.
						 */
						IRsAxisTupleElement parentElement = currentElement.getParent();
						// An element without a parent at a position greater than 0 continues with
						// the element one characteristic to the left in its first tuple. For
						// example, position 2 continues with element 1. The walk ends at a
						// position-0 root with no parent.
						if ((parentElement == null) && (currentElement.getIndex() > 0))
						{
							currentElement = currentElement.getFirstTuple().getElement(currentElement.getIndex() - 1);
						}
						else
						{
							currentElement = parentElement;
						} // if
					} // while
				} // if
			} // if
			// Failing next-object subtrees make the element fail as well, but only after the sink
			// handling above, which looks at condition1 alone.
			condition1 &= condition1nonLeafNode;

			/*
			 * check, if bottom group corresponds to an existing tuple
			 */
			if ((suppressElement != null) && (condition1 != 0) && (suppressElement.getFirstTuple() == suppressElement.getLastTuple()))
			{
				// integrated calculation of hierarchical subtotal sinks
				int elementIndex = suppressElement.getIndex();
				// Only elements covering a single tuple reach here, and the data cells decide the
				// result. This is the bottom-tuple check.
				condition1 = 1;

				IRsAxisTupleElement unfinishedTuple = null;
				// check if the axis element is a sink and was suppressed from
				// the axis earlier
				if (elementIndex > 0)
				{
					unfinishedTuple = suppressElement.getFirstTuple().getElement(elementIndex - 1);
				}
				// The data cells are checked only when the element is leftmost, or when its left
				// neighbour spans several tuples. A left neighbour of a single tuple skips the
				// check and keeps condition1 at 1.
				if ((elementIndex == 0) || (unfinishedTuple != null && unfinishedTuple.getFirstTuple() != unfinishedTuple.getLastTuple()))
				{
					int axisIndex = suppressElement.getFirstTuple().getAxisIndex();
					// The axis index is the column argument on the rows axis and the row argument
					// otherwise, as the two getDataCell calls below show.
					bool rowsOrientation = (qvAxis.getAxisName() != Axis.ROWS) ? false : true;

					int index = 0;
					/*
					 * iterate all cells of the according available dimension on
					 * the IRsAxis at the according entry position
					 * getOtherRsAxis().size() > 0 although, it is not
					 * considered for the bottom cell value, at least one
					 * iteration is necessary for the case, that "index" is set
					 * to 0 ! the getDataCell-Methods recognize the rare cases:
					 * 1. chart takes place --> there is no other axes --> so
					 * 				rowsOrientation is set to true (no
					 * 				getDataCell-Call is issued)
					 * 2. chart doesn't take place --> for one dim selections
					 * 				rowsOrientation is false, because the
					 * 				rows axis is the determining one
					 * 				in general if a result set exists there
					 * 				should be at least two axes, but
					 * 				in exceptional situations it could be possible,
					 * 				that only one result axis (don't mix up with
					 * 				the "virtual" rows axis which always exists)
					 * 				exists. --> the "repeated loop" is to return 0
					 */
					for (int size = getOtherRsAxis().size(); (index < size || index == 0) && condition1 != 0; index++)
					{
						IRsDataCellInternal cell;
						if (rowsOrientation)
						{
							cell = resultSet.getDataCell(index, axisIndex);
						}
						else
						{
							cell = resultSet.getDataCell(axisIndex, index);
						} // if
						ValueException baseException = cell.getBaseValueException();
						// Any value other than NULL or ZERO keeps the tuple. An input-ready cell
						// also keeps it, unless suppression is allowed for data-entry cells.
						if (baseException != ValueException.NULL && baseException != ValueException.ZERO || (!qvAxis.hasApplyZeroTupleSuppressionOnDataEntryEnabledDataCells() && cell.isDataEntryEnabled()))
						{
							// we cannot suppress the tuple - stop checking
							condition1 = 0;
						}
					} // for

					// The tuple is marked 1 only when it is still unchecked (0). A tuple that an
					// earlier group already marked -1 stays kept.
					if (condition1 != 0 && codeVector[axisIndex] == 0)
					{
						// mark this detail tuple for zero tuple suppression
						// (later group element will be suppressed)
						codeVector[axisIndex] = 1;
					}
					else
					{
						// a detail tuple is marked to remain in result set view,
						// even if it contains zero measure values
						// (relevant for data entry scenarios)
						codeVector[axisIndex] = -1;
					} // if
				} // if
			} // if

			/*
			 * ensure correct calculation of condition for resulting
			 * axisEntrySuppressFlag
			 */
			if (sinkNodeHandled && condition1 != 0)
			{
				// A sink that was handled reports false, so that the callers above it do not
				// suppress the axis entry a second time.
				condition1 = 0;
			} // if
			return condition1 != 0;
		}

		/// <summary>
		/// This hook does nothing here. Subclasses may override it to reserve room before slots are
		/// inserted.
		/// </summary>
		protected internal virtual void ensureAdditionalCapacity(int newSize)
		{
		}

		/// <summary>
		/// Method has special logic - it doesn't care about the ParentChild
		/// detectors, which need to be adapted afterwards.
		/// </summary>
		/// <param name="drillState"> </param>
		/// <param name="drillElement"> </param>
		/// <param name="result"> </param>
		/// <param name="from"> </param>
		/// <param name="to">
		/// @return </param>
		private List addDrillTuplesForElement(Hierarchy.DrillState drillState, RsAxisTupleElement drillElement, List result, int from, int to)
		{
			// build sub list of result tuples for later runs
			List subResult = result.subList(from, to + 1);
			// direct access to important structure information, which is valid
			// for each tuple
			List childCharacteristicsList = new ArrayList(drillElement.getIndex());
			// Every tuple in the range shares the path from the root to the drill parent, so the
			// first tuple is enough to rebuild the members of that path.
			IProviderRsAxisTuple action = (IProviderRsAxisTuple) result.get(from);
			// child drill - hierarchy drill down - additionalResult.size() == 1
			// - need characteristic members for
			// nodes until parent node
			for (int i = 0; i <= drillElement.getIndex() - 1; i++)
			{
				// collect characteristic members for path from root to the drill
				// parent element
				IProviderRsAxisTupleElement providerTupleElement = (IProviderRsAxisTupleElement) action.getElements().get(i);
				IQvCharacteristicInternal characteristic = (IQvCharacteristicInternal) qvAxis.getCharacteristics().get(i);
				childCharacteristicsList.add(characteristic.getBaseMember(providerTupleElement.getCharacteristicMember()));
			} // for
			childCharacteristicsList.add(drillElement.getCharacteristicMember());
			// The drill element is looked up again from the member path. A null result means no
			// matching element exists, and the caller then gets one null entry per provider tuple.
			// For example, from=3 and to=5 give three nulls.
			drillElement = (RsAxisTupleElement) searchTupleElement(childCharacteristicsList);

			if (drillElement != null)
			{
				if (qvAxis.hasSymmetricDrillMode() && drillElement.getDrillState().Equals(drillState) && drillState.Equals(Hierarchy.DrillState.EXPANDED))
				{
					// element is already expanded by another selection, but there
					// are structure selections,
					// which cause a new subtree to be drilled again, if the
					// symmetric drilled should be valid too
					drillElement.removeDescendantsFromAxis();
				} // if
				// The sublist is a view on result that covers from through to inclusive, which is
				// why to+1 is passed to subList.
				return addDrillTuplesForElement(drillState, drillElement, subResult);
			} // if
			ArrayList nullList = new ArrayList(@to - from + 1);
			for (int i = from; i <= @to; i++)
			{
				nullList.add(null);
			} // for
			return nullList;
		}

		/// <summary>
		/// Default implementation for adding tuples & changing drill state. Also
		/// see <seealso cref="ResultSet.AddTuples"/>. </summary>
		/// <param name="drillState"> </param>
		/// <param name="drillElement"> </param>
		/// <param name="providerTuples">
		/// @return </param>
		protected internal List addDrillTuplesForElement(Hierarchy.DrillState drillState, RsAxisTupleElement drillElement, List providerTuples)
		{

			ArrayList newTuples = null;

			// The axis stays unlocked while slots and tuples are rewritten, and is locked again
			// before the drill state is set.
			setLocked(false);
			int tuplesSize = providerTuples.size();
			if (tuplesSize > 0)
			{
				// int size equals at least 1 !
				int newResultSlotIndex = 0;
				// could use a temporary helper for parent determination
				// (IRsAxisTupleElementTemporaryHelper). using the parent is not
				// that stupid: it imports the "hier parent" not the "base parent"
				RsAxisTuple lastDrillTuple;
				Alignment nodeAlignment;
				if (drillElement.getFirstTuple().getAxis().getAxis().isHierarchyActive())
				{
					nodeAlignment = Alignment.TOP;
				}
				else
				{
					// Bug 429735 für this left justified fix again.
					nodeAlignment = ((IQvCharacteristic) drillElement.getCharacteristic()).getHierarchy().getNodeAlignment();
				} // if
				// With TOP alignment, the children are inserted after the node's last tuple.
				// Otherwise they are inserted at its first tuple, which pushes the node itself
				// below them.
				if (nodeAlignment == Alignment.TOP) // Bug 407852
				{
					// insert new tuples as last OR first elements of nodes
					// position (index) of the first element is the (down) drilled
					// element tuple
					lastDrillTuple = (RsAxisTuple) drillElement.getLastTuple();
					newResultSlotIndex = lastDrillTuple.getAxisIndex() + 1;
				}
				else
				{
					// insert new tuples as last OR first elements of nodes
					// position (index) of the first element is the added down
					// drilled element (the first of tuples)
					lastDrillTuple = (RsAxisTuple) drillElement.getFirstTuple();
					newResultSlotIndex = lastDrillTuple.getAxisIndex();
				} // if

				// invalidate everything right of the parent
				if (newResultSlotIndex > 0)
				{
					RsAxisTupleBase parentTuple = getTuple(newResultSlotIndex - 1);
					for (int i = (sbyte) drillElement.m_position + 1, till = ((IRsAxisTuple) parentTuple).size(); i < till; i++)
					{
						IRsAxisTupleElementParentChildDetection detector = getParentChildDetector(i);
						detector.initialize((RsAxisTupleElement) ((IRsAxisTuple) parentTuple).getElement(i));
					} // for
				} // if

				// The slots must exist before setTuple writes into them. Each new tuple takes the
				// next index after the one before it.
				insertSlots(newResultSlotIndex, tuplesSize);
				int characteristicSizeBufferValue = qvAxis.countCharacteristics();

				// Now that we have the root element data, we need to connect /
				// check / adjust
				// parents. (initialized above through second run at the new
				// tuples) Pseudo
				// code here, as the code gets bulky ;-)
				RsAxisTuple firstDrillTuple = null;
				RsAxisTuple lastDrillTuple2 = null;

				newTuples = new ArrayList(tuplesSize);

				for (int index = 0; index < tuplesSize; index++)
				{
					IProviderRsAxisTuple providerTuple = (IProviderRsAxisTuple) providerTuples.get(index);
					// construct axis index tuple object based on backend returned
					// information
					RsAxisTuple tuple = (RsAxisTuple)resultSet.allocateRsAxisTuple();

					// set all elements to tuple tuple to all elements ...
					tuple.setupElements(this, providerTuple, newResultSlotIndex, characteristicSizeBufferValue, lastDrillTuple, true);

					if (firstDrillTuple == null)
					{
						firstDrillTuple = tuple;
					} // if
					lastDrillTuple2 = tuple;

					setTuple(newResultSlotIndex, tuple);
					newTuples.add(tuple);
					int tupleGroupLevel = tuple.getGroupLevel();
					// A value of 0 means no minimum has been recorded yet, so the first tuple sets
					// it.
					if (tupleGroupLevel < rsMinGroupLevel || rsMinGroupLevel == 0)
					{
						rsMinGroupLevel = tupleGroupLevel;
					}
					newResultSlotIndex++;

					lastDrillTuple = tuple;
				} // for

				// Notify the parent child detector's that the new tuples are all
				// set. That means that the root must be closed properly
				this.flushParentChildDetectorRoot();

				// fix deleted displaylevel bug here - components, which are left
				// of drilled element,
				// but where drillelement contains parent element (characteristic
				// at leftmost position)
				// must be migrated entirely [structures]
				for (int i = 0; i < (sbyte) drillElement.m_position; i++)
				{
					RsAxisTupleElement element = (RsAxisTupleElement) drillElement.getFirstTuple().getElement(i);
					if (firstDrillTuple != null && element.getFirstTuple().getAxisIndex() > firstDrillTuple.getAxisIndex())
					{
						element.setFirstTuple(firstDrillTuple);
					} // if
					if (lastDrillTuple2 != null && element.getLastTuple().getAxisIndex() < lastDrillTuple2.getAxisIndex())
					{
						element.setLastTuple(lastDrillTuple2);
					} // if
				} // for

				// check for which already existing nodes, we have to set this
				// functions ordering is correct now: first this loop then the
				// drill element tuple rangeing
				// if deleting two "turning" child nodes, the turning noede have
				// wrong parents, needed for post drill processing
				RsAxisTupleElementBase firstRangeTuple = null;
				RsAxisTupleElementBase secondRangeTuple = null;
				RsAxisTupleElementBase childElementRigtiontParenting = drillElement;
				int checkElementPosition = (sbyte) drillElement.m_position;

				// On DRILL_DOWN the new children sit one position to the right of the drill
				// element, and their parent is the element at that position in the first tuple.
				if (drillState == Hierarchy.DrillState.DRILL_DOWN)
				{
					// skip new element, actual drilled characteristic is an
					// interim node
					checkElementPosition++;
					childElementRigtiontParenting = drillElement.getFirstTuple().getElement(checkElementPosition);
				} // if
				if (lastDrillTuple2 != null)
				{
					// loop on additional tuples to correct parent child data of
					// the subsequent existing tuples
					for (int i = firstDrillTuple.getAxisIndex(), till = firstDrillTuple.getAxisIndex() + tuplesSize; i < till; i++)
					{
						RsAxisTupleElementBase checkElement = getTuple(i).getElement(checkElementPosition);

						// Only elements that have no parent, or that already belong to the target
						// parent, are adopted. The first and last adopted elements become the new
						// child range.
						if (checkElement.getParent() == null || checkElement.getParent() == childElementRigtiontParenting)
						{
							if (firstRangeTuple == null)
							{
								// remember for later updating
								firstRangeTuple = checkElement;
							} // if
							secondRangeTuple = checkElement;
							// post drill parenting
							checkElement.setParentElement(childElementRigtiontParenting);
							// assure, that we are in a consistent state - disable
							// the last tuple handling
							checkElement.resetDisplayLevel();
						}
					}
				} // if
					// update child relations after user drilling:
					// - for partially up drilling
					// - for drill down
				childElementRigtiontParenting.setNodeChildTupleRangeForced(firstRangeTuple, secondRangeTuple);
			} // if

			this.setLocked(true);

			if (qvAxis.isHierarchyActive())
			{
				((RsAxisTuple) drillElement.getFirstTuple().getAxisHierarchyInfo()).resetDrillState(); // per
				// default
				// DrillState.EXPAND_1
				if (drillState != Hierarchy.DrillState.DRILL_DOWN)
				{
					drillElement.setNewDrillState(drillState);
				} // if
			}
			else
			{
				if (!((IQvCharacteristic) drillElement.getCharacteristic()).getHierarchy().hasBreakHierarchyForResultSetAccess())
				{
					drillElement.setNewDrillState(drillState);
				} // if
			} // if
			return newTuples;
		}

		/// <summary>
		/// Added for performance reason, because only the last parent child
		/// detectors is able to detect, wether the last group already ended or
		/// not. The others aren't aware of the last tuple in an instance of some
		/// sort.
		/// </summary>
		public void flushParentChildDetectorRoot()
		{
			// Only detector 0 is flushed. According to the summary, it is the one that knows
			// whether the last group has ended.
			if (m_parentChildDetectors != null && m_parentChildDetectors.Length > 0)
			{
				m_parentChildDetectors[0].flushGroup();
			}
		}

		/// <summary>
		/// The method executes optimized resetting of tuple information
		/// references in nodes. All element to tuple references for the given
		/// tuple and the specified characteristic position are rebound. After
		/// all element to tuple references are updated, relationships between
		/// parent and child element will be processed and rebound if
		/// appropriate. It prepares resetting tuples. This means no data tuples
		/// are modified only the axis tuple information. This is relevant for
		/// resetting tuple tuple. </summary>
		/// <param name="from">
		///          position in axis elements hashtable </param>
		/// <param name="to">
		///          position in axis elements hashtable </param>
		private void prepareElementChildRelationForTupleDeletion(RsAxisTupleElementBase element, int @from, int to)
		{
			if (element.getParent() != null)
			{
				// Both the parent and the deleted range sitting at index 0 means the root is
				// losing its own tuple, so no check of the parent range is made.
				if (@from == 0 && to == 0 && element.getParent().getLastTuple().getAxisIndex() == 0 && element.getParent().getFirstTuple().getAxisIndex() == 0)
				{
					// this is the root element with its deleted tuple - the
					// parent check is not needed here
				}
				else
				{
					// here we need deeper checks and correction loops for
					// wether
					// moving or tupling
					if (!checkForLevelhidingParentCheck())
					{
						// checks, whether the relationship boundaries are
						// definitively correct or not.
						if (isElementContained(@from, to, element.getParent()))
						{
							// A parent that lies completely inside the deleted range while its
							// child survives would leave the tree broken. This check is skipped
							// during level hiding.
							ApplicationProgramErrorException.cvh();
							throw new ApplicationProgramErrorException("Parent of a valid element is about to be deleted!");
						} // if
					} // if
				} // if
				// The check climbs through every ancestor, because each one may have children
				// inside the deleted range.
				prepareElementChildRelationForTupleDeletion(element.getParent(), @from, to);
			} // if
				// node boundaries / child relations must be examined and
				// (re-)calculated for new node boundaries
			if (element.hasChildren())
			{
				// If both the first and the last child are deleted, the range is cleared. If only
				// a prefix is deleted, the range starts at the first surviving child. If only a
				// suffix is deleted, it ends at the last surviving child.
				if (isElementContained(@from, to, element.getFirstChild()))
				{
					if (isElementContained(@from, to, element.getLastChild()))
					{
						element.setNodeChildTupleRange(null, null);
					}
					else
					{
						Iterator iterator = element.getChildrenExt();
						while (iterator.hasNext())
						{
							RsAxisTupleElement childElement = (RsAxisTupleElement)iterator.next();
							if (!isElementContained(@from, to, childElement))
							{
								element.setNodeChildTupleRangeForced(childElement, element.getLastChild());
								break;
							}
						}
					}
				}
				else if (isElementContained(@from, to, element.getLastChild()))
				{
					Iterator iterator = element.getChildrenExt();
					RsAxisTupleElement lastChild = null;
					while (iterator.hasNext())
					{
						RsAxisTupleElement childElement = (RsAxisTupleElement)iterator.next();
						if (!isElementContained(@from, to, childElement))
						{
							lastChild = childElement;
						}
					}
					element.setNodeChildTupleRangeForced(element.getFirstChild(), lastChild);
				}
			} // if
		}

		protected internal void checkConsistency()
		{
			// Runs only when the debug level is above 0, since it checks every tuple against every
			// element.
			if (resultSet.getQueryView().getApplication().getDebugLevel() > 0)
			{
				Iterator tuple = getTuplesIterator();
				int max = getAxis().countCharacteristics();
				while (tuple.hasNext())
				{
					IRsAxisTuple checkTuple = (IRsAxisTuple)tuple.next();
					for (int i = 0; i < max; i++)
					{
						IRsAxisTupleElement element = checkTuple.getElement(i);
						if (element != null)
						{
							// Invariant: every tuple index lies within the first and last tuple of
							// each element it contains.
							if (checkTuple.getAxisIndex() < element.getFirstTuple().getAxisIndex() || checkTuple.getAxisIndex() > element.getLastTuple().getAxisIndex())
							{
								ApplicationProgramErrorException.cvh();
								throw new ApplicationProgramErrorException("Inconsistent element - tuple relation: " + getAxis().getName() + " " + checkTuple.getAxisIndex());
							}
						} // if
					} // for
				} // while
			} // if
		}

		/// <summary>
		/// Our code compares if the last parent of an element is contained. 
		/// If we now delete an hidden element, we would crash here.
		/// </summary>
		private bool checkForLevelhidingParentCheck()
		{
			if (levelHidingLogicParentCheck && tupleManipulationAction == RsAxisGenericTupleManipulationAction.levelhiding)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Shorthand to access location information.
		/// </summary>
		private bool isElementContained(int a, int b, IRsAxisTupleElement c)
		{
			// Inclusive on both ends. For example, a range of 3 to 5 contains an element spanning
			// 3 to 5, but not one spanning 2 to 4.
			if (c.getLastTuple().getAxisIndex() <= b && c.getFirstTuple().getAxisIndex() >= a)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Creates the data entry tuple list on first access and returns it.
		/// </summary>
		/// <returns> A list containing all planning lines as RsAxisTupleDataEntry. </returns>
		public IModifiableList getDataEntryTuples()
		{
			if (!isDataEntryEnabled())
			{
				throw new UnsupportedOperationException();
			}

			if (m_dataEntryTuples == null)
			{
				// The list is built once on first access, and planning lines are reported as
				// changed only at that point.
				m_dataEntryTuples = new ObjectListWithProviderObjects(getSessionAnchor(), providerDataEntrySupport.getDataEntryTuples(), ikvm.runtime.Util.getClassFromTypeHandle(typeof(RsAxisTupleDataEntry).TypeHandle));
				getQueryView().getModuleManager().notifyPlanningLineCountChanged();
			} // if

			return m_dataEntryTuples;
		}

		/// <summary>
		/// Returns the index of the first structure component of the axis.
		/// </summary>
		/// <returns></returns>
		private int getFirstStructureIndex()
		{
			// Only tuple 0 is examined, so this assumes the axis has at least one tuple.
			if (((IQvAxisInternal) qvAxis).countStructures() > 0)
			{
				RsAxisTupleBase firstTuple = getTuple(0);

				for (int i = 0; i < firstTuple.size(); i++)
				{
					if (firstTuple.getElement(i).getCharacteristic().isStructure())
					{
						return i;
					} // if
				} // for
			} // if
			// no structure component exists above the result element
			return -1;
		}

		/// <summary>
		/// Returns the position of the first result element in the first tuple
		/// with the lowest group level.
		/// </summary>
		/// <returns> </returns>
		private int getMinResultIndex()
		{
			int minResultGroupLevel = -1;
			List minResultElements = new ArrayList();

			Iterator itr = getTuplesIterator();
			while (itr.hasNext())
			{
				RsAxisTuple tuple = (RsAxisTuple)itr.next();
				int groupLevel = tuple.getGroupLevelWithStructure();
				// The overall result is skipped even when it has the lowest group level.
				if (tuple.isOverallResult())
				{
					// the overall result is skipped
					continue;
				} // if
				if (minResultGroupLevel == -1 || minResultGroupLevel > groupLevel)
				{
					// first tuple: use init groupLevel
					// not first tuple: check for minimum_min_groupLevel
					minResultGroupLevel = groupLevel;
					minResultElements.clear();
					minResultElements.add(Integer.valueOf(tuple.getAxisIndex()));
				}
				else if (minResultGroupLevel == groupLevel)
				{
					minResultElements.add(Integer.valueOf(tuple.getAxisIndex()));
				} // if
			} // while
			// If every tuple is the overall result, or the axis is empty, the list is empty and
			// get(0) fails.
			RsAxisTupleBase minTuple = getTuple(((Integer)minResultElements.get(0)).intValue());
			int resultIndex = -1;
			for (int i = 0; i < minTuple.size(); i++)
			{
				bool result = minTuple.getElement(i).getCharacteristicMember().getType().isResult();
				if (result)
				{
					resultIndex = i;
					break;
				} // if
			} // for
			return resultIndex;
		}

		/// <summary>
		/// Method gets the index of a component, which has the property of a
		/// hierarchy. This is done by checking the hierarchy assigned to a
		/// specific component. The first hit is the one, which will be returned.
		/// </summary>
		/// <returns> Index of the IRsAxisTupleElement describing a proper
		///         hierarchy component </returns>
		private int getFirstNotBrokenHierarchyIndex()
		{
			// Only tuple 0 is examined, and the first component whose hierarchy is active and not
			// broken wins.
			RsAxisTupleBase tuple = getTuple(0);
			for (int i = 0; i < tuple.size(); i++)
			{
				IQvCharacteristicInternal character = tuple.getElement(i).getCharacteristic();
				if (character.isHierarchyAssigned() && ((IQvCharacteristic) character).getHierarchy().isActive() && !((IQvCharacteristic) character).getHierarchy().hasBreakHierarchyForResultSetAccess())
				{
					return i;
				} // if
			} // for
			// no hierarchy component exists above the result element
			return -1;
		}
	}

}

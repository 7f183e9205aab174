/*
 * Condenses a result-set axis by removing tuples for result members and for hidden hierarchy nodes
 * and leaves, and by deleting tuple ranges from both the axis and the data-cell storage.
 * applyResultVisibility and applyNodeCondensation walk the tuple-element tree recursively, through
 * children and next-object roots, up to a given element index. applyResultVisibility detaches the
 * element it removes and calls removeTuples for its tuple range. applyNodeCondensation may first
 * run an expand drill operation, then takes the element off the axis and links it to the matching
 * drill operations. removeTuples keeps the first and last tuple references of neighbouring
 * elements and every tuple's axis index consistent, between setLocked(false) and setLocked(true).
 */
using System;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.bundle.bics.classic;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis
{
	public abstract partial class RsAxisGeneric : java.lang.Object, IRsAxisCommon, IRsAxisBase, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxis, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry, dramevel.ip.bi.@base.application.@base.impl.IDestructible, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		/// <summary>
		/// Returns true if this element or anything below it was removed; b limits descent to
		/// elements whose index is below it, and c decides which result members count as removable.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool applyResultVisibility(IRsAxisTupleElement a, int b, RsAxisGeneric.ResultVisibilityMode c)
		{
			// Holds the OR of every recursive result, so one removal anywhere below makes the
			// method return true.
			int d = 0;
			
			
			// Children are processed before the element itself, so a removed child tuple range is
			// already gone when this element's own range is computed.
			if (a.hasChildren() && a.getIndex() < b)
			{
				java.util.List e;
				e = a.getChildrenList();
				int y;
				java.util.Iterator f;
				for (f = e.iterator(); f.hasNext(); d |= y)
				{
					IRsAxisTupleElement i;
					i = (IRsAxisTupleElement) (f.next() as IRsAxisTupleElement);
					y = (applyResultVisibility(i, b, c) ? 1 : 0);
				}
			}
			
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember j;
			j = a.getCharacteristicMember();
			// Only result members can be removed here; other elements just pass the walk on to
			// their next-object roots below.
			if (j.getType().isResult())
			{
				// A result element with no children is kept unless its hierarchy is active and has
				// a break hierarchy for result-set access.
				if (!a.hasChildren())
				{
					IQvHierarchy l;
					l = a.getCharacteristic().getHierarchy();
					if (l == null || !l.isActive())
					{
						return false;
					}
					if (l.isActive() && !l.hasBreakHierarchyForResultSetAccess())
					{
						return false;
					}
				}
				
				int m;
				m = 0;
				
				// With APPLY_HIDDEN_AGGREGATION, a result is removed when its visibility is
				// HIDDEN, or CONDITIONAL with exactly one child (first child equals last child).
				if (c == RsAxisGeneric.ResultVisibilityMode.APPLY_HIDDEN_AGGREGATION)
				{
					dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility n;
					n = a.getCharacteristic().getResultVisibility();
					
					if (n == dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility.HIDDEN)
					{
						m = 1;
					}
					else if (n == dramevel.ip.bi.bics.dataaccess.@base.constants.Visibility.CONDITIONAL && a.hasChildren() && a.getFirstChild() == a.getLastChild())
					{
						m = 1;
					}
					
					
					
					// If visibility alone did not remove it, the result is still removed when the
					// characteristic has no result aggregation modes.
					if (m == 0)
					{
						m = (((java.util.List) a.getCharacteristic().getResultAggregationModes()).isEmpty() ? 1 : 0);
					}
				}
				else if (c == RsAxisGeneric.ResultVisibilityMode.REMOVE_NOT_INTENDED_TYPES)
				{
					// Removes every result member other than the characteristic's own result
					// member.
					m = (j.Equals(a.getCharacteristic().getResultMember())?0:1);
				}
				else if (c == RsAxisGeneric.ResultVisibilityMode.KEEP_ONLY_INTENDED_TYPES)
				{
					// Removes the characteristic's own result member only when DEFAULT_AGGREGATION
					// is absent from its aggregation modes; m becomes 1 only when both flags are
					// 1.
					m = (j.Equals(a.getCharacteristic().getResultMember()) ? 1 : 0);
					int x;
					x = m;
					int y;
					y = (((java.util.List) a.getCharacteristic().getResultAggregationModes()).contains(dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType.DEFAULT_AGGREGATION)?0:1);
					m = x & y;
				}
				
				// Before the element is dropped, its children are reattached to its parent so the
				// tree stays connected.
				if (m != 0)
				{
					RsAxisTupleElement o;
					o = (RsAxisTupleElement) (a.getParent() as RsAxisTupleElement);
					if (a.getFirstChild() != null)
					{
						// A single child is simply reparented; with several children, only those
						// whose primary parent is this element are moved, and the others just drop
						// it from their parent list.
						if (a.getFirstChild() == a.getLastChild())
						{
							((RsAxisTupleElement) (a.getFirstChild() as RsAxisTupleElement)).setParentElement(o);
						}
						else
						{
							java.util.Iterator p;
							p = a.getChildrenExt();
							while (p.hasNext())
							{
								RsAxisTupleElement r;
								r = (RsAxisTupleElement) (p.next() as RsAxisTupleElement);
								if (r.getParent() == a)
								{
									r.setParentElement(o);
								}
								else
								{
									r.getParents().remove(a);
								}
							}
						}
					}
					((RsAxisTupleElement) (a as RsAxisTupleElement)).setParentElement(null);
					((RsAxisTupleElement) (a as RsAxisTupleElement)).setNodeChildTupleRange(null, null);
					// The tuple range is read from the element after detaching; removeTuples
					// renumbers every tuple behind it.
					removeTuples(a.getFirstTuple().getAxisIndex(), a.getLastTuple().getAxisIndex());
					return true;
				}
			}
			else if (a.getIndex() < b && a.hasNextObject())
			{
				// For non-result elements below the index limit, the walk continues into the
				// next-object roots, and their results are ORed into d.
				java.util.List s;
				s = a.getNextObjectRootsList();
				int z;
				java.util.Iterator t;
				for (t = s.iterator(); t.hasNext(); d |= z)
				{
					IRsAxisTupleElement u;
					u = (IRsAxisTupleElement) (t.next() as IRsAxisTupleElement);
					
					z = (applyResultVisibility(u, b, c) ? 1 : 0);
				}
			}
			
			// Reached when nothing was removed at this element itself, so only descendant removals
			// count.
			return d != 0;
		}
		/// <summary>
		/// Deletes tuples first..last inclusive from the axis and from the matching rows or columns
		/// of the data-cell storage, and repairs the neighbouring elements' tuple references.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void  removeTuples(int first, int last)
		{
			int a;
			
			// Count of tuples to remove, e.g. first 3, last 5 gives 3; a zero or negative count
			// skips everything except the consistency check.
			a = last - first + 1;
			if (a > 0)
			{
				// The axis is unlocked for the whole edit and locked again only after renumbering.
				setLocked(false);
				// Data cells are removed while first and last still match the old axis indices.
				if (qvAxis.getAxisName() == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS)
				{
					resultSet.getDataCellsStorage().removeRowsRange(first, last);
				}
				else
				{
					resultSet.getDataCellsStorage().removeColumnsRange(first, last);
				}
				
				
				
				
				
				
				RsAxisTupleBase b;
				b = null;
				
				// Elements of the tuple just before the range whose last tuple lies inside it now
				// end at that tuple, e.g. removing 3..5 makes them end at tuple 2.
				if (first > 0)
				{
					b = getTuple(first - 1);
				}
				int c;
				int d;
				RsAxisTupleElementBase e;
				if (b != null)
				{
					c = 0;
					d = b.size();
					for (; c < d; c++)
					{
						e = b.getElement(c);
						prepareElementChildRelationForTupleDeletion(e, first, last);
						if (e.getLastTuple().getAxisIndex() >= first && e.getLastTuple().getAxisIndex() <= last)
						{
							e.setLastTuple(b);
						}
					}
				}
				
				b = null;
				// Likewise, elements of the tuple just after the range whose first tuple lies
				// inside it now start at that tuple, tuple 6 in the example.
				if (last < size() - 1)
				{
					b = getTuple(last + 1);
				}
				if (b != null)
				{
					c = 0;
					d = b.size();
					for (; c < d; c++)
					{
						e = b.getElement(c);
						prepareElementChildRelationForTupleDeletion(e, first, last);
						if (e.getFirstTuple().getAxisIndex() <= last && e.getFirstTuple().getAxisIndex() >= first)
						{
							e.setFirstTuple(b);
						}
					}
				}
				
				int f;
				// Removed tuples get axis index -1, which applyNodeCondensation reads as no longer
				// on the axis.
				for (f = first; f <= last; f++)
				{
					b = getTuple(f);
					b.setIndexOnAxis(- 1);
				}
				
				removeTuplesInternal(first, last);
				
				// Renumbers the tuples that moved up, so in the example old tuples 6..9 become
				// 3..6.
				c = first;
				for (f = size(); c < f; c++)
				{
					b = getTuple(c);
					b.setIndexOnAxis(c);
				}
				
				setLocked(true);
			}
			// Runs whether or not anything was removed.
			checkConsistency();
		}
		/// <summary>
		/// Walks the element tree; for an expanded element or a result member, it requires exactly
		/// one next-object root, processes it and removes that root's descendants from the axis.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void  applyHierarchyOnTupleElement(RsAxisTupleElement element)
		{
			java.util.Iterator a;
			RsAxisTupleElement b;
			
			if (element.getDrillState() == dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED || element.getCharacteristicMember().getType().isResult())
			{
				if (element.hasNextObject())
				{
					a = element.getNextObjectRoots();
					// Zero or more than one next-object root for such an element is treated as a
					// programming error and throws.
					if (a.hasNext())
					{
						b = (RsAxisTupleElement) (a.next() as RsAxisTupleElement);
						applyHierarchyOnTupleElement(b);
						b.removeDescendantsFromAxis();
						if (a.hasNext())
						{
							dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
							throw new dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException();
						}
					}
					else
					{
						dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
						throw new dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException();
					}
				}
			}
			
			// An element spanning more than one tuple has all its next-object roots processed,
			// which can include the root already handled above.
			if (element.getFirstTuple() != element.getLastTuple())
			{
				a = element.getNextObjectRoots();
				while (a.hasNext())
				{
					b = (RsAxisTupleElement) (a.next() as RsAxisTupleElement);
					applyHierarchyOnTupleElement(b);
				}
			}
			
			if (element.hasChildren())
			{
				a = element.getChildren();
				while (a.hasNext())
				{
					b = (RsAxisTupleElement) (a.next() as RsAxisTupleElement);
					applyHierarchyOnTupleElement(b);
				}
			}
		}
		/// <summary>
		/// Returns the columns axis for a rows axis, and the rows axis for any other axis.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IRsAxisCommon getOtherRsAxis()
		{
			if (qvAxis.getAxisName() == dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS)
			{
				return resultSet.getColumnsAxis();
			}
			return resultSet.getRowsAxis();
		}
		/// <summary>
		/// Hides nodes and leaves for indices flagged in b, walking only next-object roots of
		/// elements whose index is below c; returns true if this element is hidden or anything
		/// below changed, and false at once when the result set exceeds its size limit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool applyNodeCondensation(IRsAxisTupleElement a, bool[] b, int c)
		{
			// Marks the ongoing tuple manipulation as level hiding for the whole recursive pass.
			tupleManipulationAction = RsAxisGenericTupleManipulationAction.levelhiding;
			int d = 0;
			
			java.util.List e = null;
			
			int l = 0;
			
			if (a.getIndex() < c && a.hasNextObject())
			{
				e = a.getNextObjectRootsList();
				java.util.Iterator f;
				for (f = e.iterator(); f.hasNext(); )
				{
					IRsAxisTupleElement i;
					i = (IRsAxisTupleElement) (f.next() as IRsAxisTupleElement);
					IRsAxisTupleElement j;
					j = i;
					d |= (applyNodeCondensation(j, b, c) ? 1 : 0);
					// A drill operation below can push the result set past its size limit, so the
					// walk stops immediately in that case.
					if (getResultSet().getState() == dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.SIZE_LIMIT_EXCEEDED)
					{
						return false;
					}
				}
			}
			e = null;
			if (a.hasChildren())
			{
				e = a.getChildrenList();
				l = e.size();
			}
			
			int m;
			int n;
			if (l > 0)
			{
				m = 0;
				n = 0;
				for (; n < l; n++)
				{
					IRsAxisTupleElement i;
					i = (IRsAxisTupleElement) (e.get(n) as IRsAxisTupleElement);
					
					m |= (applyNodeCondensation(i, b, c) ? 1 : 0);
					if (getResultSet().getState() == dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.SIZE_LIMIT_EXCEEDED)
					{
						return false;
					}
				}
				// Children may have been removed or reparented, so the list and count are read
				// again; shouldNodeBeHidden needs the remaining count.
				if (m != 0)
				{
					e = a.getChildrenList();
					l = e.size();
					d = m;
				}
			}
			
			
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember o;
			o = a.getCharacteristicMember();
			
			
			m = 0;
			
			n = (isDrilled(a)?1:0);
			// Hiding is decided only for element indices flagged true in b.
			if (b[a.getIndex()])
			{
				if (o.getType().isNode())
				{
					m = (shouldNodeBeHidden(o.getNode(), l)?1:0);
				}
				else
				{
					m = (shouldLeafBeHidden(a, n != 0)?1:0);
				}
			}
			
			
			int p;
			// A drilled element always counts as within the intended drill level.
			p = ((n == 0 ? isWithinIntendedDrillLevel(a) : true)?1:0);
			// An element that is not hidden, is below its intended level, and lost all its
			// children is collapsed where possible, and its changes are no longer reported.
			if (m == 0 && d != 0 && p == 0 && !o.getType().isResult() && a.getChildrenList().isEmpty())
			{
				if (a.getSupportedDrillStates().contains(Hierarchy.DrillState.COLLAPSED))
				{
					((RsAxisTupleElement) (a as RsAxisTupleElement)).setNewDrillState(Hierarchy.DrillState.COLLAPSED);
				}
				d = 0;
			}
			// A hidden collapsed hierarchy element is expanded first, so its children can take its
			// place; inProcess is set for the duration of the drill.
			if (m != 0 && a.getCharacteristic().isHierarchyAssigned() && a.getDrillState() == dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.COLLAPSED && !o.getType().isResult())
			{
				inProcess = true;
				if (getAxis().isHierarchyActive())
				{
					dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy.QvDrillOperation r;
					r = (QvDrillOperation) (((QvDrillOperations) getQueryView().getDrillOperations()).createDrillOperation(a, Hierarchy.DrillState.EXPANDED, 0, false) as QvDrillOperation);
					r.execute(resultSet);
				}
				else
				{
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis s;
					s = a.getAxis().getAxis();
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAxis t;
					t = s.getOtherDrillAxis();
					IRsAxisCommon u;
					u = getResultSet().getAxis(t.getAxisName());
					int v;
					// If the other drill axis has removed tuples by zero suppression, no expansion
					// is run and the element is reported hidden as it stands.
					v = (u.hasRemovedTuplesByZeroSuppression()?1:0);
					if (v == 0)
					{
						if (p != 0)
						{
							dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy.QvDrillOperation w;
							w = (QvDrillOperation) (((QvDrillOperations) getQueryView().getDrillOperations()).createDrillOperation(a, Hierarchy.DrillState.EXPANDED, 0, true) as QvDrillOperation);
							w.execute(resultSet);
						}
					}
					else
					{
						inProcess = false;
						return m != 0;
					}
				}
				
				
				inProcess = false;
				if (getResultSet().getState() == dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.State.SIZE_LIMIT_EXCEEDED)
				{
					return false;
				}
				
				if (p != 0)
				{
					// After expanding, the same element is condensed again so the newly added
					// children are processed; its return value is not used.
					applyNodeCondensation(a, b, c);
				}
			}
			// Removal needs the element to still be on the axis (index not -1), and
			// checkLastHierarchyContext can keep it there.
			if (m != 0 && a.getFirstTuple() != null && a.getFirstTuple().getAxisIndex() > - 1 && !checkLastHierarchyContext(a))
			{
				dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState x;
				x = a.getDrillState();
				((RsAxisTupleElement) (a as RsAxisTupleElement)).removeFromAxis(false);
				if (x == dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED)
				{
					dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy.IQvDrillOperationsInternal y;
					y = getQueryView().getDrillOperations();
					java.util.Iterator al;
					for (al = y.iterator(); al.hasNext(); )
					{
						dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvDrillOperation @as;
						@as = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvDrillOperation) (al.next() as dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvDrillOperation);
						if (@as.getDrillState().Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState.EXPANDED) && @as.getAxisForDrillOperation() == a.getAxis().getAxis())
						{
							int bi;
							bi = 0;
							// Without symmetric drill mode, the drill path is indexed by the
							// element's index; with it, path element 0 is compared.
							if (!@as.getAxisForDrillOperation().hasSymmetricDrillMode())
							{
								bi = a.getIndex();
							}
							// Paths shorter than that index are matched on their last element
							// instead; a match records this element as the operation's
							// condensation element.
							if (@as.getDrillPathCount() > bi)
							{
								dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvDrillPathElement bw;
								bw = @as.getDrillPathElement(bi);
								if (bw.getCharacteristicMember() == a.getCharacteristicMember())
								{
									((QvDrillOperation) (@as as QvDrillOperation)).setCondensationElement(a);
								}
							}
							else if (@as.getDrillPathElement(@as.getDrillPathCount() - 1).getCharacteristicMember() == a.getCharacteristicMember())
							{
								((QvDrillOperation) (@as as QvDrillOperation)).setCondensationElement(a);
							}
						}
					}
				}
			}
			
			// For example, a node hidden with nothing changed below still returns true through m.
			if (m == 0 && d == 0)
			{
				return false;
			}
			return true;
		}
		
		public ResultSet getResultSet()
		{
			return this.resultSet;
		}
		/// <summary>
		/// True when any axis detail's element has the same characteristic as this element; details
		/// with no element are skipped, and no details access gives false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		
		private bool isDrilled(IRsAxisTupleElement a)
		{
			RsAxisDetailsAccess b;
			b = resultSet.getAxisDetailsAccess(getAxis());
			if (b != null)
			{
				java.util.List c;
				c = b.getDetails();
				java.util.Iterator d;
				d = c.iterator();
				while (d.hasNext())
				{
					RsAxisCharacteristicsDetails e;
					e = (RsAxisCharacteristicsDetails) (d.next() as RsAxisCharacteristicsDetails);
					if (e.element == null)
					{
						continue;
					}
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember f;
					f = e.element.getCharacteristicMember();
					if (f != null && a.getCharacteristicMember() != null && ((Object) f.getCharacteristic()).Equals(a.getCharacteristicMember().getCharacteristic()))
					{
						return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// b is the number of children the node still has.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool shouldNodeBeHidden(IQvNode a, int b)
		{
			// A node on an invisible level or with an invisible node type is hidden, except a node
			// named "REST_H".
			if (!a.getLevel().isVisible() || !a.getNodeType().isVisible())
			{
				int d;
				if (String.Equals(a.getName(), "REST_H"))
				{
					d = 0;
				}
				else
				{
					d = 1;
				}
				return d != 0;
			}
			
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy.IQvHierarchy c;
			c = a.getHierarchy();
			// With node condensation on, no symmetric drill mode and no break hierarchy, a node
			// with exactly one child is hidden, e.g. 1 child hides it, 0 or 2 keep it.
			if (c.getNodeCondensation() && !qvAxis.hasSymmetricDrillMode() && !c.hasBreakHierarchyForResultSetAccess())
			{
				if (b == 1)
				{
					return true;
				}
				return false;
			}
			return false;
		}
		/// <summary>
		/// b tells whether the element's characteristic is drilled; an undrilled leaf can also be
		/// hidden because of its parent's level.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool shouldLeafBeHidden(IRsAxisTupleElement a, bool b)
		{
			int c;
			c = b?1:0;
			dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy.IQvHierarchyInternal d;
			d = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy.IQvHierarchyInternal) (a.getCharacteristic().getHierarchy() as dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy.IQvHierarchyInternal);
			int l;
			// Leaves count as invisible only when the hierarchy neither shows leaves nor supports
			// native leaf visibility.
			if (!d.areLeavesVisible() && !d.supportsNativeLeafVisibility())
			{
				l = 0;
			}
			else
			{
				l = 1;
			}
			int e;
			e = l;
			if (e == 0 && a.getCharacteristicMember().getType().isSingleMember())
			{
				return true;
			}
			
			// An undrilled leaf under a node outside the intended drill level is hidden when the
			// level below that node is missing or invisible.
			if (c == 0 && a.getParent() != null)
			{
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember f;
				f = a.getParent().getCharacteristicMember();
				if (f.getType().isNode())
				{
					IQvNode i;
					i = f.getNode();
					ILevel j;
					j = d.getLevel(i.getLevel().getLevelNumber() + 1);
					if (!isWithinIntendedDrillLevel(a.getParent()))
					{
						if (j == null || !j.isVisible())
						{
							return true;
						}
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Non-node members, and any hierarchy when the application property is unset, count as
		/// within the intended drill level; only whether the property is set matters, not its
		/// value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool isWithinIntendedDrillLevel(IRsAxisTupleElement a)
		{
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember b;
			b = a.getCharacteristicMember();
			if (b.getType().isNode())
			{
				IQvNode c;
				c = b.getNode();
				string d;
				d = a.getQueryView().getApplication().getProperties().getStringValue(Registrator.PROPERTY_BICS_HRY_LVL_HIDE_AUTO_OFFSET);
				if (d != null)
				{
					int e;
					e = c.getHierarchy().getInitialDrillLevel();
					int f;
					f = c.getHierarchy().getDefaultDrillLevel();
					int i;
					i = c.getHierarchy().getMinimumLevelRuntime().getLevelNumber();
					int j;
					j = c.getHierarchy().getLevelOffsetDrillLevel();
					int l;
					// The initial drill level wins when it is 0 or more, e.g. minimum level 1,
					// initial -1, default 2, offset 0 gives a limit of 3, so levels 1 and 2 are
					// within.
					l = e >= 0 ? e : f;
					if (c.getLevel().getLevelNumber() < i + l + j)
					{
						return true;
					}
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// True only for a root element that follows a structure element whose member is a
		/// hierarchy node, on an axis with zero suppression, when this element's node level is
		/// invisible; such an element is kept on the axis.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool checkLastHierarchyContext(IRsAxisTupleElement a)
		{
			IRsAxisTupleElement b;
			b = a.getPreviousObjectElement();
			if (b != null && a.getParent() == null && getAxis().getZeroTupleSuppressionMode() != dramevel.ip.bi.bics.dataaccess.@base.constants.ZeroSuppressionMode.NONE && b.getCharacteristic().isStructure() && b.getCharacteristicMember().getType() == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.HIERARCHY_NODE && !a.getCharacteristicMember().getNode().getLevel().isVisible())
			{
				return true;
			}
			return false;
		}
	}
}

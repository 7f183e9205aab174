/*
 * Represents one drill request on a query view: a path of characteristic members that identifies a
 * tuple element, a target drill state and a drill level. execute finds that element through
 * searchAxisTupleElement and compares its current state with the target. When there is work to do,
 * it removes the element's descendants from the axis, sets the new state and hands the element to
 * resultSet.drillDown. verifyAgainstResultSet and verifyAgainstCharacteristicsSettings check
 * whether the operation still matches a result set or the current hierarchy settings. The path
 * must be filled through addDrillPathMember before any search, because the last path member picks
 * the characteristic and axis.
 */
using System;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.exceptions;
using Object=System.Object;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.hierarchy
{

	
	public class QvDrillOperation
         : dramevel.ip.bi.@base.@event.EventSource, IQvDrillOperationInternal, IQvDrillOperation, java.lang.Comparable, IComparable
	{
	
		/// <summary>
		/// Number of levels to open. With 0, an EXPANDED request on an element that is already
		/// EXPANDED does nothing. Any other value re-expands it. ToString leaves the level out when
		/// it is 1.
		/// </summary>
		private int drillLevel;

		/// <summary>
		/// When true, searchAxisTupleElement falls back to the RsAxisGeneric search with its extra
		/// true flag if a plain search finds nothing.
		/// </summary>
		private bool useNodeGlobalIdentifier;

		private IQueryViewInternal queryView;

		/// <summary>
		/// Ordered characteristic members that identify the target element. The last entry decides
		/// the characteristic and axis. The constructor creates it with a capacity of 5.
		/// </summary>
		private dramevel.ip.bi.@base.application.@base.IModifiableListBase path;

		private dramevel.ip.bi.bics.dataaccess.@base.constants.Hierarchy.DrillState drillState;

		/// <summary>
		/// Substitute member used when the exact path finds no element. While it is set,
		/// verifyAgainstResultSet always returns true.
		/// </summary>
		private dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember condensationElementMember;

		/// <summary>
		/// Position in the path that the condensation member replaces. It is reset to 0 when the
		/// member is cleared.
		/// </summary>
		private int condensationElementIndex;

		/// <summary>
		/// Same as the two-argument execute, with hidden levels not skipped.
		/// </summary>
		public virtual bool execute(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IResultSetBase resultSet)
		{
            return this.execute(resultSet, false);
		}
		
		/// <summary>
		/// Records the element's member and its index within the tuple, so later searches can put
		/// that member at that index. A null element clears both values.
		/// </summary>
		public virtual void setCondensationElement(
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement condensationElement)
		{
            if (condensationElement == null)
            {
                this.condensationElementMember = null;
                this.condensationElementIndex = 0;
            }
            else
            {
                this.condensationElementMember = condensationElement.getCharacteristicMember();
                this.condensationElementIndex = condensationElement.getIndex();
            }
		}
		
		/// <summary>
		/// Returns true when the result set already shows this operation's drill state for the
		/// target element, or when it cannot be judged and is accepted. This covers a set
		/// condensation member, and a characteristic whose hierarchy has a break hierarchy for
		/// result set access. A missing element gives false.
		/// </summary>
		internal virtual bool verifyAgainstResultSet(
			dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet resultSet)
		{
			if (this.condensationElementMember != null)
            {
                return true;
            }
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement current =
				this.searchAxisTupleElement(resultSet);
            if (current != null)
            {
                if (current.getCharacteristic().isHierarchyAssigned()
                    && current.getCharacteristic().getHierarchy().hasBreakHierarchyForResultSetAccess())
                {
					return true;
				}
                // With an active axis hierarchy, the drill state stored in the first tuple's
                // hierarchy info is compared, not the element's own state.
                if (current.getFirstTuple().getAxis().getAxis().isHierarchyActive())
                {
					if (current.getFirstTuple().getAxisHierarchyInfo()
						.getDrillState() == this.getDrillState())
                    {
						return true;
					}
                    return false;
                }
                else
                {
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember member =
						current.getCharacteristicMember();
                    // Switches to the persistent member so the IQvNode test and the hierarchy
                    // lookup use the lasting object.
                    if (!member.isPermaObject())
                    {
						member = member.getPermaObject();
					}
                    if (this.getDrillState() == Hierarchy.DrillState.COLLAPSED
                        && member is IQvNode)
                    {
						IQvNode node = (IQvNode) member;
						int displayLevel;
						if (current.getAxis().getAxis().isHierarchyActive())
                        {
							IRsAxisHierarchyTupleInfo tupleInfo =
								(IRsAxisHierarchyTupleInfo)
								current.getFirstTuple();
							displayLevel = tupleInfo.getDisplayLevel();
						}
                        else
                        {
							displayLevel = current.getDisplayLevel();
						}
                        // A collapse counts as applied for nodes shown above the hierarchy's
                        // initial drill level. For example, with an initial drill level of 2, a
                        // node at display level 1 returns true whatever its state.
                        if (displayLevel < node.getHierarchy().getInitialDrillLevel())
                        {
							return true;
						}
					}
                    if (current.getDrillState() == this.getDrillState())
                    {
						return true;
					}
					return false;
				}
			}
            return false;
        }
		
		/// <summary>
		/// Checks each node entry of the path. Its characteristic must have an assigned, active
		/// hierarchy whose name equals the hierarchy name recorded in the path element. Non-node
		/// entries are not checked, and an empty path gives true.
		/// </summary>
		internal virtual bool verifyAgainstCharacteristicsSettings()
		{
			for (int i =
				0,
				limit =
				this.getDrillPathCount(); i < limit; i++)
            {
                IQvDrillPathElement element = this.getDrillPathElement(i);
				if (element.getCharacteristicMemberType().isNode())
                {
					IQvCharacteristic characteristic =
						element.getCharacteristic();
					if (!characteristic.isHierarchyAssigned())
                    {
						return false;
					}
					IQvHierarchy hier = characteristic.getHierarchy();
					if (!hier.isActive())
                    {
						return false;
					}
					String hierarchyName =
						element.getAssociatedHierarchyName();
                    String name = hier.getName();
                    if (!java.lang.String.instancehelper_equals(name, hierarchyName))
                    {
						return false;
					}
				}
			}
			return true;
		}
		
		/// <summary>
		/// Returns false when nothing was changed: no element was found, the state already matches,
		/// or the drill is not allowed. Returns true after the axis was changed or the request was
		/// handed to the result set. skipHidden lets requests on invisible hierarchy levels count
		/// as done without acting.
		/// </summary>
		public virtual bool execute(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IResultSetBase resultSet, bool skipHidden)
		{
            IRsAxisTupleElement element = this.searchAxisTupleElement(resultSet);
            if (element == null)
            {
                return false;
            }
            Hierarchy.DrillState opDrillState = this.getDrillState();
            IQvAxis axis = element.getCharacteristic().getAxis();
            bool hierarchyActive = axis.isHierarchyActive();
            Hierarchy.DrillState currentDrillState;
            if (hierarchyActive)
            {
                currentDrillState = element.getFirstTuple().getAxisHierarchyInfo().getDrillState();
            }
            else
            {
                currentDrillState = element.getDrillState();
            }
            // An element already in the target state is left alone. The exception is EXPANDED with
            // a nonzero level, which re-expands to that depth.
            if (currentDrillState == opDrillState)
            {
                if (opDrillState != Hierarchy.DrillState.EXPANDED || this.getDrillLevel() == 0)
                {
                    return false;
                }
            }
            // With an active hierarchy, the tuple whose hierarchy info has this element as focus
            // is used. That is the first or last tuple, directly or through equal provider
            // objects. Any other case throws a program error.
            if (hierarchyActive)
            {
				IRsAxisTupleElement fbElement = element.getFirstTuple().getAxisHierarchyInfo().getFocusElement();
				IRsAxisTupleElement lbElement = element.getLastTuple().getAxisHierarchyInfo().getFocusElement();

                RsAxisTuple fbTuple;
                if (fbElement == element)
                {
                    fbTuple = (RsAxisTuple)element.getFirstTuple();
                }
                else if (lbElement == element)
                {
                    fbTuple = (RsAxisTuple)element.getLastTuple();
                }
                else if (element is IRsAxisTupleElementBase)
                {
                    // The element is in no focus tuple
                    IRsAxisTupleElementBase elBase = (IRsAxisTupleElementBase)element;

					if (fbElement is IRsAxisTupleElementBase && elBase.equalsProviderObjects((IRsAxisTupleElementBase) fbElement))
                    {
                        fbTuple = (RsAxisTuple) element.getFirstTuple();
					}
                    else if (lbElement is IRsAxisTupleElementBase && elBase.equalsProviderObjects((IRsAxisTupleElementBase) lbElement))
                    {
                        fbTuple = (RsAxisTuple) element.getLastTuple();
                    }
                    else
                    {
                        // fly() is called first and the exception is thrown right after it.
                        BicsProgrammErrorException.fly();
						throw new BicsProgrammErrorException();
					}
				}
                else
                {
                    BicsProgrammErrorException.fly();
                    throw new BicsProgrammErrorException();
                }
                // The focus tuple already has the target state and no level was given, so there is
                // nothing to do.
                if (opDrillState == fbTuple.getDrillState()
                    && this.getDrillLevel() == 0)
                {
                    return false;
                }
				// A drill down needs an element to its right in the tuple. With a tuple of 3
				// elements, index 2 (size - 1) cannot drill down.
				if (opDrillState == Hierarchy.DrillState.DRILL_DOWN
					&& element.getIndex() == (fbTuple.size() - 1))
				{
					return false;
				}
				// Leaves can only take part in DRILL_DOWN. Expanding or collapsing them is
				// refused.
				if (opDrillState != Hierarchy.DrillState.DRILL_DOWN
					&& fbTuple.getDrillState() == Hierarchy.DrillState.LEAF)
				{
					return false;
				}

                // The old descendants are removed before drillDown adds the rows for the new
                // state.
                fbTuple.removeAxisHierarchyDescendantsFromAxis();
			}

            else
            {
                if (!this.isValidDrillOperation(element, opDrillState))
                {
                    return false;
                }
                // The request counts as done (true) but changes nothing when its node level is
                // hidden.
                if (skipHidden && !this.isVisibleDrillOperation(element))
                {
					return true;
				}
                // In symmetric mode the member is collapsed wherever it appears at this index.
                // Tuples are walked from last to first, and each step jumps to the tuple before
                // the first tuple of the element just checked, so one spanning element is handled
                // once. For example, if tuple 5's element starts at tuple 3, i becomes 2.
                if (element.getFirstTuple().getAxis().getAxis().hasSymmetricDrillMode())
                {
					
                    // Collapse this member in all tuples of the axis
					IRsAxisCommon axisBase = (IRsAxisCommon)element.getFirstTuple().getAxis();
                    IQvCharacteristicMember member = element.getCharacteristicMember();
                    int index = element.getIndex();
					for (int i = axisBase.size() - 1; i >= 0; )
                    {
						RsAxisTupleBase tuple = axisBase.getTuple(i);
                        RsAxisTupleElementBase el = tuple.getElement(index);
						IQvCharacteristicMember charmem =
							el.getCharacteristicMember();
                        if (charmem.Equals(member))
                        {
                            el.removeDescendantsFromAxis();
							if (el.getSupportedDrillStates().contains(Hierarchy.DrillState.COLLAPSED))
                            {
								el.setNewDrillState(Hierarchy.DrillState.COLLAPSED);
							}
						}
						i = el.getFirstTuple().getAxisIndex() - 1;
					}
				} else if (element is RsAxisTupleElementBase) {
					((RsAxisTupleElementBase) element).removeDescendantsFromAxis();
				}
            }
            // Expand and drill down always go to the result set. A collapse goes there only if the
            // element supports COLLAPSED. The LEAF state is used only with an active hierarchy. If
            // none of these apply, true is still returned after the descendants were removed.
            if (opDrillState == Hierarchy.DrillState.EXPANDED || opDrillState == Hierarchy.DrillState.DRILL_DOWN)
            {
                resultSet.drillDown(this, element, opDrillState);
            }
            else if (element.getSupportedDrillStates().contains(Hierarchy.DrillState.COLLAPSED))
            {
                if (element is RsAxisTupleElementBase)
                {
                    ((RsAxisTupleElementBase)element).setNewDrillState(Hierarchy.DrillState.COLLAPSED);
                }
                resultSet.drillDown(this, element, opDrillState);
            }
            else if (hierarchyActive && element.getSupportedDrillStates().contains(Hierarchy.DrillState.LEAF))
            {
                if (element is RsAxisTupleElementBase)
                {
                    ((RsAxisTupleElementBase)element).setNewDrillState(Hierarchy.DrillState.LEAF);
                }
                resultSet.drillDown(this, element, opDrillState);
            }
            return true;
		}
		
		public virtual void setUseGlobalIdentifier(bool useGlobalIdentifier)
		{
            this.useNodeGlobalIdentifier = useGlobalIdentifier;
		}
		
		public virtual Hierarchy.DrillState getDrillState()
		{
			return this.drillState;
        }

        /// <summary>
        /// Returns null for an empty path, a null last entry or a non-drill axis. In symmetric mode
        /// only the last member is searched for. Otherwise the axis must have at least as many
        /// characteristics as the path has entries, and the full path is searched. Fallbacks in
        /// order are the condensation substitute, then the global identifier search.
        /// </summary>
        internal virtual IRsAxisTupleElement searchAxisTupleElement(IResultSet resultSet)
        {
            int pathCount = this.getDrillPathCount();
            if (pathCount == 0)
            {
                return null;
            }
            IQvDrillPathElement lastPathElement = this.getDrillPathElement(pathCount - 1);
            if (lastPathElement == null)
            {
                return null;
            }
            IQvAxis axis = lastPathElement.getCharacteristic().getAxis();
            if (!axis.getAxisName().isDrillAxis())
            {
                return null;
            }
			if (axis.hasSymmetricDrillMode())
            {
				return resultSet.getAxis(axis.getAxisName()).searchTupleElement(
						lastPathElement.getCharacteristicMember());
			}
			IRestrictedModifiableList axisChars = axis.getCharacteristics();
			if (axisChars.size() < pathCount)
			{
				return null;
			}
			IModifiableList memberValues =
				this.getDrillPathMembers();
			RsAxisTupleElement foundElement = (RsAxisTupleElement) (resultSet.getAxis(axis.getAxisName())
                .searchTupleElement(memberValues.unmodifiableIterator()));
			if (foundElement != null)
			{
				return foundElement;
			}
            if (this.condensationElementMember != null)
            {
                // Works on a copy so the stored path stays unchanged. For example, path [A, B, C]
                // with condensation index 1 and member X is searched as [A, X, C].
                java.util.ArrayList condensationMembers = new java.util.ArrayList((java.util.Collection)memberValues.unmodifiableList());
                condensationMembers.set(this.condensationElementIndex,
                    this.condensationElementMember);

                foundElement = (RsAxisTupleElement) (resultSet.getAxis(axis.getAxisName()).searchTupleElement(
                        condensationMembers.iterator()));
				if (foundElement != null)
				{
					return foundElement;
				}
				// Once a condensation member is set, the global identifier search uses the
				// substituted list and never the original path.
				if (this.useNodeGlobalIdentifier
					&& resultSet.getAxis(axis.getAxisName()) is RsAxisGeneric)
				{
					foundElement = (RsAxisTupleElement) (((RsAxisGeneric) resultSet
	                    .getAxis(axis.getAxisName())).searchTupleElement(condensationMembers.iterator(), true));
					return foundElement;
				}
				return null;
			}
			if (this.useNodeGlobalIdentifier
				&& resultSet.getAxis(axis.getAxisName()) is RsAxisGeneric)
			{
				foundElement = (RsAxisTupleElement) (((RsAxisGeneric) resultSet
                    .getAxis(axis.getAxisName())).searchTupleElement(memberValues.unmodifiableIterator(), true));
				return foundElement;
			}
            return null;
        }
		
		public virtual int getDrillPathCount()
		{
			return this.path.size();
		}
		
		/// <summary>
		/// Wraps the stored member in a new QvDrillPathElement on each call, so callers do not get
		/// the same instance twice. A null entry gives null.
		/// </summary>
		public virtual IQvDrillPathElement getDrillPathElement(int index)
		{
            IQvCharacteristicMember member = (IQvCharacteristicMember)this.path.get(index);
            if (member == null)
            {
                return null;
            }
            return new QvDrillPathElement(member);
        }
        
		/// <summary>
		/// Returns the live list, so changes made by the caller change this operation's path.
		/// </summary>
		public virtual IModifiableList getDrillPathMembers()
		{
            return this.path;
		}
		
		public virtual int getDrillLevel()
		{
			return this.drillLevel;
		}
		
		/// <summary>
		/// Rules for axes without an active hierarchy. DRILL_DOWN is never valid. The same-state
		/// rule of execute applies. Leaves of an active hierarchy without a break hierarchy are
		/// refused. A structure element in a result aggregation tuple is refused.
		/// </summary>
		private bool isValidDrillOperation(IRsAxisTupleElement tupleElement, Hierarchy.DrillState opDrillState)
		{
			if (opDrillState == Hierarchy.DrillState.DRILL_DOWN)
			{
				return false;
			}

			Hierarchy.DrillState currentDrillState = tupleElement.getDrillState();
            if (currentDrillState == opDrillState)
            {
                if (this.getDrillState() != Hierarchy.DrillState.EXPANDED || this.getDrillLevel() == 0)
                {
                    return false;
                }
            }
			if (currentDrillState == Hierarchy.DrillState.LEAF
				&& tupleElement.getCharacteristic().isHierarchyAssigned()
				&& tupleElement.getCharacteristic().getHierarchy().isActive()
				&& !tupleElement.getCharacteristic().getHierarchy().hasBreakHierarchyForResultSetAccess())
			{
				return false;
			}
			if (tupleElement.getCharacteristic().isStructure()
				&& ((RsAxisTupleBase)tupleElement.getFirstTuple())
				.isResultAggregation())
			{
				return false;
			}
			return true;
		}
	
		/// <summary>
		/// An element is invisible only when its hierarchy has level offset auto check, its member
		/// is a node, and that node's level exists and is not visible.
		/// </summary>
		private bool isVisibleDrillOperation(IRsAxisTupleElement element)
		{
			if (element.getCharacteristic().isHierarchyAssigned()
				&& element.getCharacteristic().getHierarchy().isLevelOffsetAutoCheck())
			{
				IQvCharacteristicMember member = element.getCharacteristicMember();
				if (member is IQvNode)
				{
					ILevel level = ((IQvNode) member).getLevel();
					if (level != null && !level.isVisible())
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// The characteristic of the last path member, or null when that entry is null.
		/// </summary>
		public virtual IQvCharacteristic getCharacteristicForDrillOperation()
		{
            if (this.path != null)
            {
                IQvCharacteristicMember mem =
                    (IQvCharacteristicMember)this.path.get(this.path.size() - 1);
                if (mem != null)
                {
                    return mem.getCharacteristic();
                }
			}
			return null;
		}

		public virtual IQvAxis getAxisForDrillOperation()
		{
            IQvCharacteristic chr = this.getCharacteristicForDrillOperation();
            if (chr != null)
            {
                return chr.getAxis();
            }
			return null;
		}

		/// <summary>
		/// Orders operations only when both use the same axis, that axis is in symmetric drill mode
		/// without an active hierarchy, and the characteristics differ. Otherwise the result is 0.
		/// With this on index 1 and o on index 3, the result is 3 - 1 = 2, so the operation on the
		/// higher characteristic index sorts first.
		/// </summary>
		public virtual int compareTo(IQvDrillOperation o)
		{
            IQvAxis axis = this.getAxisForDrillOperation();
            if (axis.hasSymmetricDrillMode() && !axis.isHierarchyActive()
                && axis == o.getAxisForDrillOperation())
            {
                IQvCharacteristic chr1 = this.getCharacteristicForDrillOperation();
                IQvCharacteristic chr2 = o.getCharacteristicForDrillOperation();
				if (chr1 != null && chr2 != null && chr1 != chr2)
				{
					return chr2.getIndex() - chr1.getIndex();
				}
			}
			return 0;
		}
		
		public QvDrillOperation(IQueryViewInternal queryView)
		{
            this.queryView = queryView;
            // The path list belongs to the query view's session.
            this.path = ModifiableList.createModifiableList(this.queryView.getSessionAnchor(), 5);
        }

        public virtual bool getUseGlobalIdentfier()
        {
            return this.useNodeGlobalIdentifier;
        }
		
		public sealed override ISessionAnchor getSessionAnchor()
		{
            return this.queryView.getSessionAnchor();
		}
		
		public virtual IQueryView getQueryView()
		{
			return this.queryView;
		}
		
		public virtual void addDrillPathMember(IQvCharacteristicMember member)
		{
			this.path.add(member);
		}

        public virtual void clearDrillPath()
        {
            this.path.clear();
        }
        
		/// <summary>
		/// STATE_CHANGED is raised only when the value really changes. Setting the same state again
		/// is silent.
		/// </summary>
		public virtual void setDrillState(Hierarchy.DrillState drillState)
		{
            if (this.getDrillState() != drillState)
            {
                this.drillState = drillState;
                this.raiseEvent(EventTypes.STATE_CHANGED);
            }
        }

		public virtual IRsAxisTupleElement getAxisTupleElement(
			IResultSet resultSet)
		{
            return this.searchAxisTupleElement(resultSet);
		}
		
		/// <summary>
		/// Like setDrillState, the event fires only on an actual change.
		/// </summary>
		public virtual void setDrillLevel(int level)
		{
            if (this.getDrillLevel() != level)
            {
                this.drillLevel = level;
                this.raiseEvent(EventTypes.STATE_CHANGED);
            }
        }
		
		/// <summary>
		/// Gives the state name, followed by the level in parentheses unless the level is 1. For
		/// example, level 2 appends "(2)".
		/// </summary>
		public override String ToString()
		{
            return new java.lang.StringBuilder(java.lang.String.valueOf((Object)this.getDrillState().getName())).append((this.getDrillLevel() == 1) ? "" : new java.lang.StringBuilder("(").append(this.getDrillLevel()).append(")").ToString()).ToString();
        }
		
		public virtual IQvCharacteristicMember getCondensationMember()
		{
			return this.condensationElementMember;
		}

        /// <summary>
        /// Turns the drill level into a count that includes hidden hierarchy levels, so that the
        /// wanted number of visible levels opens. Returns -1 when the result set is out of sync,
        /// the state is not EXPANDED, or the hierarchy has no hidden levels.
        /// </summary>
        public virtual int calculateDrillLevelForLevelVisibility(
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet resultSet,
            IRsAxisTupleElement drillElement)
        {
            if (!resultSet.isInSync())
            {
                return -1;
            }
            IRsAxisTupleElement element = (IRsAxisTupleElement)drillElement;
            IQvHierarchy hierarchy = element.getCharacteristic().getHierarchy();

            if (this.getDrillState() == Hierarchy.DrillState.EXPANDED && hierarchy.hasHiddenLevels())
            {
                int hidden = 0;
                int visited = 0;
                IQvNode node = element.getCharacteristicMember().getNode();
                int levelId = 0;
                // Without a node the walk starts at hierarchy level 1.
                if (node != null)
                {
                    levelId = node.getLevel().getLevelNumber();
                }
                int childLevelNo = levelId + 1;
                // Levels below the node are walked until limit visible levels have been seen or no
                // level remains. Hidden ones are counted along the way. A drill level of 0 looks
                // for one visible level.
                int limit = this.getDrillLevel() != 0 ? this.getDrillLevel() : 1;

                ILevel childLevel = hierarchy.getLevel(childLevelNo);
                while (visited < limit && childLevel != null)
                {
                    if (childLevel.isVisible())
                    {
                        ++visited;
                    }
                    else
                    {
                        ++hidden;
                    }
                    ++childLevelNo;
                    childLevel = hierarchy.getLevel(childLevelNo);
                }

                int drillLevel;
                // For example, a node on level 2 with drill level 2, where level 3 is hidden and
                // levels 4 and 5 are visible, gives 2 + 1 = 3. With drill level 0, a hidden level
                // 3 and a visible level 4 give 0 + 1 + 1 = 2.
                if (this.getDrillLevel() == 0)
                {
                    ++hidden;
                    drillLevel = this.getDrillLevel() + hidden;
                }
                else
                {
                    drillLevel = this.getDrillLevel() + hidden;
                }
                return drillLevel;
            }
            return -1;
        }

		/// <summary>
		/// Casts the argument and uses the typed compareTo. Objects of another type throw an
		/// InvalidCastException.
		/// </summary>
		public virtual int compareTo(Object o)
		{
			return this.compareTo((IQvDrillOperation)o);
		}

        /// <summary>
        /// Explicit .NET IComparable entry, routed to the same comparison.
        /// </summary>
        int IComparable.CompareTo(Object o) {
            return compareTo(o);
        }
    }
}

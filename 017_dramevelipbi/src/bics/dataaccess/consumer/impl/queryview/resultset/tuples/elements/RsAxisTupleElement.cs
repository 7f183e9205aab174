/*
 * Represents one cell of a result-set axis tuple: the member shown at a fixed position
 * (m_position) that may span a contiguous run of tuples on the axis, from m_tuple to lastTuple.
 * Elements form a hierarchy through parent lists and a firstChild/lastChild pair.
 * setNodeChildTupleRange builds those links by walking the axis tuples between the two children,
 * and removeFromAxis and removeDescendantsFromAxis undo them before deleting tuples from the axis.
 * Drill-state changes are not applied here; they are queued on the query view's drill operations.
 * The focus-drill, default-drill-down and drill-path methods instead rewrite the characteristic's
 * selection state or the axis characteristic list. setup or setupAggregationTupleElement must run
 * first, because most methods read m_tuple and lastTuple.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.exceptions;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.statistic;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.drillpath;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.drillpath;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.validation;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.consumer.km.selection;
using dramevel.ip.bi.bics.exceptions;
using dramevel.ip.bi.km.@base;
using IComponent = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements
{
    /// <summary>
    /// Axis element that can cover several tuples and own a child range. Data entry and
    /// input-string operations are not supported: they either throw UnsupportedOperationException
    /// or return false.
    /// </summary>
    public class RsAxisTupleElement : RsAxisTupleElementBase
    {
        /// <summary>
        /// Unmodifiable drill-state sets that getSupportedDrillStates returns, shared by every
        /// instance and filled once by the static constructor.
        /// </summary>
        internal static readonly Collection DRILL_STATE_LEAF;
        internal static readonly Collection DRILL_STATE_DRILL_DOWN_COLLAPSE;
        internal static readonly Collection DRILL_STATE_EXPAND_COLLAPSE;
        internal static readonly Collection DRILL_STATE_EXPAND_COLLAPSE_DRILL_DOWN;

        /// <summary>
        /// End of this element's tuple span; m_tuple is the start. The setters throw when the end
        /// would lie before the start, and setup makes both equal.
        /// </summary>
        private RsAxisTupleBase lastTuple;
        /// <summary>
        /// Stored as the code of a Hierarchy.DrillState; destroy writes 255 (-1 as a signed byte),
        /// which matches no state passed in by setup.
        /// </summary>
        private byte m_drillState;
        /// <summary>
        /// Read as a signed byte, so 255 means "-1, not yet computed"; getDisplayLevel fills it in
        /// lazily and resetDisplayLevel marks it stale again.
        /// </summary>
        private byte displayLevel;
        /// <summary>
        /// Null until a parent is set. setParentElement replaces it with a one-entry list, while
        /// addParentElement can append further parents; getParent always reads entry 0.
        /// </summary>
        private List parents = null;
        /// <summary>
        /// Bounds of the child range on the axis. Children that cover several tuples are recorded
        /// by element, so the child list is rebuilt from the axis between them. Null means no
        /// children.
        /// </summary>
        private RsAxisTupleElementBase firstChild = null;
        private RsAxisTupleElementBase lastChild = null;
        /// <summary>
        /// Descendant level that focusDrillUp gives to the new selection. getFocusDrillUpMember
        /// resets it to 1 and raises it when node condensation skips hierarchy levels.
        /// </summary>
        private byte focusDrillNodeCondensationOffset = 0;

        /// <summary>
        /// Static method with an empty body; calling it has no effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void cdw()
        {
        }
        
        public override RsAxisTupleBase getFirstTuple()
        {
            return m_tuple;
        }
        
        /// <summary>
        /// Turns the element into a flat leaf at level 0 without parents. If it has children,
        /// passing (null, null) to setNodeChildTupleRange clears both child fields, because a null
        /// last child always overwrites firstChild too.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void applyBreakHierarchy()
        {
            m_drillState = Hierarchy.DrillState.LEAF.getCode();
            displayLevel = 0;
            parents = null;
            if (hasChildren())
            {
                setNodeChildTupleRange(null, null);
            }
        }
        
        /// <summary>
        /// Removes this element's tuples from the axis and splices its children into its own
        /// parent. The children get this element's parent, the parent's child range is widened or
        /// shrunk to exclude this element, and outer elements have their tuple bounds adjusted
        /// before the tuples are deleted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void removeFromAxis(bool includeDescendants)
        {
            // Descendant tuples are deleted first; that call also clears firstChild and lastChild,
            // so the reparenting below then finds no children.
            if (includeDescendants)
            {
                removeDescendantsFromAxis();
            }
            IRsAxisTupleElement defaultParent = null;
            List tupleChildren = getChildrenList();
            RsAxisTupleElementBase parent = getParent();
            Iterator iter = tupleChildren.iterator();
            while (iter.hasNext())
            {
                IRsAxisTupleElement tuple = (IRsAxisTupleElement)iter.next();
                ((RsAxisTupleElement)tuple).setParentElement(parent);
                ((RsAxisTupleElement)tuple).resetDisplayLevel();
                if (defaultParent == null)
                {
                    defaultParent = tuple;
                }
            }
            // When this element was the parent's first or last child, the parent's range has to
            // move. It moves to this element's own children when it has any. Otherwise it moves to
            // the neighbouring sibling: the second entry of the parent's child list, or the
            // second-to-last entry.
            if (parent != null)
            {
                if (parent.getFirstChild() == this)
                {
                    // Only child of the parent: when this element has no children, the parent's
                    // range is left as it is.
                    if (parent.getLastChild() == this)
                    {
                        if (firstChild != null)
                        {
                            parent.setNodeChildTupleRangeForced(firstChild, lastChild);
                        }
                    }
                    else if (firstChild == null)
                    {
                        parent.setNodeChildTupleRangeForced((RsAxisTupleElement)parent.getChildrenList().get(1), parent.getLastChild());
                    }
                    else
                    {
                        parent.setNodeChildTupleRangeForced(firstChild, parent.getLastChild());
                    }
                }
                else if (parent.getLastChild() == this)
                {
                    if (firstChild == null)
                    {
                        List subTuples = parent.getChildrenList();
                        // Example: with children [A, B, this], the parent's range becomes A..B.
                        parent.setNodeChildTupleRangeForced(parent.getFirstChild(), (RsAxisTupleElement)subTuples.get(subTuples.size() - 2));
                    }
                    else
                    {
                        parent.setNodeChildTupleRangeForced(parent.getFirstChild(), lastChild);
                    }
                }
                if (hasChildren())
                {
                    Iterator iterChildren = getChildren();
                    while (iterChildren.hasNext())
                    {
                        RsAxisTupleElement child = (RsAxisTupleElement)iterChildren.next();
                        child.setParentElement(parent);
                        child.resetDisplayLevel();
                    }
                }
            }
            else
            {
                if (hasChildren())
                {
                    Iterator iterChildren = getChildren();
                    while (iterChildren.hasNext())
                    {
                        RsAxisTupleElement child = (RsAxisTupleElement)iterChildren.next();
                        child.setParentElement(null);
                        child.resetDisplayLevel();
                    }
                }
            }
            // Walks the elements at lower positions in the first tuple, from getIndex()-1 down to
            // 0. When one of their tuple bounds matches this element's first or last descendant,
            // it is moved to the corresponding descendant of the first or last child.
            int firstTupleIdx = getIndex() - 1;
            for (; firstTupleIdx >= 0; firstTupleIdx--)
            {
                RsAxisTupleElement element = (RsAxisTupleElement)getFirstTuple().getElement(firstTupleIdx);
                if (element.getFirstTuple() == getFirstDescendant() && firstChild != null)
                {
                    element.setFirstTuple((RsAxisTuple)firstChild.getFirstDescendant());
                }
                if (element.getLastTuple() == getLastDescendant() && lastChild != null)
                {
                    element.setLastTuple((RsAxisTuple)lastChild.getLastDescendant());
                }
            }
            firstChild = null;
            lastChild = null;
            // The tuples are removed by axis index, so this element's span must still be valid at
            // this point; no further access to m_tuple is made afterwards.
            int axisFirstElementIndex = m_tuple.getAxisIndex();
            int axisLastElementIndex = this.lastTuple.getAxisIndex();
            m_tuple.getAxis().removeTuples(axisFirstElementIndex, axisLastElementIndex);
        }

        /// <summary>
        /// Makes element the single parent, dropping any extra parents added by addParentElement. A
        /// null element still creates a list, holding null, so getParent returns null afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void setParentElement(RsAxisTupleElementBase element)
        {
            if (element == this)
            {
                ApplicationProgramErrorException.cvh();
                throw Throwable.__unmap(new ApplicationProgramErrorException("Self reference"));
            }
            parents = new ArrayList();
            parents.add(element);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override RsAxisTupleElementBase getParent()
        {
            // Returns only the first parent; with an empty or missing list the element is treated
            // as a root.
            return (parents == null || parents.size() <= 0) ? null : (RsAxisTupleElementBase)parents.get(0);
        }
        
        internal override List getParents()
        {
            return parents;
        }

        /// <summary>
        /// Sets the child bounds and then links every element between them to this element as its
        /// parent. Both arguments null clears the children. A first child without a last child
        /// throws, and so does a first child that ends after the last child starts. If firstChild
        /// is already set and lastChild is non-null, the existing first child is kept;
        /// setNodeChildTupleRangeForced avoids this.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void setNodeChildTupleRange(RsAxisTupleElementBase firstChild, RsAxisTupleElementBase lastChild)
        {
            if (this.firstChild == null || lastChild == null)
            {
                this.firstChild = firstChild;
            }
            if (firstChild != null && lastChild == null)
            {
                ApplicationProgramErrorException.cvh();
                throw Throwable.__unmap(new ApplicationProgramErrorException("Last child is null"));
            }
            this.lastChild = lastChild;
            if (this.firstChild != this.lastChild && this.firstChild.getLastTuple().getAxisIndex() > this.lastChild.getFirstTuple().getAxisIndex())
            {
                BicsProgrammErrorException.fly();
                throw Throwable.__unmap(new BicsProgrammErrorException("Last child element before first child element!"));
            }
            // The linking pass runs only when both boundary tuples are still valid on the axis.
            if (this.lastChild != null && firstChild.m_tuple.isValid() && this.lastChild.getLastTuple().isValid())
            {
                int currentIndex = firstChild.m_tuple.getAxisIndex();
                int lastIndex = this.lastChild.getLastTuple().getAxisIndex();
                int i = currentIndex;
                // i jumps from one element's top tuple to the next, so each element at this
                // position is visited once. Example: an element spanning tuples 4-6 whose last
                // descendant ends at 9 moves i to 10, skipping the tuples of its subtree.
                do
                {
                    RsAxisTupleBase nextTuple = m_tuple.getAxis().getTuple(i);
                    RsAxisTupleElementBase element = nextTuple.getElement(m_position);
                    // An element is adopted when it has no parent, or when it is a sibling of this
                    // element (same parent but not this one). Adopting siblings pulls them under
                    // this element.
                    if (element.getParent() == null || (element.getParent() == getParent() && element != this))
                    {
                        element.setParentElement(this);
                    }
                    else if (getCharacteristicMember().getType().isResult() && element.getParent().getParent() == getParent() && getCharacteristicMember() is IQvCharacteristicMemberResult)
                    {
                        IQvCharacteristicMemberResult resultMember = (IQvCharacteristicMemberResult)getCharacteristicMember();
                        if (resultMember.getAggregationType() != QvCharacteristicResultAggregationType.DEFAULT_AGGREGATION)
                        {
                            element.addParentElement(this);
                        }
                    }
                    IRsAxisTupleElement lastDescendant = element.getLastDescendant();
                    if (lastDescendant != null && lastDescendant.getLastTuple().getAxisIndex() > element.getLastTuple().getAxisIndex())
                    {
                        i = lastDescendant.getLastTuple().getAxisIndex() + 1;
                    }
                    else
                    {
                        i = element.getLastTuple().getAxisIndex() + 1;
                    }
                }
                while (i <= lastIndex);
                // Climbs from each boundary element to its ancestors until one lists this element
                // among its parents, so the bounds refer to direct children and not to deeper
                // descendants. A null parent list stops the climb.
                while (this.firstChild.getParents() != null && !this.firstChild.getParents().contains(this))
                {
                    this.firstChild = this.firstChild.getParent();
                }
                while (this.lastChild.getParents() != null && !this.lastChild.getParents().contains(this))
                {
                    this.lastChild = this.lastChild.getParent();
                }
                int flc = firstChild.getLastTuple().getAxisIndex();
                int llc = this.lastChild.getLastTuple().getAxisIndex();
                // If the first child's tuples overlap the start of the last child, the last
                // child's start is pushed just past them. Example: first child spans 5-8 and last
                // child spans 7-10, so the last child is made to start at 9.
                if (firstChild != lastChild && flc >= this.lastChild.getFirstTuple().getAxisIndex() && llc > flc)
                {
                    this.lastChild.setFirstTuple(getAxis().getTuple(flc + 1));
                }
            }
        }

        /// <summary>
        /// An element marked EXPANDED that has no children is reported as LEAF, so callers never
        /// see an expanded node with nothing below it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Hierarchy.DrillState getDrillState()
        {
            Hierarchy.DrillState state = Hierarchy.DrillState.LEAF;
            if (m_drillState == Hierarchy.DrillState.EXPANDED.getCode() && !hasChildren())
            {
                return state;
            }
            state = Hierarchy.DrillState.get(m_drillState);
            return state;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Iterator getNextObjectRoots()
        {
            // Iterates the elements one position to the right across this element's whole tuple
            // span.
            return new ElementChildrenIterator((sbyte)m_position + 1, getFirstTuple(), (RsAxisTupleBase)getLastTuple());
        }
        
        /// <summary>
        /// Deletes every tuple from the first descendant's first tuple to the last descendant's
        /// last tuple and forgets the children. An EXPANDED element becomes COLLAPSED; any other
        /// state is kept. Without descendants nothing changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void removeDescendantsFromAxis()
        {
            RsAxisTupleElement firstDescendant = (RsAxisTupleElement)getFirstDescendant();
            if (firstDescendant != null)
            {
                RsAxisTupleElement lastDescendant = (RsAxisTupleElement)getLastDescendant();
                int firstElementIndex = firstDescendant.m_tuple.getAxisIndex();
                int lastElementIndex = lastDescendant.lastTuple.getAxisIndex();
                m_tuple.getAxis().removeTuples(firstElementIndex, lastElementIndex);
                firstChild = null;
                lastChild = null;
                if (m_drillState == Hierarchy.DrillState.EXPANDED.getCode())
                {
                    m_drillState = Hierarchy.DrillState.COLLAPSED.getCode();
                }
            }
        }
        
        public override dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple getLastTuple()
        {
            return lastTuple;
        }
        
        /// <summary>
        /// Children are tracked only through firstChild; lastChild is always set together with it.
        /// </summary>
        public override bool hasChildren()
        {
            if (firstChild != null)
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// With children, iterates between the first child's top tuple and the last child's top
        /// tuple. Otherwise it returns an iterator over an empty list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Iterator getChildren()
        {
            if (firstChild != null)
            {
                return new ElementChildrenIterator(this, firstChild.m_tuple, lastChild.m_tuple);
            }
            List emptyList = Collections.emptyList();
            return emptyList.iterator();
        }

        /// <summary>
        /// Stores the state directly, without queueing a drill operation; the private setDrillState
        /// overloads queue one instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void setNewDrillState(Hierarchy.DrillState newDrillState)
        {
            m_drillState = newDrillState.getCode();
        }

        /// <summary>
        /// m_tuple is assigned before the order check, so a failing call still leaves the new first
        /// tuple in place. The first call on an element without an end also sets lastTuple.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void setFirstTuple(RsAxisTupleBase tuple)
        {
            m_tuple = tuple;
            if (lastTuple != null && lastTuple.getAxisIndex() < m_tuple.getAxisIndex())
            {
                BicsProgrammErrorException.fly();
                throw Throwable.__unmap(new BicsProgrammErrorException("Last tuple before first tuple!"));
            }
            if (lastTuple == null)
            {
                lastTuple = tuple;
            }
        }
        
        /// <summary>
        /// Mirror of setFirstTuple: the end is assigned first, m_tuple is filled when empty, and an
        /// end before the start throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void setLastTuple(RsAxisTupleBase tuple)
        {
            lastTuple = tuple;
            if (m_tuple == null)
            {
                m_tuple = tuple;
            }
            else if (lastTuple.getAxisIndex() < m_tuple.getAxisIndex())
            {
                BicsProgrammErrorException.fly();
                throw Throwable.__unmap(new BicsProgrammErrorException("Last tuple before first tuple!"));
            }
        }

        /// <summary>
        /// Recomputes this element's span after its next-level roots are reordered; the list must
        /// hold at least one root. The new start is the first root's first tuple or its first
        /// descendant's first tuple, whichever lies earlier. The new end is the last root's last
        /// tuple or its last descendant's last tuple, whichever lies later.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void notifyNewNextObjectRootsOrder(List nextObjectRoots)
        {
            IRsAxisTupleElement first = (IRsAxisTupleElement)nextObjectRoots.get(0);
            IRsAxisTupleElement firstDescendant = first.getFirstDescendant();
            if (firstDescendant != null && first.getFirstTuple().getAxisIndex() > firstDescendant.getFirstTuple().getAxisIndex())
            {
                m_tuple = (RsAxisTuple)firstDescendant.getFirstTuple();
            }
            else
            {
                m_tuple = (RsAxisTuple)first.getFirstTuple();
            }
            first = (IRsAxisTupleElement)nextObjectRoots.get(nextObjectRoots.size() - 1);
            IRsAxisTupleElement lastDescendant = first.getLastDescendant();
            // The axis index of the old end is saved first. When a descendant's tuple becomes the
            // new end, it is given that index, keeping the end at the axis position the element
            // already occupied.
            int currentIndex = lastTuple.getAxisIndex();
            if (lastDescendant != null && first.getLastTuple().getAxisIndex() < lastDescendant.getLastTuple().getAxisIndex())
            {
                lastTuple = (RsAxisTuple)lastDescendant.getLastTuple();
                lastTuple.setIndexOnAxis(currentIndex);
            }
            else
            {
                lastTuple = (RsAxisTuple)first.getLastTuple();
            }
        }

        /// <summary>
        /// Computes lazily: 0 for a root or for an element whose parent is a result member,
        /// otherwise the parent's level plus one. Example: node under node under a root gives 2.
        /// The recursion up the parent chain fills each ancestor's cache too.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int getDisplayLevel()
        {
            if ((sbyte)displayLevel == -1)
            {
                if (getParent() == null || getParent().getCharacteristicMember().getType().isResult())
                {
                    displayLevel = 0;
                }
                else
                {
                    displayLevel = (byte)(getParent().getDisplayLevel() + 1);
                }
            }
            return (sbyte)displayLevel;
        }

        public override RsAxisTupleElementBase getFirstChild()
        {
            return firstChild;
        }
        
        public override RsAxisTupleElementBase getLastChild()
        {
            return lastChild;
        }
        
        /// <summary>
        /// Initialises the element to cover exactly one tuple. Drill state and display level are
        /// copied from the provider element when it supports hierarchies; otherwise the element is
        /// a LEAF at level 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void setup(RsAxisTupleBase axisTuple, IProviderRsAxisTupleElement providerElement, byte position, long fingerprint)
        {
            int pos = position;
            base.setup(axisTuple, providerElement, (byte)pos, fingerprint);
            lastTuple = axisTuple;
            m_position = (byte)pos;
            if (providerElement is IProviderRsAxisTupleElementHierarchySupport)
            {
                IProviderRsAxisTupleElementHierarchySupport htElement = (IProviderRsAxisTupleElementHierarchySupport)providerElement;
                m_drillState = htElement.getDrillState().getCode();
                displayLevel = (byte)htElement.getDisplayLevel();
            }
            else
            {
                m_drillState = Hierarchy.DrillState.LEAF.getCode();
                displayLevel = 0;
            }
        }
        
        /// <summary>
        /// Marks this element and its whole subtree for recomputation. This is needed after
        /// reparenting, because every cached level under a moved element depends on its new
        /// ancestors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void resetDisplayLevel()
        {
            displayLevel = unchecked((byte)(-1));
            if (hasChildren())
            {
                Iterator children = getChildren();
                while (children.hasNext())
                {
                    RsAxisTupleElement child = (RsAxisTupleElement)children.next();
                    child.resetDisplayLevel();
                }
            }
        }

        /// <summary>
        /// Takes the new bounds from the first and last entries; the list must not be empty. Parent
        /// links are not touched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void notifyNewChildOrder(List childElements)
        {
            firstChild = (RsAxisTupleElementBase)childElements.get(0);
            lastChild = (RsAxisTupleElementBase)childElements.get(childElements.size() - 1);
        }

        /// <summary>
        /// Returns the element at the previous position of the first tuple, or null at position 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IRsAxisTupleElement getPreviousObjectElement()
        {
            if ((sbyte)m_position > 0)
            {
                return m_tuple.getElement((sbyte)m_position - 1);
            }
            else
            {
                return null;
            }
        }
        
        /// <summary>
        /// Widens the span so it includes tuple; a tuple already inside the span changes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void addTuple(RsAxisTupleBase tuple)
        {
            if (m_tuple.getAxisIndex() > tuple.getAxisIndex())
            {
                m_tuple = tuple;
            }
            if (lastTuple.getAxisIndex() < tuple.getAxisIndex())
            {
                lastTuple = tuple;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RsAxisTupleElement()
        {
        }
        
        /// <summary>
        /// Builds a one-tuple aggregation element for the given member and display level. Node
        /// members start EXPANDED and all others LEAF. The member is assigned directly, because the
        /// public setters throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setupAggregationTupleElement(RsAxisTuple axisTuple, byte position, IQvCharacteristicMember member, byte displayLevel)
        {
            int pos = position;
            int dLevel = displayLevel;
            m_tuple = axisTuple;
            m_position = (byte)pos;
            lastTuple = axisTuple;
            m_drillState = Hierarchy.DrillState.LEAF.getCode();
            this.displayLevel = (byte)dLevel;
            if (member.getType().isNode())
            {
                m_drillState = Hierarchy.DrillState.EXPANDED.getCode();
            }
            characteristicMember = member;
        }

        /// <summary>
        /// Builds a one-tuple result element at level 0 whose member is the characteristic's result
        /// member for the given aggregation type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setupAggregationTupleElement(RsAxisTupleBase axisTuple, byte position, QvCharacteristicResultAggregationType aggregation)
        {
            int pos = position;
            m_tuple = axisTuple;
            m_position = (byte)pos;
            lastTuple = axisTuple;
            m_position = (byte)pos;
            m_drillState = Hierarchy.DrillState.LEAF.getCode();
            displayLevel = 0;
            characteristicMember = ((IQvCharacteristic)getCharacteristic()).getResultMember(aggregation);
        }
        
        /// <summary>
        /// Node members can be expanded or collapsed unless their hierarchy is broken for
        /// result-set access; every other member only supports LEAF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Collection getSupportedDrillStates()
        {
            IQvCharacteristicMember member = getCharacteristicMember();
            MemberType type = member.getType();
            if (type.isNode())
            {
                if (member.getNode().getHierarchy().hasBreakHierarchyForResultSetAccess())
                {
                    return DRILL_STATE_LEAF;
                }
                else
                {
                    return DRILL_STATE_EXPAND_COLLAPSE;
                }
            }
            else
            {
                return DRILL_STATE_LEAF;
            }
        }

        /// <summary>
        /// Returns null when the query view has no documents service. A BIKmBaseException is
        /// reported as an error message through the query view's message manager and also yields
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IBIResourceList getDocuments()
        {
            IDocumentsSelectionService documentSelectionService;
            try
            {
                documentSelectionService = getQueryView().getDocumentsSelectionService();
                if (documentSelectionService != null)
                {
                    return documentSelectionService.getDocuments((IDocumentsEnabled)this, (IDocumentType)null);
                }
                else
                {
                    return null;
                }
            }
            catch (BIKmBaseException e)
            {
                ((IMessageProducer)getQueryView().getMessageManagerBase()).addExceptionMessage(Level.ERROR, ikvm.runtime.Util.getClassFromTypeHandle(typeof(IObjectProviderAccess).TypeHandle), "DocumentServiceError", e);
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IQueryViewInternal getQueryView()
        {
            return m_tuple.getQueryView();
        }

        /// <summary>
        /// One child is returned directly. Otherwise the axis collects this element's children
        /// between the end of the first child and the start of the last child.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override List getChildrenList()
        {
            if (firstChild == null)
            {
                return Collections.emptyList();
            }
            else if (firstChild == lastChild)
            {
                ArrayList list = new ArrayList(1);
                list.add(firstChild);
                return list;
            }
            return m_tuple.getAxis().getChildElementList((IRsAxisTupleElement)this, getIndex(), firstChild.getLastTuple().getAxisIndex(), lastChild.m_tuple.getAxisIndex());
        }

        /// <summary>
        /// Descends through first children while each next first child starts earlier on the axis
        /// than the current one. It returns the deepest such element, or the last element reached
        /// that has no children.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IRsAxisTupleElement getFirstDescendant()
        {
            if (firstChild == null)
            {
                return null;
            }
            RsAxisTupleElementBase parent = getFirstChild();
            RsAxisTupleElementBase child;
            do
            {
                child = parent;
                parent = child.getFirstChild();
                if (parent == null)
                {
                    return child;
                }
            }
            while (parent.m_tuple.getAxisIndex() < child.m_tuple.getAxisIndex());
            return child;
        }
        
        /// <summary>
        /// Counterpart of getFirstDescendant: it descends through last children while each next one
        /// ends later on the axis.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IRsAxisTupleElement getLastDescendant()
        {
            if (lastChild == null)
            {
                return null;
            }
            RsAxisTupleElementBase parent = getLastChild();
            RsAxisTupleElementBase child;
            do {
                child = parent;
                parent = child.getLastChild();
                if (parent == null)
                {
                    return child;
                }
            }
            while (parent.getLastTuple().getAxisIndex() > child.getLastTuple().getAxisIndex());
            return child;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setDrillState(Hierarchy.DrillState drillState, int levels)
        {
            setDrillState(drillState, levels, false);
        }
        
        /// <summary>
        /// Queues a drill operation when the requested state differs from the current one. An
        /// EXPANDED request with levels above 0 is also queued when the element is already
        /// expanded, so drillToLevel always takes effect. DRILL_DOWN is rejected with an exception.
        /// A null state does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setDrillState(Hierarchy.DrillState drillState, int levels, bool notifyCondensationElement)
        {
            if (drillState != null)
            {
                if (drillState != getDrillState() || (drillState == Hierarchy.DrillState.EXPANDED && levels > 0))
                {
                    IQueryViewInternal queryView = m_tuple.getQueryView();
                    IStatisticManagerBase statistic = queryView.getApplication().getStatisticManagerBase();
                    IStatisticEvent @event = statistic.startProfilingEvent("Set tuple element drill state");
                    if (drillState == Hierarchy.DrillState.DRILL_DOWN)
                    {
                        BicsProgrammErrorException.fly();
                        throw Throwable.__unmap(new BicsProgrammErrorException());
                    }
                    // Only the request is recorded here; m_drillState is updated later through
                    // setNewDrillState.
                    queryView.getDrillOperations().add(this, drillState, levels, notifyCondensationElement);
                    statistic.endEvent(@event);
                    // With data validation active, the full result set is written out as a
                    // validation grid after every queued drill change.
                    if (queryView.isDataValidationActive())
                    {
                        IRsValidationDataGrid grid = ValidationGridFactory.createDataGrid(((IRsResultSetManagerSimple)queryView).getResultSet(), true);
                        IValidationDataWriter writer = queryView.getValidationDataWriter();
                        writer.startWriter(((IObject)queryView).getName());
                        grid.fillGrid(writer);
                        writer.submitData();
                    }
                }
            }
        }
        
        /// <summary>
        /// Sorting by value only applies to elements that cover a single tuple, so multi-tuple
        /// elements report false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool supportsSortByValue()
        {
            if (m_tuple != lastTuple)
            {
                return false;
            }
            else
            {
                return m_tuple.supportsSortByValue();
            }
        }

        /// <summary>
        /// Collects the elements one position to the right within this element's tuple span. It
        /// passes no parent filter, so all of them are returned, not just direct children.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override List getNextObjectRootsList()
        {
            if (!hasNextObject())
            {
                return Collections.emptyList();
            }
            return m_tuple.getAxis().getChildElementList(null, getIndex() + 1, m_tuple.getAxisIndex(), lastTuple.getAxisIndex());
        }
        
        /// <summary>
        /// Only applies when drill-down sorting is an explicit object list. It returns the first
        /// characteristic after this one in that list whose selection is not limited to single
        /// members. If this characteristic is not in the list, indexOf gives -1, i starts at 0 and
        /// the loop guard i &gt; 0 ends the search with null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IQvCharacteristic getDefaultDrillDownCharacteristic()
        {
            IObjectSorting sorting = m_tuple.getQueryView().getQvCharacteristicsForDrillDownSorting();
            if (sorting.getSortingType() == ObjectSortingType.OBJECT_LIST)
            {
                IModifiableList list = sorting.getSortList();
                int n = ((IUnmodifiableList)list).size();
                for (int i = ((IUnmodifiableList)list).indexOf(getCharacteristic()) + 1; i > 0 && i < n; i++)
                {
                    IQvCharacteristic characteristic = (IQvCharacteristic)((IUnmodifiableList)list).get(i);
                    if (!((IComponent)characteristic.getSelectionState()).isOnlySingleMembersSelection(false))
                    {
                        return characteristic;
                    }
                }
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool supportsFocusDrillDown()
        {
            IQvCharacteristicMember member = getCharacteristicMember();
            return member.getType().isNode();
        }

        /// <summary>
        /// Finds the member two visible hierarchy levels above this element and records in
        /// focusDrillNodeCondensationOffset how many descendant levels the new selection must open.
        /// It returns null for unsupported member types, without an active hierarchy, or when node
        /// selection is not supported.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ICharacteristicMember getFocusDrillUpMember()
        {
            focusDrillNodeCondensationOffset = 1;
            IQvCharacteristicMember member = getCharacteristicMember();
            MemberType memberType = member.getType();
            if (memberType != MemberType.MEMBER && memberType != MemberType.SERVER_BASED_FORMULA && memberType != MemberType.FORMULA && memberType != MemberType.RESTRICTION && !memberType.isNode())
            {
                return null;
            }
            IQvCharacteristicInternal characteristic = getCharacteristic();
            if (!characteristic.isHierarchyAssigned() || !((IQvCharacteristic)characteristic).getHierarchy().isActive() || !characteristic.getSelectionStateCapabilities().supportsNodeSelection())
            {
                return null;
            }
            RsAxisTupleElementBase parent = getParent();
            // Fast path: when both the parent and the grandparent on the axis are nodes, the
            // grandparent's member is the target. Under node condensation, the offset counts the
            // hierarchy steps from the parent's member up to it.
            if (parent != null && parent.getCharacteristicMember().getType().isNode())
            {
                RsAxisTupleElementBase child = parent;
                RsAxisTupleElementBase parentParent = parent.getParent();
                if (parentParent != null && parentParent.getCharacteristicMember().getType().isNode())
                {
                    if (((IQvCharacteristic)characteristic).getHierarchy().getNodeCondensation())
                    {
                        this.focusDrillNodeCondensationOffset = checkNodeCondensationForMember(child.getCharacteristicMember(), parentParent, this.focusDrillNodeCondensationOffset);
                    }
                    return parentParent.getCharacteristicMember();
                }
            }
            
            // Otherwise the hierarchy is walked upwards until two qualifying ancestors are found.
            // For a non-node member, its hierarchy parent already counts as the first one, so
            // counter starts at 1.
            int counter = 0;
            object currentNode;
            if (memberType.isNode())
            {
                currentNode = member.getNode();
            }
            else
            {
                currentNode = ((IQvCharacteristic)characteristic).getHierarchy().getParent(member);
                counter = 1;
            }
            
            if (currentNode != null)
            {
                while (counter < 2)
                {
                    currentNode = ((INode)currentNode).getParent();
                    if (currentNode == null)
                    {
                        return null;
                    }
                    // Only ancestors with a visible level and node type count. Under node
                    // condensation, an ancestor with a single child is skipped because it would
                    // not appear on its own. Reaching the top first returns null.
                    if (((INode)currentNode).getLevel().isVisible() && ((INode)currentNode).getNodeType().isVisible())
                    {
                        if (((INode)currentNode).getHierarchy().getNodeCondensation())
                        {
                            if (((INode)currentNode).countChildren() > 1)
                            {
                                counter++;
                            }
                        }
                        else
                        {
                            counter++;
                        }
                    }
                }
                return (ICharacteristicMember)currentNode;
            }
            else
            {
                // no node found, try to find a member which is the parent of this element
                IQvNode currentMember = ((IQvCharacteristic)characteristic).getHierarchy().getParent(member);
                // A single-member selection of one node with descendant level 1 whose node is this
                // member's hierarchy parent means the view is already focused there, so the node's
                // own parent is returned.
                if (((IComponent)characteristic.getSelectionState()).isSingleMemberSelection(true))
                {
                    ISingleMember sm = (ISingleMember)((List)characteristic.getSelectionState().getComponents()).get(0);
                    IInfoObjectMember smm = sm.getSingleMember();
                    if (smm.getType().isNode() && sm.getDescendantsLevel() == 1)
                    {
                        INode node = (INode)smm;
                        if (node.Equals(currentMember))
                        {
                            return node.getParent();
                        }
                    }
                }
                if (currentMember != null && currentMember.getType().isNode())
                {
                    return currentMember.getParent();
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Adds one to the offset for each hierarchy step needed to get from childMember to the
        /// parent element's member. Example: starting at 1 with one condensed node in between
        /// returns 2, and with none returns 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte checkNodeCondensationForMember(ICharacteristicMember childMember, IRsAxisTupleElement parentTupleElement, byte currentOffset)
        {
            int offset = (sbyte)currentOffset;
            int newOffset = offset;
            if (childMember.getCharacteristic().getHierarchy().getParent(childMember) == parentTupleElement.getCharacteristicMember())
            {
                return (byte)offset;
            }
            else
            {
                newOffset++;
                return checkNodeCondensationForMember(childMember.getCharacteristic().getHierarchy().getParent(childMember), parentTupleElement, (byte)newOffset);
            }
        }
        
        /// <summary>
        /// Folded and result members cannot move along the drill path. Any other member can when
        /// the characteristic's navigation drill path has a level after the characteristic's own
        /// level.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool supportsDrillToNextDrillPathLevel()
        {
            if (getCharacteristicMember().getType() == MemberType.FOLDED_MEMBER || getCharacteristicMember().getType() == MemberType.RESULT)
            {
                return false;
            }
            QvDrillPath dp = (QvDrillPath)getCharacteristic().getDrillPathForNavigation();
            if (dp != null)
            {
                IQvDrillPathLevel dpl = dp.getLevel(getCharacteristic());
                if (dpl != null)
                {
                    int nextLevelIndex = ((List)dp.getLevels()).indexOf(dpl) + 1;
                    if (nextLevelIndex < ((List)dp.getLevels()).size())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IResultSet getResultSet()
        {
            return m_tuple.getResultSet();
        }
        
        /// <summary>
        /// Builds the four drill-state sets in a fixed order. Callers receive unmodifiable views,
        /// so the shared lists cannot be changed through them.
        /// </summary>
        static RsAxisTupleElement()
        {
            ArrayList list = new ArrayList(1);
            list.add(Hierarchy.DrillState.LEAF);
            DRILL_STATE_LEAF = Collections.unmodifiableCollection(list);
            list = new ArrayList(2);
            list.add(Hierarchy.DrillState.COLLAPSED);
            list.add(Hierarchy.DrillState.DRILL_DOWN);
            DRILL_STATE_DRILL_DOWN_COLLAPSE = Collections.unmodifiableCollection(list);
            list = new ArrayList(2);
            list.add(Hierarchy.DrillState.EXPANDED);
            list.add(Hierarchy.DrillState.COLLAPSED);
            DRILL_STATE_EXPAND_COLLAPSE = Collections.unmodifiableCollection(list);
            list = new ArrayList(3);
            list.add(Hierarchy.DrillState.EXPANDED);
            list.add(Hierarchy.DrillState.COLLAPSED);
            list.add(Hierarchy.DrillState.DRILL_DOWN);
            DRILL_STATE_EXPAND_COLLAPSE_DRILL_DOWN = Collections.unmodifiableCollection(list);
        }

        /// <summary>
        /// Clears every link so the element holds no references to other elements or tuples, then
        /// lets the base class release its own state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void destroy()
        {
            lastTuple = null;
            parents = null;
            firstChild = null;
            lastChild = null;
            focusDrillNodeCondensationOffset = 0;
            m_drillState = unchecked((byte)(-1));
            displayLevel = 0;
            base.destroy();
        }

        /// <summary>
        /// Unlike setNodeChildTupleRange, this replaces an existing first child: both fields are
        /// assigned before the call, so the call keeps them and only relinks parents and fixes
        /// overlaps.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void setNodeChildTupleRangeForced(RsAxisTupleElementBase firstChild, RsAxisTupleElementBase lastChild)
        {
            this.firstChild = firstChild;
            this.lastChild = lastChild;
            setNodeChildTupleRange(firstChild, lastChild);
        }

        /// <summary>
        /// Adds element as an extra parent, ignoring duplicates; the first parent is added through
        /// setParentElement. A self reference throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void addParentElement(RsAxisTupleElement element)
        {
            if (element == this)
            {
                ApplicationProgramErrorException.cvh();
                throw Throwable.__unmap(new ApplicationProgramErrorException("Self reference"));
            }
            if (parents == null)
            {
                setParentElement(element);
            }
            else if (!parents.contains(element))
            {
                parents.add(element);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool hasDocuments()
        {
            IBIResourceList docs = getDocuments();
            if (docs != null && docs.size() > 0)
            {
                return true;
            }
            return false;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString()
        {
            // Formats the element as member name followed by member text in parentheses, e.g.
            // name(text).
            return new StringBuilder(String.valueOf(getCharacteristicMember().getName())).append("(").append(getCharacteristicMember().getText()).append(")").ToString();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Iterator getChildrenExt()
        {
            return getChildren();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Iterator getNextObjectRootsExt()
        {
            return getNextObjectRoots();
        }
        
        /// <summary>
        /// Public drill-state changes always use 0 levels, so an already expanded element is not
        /// queued again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void setDrillState(Hierarchy.DrillState drillState)
        {
            setDrillState(drillState, 0);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void setDrillState(Hierarchy.DrillState drillState, bool notifyCondensationElement)
        {
            setDrillState(drillState, 0, notifyCondensationElement);
        }
        
        /// <summary>
        /// Always requests EXPANDED with the given depth; with a depth above 0 this is queued even
        /// if the element is already expanded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void drillToLevel(int level)
        {
            setDrillState(Hierarchy.DrillState.EXPANDED, level);
        }
        
        /// <summary>
        /// Axis elements keep the member given at setup; replacing or editing it is not supported.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void setCharacteristicMember(IQvCharacteristicMember member)
        {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void updateCharacteristicMember(IQvCharacteristicMember member)
        {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool hasNewValue()
        {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool hasInvalidValue()
        {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override List getInvalidValueMessages()
        {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }
        
        /// <summary>
        /// Axis elements never accept data entry or string input, so the input-string methods below
        /// throw.
        /// </summary>
        public override bool isDataEntryEnabled()
        {
            return false;
        }
        
        public override bool supportsStringInput()
        {
            return false;
        }
        
        public override bool hasInputString()
        {
            return false;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getInputString()
        {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool validateInputString(string @string)
        {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool setInputString(string @string, bool autoCorrect)
        {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool setInputString(string @string)
        {
            throw Throwable.__unmap(new UnsupportedOperationException());
        }

        /// <summary>
        /// Throws for multi-tuple elements; the sorting cell comes from the single tuple.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IQvDataCell getSortingDataCell()
        {
            if (!supportsSortByValue())
            {
                throw Throwable.__unmap(new UnsupportedOperationException());
            }
            return m_tuple.getSortingDataCell();
        }

        /// <summary>
        /// Picks the tuple used for detail display. Without next-level elements it is this
        /// element's first tuple. Otherwise, if the next characteristic's results are not hidden,
        /// it is the candidate of the last result element before the first non-result one. Example:
        /// roots [R1, R2, M] give R2, and roots [M, R] give R. In every other case it is the first
        /// root's candidate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IRsAxisTuple getDetailCandidateTuple()
        {
            if (hasNextObject())
            {
                List nextRoots = getNextObjectRootsList();
                IRsAxisTupleElement axisElement = (IRsAxisTupleElement)nextRoots.get(0);
                if (axisElement.getCharacteristic().getResultVisibility() != Visibility.HIDDEN)
                {
                    for (int count = 1; count < nextRoots.size(); count++)
                    {
                        IRsAxisTupleElement element = (IRsAxisTupleElement)nextRoots.get(count);
                        if (axisElement.getCharacteristicMember().getType().isResult() && !element.getCharacteristicMember().getType().isResult())
                        {
                            return axisElement.getDetailCandidateTuple();
                        }
                        axisElement = element;
                    }
                    if (axisElement.getCharacteristicMember().getType().isResult())
                    {
                        return axisElement.getDetailCandidateTuple();
                    }
                }
                return ((IRsAxisTupleElement)nextRoots.get(0)).getDetailCandidateTuple();
            }
            else
            {
                return getFirstTuple();
            }
        }

        /// <summary>
        /// Restricts this characteristic's selection to this member and replaces the characteristic
        /// at its position on the axis with the default drill-down characteristic. Throws when none
        /// exists, so callers should check supportsDefaultDrillDown first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void applyDefaultDrillDown()
        {
            IQvCharacteristic characteristic = getDefaultDrillDownCharacteristic();
            if (characteristic == null)
            {
                throw Throwable.__unmap(new UnsupportedOperationException());
            }
            getCharacteristic().getSelectionState().getComponents().clear();
            getCharacteristic().getSelectionState().addMember(getCharacteristicMember());
            ((IModifiableList)m_tuple.getAxis().getAxis().getCharacteristics()).set(getCharacteristic().getIndex(), characteristic);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool supportsDefaultDrillDown()
        {
            if (getDefaultDrillDownCharacteristic() != null)
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Replaces the selection with this node and its direct children (descendant level 1) and
        /// resets the hierarchy's initial drill level to 0. Non-node members are ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void focusDrillDown()
        {
            if (!supportsFocusDrillDown())
            {
                return;
            }
            IQvCharacteristicInternal characteristic = getCharacteristic();
            characteristic.getSelectionState().getComponents().clear();
            ISingleMember selection = getCharacteristicMember().createSelection();
            selection.setDescendantLevel(1);
            characteristic.getSelectionState().getComponents().add(selection);
            ((ICharacteristic)characteristic).getHierarchy().setInitialDrillLevel(0);
        }
        
        /// <summary>
        /// Selects the member found by getFocusDrillUpMember, opening as many descendant levels as
        /// that call recorded in the offset. It does nothing when no such member exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void focusDrillUp()
        {
            ICharacteristicMember member = getFocusDrillUpMember();
            if (member == null)
            {
                return;
            }
            IQvCharacteristicInternal characteristic = getCharacteristic();
            characteristic.getSelectionState().getComponents().clear();
            ISingleMember selection = member.createSelection();
            selection.setDescendantLevel(focusDrillNodeCondensationOffset == 0 ? 1 : (sbyte)this.focusDrillNodeCondensationOffset);
            characteristic.getSelectionState().getComponents().add(selection);
            ((ICharacteristic)characteristic).getHierarchy().setInitialDrillLevel(0);
        }
        
        /// <summary>
        /// The check runs the full search, which also overwrites focusDrillNodeCondensationOffset;
        /// focusDrillUp runs it again, so the value is always recomputed before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool supportsFocusDrillUp()
        {
            if (getFocusDrillUpMember() != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Throws unless supportsDrillToNextDrillPathLevel holds. It moves the drill path to the
        /// next level's characteristic, which must accept it or an IllegalStateException follows.
        /// It then limits the current characteristic in the cartesian product to this member and
        /// inserts the next characteristic right after this one on the axis. The current
        /// characteristic is also removed unless keepOnAxis is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void drillToNextDrillPathLevel(bool keepOnAxis)
        {
            if (!supportsDrillToNextDrillPathLevel())
            {
                throw Throwable.__unmap(new UnsupportedOperationException());
            }
            IQvCharacteristicInternal characteristic = getCharacteristic();
            QvDrillPath dp = (QvDrillPath)characteristic.getDrillPathForNavigation();
            if (dp != null)
            {
                IQvDrillPathLevel dpl = dp.getLevel(characteristic);
                if (dpl != null)
                {
                    int nextLevelIndex = ((List)dp.getLevels()).indexOf(dpl) + 1;
                    IQvDrillPathLevel nextLevel = (IQvDrillPathLevel)((List)dp.getLevels()).get(nextLevelIndex);
                    if (nextLevel != null)
                    {
                        IQvCharacteristic nextCharacteristic = (IQvCharacteristic)nextLevel.getCharacteristic();
                        if (nextCharacteristic.setDrillPathForNavigation(dp))
                        {
                            ICartesianProduct cartesianProduct = getQueryView().getSelectionState().getCartesianProduct();
                            IComponentList selection = cartesianProduct.getMemberSelection(characteristic);
                            if (selection != null)
                            {
                                ((IModifiableList)selection).clear();
                                selection.addMember(getCharacteristicMember());
                            }
                            IRestrictedModifiableListBase axisCharacteristics = getAxis().getAxis().getCharacteristics();
                            ((List)axisCharacteristics).add(getIndex() + 1, nextCharacteristic);
                            if (!keepOnAxis)
                            {
                                ((List)axisCharacteristics).remove(characteristic);
                            }
                        }
                        else
                        {
                            throw Throwable.__unmap(new IllegalStateException());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Exposes getQueryView under the IQueryView return type named in the attribute; the
        /// remaining members below forward in the same way to their typed getters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [NameSig("getQueryView", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView;")]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override IQueryView __n40fb72fefdee8020586f395e()
        {
            return this.getQueryView();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [NameSig("getFirstChild", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement;")]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override IRsAxisTupleElement __n9524a422d547f835bd04b079()
        {
            return this.getFirstChild();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [NameSig("getLastChild", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement;")]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override IRsAxisTupleElement __n51fbc5ad643fc45c074f1954()
        {
            return this.getLastChild();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [NameSig("getFirstTuple", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple;")]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override IRsAxisTuple __n80c1bb92f4aae7657211d21d()
        {
            return this.getFirstTuple();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [NameSig("getParent", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement;")]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override IRsAxisTupleElement __nc97262c1fea81f9005de3606()
        {
            return this.getParent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [NameSig("getLastTuple", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple;")]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual IRsAxisTuple __n67b65755d2a141554daec24a()
        {
            return this.getLastTuple();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [NameSig("getResultSet", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IResultSet;")]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual IResultSet __nfdaa8715d30c5e1c06232623()
        {
            return this.getResultSet();
        }
    }
}

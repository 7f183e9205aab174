/*
 * Works out where a selection of result-set axis elements may be pasted relative to a target
 * member, and then performs the paste by editing a transient hierarchy. PasteAllowed runs the
 * cleaned selection through a chain of checks and returns the permitted positions. Paste takes the
 * chosen position, rebuilds a transient hierarchy from the characteristic's current hierarchy,
 * moves each selected member in its definition, and applies the result in a single update. Both
 * paths share the helper checks: the rest node found by name, aggregation-group comparison over
 * preceding tuple elements, and the allowed member types.
 */
using System;
using System.Collections.Generic;
using java.lang;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.models;
using String = System.String;
using Exception = System.Exception;

namespace dramevel.ip.bi.pioneer.core.utils {

    public class CrPasteInAdhocHierarchies {
        /// <summary>
        /// Members with exactly this name (compared case-sensitively) count as the rest node: they
        /// are never pasted, never used as a paste anchor, and pasting on them removes the source
        /// from the definition.
        /// </summary>
        protected const String REST_NODE_NAME = "REST_H";

        // Paste options can be Before / After / Within (Adhoc Hierarchy Node)

        public static CoPastePositions PasteAllowed(CoCommandContext iCommandContext, ICoModel iModel) {
            // Each early exit returns this empty set, which means no position is allowed at all;
            // positions are only added after every source has passed its checks.
            CoPastePositions lAllowedPositions = new CoPastePositions();
            CrQvCharacteristicMember lCrQvCharacteristicMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(iModel);
            IRsAxisTupleElement lTargetTupleElement = CrTypes.Instance.TryGetRsAxisTupleElement(iModel);

            // A model that is not a characteristic member allows no paste position.
            if (lCrQvCharacteristicMember == null)
                return lAllowedPositions;
            ICharacteristicMember lTargetMember = lCrQvCharacteristicMember.CharacteristicMember;

            //only leaf or node elements can be target
            if (!GetAllowedMemberTypes().Contains(lTargetMember.getType()))
                return lAllowedPositions;

            // Target can not be inside the rest node
            if (IsInsideNotAssigned(lTargetTupleElement))
                return lAllowedPositions;

            bool lIsDirectChildOfTarget = false;
            bool lNeighbourMember = false;

            // Selected views that do not resolve to a tuple element are dropped here, as are
            // elements whose ancestor is also selected, so only the topmost selected elements are
            // checked.
            List<IRsAxisTupleElement> lCleanedList = CleanupAndPrepareSelectedElements(iCommandContext.Views);

            // A single failing source rejects the whole paste, while the two flags below become
            // true as soon as any one source qualifies.
            foreach (IRsAxisTupleElement lSourceElement in lCleanedList) {
                // "not assigned" node cannot be pasted anywhere
                if (IsNotAssignedNode(lSourceElement.getCharacteristicMember())) {
                    return lAllowedPositions;
                }
                //Pasting member to target itself is not allowed
                if (lSourceElement.getCharacteristicMember().Equals(lTargetMember))
                    return lAllowedPositions;
                //source must belong to the same aggregation group as target
                if (!IsWithinSameAggregationGroup(lSourceElement, lTargetTupleElement))
                    return lAllowedPositions;
                // Target must not be inside source
                if (!NotInsideOwnSubtree(lSourceElement, lTargetTupleElement))
                    return lAllowedPositions;
                // Direct childs of target can not be pasted as childs again
                if (DirectChildOfTarget(lSourceElement, lTargetTupleElement))
                    lIsDirectChildOfTarget = true;
                //Node cannot be pasted next to the element itself
                if (lTargetTupleElement.getFirstTuple() != null && lSourceElement.getLastTuple() != null
                    && lTargetTupleElement.getFirstTuple().getAxisIndex() == lSourceElement.getLastTuple().getAxisIndex() + 1)
                    lNeighbourMember = true;
            }

            //if the target is the notassigned node, neither direct nor before pasting is possible
            if (!IsNotAssignedNode(lTargetMember)) {
                // The rest node as target gets neither OnElement nor Before; After may still be
                // offered below if it is a hierarchy node.
                lAllowedPositions.AllowedPositions.Add(CoePastePosition.OnElement);
                if (!lNeighbourMember)
                    lAllowedPositions.AllowedPositions.Add(CoePastePosition.Before);
            }

            // Pasting as childs (adhoc hierarchy node only)
            if (lTargetMember.getType() == MemberType.HIERARCHY_NODE && !lIsDirectChildOfTarget)
                lAllowedPositions.AllowedPositions.Add(CoePastePosition.After);

            lAllowedPositions.DefaultPosition = CoePastePosition.OnElement;

            return lAllowedPositions;
        }

        /// <summary>
        /// Compares the source's parent tuple element with the target using Equals; a source with
        /// no parent or a null target counts as not a direct child.
        /// </summary>
        private static bool DirectChildOfTarget(IRsAxisTupleElement iSourceElement, IRsAxisTupleElement iTargetTupleElement) {
            IRsAxisTupleElement lParent = iSourceElement.getParent();
            if (lParent != null && iTargetTupleElement != null && lParent.Equals(iTargetTupleElement))
                return true;

            return false;
        }

        /// <summary>
        /// The returned list is in reverse of the order in which the surviving elements were
        /// selected. An element is removed when any ancestor up its parent chain is also in the
        /// list, because moving that ancestor already carries it along.
        /// </summary>
        private static List<IRsAxisTupleElement> CleanupAndPrepareSelectedElements(List<ICoSelectable> views) {
            List<IRsAxisTupleElement> lCleanedList = new List<IRsAxisTupleElement>(views.Count);

            // If something is selected which ist not in the tuple the rs selection is null
            foreach (var dragElement in views) {
                IRsAxisTupleElement lTupleElement = CrTypes.Instance.TryGetRsAxisTupleElement(dragElement.ModelObject);
                if (lTupleElement != null) {
                    lCleanedList.Add(lTupleElement);
                }
            }
            // remove elements whose parent is selected as well
            List<IRsAxisTupleElement> elementsToRemove = new List<IRsAxisTupleElement>();
            foreach (var element in lCleanedList) {
                var parent = element.getParent();
                while (parent != null) {
                    if (lCleanedList.Contains(parent)) {
                        elementsToRemove.Add(element);
                        break;
                    }
                    parent = parent.getParent();
                }
            }
            // Removal is deferred to this point so the list is not modified while the loop above
            // iterates it.
            lCleanedList.RemoveAll(e => elementsToRemove.Contains(e));
            lCleanedList.Reverse();

            return lCleanedList;
        }

        /// <summary>
        /// All edits go into one freshly recreated definition and are applied together at the end.
        /// The target is expected to belong to a characteristic whose hierarchy is an IHierarchy
        /// and which is also an ITransientHierarchyManager.
        /// </summary>
        public static void Paste(List<ICoSelectable> iViews, IRsAxisTupleElement lTargetTupleElement, CoePastePosition iPastePosition) {
            IQvCharacteristic lCharacteristic = lTargetTupleElement.getCharacteristic();
            ITransientHierarchy lTransientHierarchy = RegularTransientHierarchyDefinition.recreateTransientHierarchyFromHierarchy((IHierarchy)lCharacteristic.getHierarchy());
            IRegularTransientHierarchyDefinition lDefinition =
                (IRegularTransientHierarchyDefinition)lTransientHierarchy.getTransientHierarchyDefinition();


            List<IRsAxisTupleElement> lCleanedList = CleanupAndPrepareSelectedElements(iViews);

            foreach (var lSourceElement in lCleanedList) {
                IQvCharacteristicMember lSourceMember = lSourceElement.getCharacteristicMember();

                // insert node under root if not already there
                if (lDefinition.getNodeByMember((IInfoObjectMember)lSourceMember) == null) {
                    lDefinition.createNewLeafWithNodeReference(
                        (IInfoObjectMember)lSourceMember,
                        (IRegularTransientHierarchyNode)RegularTransientHierarchyNode.ROOT_NODE,
                        new Integer(0));
                }

                if (iPastePosition.Equals(CoePastePosition.OnElement)) {
                    // OnElement passes the target member itself with no depth, leaving placement
                    // relative to the target to moveElement.
                    lDefinition.moveElement((IInfoObjectMember)lSourceMember,
                        (IInfoObjectMember)lTargetTupleElement.getCharacteristicMember(),
                        (Integer)null);
                } else if (iPastePosition.Equals(CoePastePosition.Before)) {
                    PasteBeforeElement(lDefinition, lSourceElement, lTargetTupleElement);
                } else if (iPastePosition.Equals(CoePastePosition.After)) {
                    PasteOnNode(lDefinition, lSourceMember, lTargetTupleElement);
                }
            }
            ((ITransientHierarchyManager)lCharacteristic).updateTransientHierarchy(lTransientHierarchy, true);
        }

        /// <summary>
        /// Searches backwards along the axis for the nearest suitable element before the target,
        /// then moves the source to follow that element at the target's display level.
        /// </summary>
        private static void PasteBeforeElement(IRegularTransientHierarchyDefinition iDefinition,
            IRsAxisTupleElement iSourceTupleElement, IRsAxisTupleElement iTargetTupleElement) {

            IRsAxisTuple lAxisTuple = iTargetTupleElement.getFirstTuple();
            IRsAxis lAxis = lAxisTuple.getAxis();
            IQvCharacteristic lCharacteristic = iTargetTupleElement.getCharacteristic();

            // The scan starts at the tuple just above the target; if it runs past index 0 without
            // a match, no preceding element is used.
            int lPosition = lAxisTuple.getAxisIndex() - 1;

            IRsAxisTupleElement lPrecedingTupleElement = null;

            while (lPosition >= 0) {
                IRsAxisTupleElement lTupleElement = lAxis.getTuple(lPosition).getElement(lCharacteristic);

                bool notAllowedType = !GetAllowedMemberTypes().Contains(((ICharacteristicMember)lTupleElement.getCharacteristicMember()).getType());
                bool notAssignedNode = IsNotAssignedNode(lTupleElement.getCharacteristicMember());
                // True when the candidate is displayed deeper than the target, so children of
                // earlier siblings are skipped. Example: target at level 1 and index 5, index 4 at
                // level 2 is skipped, index 3 at level 1 is taken.
                bool sameLevel = iTargetTupleElement.getDisplayLevel() < lTupleElement.getDisplayLevel();
                bool virtualMember = lTupleElement.getCharacteristicMember() is ITableDesignQvCharacteristicMemberVirtual;

                if (notAllowedType || notAssignedNode || sameLevel || virtualMember) {
                    lPosition--;
                } else {
                    // The first candidate that is not skipped ends the search either way; if it
                    // belongs to a different aggregation group, the move gets no anchor.
                    if (IsWithinSameAggregationGroup(iSourceTupleElement, lTupleElement)) {
                        lPrecedingTupleElement = lTupleElement;
                        break;
                    } else
                        break; // no neighbour
                }
            }

            // With no preceding element, both the anchor member and the depth are null, so
            // moveElement receives only the source.
            Integer lInsertParentDepth = lPrecedingTupleElement != null ? new Integer(iTargetTupleElement.getDisplayLevel()) : null;
            IQvCharacteristicMember lInsertAfterMember = lPrecedingTupleElement != null ? lPrecedingTupleElement.getCharacteristicMember() : null;

            iDefinition.moveElement((IInfoObjectMember)iSourceTupleElement.getCharacteristicMember(), (IInfoObjectMember)lInsertAfterMember, lInsertParentDepth);
        }

        private static void PasteOnNode(IRegularTransientHierarchyDefinition iDefinition,
            ICharacteristicMember iSourceMember, IRsAxisTupleElement iTargetTupleElement) {
            // The cast requires the target member to be a node; PasteAllowed only offers After for
            // hierarchy-node targets.
            INode lTargetNode = (INode) iTargetTupleElement.getCharacteristicMember();

            if (IsNotAssignedNode(lTargetNode)) {
                iDefinition.removeNode((IInfoObjectMember)iSourceMember);
                return;
            }

            // Member to insert after
            IUnmodifiableList childNodes = lTargetNode.getChildren();
            // With no children the source is inserted right after the target node itself. The
            // source is inserted after the last child otherwise, one level below the target.
            ICharacteristicMember lTargetChildNode = childNodes.size() > 0 ? (ICharacteristicMember)childNodes.get(childNodes.size() - 1) : (ICharacteristicMember)lTargetNode;

            // Example: a target node at level 2 with children A and B causes the source to be
            // moved after B at depth 3.
            int lTargetMemberDisplayLevel = iDefinition.getNodeByMember((IInfoObjectMember)iTargetTupleElement.getCharacteristicMember()).getLevel();
            iDefinition.moveElement((IInfoObjectMember)iSourceMember, (IInfoObjectMember)lTargetChildNode, new Integer(lTargetMemberDisplayLevel + 1));
        }

        private static bool IsNotAssignedNode(ICharacteristicMember iMember) {
            return ((IObject)iMember).getName().Equals(REST_NODE_NAME);
        }

        /// <summary>
        /// Only the ancestors are examined, not the element itself, so a target that is the rest
        /// node passes here and is handled by PasteAllowed's position rules instead.
        /// </summary>
        private static bool IsInsideNotAssigned(IRsAxisTupleElement iElement) {
            IRsAxisTupleElement lParent = iElement.getParent();
            while (lParent != null) {
                if (IsNotAssignedNode(lParent.getCharacteristicMember()))
                    return true;
                lParent = lParent.getParent();
            }
            return false;
        }

        /// <summary>
        /// Collects the target's whole ancestor chain; the result is false when the source is one
        /// of those ancestors, i.e. when the target lies in the source's subtree.
        /// </summary>
        private static bool NotInsideOwnSubtree(IRsAxisTupleElement iSourceElement, IRsAxisTupleElement targetTupleElement) {
            List<IRsAxisTupleElement> targetParents = new List<IRsAxisTupleElement>();
            IRsAxisTupleElement parent = targetTupleElement.getParent();
            while (parent != null) {
                targetParents.Add(parent);
                parent = parent.getParent();
            }

            return !targetParents.Contains(iSourceElement);
        }

        /// <summary>
        /// Two elements are in the same group when the elements before them in their tuples, for
        /// example the outer characteristics on the axis, match one by one. Example: (DE, P1) and
        /// (DE, P2) match for the second position, while (DE, P1) and (FR, P2) do not.
        /// </summary>
        private static bool IsWithinSameAggregationGroup(IRsAxisTupleElement iSourceElement, IRsAxisTupleElement iTargetElement) {
            List<IRsAxisTupleElement> lSourcePredecessors = GetPredecessorElements(iSourceElement);
            List<IRsAxisTupleElement> lTargetPredecessors = GetPredecessorElements(iTargetElement);

            // Different counts mean the elements sit at different positions within their tuples,
            // so the per-index comparison below would be meaningless.
            if (lTargetPredecessors.Count != lSourcePredecessors.Count)
                return false;

            for (int lIdx = 0; lIdx < lTargetPredecessors.Count; lIdx++) {
                if (!lTargetPredecessors[lIdx].Equals(lSourcePredecessors[lIdx])) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Lists the elements before this one in its first tuple, nearest first; an element at
        /// index 0 yields an empty list.
        /// </summary>
        private static List<IRsAxisTupleElement> GetPredecessorElements(IRsAxisTupleElement tupleElement) {
            List<IRsAxisTupleElement> elements = new List<IRsAxisTupleElement>();
            int tupleIndex = tupleElement.getIndex();
            IRsAxisTuple tuple = tupleElement.getFirstTuple();
            for (int i = tupleIndex - 1; i >= 0; --i) {
                elements.Add(tuple.getElement(i));
            }
            return elements;
        }

        /// <summary>
        /// A new list is built on each call, so callers cannot alter the shared set of accepted
        /// types.
        /// </summary>
        private static List<MemberType> GetAllowedMemberTypes() {
            return new List<MemberType>() {
                MemberType.MEMBER,
                MemberType.HIERARCHY_NODE
            };
        }
    }
}

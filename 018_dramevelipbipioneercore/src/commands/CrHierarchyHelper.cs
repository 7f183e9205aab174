/*
 * Keeps dependent query views' hierarchy and drill state in step with a master view, and finds the
 * result-set tuple in a dependent view that matches a master tuple. The public sync methods copy
 * the initial drill level, the level visibility, the rows-axis hierarchy drill level and the drill
 * operations from master to dependent. They rebuild drill paths by looking up each master path
 * member in the dependent view by characteristic name and global member identifier. The private
 * helpers read level visibility into a map keyed by level number, apply it to another hierarchy
 * and count hidden levels below a level.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.core.models;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.core.commands
{
    /// <summary>
    /// Stateless holder of static helpers; the caller supplies every query view, characteristic,
    /// hierarchy and tuple, and the results or changes land on those objects.
    /// </summary>
    public class CrHierarchyHelper
    {
        /// <summary>
        /// Walks the master iterator and pairs each member with the dependent member at the same
        /// position; extra dependent members are never read.
        /// </summary>
        private static bool CheckIfOuterCharMembersAreEqual(java.util.Iterator dependentOuterCharMembersIterator,
            java.util.Iterator iMasterOuterCharMembersIterator)
        {
            // A missing iterator on either side counts as not equal.
            if (dependentOuterCharMembersIterator == null || iMasterOuterCharMembersIterator == null) return false;

            while (iMasterOuterCharMembersIterator.hasNext())
            {
                var firstMember = iMasterOuterCharMembersIterator.next() as IQvCharacteristicMember;

                // When the dependent side runs out first, the remaining master members pass
                // without being compared.
                if (dependentOuterCharMembersIterator.hasNext())
                {
                    var secondMember = dependentOuterCharMembersIterator.next() as IQvCharacteristicMember;
                    // A pair is rejected only when both sides are characteristic members with
                    // different names; if either element is not a characteristic member, the pair
                    // is skipped.
                    if (null != secondMember && firstMember != null && !firstMember.getName().Equals(secondMember.getName()))
                    {
                        // Two different names still count as equal when both members belong to
                        // key-figure structures and have identical texts, e.g. two measures both
                        // shown as "Revenue".
                        if (!CheckIfMemberAreMatchingKeyFigures(firstMember, secondMember))
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// True only when both members' characteristics are structures containing key figures and
        /// their texts match ordinally, so case differs means no match.
        /// </summary>
        private static bool CheckIfMemberAreMatchingKeyFigures(IQvCharacteristicMember firstMember, IQvCharacteristicMember secondMember)
        {
            if (firstMember.getCharacteristic() is IMdStructure firstStructure)
            {
                if (firstStructure.containsKeyfigures())
                {
                    if (secondMember.getCharacteristic() is IMdStructure secondStructure)
                    {
                        if (secondStructure.containsKeyfigures())
                        {
                            if (string.Equals(firstMember.getText(), secondMember.getText(), System.StringComparison.Ordinal))
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Copies a level-number-to-visibility map onto a hierarchy; returns false without changing
        /// anything when the map size differs from the level count.
        /// </summary>
        private static bool ApplyLevelsVisibility(Dictionary<int, bool> iLevelsVisibilityDic, IHierarchy iHierarchy)
        {
            var levels = iHierarchy.getLevels();
            var noOfLevels = iHierarchy.getLevels().size();

            if (iLevelsVisibilityDic.Count != noOfLevels)
            {
                return false;
            }

            java.util.Iterator levelIterator = levels.iterator();
            while (levelIterator.hasNext())
            {
                if (levelIterator.next() is ILevel currentLevel)
                {
                    // The indexer throws KeyNotFoundException if a level number here is not a key
                    // in the map, so the map must come from a hierarchy with the same level
                    // numbering.
                    currentLevel.setVisible(iLevelsVisibilityDic[currentLevel.getLevelNumber()]);
                }
            }

            return true;
        }

        /// <summary>
        /// Snapshots the current visibility of every level, keyed by its level number.
        /// </summary>
        private static Dictionary<int, bool> GetLevelsVisibilityDic(IHierarchy iHierarchy)
        {
            var levelIterator = iHierarchy.getLevels().iterator();

            Dictionary<int, bool> levelsVisibilityDic = new Dictionary<int, bool>();

            while (levelIterator.hasNext())
            {
                if (levelIterator.next() is ILevel currentLevel)
                {
                    // Add throws ArgumentException if two levels report the same level number.
                    levelsVisibilityDic.Add(currentLevel.getLevelNumber(), currentLevel.isVisible());
                }
            }

            return levelsVisibilityDic;
        }

        /// <summary>
        /// Counts hidden levels whose number is below the given level, reading visibility through
        /// the snapshot map.
        /// </summary>
        private static int CalculateNoOfHiddenLevelsBeforeCurrentLevel(IHierarchy iHierarchy, int iCurrentLevelNumber)
        {
            int hiddenLevelsCounter = 0;

            var levelsVisibilityDic = GetLevelsVisibilityDic(iHierarchy);

            // Assumes levels are numbered from 0 upward; a number in 0..iCurrentLevelNumber-1 that
            // is not a level throws KeyNotFoundException. Example: levels 0 hidden, 1 visible, 2
            // hidden and iCurrentLevelNumber 3 give 2.
            for (int i = 0; i < iCurrentLevelNumber; i++)
            {
                if (!levelsVisibilityDic[i])
                {
                    hiddenLevelsCounter++;
                }
            }

            return (hiddenLevelsCounter > 0) ? hiddenLevelsCounter : 0;
        }

        /// <summary>
        /// Expands or collapses the node of a tuple element. Returns false when there is no tuple
        /// element or the node does not support the requested drill state.
        /// </summary>
        public static bool ToggleDrillState(IRsAxisTupleElement iTupleElement, bool iExpand)
        {
            if (iTupleElement == null)
            {
                return false;
            }

            Hierarchy.DrillState drillState = iExpand ? Hierarchy.DrillState.EXPANDED : Hierarchy.DrillState.COLLAPSED;
            // A drill state missing from the element's supported set is refused, so a leaf that
            // cannot expand is left untouched.
            if (!iTupleElement.getSupportedDrillStates().contains(drillState))
            {
                return false;
            }

            iTupleElement.setDrillState(drillState);
            return true;
        }

        /// <summary>
        /// Expands the node of a tuple element down to the given level.
        /// </summary>
        public static bool ExpandNodeToLevel(IRsAxisTupleElement iTupleElement, int iLevel)
        {
            if (iTupleElement == null)
            {
                return false;
            }

            // Returns true whenever an element exists; the call itself does not report whether the
            // drill succeeded.
            iTupleElement.drillToLevel(iLevel);
            return true;
        }

        /// <summary>
        /// Searches the dependent characteristic's axis in its own result set for a detail tuple
        /// element whose member name matches the master element's member and whose outer members
        /// line up with the master's; returns null if none is found. iMasterTupleElement must be
        /// non-null.
        /// </summary>
        public static IRsAxisTupleElement RetrieveDependantTuple(IQvCharacteristic iDependantCharacteristic,
            IRsAxisTupleElement iMasterTupleElement)
        {
            bool tupleFound = false;

            IRsAxisTupleElement requiredTuple = null;

            var queryView = iDependantCharacteristic.getQueryView();

            if (queryView != null)
            {
                var iAxis = iDependantCharacteristic.getAxis();

                if (iAxis != null)
                {
                    // Axis names are compared by their string form; anything other than "ROWS"
                    // selects the columns axis.
                    var dependentResultSetAxis = iAxis.getAxisName().ToString().Equals("ROWS") ?
                        queryView.getResultSet().getAxis(Axis.ROWS) : queryView.getResultSet().getAxis(Axis.COLUMNS);

                    if (dependentResultSetAxis != null)
                    {
                        var globalCharMemberIdentifier = iMasterTupleElement.getCharacteristicMember();

                        if (globalCharMemberIdentifier != null)
                        {
                            var noOfTuples = dependentResultSetAxis.getTuplesCount();

                            for (int i = 0; i < noOfTuples; i++)
                            {
                                var dependantTuple = dependentResultSetAxis.getTuple(i);

                                if (dependantTuple != null && dependantTuple.isValid())
                                {
                                    if (dependantTuple.isDetail())
                                    {
                                        var tupleSize = dependantTuple.size();

                                        for (int j = 0; j < tupleSize; j++)
                                        {
                                            // requiredTuple keeps the last examined element, but
                                            // the final return only hands it out when tupleFound
                                            // is set.
                                            requiredTuple = dependantTuple.getElement(j);

                                            var outerCharMembers = requiredTuple.getOuterCharacteristicMembers();

                                            if (!CheckIfOuterCharMembersAreEqual(outerCharMembers,
                                                iMasterTupleElement.getOuterCharacteristicMembers()))
                                            {
                                                // A mismatch in the outer members abandons the
                                                // remaining elements of this tuple and moves on to
                                                // the next tuple.
                                                break;
                                            }

                                            var characteristicMember = requiredTuple.getCharacteristicMember();

                                            if (characteristicMember.getName().Equals(globalCharMemberIdentifier.getName()))
                                            {
                                                // A name match is accepted for a hierarchy node
                                                // member, or for any member when the dependent axis
                                                // has an active hierarchy.
                                                if (characteristicMember.getType()
                                                        .Equals(ICharacteristicMember.TYPE_HIERARCHY_NODE)
                                                    || iAxis.isHierarchyActive())
                                                {
                                                    tupleFound = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }

                                // Stops the outer scan as soon as the inner loop has found the
                                // match.
                                if (tupleFound)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return tupleFound ? requiredTuple : null;
        }

        public static bool SyncInitialDrillLevel(CrQvCharacteristic iQvCharacteristic, int iIndex)
        {
            // Sets the initial drill level straight on the wrapped characteristic's hierarchy and
            // reports success unconditionally.
            iQvCharacteristic.Characteristic.getHierarchy().setInitialDrillLevel(iIndex);

            return true;
        }

        /// <summary>
        /// Makes a level visible only when its number appears in iVisibleLevels; a null array hides
        /// every level it touches.
        /// </summary>
        public static bool SyncLevelVisibility(int[] iVisibleLevels, IHierarchy dependentHierarchy)
        {
            var levelIterator = dependentHierarchy.getLevels().iterator();

            while (levelIterator.hasNext())
            {
                if (levelIterator.next() is ILevel currentLevel)
                {
                    // The last level returned by the iterator is skipped, so its visibility stays
                    // as it was.
                    if (levelIterator.hasNext())
                    {
                        int levelNumber = currentLevel.getLevelNumber();

                        bool isVisible = false;

                        if (iVisibleLevels != null)
                        {
                            // The scan stops at the first match. Example: levels 0,1,2,3 with
                            // iVisibleLevels {0,2} leave 0 and 2 visible, 1 hidden and 3
                            // unchanged.
                            for (int j = 0, length = iVisibleLevels.Length; (!isVisible) && (j < length); j++)
                            {
                                isVisible = (iVisibleLevels[j] == levelNumber);
                            }
                        }

                        currentLevel.setVisible(isVisible);
                    }
                }
            }

            return false;
        }

        public static void SyncInitialDrillLevel(IHierarchy masterHierarchy, IHierarchy dependentHierarchy)
        {
            int masterDrillLevel = masterHierarchy.getInitialDrillLevel();
            int dependantDrillLevel = dependentHierarchy.getInitialDrillLevel();

            // Writes to the dependent hierarchy only when the two drill levels differ.
            if (masterDrillLevel != dependantDrillLevel)
            {
                dependentHierarchy.setInitialDrillLevel(masterDrillLevel);
            }
        }

        public static bool SyncInitialLevelVisibility(IHierarchy masterHierarchy, IHierarchy dependentHierarchy)
        {
            // When neither hierarchy has hidden levels, nothing is copied and the result is true.
            if (masterHierarchy.hasHiddenLevels() || dependentHierarchy.hasHiddenLevels())
            {
                var masterNoOfLevels = masterHierarchy.getLevels().size();
                var dependantNoOfLevels = dependentHierarchy.getLevels().size();

                // Visibility is copied by level number, so hierarchies with different level counts
                // are rejected unchanged.
                if (masterNoOfLevels != dependantNoOfLevels)
                {
                    return false;
                }

                var levelsVisibilityDic = GetLevelsVisibilityDic(masterHierarchy);

                // Guards against levels the snapshot skipped, such as iterator items that are not
                // ILevel, before applying the map.
                if (levelsVisibilityDic.Count != masterNoOfLevels)
                {
                    return false;
                }

                return ApplyLevelsVisibility(levelsVisibilityDic, dependentHierarchy);
            }

            return true;
        }

        /// <summary>
        /// Replaces the dependent view's drill operations with copies of the master operations that
        /// belong to iMasterCharacteristic, matched by name.
        /// </summary>
        public static bool SyncInitialHierarchyState(IQvCharacteristic iMasterCharacteristic,
            IQueryView iMasterQueryView, IQueryView iDependantQueryView)
        {
            // Clearing comes first, so an early false return below leaves the dependent view with
            // only the operations copied so far.
            iDependantQueryView.getDrillOperations().clear();

            var masterDrillOperationsIter = iMasterQueryView.getDrillOperations().iterator();

            while (masterDrillOperationsIter.hasNext())
            {
                if (masterDrillOperationsIter.next() is IQvDrillOperation masterDrillOperation)
                {
                    var drillOperationChar = masterDrillOperation.getCharacteristicForDrillOperation();

                    // sample data source sync issue
                    if (drillOperationChar == null) return false;

                    // Master operations on other characteristics are ignored.
                    if (iMasterCharacteristic.getName().Equals(drillOperationChar.getName()))
                    {
                        // sample data source sync issue
                        if (masterDrillOperation.getDrillPathCount() == 0) return false;

                        var dependantDrillOperation = iDependantQueryView.createDrillOperation();
                        for (int i = 0, size = masterDrillOperation.getDrillPathCount(); i < size; i++)
                        {
                            var masterDrillPathElement = masterDrillOperation.getDrillPathElement(i);

                            IQvCharacteristicMember dependantCharMember = null;

                            var masterResultSetCharMember = masterDrillPathElement.getCharacteristicMember();
                            // The path member is resolved in the dependent view by characteristic
                            // name and then by global member identifier.
                            var dependentQvCharacteristic = iDependantQueryView
                                .getCharacteristic(masterResultSetCharMember.getCharacteristic().getName());

                            // A path element whose characteristic is absent from the dependent
                            // view is left out, so the copied path can be shorter than the
                            // master's.
                            if (dependentQvCharacteristic != null)
                            {
                                dependantCharMember =
                                    dependentQvCharacteristic.getMemberByGlobalIdentifier(
                                        masterResultSetCharMember.getGlobalMemberIdentifier())
                                        as IQvCharacteristicMember;

                                dependantDrillOperation.addDrillPathMember(dependantCharMember);
                            }
                        }

                        // Level and state are copied after the path is built, then the finished
                        // operation is added to the dependent list.
                        dependantDrillOperation.setDrillLevel(masterDrillOperation.getDrillLevel());
                        dependantDrillOperation.setDrillState(masterDrillOperation.getDrillState());

                        iDependantQueryView.getDrillOperations().add(dependantDrillOperation);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Pushes the master rows-axis hierarchy drill level to every dependent view, then copies
        /// each master drill operation into every dependent.
        /// </summary>
        public static bool SyncInitialCompactDisplayState(CrQueryView iMasterQueryView,
            List<CrQueryView> iDependantQueryViews)
        {
            var masterQueryView = iMasterQueryView.QueryView;

            foreach (var dependantQv in iDependantQueryViews)
            {
                // Drill level is applied to all dependents before any drill operation is rebuilt.
                dependantQv.QueryView.getRowsAxis().setHierarchyDrillLevel(masterQueryView.getRowsAxis().getHierarchyDrillLevel());
            }

            // Unlike SyncInitialHierarchyState, operations are not filtered by characteristic, so
            // every master operation is copied.
            var masterDrillOperationsIter = masterQueryView.getDrillOperations().iterator();

            foreach (var dependantQv in iDependantQueryViews)
            {
                // Each dependent list is emptied once up front; an early false return leaves
                // dependents holding only the operations copied before it.
                dependantQv.QueryView.getDrillOperations().clear();
            }

            while (masterDrillOperationsIter.hasNext())
            {
                if (masterDrillOperationsIter.next() is IQvDrillOperation masterDrillOperation)
                {
                    // sample data source sync issue
                    if (masterDrillOperation.getCharacteristicForDrillOperation() == null) return false;

                    // An operation with an empty drill path stops the whole sync with false.
                    if (masterDrillOperation.getDrillPathCount() == 0) return false;

                    foreach (var dependantQv in iDependantQueryViews)
                    {
                        var dependentQueryView = dependantQv.QueryView;
                        // Each dependent gets its own new operation created from its own query
                        // view.
                        var dependantDrillOperation = dependentQueryView.createDrillOperation();
                        int length = masterDrillOperation.getDrillPathCount();
                        for (int i = 0; i < length; i++)
                        {
                            var masterDrillPathElement = masterDrillOperation.getDrillPathElement(i);

                            IQvCharacteristicMember dependantCharMember = null;

                            var masterResultSetCharMember = masterDrillPathElement.getCharacteristicMember();

                            // A path element whose characteristic is missing in the dependent view
                            // is skipped.
                            var dependentQvCharacteristic = dependentQueryView
                                .getCharacteristic(masterResultSetCharMember.getCharacteristic().getName());

                            if (dependentQvCharacteristic == null) continue;

                            dependantCharMember = dependentQvCharacteristic
                                .getMemberByGlobalIdentifier(masterResultSetCharMember.getGlobalMemberIdentifier())
                                as IQvCharacteristicMember;

                            dependantDrillOperation.addDrillPathMember(dependantCharMember);
                        }

                        // Level and state come straight from the master operation for every
                        // dependent.
                        dependantDrillOperation.setDrillLevel(masterDrillOperation.getDrillLevel());
                        dependantDrillOperation.setDrillState(masterDrillOperation.getDrillState());

                        dependentQueryView.getDrillOperations().add(dependantDrillOperation);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Shifts a level index down by the number of hidden levels below it. Example: index 3 with
        /// levels 0 and 2 hidden gives 1.
        /// </summary>
        public static int CalculateIndexInCaseOfHiddenLevels(IHierarchy iHierarchy, int iIndex)
        {
            var noOfHiddenLevelsBeforeCurrentLevel = CalculateNoOfHiddenLevelsBeforeCurrentLevel(iHierarchy, iIndex);
            iIndex -= noOfHiddenLevelsBeforeCurrentLevel;

            return iIndex;
        }

        /// <summary>
        /// True only for an assigned hierarchy that is active.
        /// </summary>
        public static bool GetActiveHierarchyFromCharacteristic(IQvCharacteristic iQvCharacteristic, out IHierarchy oHierarchy)
        {
            oHierarchy = null;
            if (iQvCharacteristic != null && iQvCharacteristic.isHierarchyAssigned())
            {
                // oHierarchy stays set when the hierarchy is inactive, so callers should check the
                // return value, not just null.
                oHierarchy = iQvCharacteristic.getHierarchy();

                if (oHierarchy != null && oHierarchy.isActive())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Maps the two level-offset flags to a code: auto off and relative off give "", auto on
        /// and relative off give "X", both on give "R", and auto off with relative on keeps
        /// "DEFAULT".
        /// </summary>
        public static string GetHierarchyLevelHideAutoOffset(IHierarchy iHierarchy)
        {
            var levelOffset = "DEFAULT";

            // The three checks cover separate flag combinations, so at most one of them assigns.
            if (!iHierarchy.isLevelOffsetAutoCheck() && !iHierarchy.isLevelOffsetRelativeCount())
            {
                levelOffset = "";
            }
            if (iHierarchy.isLevelOffsetAutoCheck() && !iHierarchy.isLevelOffsetRelativeCount())
            {
                levelOffset = "X";
            }
            if (iHierarchy.isLevelOffsetAutoCheck() && iHierarchy.isLevelOffsetRelativeCount())
            {
                levelOffset = "R";
            }

            return levelOffset;
        }
    }
}

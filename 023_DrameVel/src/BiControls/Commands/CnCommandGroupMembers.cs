/*
 * Groups the members selected in a result grid under a new named node of a transient (ad-hoc)
 * hierarchy on their characteristic. ExecuteCommand takes the selected tuple elements from
 * CommandContext and captures undo state. If the characteristic already shows a transient
 * hierarchy, it adds a node to it, after dropping members under a rest node. Otherwise it builds a
 * new regular hierarchy with every visible member as a root leaf plus the new node.
 * UpdateVisibleState runs CheckVisibility, then CheckEnablement, so the command is offered only
 * for grouping-compatible selections. Afterwards, non-single-member filter components are removed
 * and the new node is added to any non-empty selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using static dramevel.ip.bi.bics.dataaccess.@base.constants.Selection;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.@base.parameter;
using BiControls.Grouping;

namespace BiControls.Commands
{
    [Serializable]
    public class CnCommandGroupMembers : CnCommandGroupingBase, ICrUndoByQueryViewStateXML
    {
        /// <summary>
        /// Holds the node name once the dialog has been confirmed. From then on, PromptForNodeText
        /// returns it without showing the dialog, so later executions of the same instance reuse
        /// the name.
        /// </summary>
        private string _nodeName;

        protected override void Init()
        {
            var text = CoLanguageOptions.GetLocalizedText("cmd.GroupMembers", "Group Members");
            Init("dramevel.ip.bi.pioneer.core.command.groupMembers",
                -1,
                text);
        }

        /// <summary>
        /// IsUndoable pairs with the CaptureUndoState call in ExecuteCommand, which records the
        /// query view state before the hierarchy changes.
        /// </summary>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            IsContextDependent = true;
            IsChanging = true;
            IsUndoable = true;
            Visible = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        public CnCommandGroupMembers(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        public CnCommandGroupMembers(CoCommandBase iCommand) : base(iCommand)
        {
        }

        /// <summary>
        /// TextUndoRedo is set to the node name after a successful execution, so a node named
        /// "North" yields "Group Members into North".
        /// </summary>
        public override string UndoRedoDisplayText
        {
            get { return CoLanguageOptions.GetLocalizedText("cmd.GroupMembersUndo", "Group Members into {0}", new object[] {TextUndoRedo}); }
        }

        /// <summary>
        /// Returns false, without touching the hierarchy, when the context, first view, query view,
        /// selected elements or characteristic is missing. It also returns false when the dialog is
        /// cancelled or every selected member has to be dropped.
        /// </summary>
        protected override bool ExecuteCommand()
        {
            if (CommandContext == null)
            {
                return false;
            }
            if (CommandContext.FirstView == null)
            {
                return false;
            }
            var queryView = CrTypes.Instance.TryGetCrQueryView(CommandContext.FirstView.ModelObject);
            if (queryView == null)
            {
                return false;
            }

            var tupleElements = GetSelectedTupleElements();
            if (tupleElements == null || tupleElements.Count == 0)
            {
                return false;
            }
            var crCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(CommandContext.FirstView.ModelObject);
            if (crCharacteristic == null)
            {
                return false;
            }
            var characteristic = crCharacteristic.Characteristic;
            if (characteristic == null)
            {
                return false;
            }
            // State is captured before the prompt and before any change, so it reflects the query
            // view as it was before grouping, even if a later step returns false.
            CaptureUndoState(queryView, characteristic);

            ITransientHierarchy transientHierarchy = null;
            string nodeText;

            // An assigned transient hierarchy is extended in place. Any other case, including a
            // non-transient hierarchy or none at all, creates a fresh transient hierarchy.
            if (characteristic.getHierarchy() != null && characteristic.getHierarchy().isTransient())
            {
                // The definition is rebuilt from the live hierarchy so the dialog can see the
                // existing nodes and ModifyTransientHierarchy has a definition to add to.
                var oldTransientHierarchy = RegularTransientHierarchyDefinition.recreateTransientHierarchyFromHierarchy(characteristic.getHierarchy());
                nodeText = PromptForNodeText(GetHierarchyDefinition(oldTransientHierarchy));
                if (nodeText == null)
                {
                    return false;
                }
                CoLogger.Write($"UpdateHierarchy: group {tupleElements.Count} members into {nodeText}");
                // Members whose parent is a rest node are taken out of the selection and reported
                // once as an error message, with one log line per member. Grouping proceeds with
                // the remaining members.
                var restMembers = FindRestMembers(tupleElements);
                if (restMembers.Count > 0)
                {
                    tupleElements.RemoveAll(member => restMembers.Contains(member));
                    var errorMessage = CoLanguageOptions.GetLocalizedText("msg.groupMembers.RestMembers",
                        "One or more members can't be grouped because they are not part of the hierarchy definition.");
                    var messengerConfig = new CoMessengerConfig(CoeMessageType.Error, errorMessage);
                    CrSession.Instance.Messenger.Add(messengerConfig);
                    restMembers.ForEach(member => CoLogger.Write($"Member Grouping: member {member.getCharacteristicMember().getName()} can't be grouped because it is not part of the hierarchy definition"));
                }
                // If every selected member was a rest-node member, nothing is left to group and
                // the command fails.
                if (tupleElements.Count == 0)
                {
                    return false;
                }
                transientHierarchy = ModifyTransientHierarchy(characteristic, oldTransientHierarchy, tupleElements, nodeText);
            }
            else
            {
                nodeText = PromptForNodeText();
                if (nodeText == null)
                {
                    return false;
                }
                CoLogger.Write($"CreateHierarchy: group {tupleElements.Count} members into {nodeText}");
                transientHierarchy = CreateAndAssignTransientHierarchy(characteristic, tupleElements,
                    nodeText);
                if (transientHierarchy == null)
                {
                    return false;
                }
     
                // The generated hierarchy name is stored in the characteristic's member-grouping
                // custom parameters under "adhochierarchyname". Only the creation branch writes
                // it.
                var parameters = characteristic.getCustomParameters("dramevel.ip.bi.bics.office.membergrouping");
                parameters.set("adhochierarchyname", transientHierarchy.getHierarchyName());
                characteristic.setCustomParameters("dramevel.ip.bi.bics.office.membergrouping", parameters);

                // Only the creation branch asks the query view to redisplay.
                queryView.RaiseRedisplayNecessary();
            }
            if (transientHierarchy == null)
            {
                return false;
            }

            TextUndoRedo = nodeText;
            // The new node is found again by its text in the hierarchy definition, so the node
            // text identifies the node it was created under.
            var newHierarchyNode = GetHierarchyDefinition(transientHierarchy).getNode(nodeText);
            // The order matters: complex filters are cleared first, then the new node is added to
            // whatever single-member selection remains.
            RemoveAllComplexFilters(characteristic);
            AddNodeToFilterIfNecessary(characteristic, newHierarchyNode);

            return true;
        }
        
        /// <summary>
        /// Builds a flat regular hierarchy in which every visible member becomes a leaf directly
        /// under ROOT_NODE, then adds the node holding the selected elements. Returns null if an
        /// argument is missing, if creation fails, or if addTransientHierarchy reports failure.
        /// </summary>
        private ITransientHierarchy CreateAndAssignTransientHierarchy(
            IQvCharacteristic iCharacteristic,
            List<IRsAxisTupleElement> iSelectedTupleElements,
            string iNodeText)
        {
            if (iCharacteristic == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(iNodeText))
            {
                return null;
            }
            // Visible members are collected around the first selected view's row before the
            // hierarchy exists, so they reflect the grid as currently shown.
            var nodesToMove = GetAllVisibleMembers(iCharacteristic);
            var uniqueHierarchyName = CreateUniqueHierarchyName();
            var transientHierarchy =
                iCharacteristic.createTransientHierarchy(uniqueHierarchyName, "Custom hierarchy");
            if (transientHierarchy == null)
            {
                return null;
            }
            var transientHierarchyDefinition = (IRegularTransientHierarchyDefinition)transientHierarchy
                .createTransientHierarchyDefinition(TransientHierarchyDefinitionType.REGULAR);
            if (transientHierarchyDefinition == null)
            {
                return null;
            }

            // Each leaf is inserted with position 0, so the list is reversed first. If position 0
            // means the front, the visible order A,B,C is inserted as C, then B, then A, which
            // gives back A,B,C.
            nodesToMove.Reverse();
            foreach (var node in nodesToMove)
            {
                transientHierarchyDefinition.createNewLeafWithNodeReference(node,
                    RegularTransientHierarchyNode.ROOT_NODE, new Integer(0));
            }

            var members = ListToJavaList(iSelectedTupleElements);
            transientHierarchyDefinition.createNewNode(iNodeText, members);

            var success = iCharacteristic.addTransientHierarchy(transientHierarchy, true);
            if (!success)
            {
                return null;
            }
            return transientHierarchy;
        }

        /// <summary>
        /// Adds the new node to the existing definition and pushes the definition back with
        /// updateTransientHierarchy. The same hierarchy object is returned and the update result is
        /// not checked.
        /// </summary>
        private ITransientHierarchy ModifyTransientHierarchy(
            IQvCharacteristic iCharacteristic,
            ITransientHierarchy iTransientHierarchy,
            List<IRsAxisTupleElement> iSelectedTupleElements,
            string iNodeText)
        {
            var hierarchyDefinition =
                (IRegularTransientHierarchyDefinition)iTransientHierarchy.getTransientHierarchyDefinition();
            var members = ListToJavaList(iSelectedTupleElements);
            hierarchyDefinition.createNewNode(iNodeText, members);

            iCharacteristic.updateTransientHierarchy(iTransientHierarchy, true);
            return iTransientHierarchy;
        }

        /// <summary>
        /// Only elements that have a parent are tested, so top-level elements are never reported.
        /// HasRestNodeParentInHierarchyDefinition, inherited from the base class, decides
        /// membership.
        /// </summary>
        protected List<IRsAxisTupleElement> FindRestMembers(List<IRsAxisTupleElement> tupleElements)
        {
            var restMembers = new List<IRsAxisTupleElement>();
            foreach (var member in tupleElements)
            {
                if (member.getParent() != null)
                {
                    if (HasRestNodeParentInHierarchyDefinition(member))
                    {
                        restMembers.Add(member);
                    }
                }
            }
            return restMembers;
        }

        /// <summary>
        /// The hierarchy definition is null in the creation branch; in the update branch the dialog
        /// view model receives the existing definition. Returns null when the dialog is cancelled
        /// or closed without a result.
        /// </summary>
        private string PromptForNodeText(IRegularTransientHierarchyDefinition iHierarchyDefinition = null)
        {
            if (!string.IsNullOrEmpty(_nodeName))
            {
                return _nodeName;
            }
            var vm = new GroupingHeaderControlViewModel(iHierarchyDefinition, null);
            var dlg = new GroupingHeaderControl(vm);
            var bResult = dlg.ShowDialog();
            if (!bResult.HasValue || !bResult.Value)
            {
                return null;
            }
            _nodeName = vm.HeaderText;
            return _nodeName;
        }

        /// <summary>
        /// Enablement is evaluated only for a visible command, and context-menu visibility always
        /// mirrors Visible.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            var visible = false;
            var enabled = false;
            if (iCommandContext != null && iCommandContext.FirstView != null)
            {
                visible = CheckVisibility(iCommandContext);
                if (visible)
                {
                    enabled = CheckEnablement(iCommandContext);
                }
            }

            Visible = visible;
            Enabled = enabled;
            VisibleInContextMenu = visible;
        }

        /// <summary>
        /// Every selected view must pass all checks. A view fails if it is in a new line, belongs
        /// to a dependent data provider, lacks ad-hoc hierarchy support, or belongs to a
        /// synchronization-dependent characteristic. A view without a characteristic member passes
        /// only if it is a virtual tuple-element cell, which is skipped. At least one real member
        /// is required, so a selection of only virtual cells yields false.
        /// </summary>
        private bool CheckVisibility(CoCommandContext iCommandContext)
        {
            var views = iCommandContext.Views;
            var atLeastOneMember = false;
            foreach (var view in views)
            {
                var crCell = CrTypes.Instance.TryGetGridCell(view.ModelObject);
                if (crCell != null && crCell.IsInNewLine)
                {
                    return false;
                }
                var crDataProvider = CrTypes.Instance.TryGetDataProvider(view.ModelObject);
                if (crDataProvider != null && crDataProvider.DataProviderContainsDependent)
                {
                    return false;
                }
                var crQueryView = CrTypes.Instance.TryGetCrQueryView(view.ModelObject);
                if (crQueryView?.QueryView == null || crQueryView.QueryView.supportsAdHocHierarchies() != true)
                {
                    return false;
                }
                var crCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(view.ModelObject);
                if (crCharacteristic != null && crCharacteristic.IsDimensionSynchronizationDependent)
                {
                    return false;
                }
                var characteristicMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(view.ModelObject);
                if (characteristicMember == null)
                {
                    var coordinateCell = CrTypes.Instance.TryGetTupleElementCell(view.ModelObject);
                    if (coordinateCell != null && coordinateCell.IsVirtual)
                    {
                        continue;
                    }
                    return false;
                }
                atLeastOneMember = true;
            }
            return atLeastOneMember;
        }

        /// <summary>
        /// Requires members of a single characteristic, no rest nodes, a supported member type and
        /// regular transient hierarchy support. Under an active hierarchy, it also requires a
        /// transient hierarchy and one common parent. Members in later columns must share identical
        /// elements to their left.
        /// </summary>
        private bool CheckEnablement(CoCommandContext iCommandContext)
        {
            var views = iCommandContext.Views;

            // remove tuples with multiple selection
            // e.g. members from text characteristic are duplicated to display also the text
            List<IRsAxisTupleElement> characteristicMembers = null;
            IRsAxisTupleElement parent = null;
            var parentFixed = false;
            ICrCharacteristic characteristic = null;
            var members = new List<IInfoObjectMember>(views.Count);

            // Deduplicated views are used so a member shown twice, once for its key and once for
            // its text, counts once.
            foreach (ICoSelectable selectable in RemoveDuplicateTuples(views))
            {
                var element = CrTypes.Instance.TryGetRsAxisTupleElement(selectable.ModelObject);
                var characteristicMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(selectable.ModelObject);
                if (characteristicMember == null || element == null)
                {
                    var coordinateCell = CrTypes.Instance.TryGetTupleElementCell(selectable.ModelObject);
                    if (coordinateCell != null && coordinateCell.IsVirtual)
                    {
                        // A virtual cell is tolerated only after at least one member has been
                        // collected. The result therefore depends on order, and a virtual cell
                        // seen first disables the command.
                        if (members.Count > 0)
                        {
                            continue;
                        }
                    }
                    return false;
                }
                members.Add((IInfoObjectMember)((CrCharacteristicMember)characteristicMember).CharacteristicMember);
                if (!CheckMemberType(((CrCharacteristicMember)characteristicMember).CharacteristicMember))
                {
                    return false;
                }

                if (REST_NODE_NAME.Equals(((CrCharacteristicMember)characteristicMember).CharacteristicMember.getName()))
                {
                    return false;
                }

                // The first member fixes the characteristic. Every later member must belong to an
                // equal characteristic, or the selection spans characteristics and is rejected.
                if (characteristic == null)
                {
                    characteristic = characteristicMember.CrCharacteristic;
                    if (!characteristic.Characteristic.supportsTransientHierarchies())
                    {
                        return false;
                    }
                    if (!characteristic.Characteristic.getSupportedTransientHierarchyDefinitions().contains(TransientHierarchyDefinitionType.REGULAR))
                    {
                        return false;
                    }
                }
                else if (!characteristic.Equals(characteristicMember.CrCharacteristic))
                {
                    return false;
                }

                // Under an active transient hierarchy, the first member's parent becomes the
                // reference and may not be the rest node. Every later member must have the same
                // parent, or must also have none when the reference is null.
                if (characteristic.Characteristic.isHierarchyAssigned() && characteristic.Characteristic.getHierarchy().isActive())
                {
                    if (!characteristic.Characteristic.getHierarchy().isTransient())
                    {
                        return false;
                    }
                    if (!parentFixed)
                    {
                        parentFixed = true;
                        parent = element.getParent();
                        if (parent != null && REST_NODE_NAME.Equals(parent.getCharacteristicMember().getName()))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if ((element.getParent() == null) != (parent == null))
                        {
                            return false;
                        }
                        if (element.getParent() != null && !element.getParent().Equals(parent))
                        {
                            return false;
                        }
                    }
                }
                // Elements in the first column skip this check. For the others, the outer elements
                // of the tuple must match one by one. For example, North/A with North/B passes,
                // while North/A with South/B fails because the Region element differs.
                if (element.getIndex() > 0)
                {
                    if (characteristicMembers == null)
                    {
                        characteristicMembers = GetPredecessorElements(element);
                    }
                    else
                    {
                        var otherCharacteristicMembers = GetPredecessorElements(element);
                        if (otherCharacteristicMembers.Count != characteristicMembers.Count)
                        {
                            return false;
                        }
                        for (var i = 0; i < otherCharacteristicMembers.Count; i++)
                        {
                            if (!otherCharacteristicMembers[i]
                                .Equals(characteristicMembers[i]))
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            return members.Count > 0;
        }

        /// <summary>
        /// Duplicate tuples are possible when a member has changed its text, which therefore results in
        /// another row being inserted into the data grid (the member itself and its text)
        /// </summary>
        /// <param name="views">The tuples in the grid data</param>
        /// <returns></returns>
        private List<ICoSelectable> RemoveDuplicateTuples(List<ICoSelectable> views)
        {
            // Keyed by the first tuple of each view's tuple element. The first view seen for a
            // tuple is kept and later views of the same tuple are dropped.
            IDictionary<IRsAxisTuple, ICoSelectable> uniqueTuples = new Dictionary<IRsAxisTuple, ICoSelectable>();
            foreach (var view in views)
            {
                var tuple = CrTypes.Instance.TryGetRsAxisTupleElement(view.ModelObject).getFirstTuple();
                if (!uniqueTuples.ContainsKey(tuple))
                {
                    uniqueTuples.Add(tuple, view);
                }
            }
            return uniqueTuples.Values.ToList();
        }

        /// <summary>
        /// Finds the range of axis rows that share, with the first selected view's row, the member
        /// of the characteristic just to the left. It then collects distinct plain, non-virtual
        /// members of this characteristic from that range. If the characteristic is the first on
        /// the axis, the range is the whole axis.
        /// </summary>
        private List<IInfoObjectMember> GetAllVisibleMembers(IQvCharacteristic iCharacteristic)
        {
            var element =
                CrTypes.Instance.TryGetRsAxisTupleElement(CommandContext.FirstView.ModelObject);
            var tupleModel = element.getAxis();
            var tuple = element.getFirstTuple();
            var firstVisibleMember = 0;
            var lastVisibleMember = 0;
            var visibleMemberIndex = tuple.getAxisIndex();
            var visibleMembers = new List<IInfoObjectMember>();
            var thisIndex =
                tupleModel.getAxis().getCharacteristics().indexOf(iCharacteristic);
            // Example: rows 0–2 have Region North with cities A, B, C, rows 3–4 have South, and
            // row 1 is selected. The backward scan stops at row 0 and the forward scan at row 2,
            // giving A, B and C.
            if (thisIndex == 0)
            {
                lastVisibleMember = tupleModel.size() - 1;
            }
            else
            {
                var leftMember = tuple.getElement(thisIndex - 1).getCharacteristicMember();
                for (var i = visibleMemberIndex; i >= 0; i--)
                {
                    if (!tupleModel.getTuple(i).getElement(thisIndex - 1).getCharacteristicMember()
                        .Equals(leftMember))
                    {
                        break;
                    }
                    firstVisibleMember = i;
                }
                for (var i = visibleMemberIndex; i < tupleModel.size(); i++)
                {
                    if (!tupleModel.getTuple(i).getElement(thisIndex - 1).getCharacteristicMember()
                        .Equals(leftMember))
                    {
                        break;
                    }
                    lastVisibleMember = i;
                }
            }
            for (var i = firstVisibleMember; i <= lastVisibleMember; i++)
            {
                var cMember = tupleModel.getTuple(i).getElement(thisIndex).getCharacteristicMember();
                if (!visibleMembers.Contains((IInfoObjectMember)cMember))
                {
                    // Only entries of type MEMBER that are not virtual become leaves, so result
                    // rows or virtual entries in the range are left out.
                    if (cMember.getType() == MemberType.MEMBER && !(cMember is IQvCharacteristicMemberVirtual))
                    {
                        visibleMembers.Add((IInfoObjectMember)cMember);
                    }
                }
            }
            return visibleMembers;
        }

        /// <summary>
        /// Virtual tuple-element cells are skipped. Every other selected view contributes the tuple
        /// element of its model object, in selection order.
        /// </summary>
        private List<IRsAxisTupleElement> GetSelectedTupleElements()
        {
            var selectedView = CommandContext.Views;
            var members = new List<IRsAxisTupleElement>(selectedView.Count);
            foreach (var view in selectedView)
            {
                var crCell = CrTypes.Instance.TryGetTupleElementCell(view.ModelObject);
                if (crCell == null || !crCell.IsVirtual)
                {
                    members.Add(CrTypes.Instance.TryGetRsAxisTupleElement(view.ModelObject));
                }
            }
            return members;
        }

        /// <summary>
        /// Returns the elements to the left of the given one in its first tuple, nearest first. An
        /// element at index 2 yields [element 1, element 0], and index 0 yields an empty list.
        /// </summary>
        private List<IRsAxisTupleElement> GetPredecessorElements(IRsAxisTupleElement tupleElement)
        {
            var modelObject = tupleElement;
            var members = new List<IRsAxisTupleElement>();
            var index = modelObject.getIndex();
            var tuple = modelObject.getFirstTuple();
            for (var i = index - 1; i >= 0; i--)
            {
                members.Add(tuple.getElement(i));
            }
            return members;
        }
        
        private void RemoveAllComplexFilters(IQvCharacteristic bicsCharacteristic)
        {
            // remove all complex filters for the transient hierarchy characteristic
            if (bicsCharacteristic.supportsSelectionState())
            {
                // Non-single-member components are gathered into a separate list and removed in
                // one removeAll call, rather than removed inside the loop that reads the same
                // list.
                var selectionComponents = bicsCharacteristic.getSelectionState().getComponents();
                var complexFilters = new ArrayList();
                for (var i = 0; i < selectionComponents.size(); i++)
                {
                    var component = (IComponent) selectionComponents.get(i);
                    if (component.getType() != ComponentType.SINGLE_MEMBER)
                    {
                        complexFilters.add(component);
                    }
                }
                if (!complexFilters.isEmpty())
                {
                    selectionComponents.removeAll(complexFilters);
                }
            }
        }
        
        /// <summary>
        /// Runs only when a non-empty selection exists, so an unfiltered characteristic stays
        /// unfiltered. Otherwise the node is looked up on the characteristic's current hierarchy by
        /// the ad-hoc node type and its text, then added as a member.
        /// </summary>
        private void AddNodeToFilterIfNecessary(
            IQvCharacteristic iCharacteristic,
            IRegularTransientHierarchyNode iHierarchyNode)
        {
            var selectionComponents = iCharacteristic.getSelectionState();
            if (selectionComponents != null && !selectionComponents.isEmpty())
            {
                var hierarchyNode = iCharacteristic.getHierarchy().getNode(NODE_TYPE_IN_ADHOC_HIERARCHIES, iHierarchyNode.getText());
                selectionComponents.addMember(hierarchyNode);
            }
        }
        
        /// <summary>
        /// DateTime ticks are 100 ns each, so dividing by 10000 gives milliseconds. Two names
        /// created within the same millisecond would be equal.
        /// </summary>
        private string CreateUniqueHierarchyName()
        {
            return "_CUSTOM_" + DateTime.Now.Ticks / 10000;
        }
    }
}

/*
 * Removes a text node from a characteristic's transient hierarchy as an undoable command that can
 * be undone through query view state XML. ExecuteCommand gets the query view, characteristic and
 * selected node from the first view and captures the undo state. For a transient hierarchy it then
 * rebuilds the hierarchy and moves the node's children relative to a reference member. Next it
 * deletes the node and its single-member selection and writes the hierarchy back. When no text
 * nodes remain, the transient hierarchy and its "adhochierarchyname" custom parameter are also
 * removed. UpdateVisibleState shows the command only when all selected views can be ungrouped on
 * one characteristic, and enables it only for a single selected node that is not the rest node.
 */
using System;
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
using dramevel.ip.bi.pioneer.core.utils;

namespace BiControls.Commands
{
    [Serializable]
    public class CnCommandUngroupMembers : CnCommandGroupingBase, ICrUndoByQueryViewStateXML
    {
        public CnCommandUngroupMembers(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        public CnCommandUngroupMembers(CoCommandBase iCommand) : base(iCommand)
        {
        }

        protected override void Init()
        {
            String lText = CoLanguageOptions.GetLocalizedText("cmd.UngroupMembers", "Ungroup Members");
            Init("dramevel.ip.bi.pioneer.core.command.ungroupMembers", -1, lText);
        }

        protected override void Init(String iName, Int32 iIconId, String iText)
        {
            base.Init(iName, iIconId, iText);
            IsContextDependent = true;
            IsChanging = true;
            IsUndoable = true;
            Visible = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        /// <summary>
        /// The {0} placeholder takes TextUndoRedo, which ExecuteCommand sets from the selected
        /// node's text.
        /// </summary>
        public override String UndoRedoDisplayText => CoLanguageOptions.GetLocalizedText("cmd.UngroupMembersUndo", "Ungroup Members of {0}", TextUndoRedo);

        protected override Boolean ExecuteCommand()
        {
            // Each missing piece of context returns false before anything is changed.
            if (CommandContext == null)
            {
                return false;
            }
            if (CommandContext.FirstView == null)
            {
                return false;
            }
            CrQueryView lQueryView = CrTypes.Instance.TryGetCrQueryView(CommandContext.FirstView.ModelObject);
            if (lQueryView == null)
            {
                return false;
            }
            CrQvCharacteristic lQvCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(CommandContext.FirstView.ModelObject);
            if (lQvCharacteristic == null)
            {
                return false;
            }
            IQvCharacteristic lCharacteristic = lQvCharacteristic.Characteristic;
            if (lCharacteristic == null)
            {
                return false;
            }
            // The undo state is captured before the text node is checked, so it is recorded even
            // when the command then returns false for lack of a node.
            CaptureUndoState(lQueryView, lCharacteristic);
            IInfoObjectMember lTextNode = GetSelectedTextNode(CommandContext.FirstView.ModelObject);
            if (lTextNode == null)
            {
                return false;
            }
            TextUndoRedo = lTextNode.getText();
            // On a hierarchy that is not transient nothing is changed, yet the command still
            // returns true.
            if (lCharacteristic.getHierarchy() != null && lCharacteristic.getHierarchy().isTransient())
            {
                CoLogger.Write("UpdateHierarchy: ungroup " + lTextNode);
                ITransientHierarchy lTransientHierarchy = RemoveNodeFromTransientHierarchy(lCharacteristic, lTextNode, out IRegularTransientHierarchyDefinition lDefinition);
                // If the node just removed was the last text node, the whole transient hierarchy
                // and its name parameter are removed as well.
                if (NoTextNodesAvailable(lDefinition))
                {
                    lCharacteristic.deleteTransientHierarchy(lTransientHierarchy);
                    lCharacteristic.getCustomParameters("dramevel.ip.bi.bics.office.membergrouping").remove("adhochierarchyname");
                }
            }
            return true;
        }

        private ITransientHierarchy RemoveNodeFromTransientHierarchy(IQvCharacteristic iCharacteristic, IInfoObjectMember iTextNode, out IRegularTransientHierarchyDefinition oDefinition)
        {
            // A fresh transient hierarchy is built from the current one, and the node to remove is
            // found in its definition by the text node's name.
            ITransientHierarchy lThisHierarchy = RegularTransientHierarchyDefinition.recreateTransientHierarchyFromHierarchy(iCharacteristic.getHierarchy());
            IRegularTransientHierarchyDefinition lDefinition = (IRegularTransientHierarchyDefinition)lThisHierarchy.getTransientHierarchyDefinition();
            IRegularTransientHierarchyNode lRemovedNode = lDefinition.getNode(iTextNode.getName());
            List lChildren = lRemovedNode.getChildren();
            var lChildrenList = JavaListToList(lChildren);
            // Children are moved in reverse order, each against the same reference member, which
            // is null when no reference tuple element exists.
            lChildrenList.Reverse();
            IRsAxisTupleElement lReferenceNode = GetReferenceTupleElement();
            IInfoObjectMember lReferenceMember = lReferenceNode == null ? null : lReferenceNode.getCharacteristicMember();
            foreach (IRegularTransientHierarchyNode lChild in lChildrenList)
            {
                if (lChild != null)
                {
                    lDefinition.moveElement(lChild.getMember(), lReferenceMember, null);
                }
            }

            // The node is deleted only after its children have been moved out. Then its selection
            // filter is dropped and updateTransientHierarchy writes the edited hierarchy back to
            // the characteristic.
            lDefinition.removeNode(lRemovedNode.getMember());
            RemoveNodeFilter(iCharacteristic, iTextNode);

            iCharacteristic.updateTransientHierarchy(lThisHierarchy, true);

            oDefinition = lDefinition;
            return lThisHierarchy;
        }

        /// <summary>
        /// Scans the selection components for the first single member whose node name equals the
        /// text node's name. Because of the break, at most one component is removed, and it is
        /// removed after the loop rather than while the list is being walked.
        /// </summary>
        private static void RemoveNodeFilter(IQvCharacteristic iCharacteristic, IInfoObjectMember iTextNode)
        {
            List lSelections = iCharacteristic.getSelectionState().getComponents();
            List lSelectionToRemove = new ArrayList();
            for (Int32 i=0; i<lSelections.size();++i)
            {
                IComponent lComponentAti = (IComponent)lSelections.get(i);
                ISingleMember lSingleMember = lComponentAti as ISingleMember;
                if (lSingleMember != null)
                {
                    INode lMemberNode = lSingleMember.get() as INode;
                    if (lMemberNode != null && lMemberNode.getName().Equals(iTextNode.getName()))
                    {
                        lSelectionToRemove.add(lComponentAti);
                        break;
                    }
                }
            }

            lSelections.removeAll(lSelectionToRemove);
        }

        /// <summary>
        /// True when no node in the definition is of text type, which includes an empty definition.
        /// </summary>
        private Boolean NoTextNodesAvailable(IRegularTransientHierarchyDefinition definition)
        {
            List lNames = definition.getNodes();
            for (Int32 i = 0; i < lNames.size(); i++)
            {
                if (((IRegularTransientHierarchyNode) lNames.get(i)).isTextNodeType())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the selected member only when it is an INode; any other member gives null, which
        /// ExecuteCommand treats as failure.
        /// </summary>
        private IInfoObjectMember GetSelectedTextNode(ICoModel modelObject)
        {
            CrQvCharacteristicMember lSelectedNode = CrTypes.Instance.TryGetCrQvCharacteristicMember(modelObject);

            INode lTreeNode = lSelectedNode.CharacteristicMember as INode;
            if (lTreeNode != null)
            {
                return lTreeNode;
            }

            return null;
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            Boolean lEnabled = false;
            Boolean lStartCommand = true;
            Boolean lIsVisible = false;

            // Any view that fails a check stops the loop and hides the command; lIsVisible becomes
            // true only for views that pass every check.
            if (iCommandContext != null && iCommandContext.FirstView != null)
            {
                CrQvCharacteristic lCrQvChar = null;
                foreach (ICoSelectable selectable in iCommandContext.Views)
                {
                    ICrDataProvider dp = CrTypes.Instance.TryGetDataProvider(selectable.ModelObject);
                    if (dp != null && dp.DataProviderContainsDependent)
                    {
                        lStartCommand = false;
                        break;
                    }
                    var lQueryView = CrTypes.Instance.TryGetCrQueryView(selectable.ModelObject);
                    if (lQueryView?.QueryView == null || lQueryView.QueryView.supportsAdHocHierarchies() == false)
                    {
                        lStartCommand = false;
                        break;
                    }
                    CrQvCharacteristic lQvCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(selectable.ModelObject);
                    if (lQvCharacteristic == null)
                    {
                        lStartCommand = false;
                        break;
                    }
                    if (lQvCharacteristic.IsDimensionSynchronizationDependent)
                    {
                        lStartCommand = false;
                        break;
                    }
                    // The first view's characteristic must have a transient hierarchy assigned,
                    // and every later view must be on that same characteristic.
                    if (lCrQvChar == null)
                    {
                        lCrQvChar = lQvCharacteristic;
                        if (!(lCrQvChar.Characteristic.isHierarchyAssigned()
                            && lCrQvChar.Characteristic.getHierarchy().isTransient()))
                        {
                            lStartCommand = false;
                            break;
                        }
                    }
                    else if (!lCrQvChar.Equals(lQvCharacteristic))
                    {
                        lStartCommand = false;
                        break;
                    }

                    // A view without a characteristic member is allowed only when it is a virtual
                    // tuple element cell, and such a view is skipped without making the command
                    // visible.
                    if (CrTypes.Instance.TryGetCrQvCharacteristicMember(selectable.ModelObject) == null)
                    {
                        ICrTupleElementCell tupleElementCell = CrTypes.Instance.TryGetTupleElementCell(selectable.ModelObject);
                        if (tupleElementCell != null && tupleElementCell.IsVirtual)
                        {
                            continue;
                        }

                        lStartCommand = false;
                        break;
                    }

                    lIsVisible = true;
                }

                // Enabling also needs exactly one view. For example, two members of the same
                // characteristic make the command visible but leave it disabled.
                if (lStartCommand && iCommandContext.Views.Count == 1)
                {
                    CrQvCharacteristicMember lSelectedCell = CrTypes.Instance.TryGetCrQvCharacteristicMember(iCommandContext.FirstView.ModelObject);
                    if (lSelectedCell != null)
                    {
                        INode lNode = lSelectedCell.CharacteristicMember.getNode();
                        // The rest node cannot be ungrouped, and the hierarchy must still be
                        // transient.
                        if (lNode != null && REST_NODE_NAME.Equals(lNode.getName()) == false && lSelectedCell.CrCharacteristic.Characteristic.isHierarchyAssigned()
                            && lSelectedCell.CrCharacteristic.Characteristic.getHierarchy().isTransient())
                        {
                            lEnabled = true;
                        }
                    }
                }
            }

            Visible = lIsVisible && lStartCommand;
            Enabled = lEnabled;
            VisibleInContextMenu = lIsVisible && lStartCommand;
        }
    }
}

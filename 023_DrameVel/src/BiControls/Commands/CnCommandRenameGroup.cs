/*
 * Lets the user rename a grouping node in a characteristic's transient hierarchy, and also swap
 * that node in the characteristic's filter if it is selected there. UpdateVisibleState decides
 * whether the command is shown and enabled for the current selection. ExecuteCommand checks the
 * context and captures undo state. It then rebuilds a working copy of the hierarchy, asks for the
 * new text in a dialog, and renames the node in the copy. Next it writes the copy back to the
 * characteristic and replaces the old node in the filter, with message collecting switched off.
 * The node's old text is kept in TextUndoRedo, and the undo/redo label reads it from there.
 */
using System;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.metadata.transienthierarchies;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;

namespace BiControls.Commands
{
    [Serializable()]
    public class CnCommandRenameGroup : CnCommandGroupingBase, ICrUndoByQueryViewStateXML
    {
        public CnCommandRenameGroup(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        public CnCommandRenameGroup(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        protected override void Init()
        {
            string name = CoLanguageOptions.GetLocalizedText("cmd.RenameGroup", "Rename Group");
            // The localized text, or "Rename Group" if none is found, becomes the command's
            // display text under the fixed command name.
            Init("dramevel.ip.bi.pioneer.core.command.renameGroup", -1, name);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            // These flags are set after base.Init, so they override any values the base
            // initialization assigns.
            IsContextDependent = true;
            IsChanging = true;
            IsUndoable = true;
            Visible = true;
            this.IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        public override string UndoRedoDisplayText
        {
            get
            {
                // TextUndoRedo holds the node's text from before the rename, so renaming "North"
                // to "Europe" yields the label "Rename Group to North".
                return CoLanguageOptions.GetLocalizedText("cmd.RenameGroupUndo", "Rename Group to {0}", this.TextUndoRedo);
            }
        }

        protected override bool ExecuteCommand()
        {
            // Each early return below means no command result; the first four happen before undo
            // state is captured or anything is changed.
            if (CommandContext == null || CommandContext.FirstView == null)
            {
                return false;
            }

            CrQueryView crQueryView = CrTypes.Instance.TryGetCrQueryView(CommandContext.FirstView.ModelObject);
            if (crQueryView == null)
            {
                return false;
            }

            CrQvCharacteristic crQvCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(CommandContext.FirstView.ModelObject);
            if (crQvCharacteristic == null)
            {
                return false;
            }

            IQvCharacteristic bicsCharacteristic = crQvCharacteristic.Characteristic;
            if (bicsCharacteristic == null)
            {
                return false;
            }
            
            // Undo state is captured before the hierarchy changes, so the later false returns (no
            // node selected, dialog cancelled) leave captured state with nothing modified.
            CaptureUndoState(crQueryView, bicsCharacteristic);

            // Only members that are hierarchy nodes can be renamed; for any other member
            // GetSelectedTextNode returns null and the command stops.
            IInfoObjectMember memberSelectedForRenaming = GetSelectedTextNode(CommandContext.FirstView.ModelObject);
            if (memberSelectedForRenaming == null)
            {
                return false;
            }

            TextUndoRedo = memberSelectedForRenaming.getText();

            // The edit is done on a working copy rebuilt from the characteristic's current
            // hierarchy; the characteristic itself only changes when the copy is pushed back
            // below.
            ITransientHierarchy tempHierarchy = RegularTransientHierarchyDefinition.recreateTransientHierarchyFromHierarchy(bicsCharacteristic.getHierarchy() as IHierarchy);
            // A null result means the user cancelled the dialog, so the working copy is dropped
            // unchanged.
            string nodeTextToBeRenamed = PromptForNodeText(GetHierarchyDefinition(tempHierarchy), memberSelectedForRenaming.getText());
            if (nodeTextToBeRenamed == null)
            {
                return false;
            }

            // The copy's node is found through the selected member, not by text, so only that node
            // gets the new text.
            GetHierarchyDefinition(tempHierarchy).getNodeByMember(memberSelectedForRenaming).setText(nodeTextToBeRenamed);

            // Message collecting stays off for both the hierarchy update and the filter
            // replacement, and is switched back on only after both have run.
            bicsCharacteristic.getSelector().getMessageManagerBase().deactivateMessageCollecting();
            bicsCharacteristic.updateTransientHierarchy(tempHierarchy, true);

            ReplaceNodeSelectionInFilter(bicsCharacteristic, tempHierarchy, nodeTextToBeRenamed, memberSelectedForRenaming);

            bicsCharacteristic.getSelector().getMessageManagerBase().activateMessageCollecting();

            return true;
        }

        /// <summary>
        /// In a dimension filter, Rename operates as a replace of old node by the new node. Hierarchy not affected. This methods does his work.
        /// </summary>
        /// <param name="bicsCharacteristic"></param>
        /// <param name="transientHierarchy"></param>
        /// <param name="nodeText"></param>
        /// <param name="textNode"></param>
        private void ReplaceNodeSelectionInFilter(IQvCharacteristic bicsCharacteristic, ITransientHierarchy transientHierarchy, string nodeText, IInfoObjectMember textNode)
        {
            // With an empty selection there is nothing to swap, so the renamed hierarchy is all
            // that changes.
            if (bicsCharacteristic.getSelectionState().isEmpty())
            {
                return;
            }

            // Recreate transienthierarchy from the updated bics characteristic
            transientHierarchy = RegularTransientHierarchyDefinition.recreateTransientHierarchyFromHierarchy(bicsCharacteristic.getHierarchy() as IHierarchy);

            // The new node is looked up by its new text in the freshly rebuilt hierarchy, so its
            // member comes from the hierarchy now on the characteristic.
            IRegularTransientHierarchyNode newNode = GetHierarchyDefinition(transientHierarchy).getNode(nodeText);
            java.util.List components = bicsCharacteristic.getSelectionState().getComponents();
            // Only the first component naming the old node is replaced; the break right after the
            // removal also stops the index loop from running over the shortened list.
            for (int i = 0; i < components.size(); i++)
            {
                IComponent f = (IComponent)components.get(i);
                ISingleMember singleMember = f as ISingleMember;

                // Components that are not single members, or whose member is not a node, yield
                // null here and are skipped.
                var node = singleMember?.get() as INode;
                if (node != null && node.getName().Equals(textNode.getName()))
                {
                    components.remove(f);
                    bicsCharacteristic.getSelectionState().addMember(newNode.getMember());
                    break;
                }
            }
        }

        /// <summary>
        /// Opens a dialog for the user to enter a node's text. 
        /// </summary>
        /// <param name="iHierarchyDefinition">The <see cref="IRegularTransientHierarchyDefinition"/> structure that
        /// contains the node.</param>
        /// <param name="iCurrentText">The node's current text.</param>
        /// <returns>The node's new text or null if cancelled.</returns>
        private string PromptForNodeText(IRegularTransientHierarchyDefinition iHierarchyDefinition = null,
                                         string iCurrentText = null)
        {
            // The view model starts with the hierarchy definition and the current text; HeaderText
            // holds the user's edit once the dialog closes.
            BiControls.Grouping.GroupingHeaderControlViewModel lViewModel = new Grouping.GroupingHeaderControlViewModel(iHierarchyDefinition, iCurrentText);
            BiControls.Grouping.GroupingHeaderControl lGroupingControl = new Grouping.GroupingHeaderControl(lViewModel);
            bool? lDialogResult = lGroupingControl.ShowDialog();
            // ShowDialog returns a nullable result; only an explicit true counts as confirmation,
            // while false and null both mean cancel.
            if (lDialogResult != null && lDialogResult.Value)
            {
                return lViewModel.HeaderText;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Get visual selected node
        /// </summary>
        /// <param name="modelObject"></param>
        /// <returns></returns>
        private IInfoObjectMember GetSelectedTextNode(ICoModel modelObject)
        {
            // The pattern match returns the member only when it is an INode; any other member kind
            // gives null.
            if (CrTypes.Instance.TryGetCrQvCharacteristicMember(modelObject).CharacteristicMember is INode charNode)
            {
                return charNode;
            }
            return null;
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // Defaults: disabled and visible, but context-menu visibility is only granted once
            // some selected view holds a real characteristic member.
            bool lEnabled = false;
            bool lVisible = true;
            bool lVisibleInContextMenu = false;

            if (iCommandContext != null && iCommandContext.FirstView != null)
            {
                // Validate the selections
                CrQvCharacteristic crTupleCharacteristicLast = null;
                // Every selected view must pass each check; the first failure hides the command
                // and stops the loop.
                foreach (ICoSelectable coSelectable in iCommandContext.Views)
                {
                    ICrDataProvider iCrDataProvider = CrTypes.Instance.TryGetDataProvider(coSelectable.ModelObject);
                    
                    if (iCrDataProvider != null && iCrDataProvider.DataProviderContainsDependent)
                    {
                        lVisible = false;
                        break;
                    }

                    CrQueryView crQueryView = CrTypes.Instance.TryGetCrQueryView(coSelectable.ModelObject);
                    // Renaming needs a query view that supports ad-hoc hierarchies; a missing view
                    // or query view fails the same way.
                    if (crQueryView?.QueryView == null || !crQueryView.QueryView.supportsAdHocHierarchies())
                    {
                        lVisible = false;
                        break;
                    }

                    CrQvCharacteristic crCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(coSelectable.ModelObject);
                    if (crCharacteristic == null)
                    {
                        lVisible = false;
                        break;
                    }

                    if (crCharacteristic.IsDimensionSynchronizationDependent)
                    {
                        lVisible = false;
                        break;
                    }

                    // The first characteristic must have a transient hierarchy assigned; every
                    // later view must refer to an equal characteristic, so all selected cells
                    // share one characteristic.
                    if (crTupleCharacteristicLast == null)
                    {
                        crTupleCharacteristicLast = crCharacteristic;
                        if (crTupleCharacteristicLast.Characteristic.isHierarchyAssigned() &&
                            crTupleCharacteristicLast.Characteristic.getHierarchy().isTransient())
                        {
                            // Valid
                        }
                        else
                        {
                            lVisible = false;
                            break;
                        }
                    }
                    else if (!crTupleCharacteristicLast.Equals(crCharacteristic))
                    {
                        lVisible = false;
                        break;
                    }

                    // Views without a characteristic member are only accepted when they are
                    // virtual tuple cells; these pass without setting context-menu visibility.
                    if (CrTypes.Instance.TryGetCrQvCharacteristicMember(coSelectable.ModelObject) == null)
                    {
                        // Virtual Tuple 
                        ICrTupleElementCell tupleCell = CrTypes.Instance.TryGetTupleElementCell(coSelectable.ModelObject);
                        if (tupleCell != null && tupleCell.IsVirtual)
                        {
                            continue;
                        }
                        
                        lVisible = false;
                        break;
                    }
                    else
                    {
                        lVisibleInContextMenu = true;
                    }
                }

                // Check Selection
                if (lVisible && iCommandContext.Views.Count == 1)
                {
                    // Enabling needs exactly one selected view; two valid member cells on one
                    // characteristic leave the command visible but disabled.
                    CrQvCharacteristicMember lTupleElem =
                        CrTypes.Instance.TryGetCrQvCharacteristicMember(iCommandContext.FirstView.ModelObject);

                    if (lTupleElem != null)
                    {
                        INode charNode = lTupleElem.CharacteristicMember.getNode();

                        // The rest node cannot be renamed, and the characteristic's assigned
                        // hierarchy must still be transient.
                        if (charNode != null &&
                            !REST_NODE_NAME.Equals(charNode.getName()) &&
                            lTupleElem.CrCharacteristic.Characteristic.isHierarchyAssigned() &&
                            lTupleElem.CrCharacteristic.Characteristic.getHierarchy().isTransient())
                        {
                            lEnabled = true;
                        }
                    }
                }
            }

            // Visible and VisibleInContextMenu both need every check passed and at least one real
            // member; a selection of only virtual cells stays hidden.
            Visible = lVisibleInContextMenu & lVisible;

            Enabled = lEnabled;
            VisibleInContextMenu = lVisibleInContextMenu & lVisible;
        }
    }
}

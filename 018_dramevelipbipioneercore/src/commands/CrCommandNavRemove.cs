/*
 * Implements the Remove navigation command for selected characteristic members, attributes, whole
 * attribute groups and characteristics. ExecuteCommand snapshots the query view state into a
 * string buffer before removing anything, then removes each selected object and records its name.
 * Undo and Redo look the query view up again by its stored key and swap the saved buffer with a
 * fresh snapshot of the current state. The recorded names feed TextBlockUndoRedo and
 * UndoRedoDisplayText. UpdateVisibleState switches the menu label between the remove and
 * remove-all texts and applies per-type rules to decide whether the command is shown and enabled.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrCommandNavRemove : CoCommandBase
    {
        /// <summary>
        /// Set to true in ExecuteCommand when an attribute group is removed. It then selects the
        /// attribute-group name list and wording for the undo text. This class only ever assigns
        /// true to it.
        /// </summary>
        private bool mAttributes;
        /// <summary>
        /// The snapshot buffers and the query view key are excluded from serialization. The name
        /// lists, mAttributes and the cached labels are serialized with the command.
        /// </summary>
        [NonSerialized]
        protected string pUndoBuffer = "";

        [NonSerialized]
        protected string pRedoBuffer = "";

        [NonSerialized]
        protected string pQueryViewKey = "";

        /// <summary>
        /// Names of removed members, attributes and characteristics, in the order the selected
        /// views are visited.
        /// </summary>
        protected List<string> mTextUndoRedo = new List<string>();

        /// <summary>
        /// Names of the characteristics whose whole attribute group was removed.
        /// </summary>
        protected List<string> mTextUndoRedoAttributes = new List<string>();

        /// <summary>
        /// Label cached in Init; UpdateVisibleState switches base.Text between this label and
        /// mTextAttributes.
        /// </summary>
        private string mText = "";

        private string mTextAttributes = "";

        public CrCommandNavRemove(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        protected override void Init()
        {
            this.mText = CoLanguageOptions.GetLocalizedText("cmd.NavRemove", "Remove");
            this.mTextAttributes = CoLanguageOptions.GetLocalizedText("cmd.NavRemoveAttributes", "Remove All");
            this.Init("dramevel.ip.bi.pioneer.core.command.NavRemove", 108, this.mText);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            // Marks the command as context dependent, changing, undoable and visible. It also
            // turns on IsSyncComments and IsTransferringPlanValues for the base class.
            this.IsContextDependent = true;
            this.IsChanging = true;
            this.IsUndoable = true;
            base.Visible = true;
            base.IsSyncComments = true;
            base.IsTransferringPlanValues = true;
        }

        public override string UndoRedoDisplayText
        {
            get
            {
                // The attribute wording applies once mAttributes is set, even if members or
                // characteristics were removed in the same execution.
                if (!this.mAttributes)
                {
                    return CoLanguageOptions.GetLocalizedText("cmd.NavRemoveUndo", "Remove {0}", new object[]
                    {
                        this.TextBlockUndoRedo
                    });
                }
                return CoLanguageOptions.GetLocalizedText("cmd.NavRemoveAttributesUndo", "Remove All Attributes for {0}", new object[]
                {
                    this.TextBlockUndoRedo
                });
            }
        }

        protected virtual string TextBlockUndoRedo
        {
            get
            {
                // Entries are joined with ", " and the trailing separator is cut off. For example,
                // ["Region", "Year"] gives "Region, Year, " and then "Region, Year". An empty list
                // yields an empty string, which skips the trim and so never takes a negative
                // index.
                string text = "";
                if (!this.mAttributes)
                {
                    foreach (string name in this.mTextUndoRedo)
                    {
                        text = text + name + ", ";
                    }
                }
                else
                {
                    foreach (string name in this.mTextUndoRedoAttributes)
                    {
                        text = text + name + ", ";
                    }
                }
                if (!string.IsNullOrEmpty(text))
                {
                    text = text.Remove(text.Length - 2, 2);
                }
                return text;
            }
        }

        protected override bool ExecuteCommand()
        {
            bool result = true;
            // Without a selected view, nothing is removed and no snapshot is taken; the result is
            // true either way.
            if (base.CommandContext != null && base.CommandContext.Views != null && base.CommandContext.Views.Count > 0)
            {
                CrQueryView crQueryView = null;
                // The key and the snapshot come from the first selected view's query view only, so
                // Undo and Redo restore that query view. The snapshot is taken before any removal,
                // so it holds the state before the command ran.
                crQueryView = CrTypes.Instance.TryGetCrQueryView(base.CommandContext.FirstView.ModelObject);
                if (crQueryView != null)
                {
                    this.pQueryViewKey = crQueryView.RefKey;
                    if (crQueryView.QueryView != null)
                    {
                        this.pUndoBuffer = CrUndoQueryViewStateChange.CaptureState(crQueryView.QueryView, true);
                    }
                }
                CrQvCharacteristic crQvCharacteristic = null;
                CrQvCharacteristicMember crQvCharacteristicMember = null;
                CrQvAttribute crQvAttribute = null;
                // Both name lists are cleared so each execution records only its own removals.
                if (this.mTextUndoRedo != null)
                {
                    this.mTextUndoRedo.Clear();
                }
                if (this.mTextUndoRedoAttributes != null)
                {
                    this.mTextUndoRedoAttributes.Clear();
                }
                // Each view is tested in a fixed order: characteristic member, attribute,
                // attribute group, then characteristic. The first match decides the removal, and
                // views that match none of these are skipped.
                foreach (ICoSelectable coSelectable in base.CommandContext.Views)
                {
                    crQvCharacteristicMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(coSelectable.ModelObject);
                    if (crQvCharacteristicMember != null)
                    {
                        crQvCharacteristicMember.RemoveCharacteristicMember();
                        this.mTextUndoRedo.Add(crQvCharacteristicMember.GetText());
                    }
                    else
                    {
                        crQvAttribute = CrTypes.Instance.TryGetCrQvAttribute(coSelectable.ModelObject);
                        if (crQvAttribute != null)
                        {
                            crQvAttribute.RemoveAttribute();
                            this.mTextUndoRedo.Add(crQvAttribute.GetText());
                        }
                        else
                        {
                            if (coSelectable.ModelObject is CrQvCharacteristicAttributes)
                            {
                                CrQvCharacteristicAttributes crQvCharacteristicAttributes = (CrQvCharacteristicAttributes)coSelectable.ModelObject;
                                // The group's name is recorded only when its characteristic
                                // resolves, but mAttributes is set in either case.
                                crQvCharacteristicAttributes.RemoveAttributes();
                                if (crQvCharacteristicAttributes.Characteristic != null)
                                {
                                    this.mTextUndoRedoAttributes.Add(crQvCharacteristicAttributes.Characteristic.GetText());
                                }
                                this.mAttributes = true;
                            }
                            else
                            {
                                crQvCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(coSelectable.ModelObject);
                                if (crQvCharacteristic != null)
                                {
                                    crQvCharacteristic.RemoveCharacteristic(true);
                                    this.mTextUndoRedo.Add(crQvCharacteristic.GetText());
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        public override bool Undo()
        {
            // Returns false and changes nothing when the stored key no longer resolves in the
            // active application, or when the query view has no inner QueryView.
            bool result = false;
            CrQueryView queryView = CrSession.Instance.ActiveApplication.GetQueryView(this.pQueryViewKey);
            if (queryView != null && queryView.QueryView != null)
            {
                // The current state is saved to pRedoBuffer before the undo snapshot is applied,
                // so Redo can return to it. The stored snapshot goes through
                // CoCompressorUtil.Decompress before setStateByXml.
                this.pRedoBuffer = CrUndoQueryViewStateChange.CaptureState(queryView.QueryView, true);
                queryView.QueryView.setStateByXml(CoCompressorUtil.Decompress(this.pUndoBuffer), 512L);
                result = true;
            }
            return result;
        }

        public override bool Redo()
        {
            bool result = false;
            CrQueryView queryView = CrSession.Instance.ActiveApplication.GetQueryView(this.pQueryViewKey);
            if (queryView != null && queryView.QueryView != null)
            {
                // This mirrors Undo: the current state replaces pUndoBuffer before the redo
                // snapshot is applied, so Undo and Redo can alternate any number of times.
                this.pUndoBuffer = CrUndoQueryViewStateChange.CaptureState(queryView.QueryView, true);
                queryView.QueryView.setStateByXml(CoCompressorUtil.Decompress(this.pRedoBuffer), 512L);
                result = true;
            }
            return result;
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool enabled = false;
            bool visibleInContextMenu = false;
            // The label is reset to the plain remove text on every update. It is switched to the
            // remove-all text only for attribute groups.
            base.Text = this.mText;
            if (iCommandContext != null && iCommandContext.FirstView != null && iCommandContext.FirstView.ModelObject != null)
            {
                IQvCharacteristic qvCharacteristic = null;
                CrQvCharacteristicMember crQvCharacteristicMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(iCommandContext.FirstView.ModelObject);
                // Members start out enabled and visible; the rules below can disable them but
                // never hide them.
                if (crQvCharacteristicMember != null)
                {
                    enabled = true;
                    visibleInContextMenu = true;
                    IQvCharacteristicMember characteristicMember = (IQvCharacteristicMember)crQvCharacteristicMember.CharacteristicMember;
                    if (characteristicMember != null)
                    {
                        qvCharacteristic = characteristicMember.getCharacteristic();
                        // For a characteristic without aggregation, removal is blocked on the FREE
                        // axis and when a hierarchy is assigned. Otherwise at least one member of
                        // the selection state must remain. For example, 3 selected views against 3
                        // members gives 3 < 3, which is false, so the command is disabled, while 2
                        // views against 3 members enables it.
                        if (!qvCharacteristic.supportsAggregation())
                        {
                            if (qvCharacteristic.getAxis().getAxisName().Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE))
                            {
                                enabled = false;
                            }
                            else if (qvCharacteristic.isHierarchyAssigned())
                            {
                                enabled = false;
                            }
                            else if (qvCharacteristic.supportsSelectionState())
                            {
                                IComponent selectionState = qvCharacteristic.getSelectionState();
                                int count = qvCharacteristic.getMembers(selectionState).size();
                                enabled = (iCommandContext.Views.Count < count);
                            }
                        }
                        else if (qvCharacteristic.supportsSelectionState() && qvCharacteristic.getSelectionState().isSingleMemberSelection())
                        {
                            enabled = false;
                        }
                    }
                }
                // These checks are independent ifs on the first view, so a later match overrides
                // the flags set by an earlier one.
                if (CrTypes.Instance.TryGetCrQvAttribute(iCommandContext.FirstView.ModelObject) != null)
                {
                    enabled = true;
                    visibleInContextMenu = true;
                }
                if (iCommandContext.FirstView.ModelObject is CrQvCharacteristicAttributes)
                {
                    visibleInContextMenu = true;
                    enabled = true;
                    base.Text = this.mTextAttributes;
                }
                // A characteristic stays enabled even when it is hidden from the context menu for
                // being a structure or for having the VERSION semantic type.
                if (iCommandContext.FirstView.ModelObject is CrQvCharacteristic)
                {
                    visibleInContextMenu = true;
                    enabled = true;
                    qvCharacteristic = ((CrQvCharacteristic)iCommandContext.FirstView.ModelObject).Characteristic;
                    if (qvCharacteristic != null)
                    {
                        if (qvCharacteristic.isStructure())
                        {
                            visibleInContextMenu = false;
                        }
                        if (dramevel.ip.bi.@base.application.@base.SemanticValueType.VERSION.Equals(qvCharacteristic.getSemanticalType()))
                        {
                            visibleInContextMenu = false;
                        }
                    }
                }
                // Only the member and characteristic branches set qvCharacteristic, so this final
                // rule covers just those two cases. On ROWS in a provider with dependents, the
                // command is disabled and hidden, overriding every earlier result.
                if (qvCharacteristic != null)
                {
                    bool dataProviderContainsDependent = false;
                    ICrDataProvider crDataProvider = CrTypes.Instance.TryGetDataProvider(iCommandContext.FirstView.ModelObject);
                    if (crDataProvider != null)
                    {
                        dataProviderContainsDependent = crDataProvider.DataProviderContainsDependent;
                    }
                    dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axisName = qvCharacteristic.getAxis().getAxisName();
                    if (axisName != null && axisName.Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS) && dataProviderContainsDependent)
                    {
                        enabled = false;
                        visibleInContextMenu = false;
                    }
                }
            }
            base.Enabled = enabled;
            base.VisibleInContextMenu = visibleInContextMenu;
        }
    }
}

/*
 * Implements the "Add All Attributes" navigation command. When the first selected view is a
 * characteristic's attributes node, it replaces that characteristic's result-set attributes with
 * its full attribute list. UpdateVisibleState decides whether the command is offered.
 * ExecuteCommand captures the query view state for undo and then rebuilds the list.
 * UndoRedoDisplayText names the characteristic that ExecuteCommand recorded in mTextUndoRedo.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using System;
using System.Windows;
using System.Windows.Controls;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrCommandNavAddAttributes : CrCommandNavAdd
    {
        /// <summary>
        /// Ctor
        /// </summary>
        public CrCommandNavAddAttributes(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        protected override void Init()
        {
            string text = CoLanguageOptions.GetLocalizedText("cmd.NavAddAttributes", "Add All Attributes");
            base.Init("dramevel.ip.bi.pioneer.core.command.NavAddAttributes", -1, text);
        }

        public override string UndoRedoDisplayText
        {
            get
            {
                string text = "";
                // Only the first recorded name is shown. With nothing recorded, the placeholder is
                // filled with an empty string.
                if (this.mTextUndoRedo != null && this.mTextUndoRedo.Count > 0)
                {
                    text = this.mTextUndoRedo[0];
                }
                return CoLanguageOptions.GetLocalizedText("cmd.NavAddAttributesUndo", "Add All Attributes of {0}", new object[]
                {
                text
                });
            }
        }

        protected override bool ExecuteCommand()
        {
            bool result = true;
            // Without at least one selected view nothing changes, and the method still returns
            // true.
            if (base.CommandContext != null && base.CommandContext.Views != null && base.CommandContext.Views.Count > 0)
            {
                CrQueryView crQueryView = null;
                // The state is captured before the attribute list is touched, so the snapshot
                // holds the state before the change. If no query view resolves from the first
                // view, no undo snapshot is taken.
                crQueryView = CrTypes.Instance.TryGetCrQueryView(base.CommandContext.FirstView.ModelObject);
                if (crQueryView != null)
                {
                    mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(crQueryView.RefKey);
                    mUndoQueryViewStateChange.CaptureState();
                }
                // Only the first selected view is used, even when several views are selected.
                if (base.CommandContext.FirstView.ModelObject is CrQvCharacteristicAttributes)
                {
                    CrQvCharacteristic crQvCharacteristic = null;
                    IQvCharacteristic qvCharacteristic = null;
                    crQvCharacteristic = ((CrQvCharacteristicAttributes)base.CommandContext.FirstView.ModelObject).Characteristic;
                    if (crQvCharacteristic != null)
                    {
                        qvCharacteristic = crQvCharacteristic.Characteristic;
                        if (qvCharacteristic != null)
                        {
                            // The characteristic's text is appended to mTextUndoRedo, whose first
                            // entry feeds UndoRedoDisplayText.
                            this.mTextUndoRedo.Add(qvCharacteristic.getText());
                            // Clearing first makes the result set hold exactly the attributes from
                            // getAttributes, in iterator order. For example, a result set {A} and
                            // attributes {A, B, C} end up as {A, B, C} rather than {A, A, B, C}.
                            qvCharacteristic.getResultSetAttributes().clear();
                            // The attribute list is walked with a java.util.Iterator, so each
                            // element comes back as an object and is cast to IQvAttribute before
                            // it is added.
                            java.util.Iterator enumerator = qvCharacteristic.getAttributes().iterator();
                            while (enumerator.hasNext())
                            {
                                IQvAttribute attribute = (IQvAttribute)enumerator.next();
                                qvCharacteristic.getResultSetAttributes().add(attribute);
                            }
                        }
                    }
                }
            }
            return result;
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // The command appears in the context menu for any attributes node. It is enabled only
            // when the node's characteristic resolves and sits on an axis other than FREE.
            bool enabled = false;
            bool visibleInContextMenu = false;
            if (iCommandContext != null && iCommandContext.FirstView != null && iCommandContext.FirstView.ModelObject is CrQvCharacteristicAttributes)
            {
                visibleInContextMenu = true;
                CrQvCharacteristic characteristic = ((CrQvCharacteristicAttributes)iCommandContext.FirstView.ModelObject).Characteristic;
                IQvCharacteristic qvCharacteristic = null;
                if (characteristic != null)
                {
                    qvCharacteristic = characteristic.Characteristic;
                    if (qvCharacteristic != null && !qvCharacteristic.getAxis().getAxisName().Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE))
                    {
                        enabled = true;
                    }
                }
            }
            base.Enabled = enabled;
            base.VisibleInContextMenu = visibleInContextMenu;
        }
    }
}

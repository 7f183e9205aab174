/*
 * Defines the "Move to Filter" command, which uses icon 127 and sets pAxis to Filter in its
 * three-argument Init. UpdateVisibleState shows the command for a characteristic that is not on
 * the FREE axis, unless it sits on ROWS in a provider with dependents. It then enables the command
 * only when the characteristic supports a selection state and either supports aggregation or has a
 * single-member selection.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using System;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrCommandNavMoveToFilter : CrCommandNavAdd
    {
        protected override void Init()
        {
            string iText = CoLanguageOptions.GetLocalizedText("cmd.NavMoveToFilter", "Move to Filter");
            this.Init("dramevel.ip.bi.pioneer.core.command.NavMoveToFilter", 127, iText);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            base.pAxis = CrCommandNavAdd.Axis.Filter;
        }

        public CrCommandNavMoveToFilter(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        public override string UndoRedoDisplayText
        {
            get
            {
                return CoLanguageOptions.GetLocalizedText("cmd.NavMoveToFilterUndo", "Move {0} to Filter", new object[]
                {
                    this.TextBlockUndoRedo
                });
            }
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool enabled = false;
            bool visibleInContextMenu = false;
            // Only a characteristic as the first selected view is considered. Unlike the columns
            // and rows move commands, formula-driven providers are not checked here.
            if (iCommandContext != null && iCommandContext.FirstView != null && iCommandContext.FirstView.ModelObject is CrQvCharacteristic)
            {
                IQvCharacteristic qvCharacteristic = ((CrQvCharacteristic)iCommandContext.FirstView.ModelObject).Characteristic;
                if (qvCharacteristic != null)
                {
                    bool dataProviderContainsDependent = false;
                    // A missing data provider counts as having no dependents.
                    ICrDataProvider crDataProvider = CrTypes.Instance.TryGetDataProvider(iCommandContext.FirstView.ModelObject);
                    if (crDataProvider != null)
                    {
                        dataProviderContainsDependent = crDataProvider.DataProviderContainsDependent;
                    }
                    dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axisName = qvCharacteristic.getAxis().getAxisName();
                    // A characteristic on COLUMNS passes this check. One on ROWS passes only when
                    // the provider has no dependents. One on FREE, or with a null axis name, is
                    // never shown.
                    if (axisName != null && !axisName.Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE) && (!axisName.Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS) || !dataProviderContainsDependent))
                    {
                        visibleInContextMenu = true;
                        enabled = true;
                        // From here on the command is visible, and the remaining checks can only
                        // disable it.
                        if (!qvCharacteristic.supportsSelectionState())
                        {
                            enabled = false;
                        }
                        else if (!qvCharacteristic.supportsAggregation() && !CrCharacteristic.IsSingleMemberSelection(qvCharacteristic))
                        {
                            enabled = false;
                        }
                    }
                }
            }
            base.Enabled = enabled;
            base.VisibleInContextMenu = visibleInContextMenu;
        }
    }
}

/*
 * Defines the "Move to Columns" command. Init supplies the localized label and icon 125, and the
 * three-argument Init sets pAxis to Columns. UpdateVisibleState offers the command only when the
 * first selected view is a characteristic that may leave its current axis for the columns.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using System;
using System.Windows.Controls;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrCommandNavMoveToColumns : CrCommandNavAdd
    {
        protected override void Init()
        {
            string iText = CoLanguageOptions.GetLocalizedText("cmd.NavMoveToColumns", "Move to Columns");
            this.Init("dramevel.ip.bi.pioneer.core.command.NavMoveToColumns", 125, iText);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            // Assigned after base.Init returns, so Columns is the target axis once initialization
            // completes.
            base.pAxis = CrCommandNavAdd.Axis.Columns;
        }

        public CrCommandNavMoveToColumns(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        public override string UndoRedoDisplayText
        {
            get
            {
                return CoLanguageOptions.GetLocalizedText("cmd.NavMoveToColumnsUndo", "Move {0} to Columns", new object[]
                {
                    this.TextBlockUndoRedo
                });
            }
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool enabled = false;
            bool visibleInContextMenu = false;
            if (iCommandContext != null && iCommandContext.FirstView != null)
            {
                ICrDataProvider crDataProvider = CrTypes.Instance.TryGetDataProvider(iCommandContext.FirstView.ModelObject);
                // A formula-driven data provider hides and disables the command for any selection.
                if (crDataProvider != null && crDataProvider.IsFormulaDriven)
                {
                    enabled = false;
                    visibleInContextMenu = false;
                }
                else if (iCommandContext.FirstView.ModelObject is CrQvCharacteristic)
                {
                    IQvCharacteristic qvCharacteristic = ((CrQvCharacteristic)iCommandContext.FirstView.ModelObject).Characteristic;
                    if (qvCharacteristic != null)
                    {
                        bool dataProviderContainsDependent = false;
                        // A missing data provider counts as having no dependents.
                        ICrDataProvider crDataProvider2 = CrTypes.Instance.TryGetDataProvider(iCommandContext.FirstView.ModelObject);
                        if (crDataProvider2 != null)
                        {
                            dataProviderContainsDependent = crDataProvider2.DataProviderContainsDependent;
                        }
                        dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axisName = qvCharacteristic.getAxis().getAxisName();
                        // Enabled when the axis is known, is not already COLUMNS, and is not ROWS
                        // while the provider contains dependents. For example, ROWS with
                        // dependents is rejected, ROWS without dependents is accepted, and FREE is
                        // accepted even with dependents.
                        if (axisName != null && !axisName.Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS) && (!axisName.Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS) || !dataProviderContainsDependent))
                        {
                            visibleInContextMenu = true;
                            enabled = true;
                        }
                    }
                }
            }
            // Any other selected object type leaves both flags false, so the command is disabled
            // and hidden.
            base.Enabled = enabled;
            base.VisibleInContextMenu = visibleInContextMenu;
        }
    }
}

/*
 * Defines the "Move to Rows" command. Init passes the localized label and icon 134, and the
 * three-argument Init sets pAxis to Rows. UpdateVisibleState hides the command for formula-driven
 * providers. Otherwise it offers the command only for a characteristic that is not already on
 * ROWS, in a provider without dependents.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using System;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrCommandNavMoveToRows : CrCommandNavAdd
    {
        protected override void Init()
        {
            string iText = CoLanguageOptions.GetLocalizedText("cmd.NavMoveToRows", "Move to Rows");
            this.Init("dramevel.ip.bi.pioneer.core.command.NavMoveToRows", 134, iText);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            base.pAxis = CrCommandNavAdd.Axis.Rows;
        }

        public CrCommandNavMoveToRows(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        public override string UndoRedoDisplayText
        {
            get
            {
                return CoLanguageOptions.GetLocalizedText("cmd.NavMoveToRowsUndo", "Move {0} to Rows", new object[]
                {
                    this.TextBlockUndoRedo
                });
            }
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool enabled = false;
            bool visibleInContextMenu = false;
            // Despite its name, this holds the characteristic's current axis. It stays null unless
            // a characteristic is examined.
            dramevel.ip.bi.bics.dataaccess.@base.constants.Axis text = null;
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
                        text = qvCharacteristic.getAxis().getAxisName();
                        // This is stricter than the columns and filter commands: any dependent in
                        // the provider blocks the move from every axis, not only from ROWS. For
                        // example, a characteristic on FREE is enabled without dependents and
                        // disabled with them.
                        if (text != null && !text.Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS) && !dataProviderContainsDependent)
                        {
                            visibleInContextMenu = true;
                            enabled = true;
                        }
                    }
                }
            }
            base.Enabled = enabled;
            base.VisibleInContextMenu = visibleInContextMenu;
        }
    }
}

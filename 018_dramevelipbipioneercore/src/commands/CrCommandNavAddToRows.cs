/*
 * Defines the "Add to Rows" command, which targets the Rows axis and decides from the first
 * selected view whether it is offered. Localized texts come from an injectable
 * ILocalizedTextsService. The constructor builds the label from it and then calls the
 * three-argument Init, which sets pAxis. UpdateVisibleState first rules out data providers that
 * are formula driven or contain dependents. It then applies a rule per selected object kind:
 * characteristic member, characteristic, hierarchy or characteristic values.
 */
using DrameVel.Cof.Interfaces.Localisation;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using System;

namespace dramevel.ip.bi.pioneer.core.commands
{
    /// <summary>
    /// Command to add a dimension to the desired axis.
    /// </summary>
    [Serializable]
    public class CrCommandNavAddToRows : CrCommandNavAdd
    {
        /// <summary>
        /// Set in the constructor, falling back to LanguageOptionsAdapter.Instance when no service
        /// is passed, so it is non-null once construction finishes.
        /// </summary>
        private ILocalizedTextsService _languageOptions;
        protected override void Init()
        {
            // Do nothing in this subclass. Initialization is done in the constructor which accepts the adapter as a dependency
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            // Assigned after base.Init returns, so Rows is the axis in place once this Init
            // completes.
            base.pAxis = CrCommandNavAdd.Axis.Rows;
        }

        public CrCommandNavAddToRows(dramevel.ip.bi.pioneer.common.commands.ICoCommandProcessor iCommandProcessor, ILocalizedTextsService languageOptions = null) : base(iCommandProcessor)
        {
            _languageOptions = languageOptions ?? LanguageOptionsAdapter.Instance;

            string iText = _languageOptions.GetLocalizedText("cmd.NavAddToRows", "Add to Rows");
            // _languageOptions must already be assigned here because it supplies the label. The
            // icon id 134 is the same value CrCommandNavMoveToRows passes.
            this.Init("dramevel.ip.bi.pioneer.core.command.NavAddToRows", 134, iText);
        }

        public override string UndoRedoDisplayText
        {
            get
            {
                // TextBlockUndoRedo fills the {0} placeholder; if it yields "Region", the fallback
                // text reads "Add Region to Rows".
                return _languageOptions.GetLocalizedText("cmd.NavAddToRowsUndo", "Add {0} to Rows", TextBlockUndoRedo);
            }
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool enabled = false;
            bool visibleInContextMenu = false;
            CrQvCharacteristic crQvCharacteristic = null;
            IQvCharacteristic iQvCharacteristic = null;
            IQvCharacteristicMember iQvCharacteristicMember = null;
            // Without a context or a first view, the command is disabled and hidden.
            if (iCommandContext == null || iCommandContext.FirstView == null)
            {
                base.Enabled = enabled;
                base.VisibleInContextMenu = visibleInContextMenu;
                return;
            }

            ICrDataProvider crDataProvider = CrTypes.Instance.TryGetDataProvider(iCommandContext.FirstView.ModelObject);

            if (crDataProvider != null)
            {
                // A data provider that contains dependents or is formula driven hides and disables
                // the command, whatever is selected.
                if (crDataProvider.DataProviderContainsDependent || crDataProvider.IsFormulaDriven)
                {
                    enabled = false;
                    visibleInContextMenu = false;
                    base.Enabled = enabled;
                    base.VisibleInContextMenu = visibleInContextMenu;
                    return;
                }
            }

            // A characteristic member enables the command only when its characteristic is not a
            // structure.
            if (iCommandContext.FirstView.ModelObject is CrQvCharacteristicMember)
            {
                iQvCharacteristicMember = (IQvCharacteristicMember)((CrQvCharacteristicMember)iCommandContext.FirstView.ModelObject).CharacteristicMember;
                if (iQvCharacteristicMember != null)
                {
                    iQvCharacteristic = iQvCharacteristicMember.getCharacteristic();
                    if (!iQvCharacteristic.isStructure())
                    {
                        visibleInContextMenu = true;
                        enabled = true;
                    }
                }
            }
            // A characteristic is offered by default. A structure that contains key figures is
            // hidden and disabled instead.
            if (iCommandContext.FirstView.ModelObject is CrQvCharacteristic)
            {
                visibleInContextMenu = true;
                enabled = true;

                crQvCharacteristic = (CrQvCharacteristic)iCommandContext.FirstView.ModelObject;
                iQvCharacteristic = crQvCharacteristic.Characteristic;
                if (iQvCharacteristic.isStructure())
                {
                    if (((IMdStructure)iQvCharacteristic).containsKeyfigures())
                    {
                        visibleInContextMenu = false;
                        enabled = false;
                    }
                }
            }
            // For a hierarchy, the command becomes visible once its characteristic resolves. It is
            // enabled only for exactly one selected view whose characteristic is not
            // dimension-synchronization dependent. For example, two selected views leave it
            // visible but disabled.
            if (iCommandContext.FirstView.ModelObject is CrMdHierarchy)
            {
                crQvCharacteristic = ((CrMdHierarchy)iCommandContext.FirstView.ModelObject).CrCharacteristic;
                if (crQvCharacteristic != null)
                {
                    iQvCharacteristic = crQvCharacteristic.Characteristic;
                    if (iQvCharacteristic != null)
                    {
                        visibleInContextMenu = true;
                        if (iCommandContext.Views != null && iCommandContext.Views.Count == 1)
                        {
                            if (!crQvCharacteristic.IsDimensionSynchronizationDependent)
                            {
                                enabled = true;
                            }
                        }
                    }
                }
            }
            // Characteristic values follow the hierarchy rule without the single-view requirement.
            if (iCommandContext.FirstView.ModelObject is CrQvCharacteristicValues)
            {
                crQvCharacteristic = ((CrQvCharacteristicValues)iCommandContext.FirstView.ModelObject).Characteristic;
                if (crQvCharacteristic != null)
                {
                    iQvCharacteristic = crQvCharacteristic.Characteristic;
                    if (iQvCharacteristic != null)
                    {
                        visibleInContextMenu = true;
                        if (!crQvCharacteristic.IsDimensionSynchronizationDependent)
                        {
                            enabled = true;
                        }
                    }
                }
            }

            // Unlike the move commands, this command never checks the axis the characteristic
            // currently sits on.
            base.Enabled = enabled;
            base.VisibleInContextMenu = visibleInContextMenu;
        }
    }
}

/*
 * Moves the characteristics of the selection to the free axis. After base.ExecuteCommand runs,
 * every selected view that resolves to a characteristic is added to the free axis of the first
 * view's query view. UpdateVisibleState enables the command from the members grouped by
 * GetMembers, refusing several members of a characteristic that cannot aggregate.
 */
using System;
using System.Collections.Generic;

using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.pioneer.common.views;


namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrCommandFilterMoveMember : CrCommandFilterKeepAxis
    {
        public CrCommandFilterMoveMember(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        protected override void Init()
        {
            String lName = CoLanguageOptions.GetLocalizedText("cmd.FilterMoveMember", "Move To Filter");

            Init("dramevel.ip.bi.pioneer.core.command.FilterMoveMember", -1, lName);
        }

        protected override void Init(String iName, int iIconId, String iText)
        {
            base.Init(iName, iIconId, iText);
            this.IsContextDependent = true;
            this.IsChanging = true;
            this.IsUndoable = true;
            this.Visible = true;
            this.IsSyncComments = true;
            this.IsTransferringPlanValues = true;
        }

        public override string UndoRedoDisplayText 
        { 
            get
            {
                return CoLanguageOptions.GetLocalizedText("cmd.FilterMoveMemberUndo", "Move '{0}' to Filter",
                    base.TextUndoRedo);
            }
        }

        /// <summary>
        /// Runs the base command first and returns its result unchanged; the free-axis step below
        /// runs whatever that result is.
        /// </summary>
        protected override bool ExecuteCommand()
        {
           
            bool result = base.ExecuteCommand();

            if (CommandContext != null)
            {
                if (CommandContext.Views != null && CommandContext.Views.Count > 0)
                {
                    CrQueryView lCrQueryView = null;
                    IQvAxis lFreeAxis = null;
                    // The free axis is taken once from the first view's query view; without it, no
                    // characteristic is added.
                    lCrQueryView = CrTypes.Instance.TryGetCrQueryView(CommandContext.FirstView.ModelObject);
                    if(lCrQueryView != null)
                        if(lCrQueryView .QueryView != null)
                            lFreeAxis = lCrQueryView .QueryView.getFreeAxis();
                    foreach (ICoSelectable iSelectable in CommandContext.Views)
                    {
                        CrQvCharacteristic lCharacteristic = null;
                        IQvCharacteristic lQueryViewCharacteristic = null;
                        // Only views whose model object resolves to a characteristic are added;
                        // other views are skipped.
                        lCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(iSelectable.ModelObject);
                        if (lCharacteristic != null)
                        {
                            lQueryViewCharacteristic = lCharacteristic.Characteristic;
                            if (lQueryViewCharacteristic != null && lFreeAxis != null)
                            {
                               

                                lFreeAxis.getCharacteristics().add(lQueryViewCharacteristic);

                            }
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Visible and enabled when GetMembers returns true for the context. The command is
        /// disabled, though still visible, when any characteristic without aggregation support has
        /// more than one selected member. Example: two members of such a characteristic disable it;
        /// one member each of two such characteristics does not.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool lEnabled = false;
            bool lVisible = false;

            Dictionary<IQvCharacteristic, List<IQvCharacteristicMember>> lSelectedMembersByCharacteristic = new Dictionary<IQvCharacteristic, List<IQvCharacteristicMember>>();

            bool onlyCharacteristicSelected = false;
            bool onlyMultidimensionalMemberSelected = false;

            if (GetMembers(iCommandContext, lSelectedMembersByCharacteristic, ref onlyCharacteristicSelected, ref onlyMultidimensionalMemberSelected))
            {
                lVisible = true;

                lEnabled = true;

                foreach (IQvCharacteristic iCharacteristic in lSelectedMembersByCharacteristic.Keys)
                {
                    if (!iCharacteristic.supportsAggregation() && lSelectedMembersByCharacteristic[iCharacteristic].Count > 1)
                    {
                        lEnabled = false;
                    }
                }
            }

            Enabled = lEnabled;
            VisibleInContextMenu = lVisible;
            Visible = lVisible;
        }
    }
}

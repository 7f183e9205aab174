/*
 * A "Filter" command that decides at run time which of two other commands to run in its place.
 * ExecuteCommand asks for a selector context provider for the first selected view's model object.
 * If one exists it clones the show-selector command, otherwise the measure-filters command. It
 * forces and runs that clone through the command processor and keeps it in mActualCommand. Undo,
 * Redo and the undo display text all pass through to that stored clone, so they give false or an
 * empty string until an execution has stored one. UpdateVisibleState judges visibility and
 * enablement from the same first view.
 */
namespace dramevel.ip.bi.pioneer.core.commands
{
    using System;
    using System.Collections.Generic;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector;
    using dramevel.ip.bi.pioneer.common.commands;
    using dramevel.ip.bi.pioneer.common.utils;
    using dramevel.ip.bi.pioneer.controls.commands;
    using dramevel.ip.bi.pioneer.core.models;
    using dramevel.ip.bi.pioneer.core.models.conditions;
    using dramevel.ip.bi.pioneer.core.selector.context;
    using dramevel.ip.bi.pioneer.core.utils;
    [Serializable]
    public class CnCommandFilterDefaultAction : CoCommandBase
    {
        /// <summary>
        /// Holds the command that really did the work. It is not serialized, so after
        /// deserialization it is null and Undo and Redo return false.
        /// </summary>
        [NonSerialized]
        protected CoCommandBase mActualCommand;

        protected override void Init()
        {
            String lName;

            // undone if not contained in command list of XMl or if no default text should be used (otherwise use text from XML):
            lName = CoLanguageOptions.GetLocalizedText("btn.xl.rb.da.filter.lbl", "Filter");
            Init("dramevel.ip.bi.pioneer.core.command.FilterDefault", -1, lName);
        }

        protected override void Init(String iName, int iIconId, String iText)
        {
            base.Init(iName, iIconId, iText);
            // This is only a starting value: UpdateVisibleState overwrites Visible from the
            // current context.
            Visible = true;
            IsUndoable = true;
            IsChanging = true;
            IsContextDependent = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        public CnCommandFilterDefaultAction(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        public CnCommandFilterDefaultAction(CoCommandBase iCommand) : base(iCommand)
        {
        }

        public override String UndoRedoDisplayText
        {
            get
            {
                String lResult = "";
                // Stays empty until ExecuteCommand has stored a delegated command.
                if (mActualCommand != null)
                {
                    lResult = mActualCommand.UndoRedoDisplayText;
                }
                return lResult;
            }
        }



        protected override bool ExecuteCommand()
        {
            bool lSucceeded = false;
            // If any part of this chain is null, the method returns false and leaves
            // mActualCommand as an earlier execution left it.
            if ((CommandContext != null) && (CommandContext.FirstView != null) && (CommandContext.FirstView.ModelObject != null))
            {
                ICrSelectorMemberContextProvider lContextProvider = CrTypes.Instance.TryGetSelectorContextProvider(CommandContext.FirstView.ModelObject, CommandProcessor);
                // This is the same provider test UpdateVisibleState uses, so a context that showed
                // the command as enabled through a provider leads to the selector command here.
                if (lContextProvider != null)
                {
                    mActualCommand = (CnCommandShowSelector)CommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.controls.command.showSelector");
                }
                else
                {
                    mActualCommand = (CnCommandFilterMeasureFilters)CommandProcessor.GetCommandClone("dramevel.ip.bi.pioneer.core.command.FilterMeasureFilters");
                }

                // This is set before the processor runs the clone, so it applies to that
                // execution.
                mActualCommand.IsForcingExecution = true;
                CommandProcessor.DoExecuteCommand(mActualCommand);
                // The result of this command is the ExecutionResult of the delegated command, read
                // after the processor has run it.
                lSucceeded = mActualCommand.ExecutionResult;
            }
            return lSucceeded;
        }

        public override bool Undo()
        {
            Boolean lReturn = false;
            if (mActualCommand != null)
                lReturn = mActualCommand.Undo();

            return lReturn;
        }

        public override bool Redo()
        {
            Boolean lReturn = false;
            if (mActualCommand != null)
                lReturn = mActualCommand.Redo();

            return lReturn;
        }

        /// <summary>
        /// Update the visible states (Enabled and Visible properties).
        /// Must not depend upon CoCommandContext.Action.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // Both flags start false, so any path that does not set them leaves the command hidden
            // and disabled.
            bool bEnable = false;
            bool bVisible = false;
            if ((iCommandContext != null) && (iCommandContext.FirstView != null) && (iCommandContext.FirstView.ModelObject != null))
            {
                ICrSelectorMemberContextProvider lContextProvider = CrTypes.Instance.TryGetSelectorContextProvider(iCommandContext.FirstView.ModelObject, CommandProcessor);
                CrQvCharacteristic lCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(iCommandContext.FirstView.ModelObject);
                // A characteristic that depends on dimension synchronization hides the command
                // even when a selector context provider exists.
                if (lCharacteristic != null && lCharacteristic.IsDimensionSynchronizationDependent)
                {
                    bEnable = false;
                    bVisible = false;
                }
                else if (lContextProvider != null)
                {
                    bEnable = true;
                    bVisible = true;
                }
                else
                {
                    // Without a provider, bVisible depends on what is selected, and bEnable also
                    // needs the query view to support conditions.
                    CrQueryView lQueryView = CrTypes.Instance.TryGetCrQueryView(iCommandContext.FirstView.ModelObject);

                    if ((lQueryView != null) && (lQueryView.QueryView != null))
                    {
                        CrQvCharacteristicMember lCharacteristicMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(iCommandContext.FirstView.ModelObject);
                        if (lCharacteristicMember != null)
                        {
                            IQvCharacteristicMember lChaMember = (IQvCharacteristicMember)lCharacteristicMember.CharacteristicMember;

                            // A member of a structure that contains key figures makes the command
                            // visible.
                            if (lChaMember != null && lChaMember.getCharacteristic() is IQvStructure &&
                                ((IQvStructure)(lChaMember.getCharacteristic())).containsKeyfigures())
                            {
                                bVisible = true;    
                            }
                        }
                        else if (iCommandContext.FirstView.ModelObject is  dramevel.ip.bi.pioneer.core.models.grid.sectionIV.ICrDataCell
                            && ((dramevel.ip.bi.pioneer.core.models.grid.sectionIV.ICrDataCell)iCommandContext.FirstView.ModelObject).RsDataCell != null )
                        {
                            // A grid data cell with an underlying RsDataCell also makes the
                            // command visible.
                            bVisible = true;    
                        }

                        // If the query view supports neither kind of condition, bEnable stays
                        // false even when bVisible is true, so the command is shown but disabled.
                        if (lQueryView.QueryView.supportsConditions() || lQueryView.QueryView.supportsSimpleConditions())
                        {
                            if (bVisible)
                                bEnable = true;
                            else
                            {
                                // With nothing selected that makes the command visible, the first
                                // condition that is not a BEx condition makes it both visible and
                                // enabled. For example, with the list [BEx, non-BEx], the loop
                                // sets both flags at the second entry and stops.
                                List<IQvCondition> lConditions = CrCondition.GetConditions(lQueryView.QueryView);
                                if (lConditions != null)
                                {
                                    foreach (IQvCondition lCondition in lConditions)
                                    {
                                        if (!CrCondition.IsBExCondition(lCondition))
                                        {
                                            bVisible = true;
                                            bEnable = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Visible is overwritten here as well as VisibleInContextMenu.
            Enabled = bEnable;
            VisibleInContextMenu = bVisible;
            Visible = bVisible;
        }
    }
}

/*
 * Acts on a key-figure structure selected in a query view, after capturing the query view's prior
 * state for undo. If the structure sits on the free axis, it is added to the columns axis and its
 * selected components are cleared; otherwise only its selected components are cleared.
 * UpdateVisibleState shows the command only for a structure containing key figures, and enables it
 * only while that structure's selection has a non-empty input string.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrCommandNavAddMeasures : CrCommandNavAdd
    {
        public CrCommandNavAddMeasures(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        protected override void Init()
        {
            String commandName = CoLanguageOptions.GetLocalizedText("cmd.NavAddMeasures", "Add All Measures");
            Init("dramevel.ip.bi.pioneer.core.command.NavAddMeasures", -1, commandName);
        }

        public override string UndoRedoDisplayText
        {
            get
            {
                return CoLanguageOptions.GetLocalizedText("cmd.NavAddMeasuresUndo", "Add All Measures");
            }
        }

        /// <summary>
        /// Execute the command
        /// </summary>
        /// <returns>true, if succeeded (not cancelled)</returns>
        protected override bool ExecuteCommand()
        {
            bool result = true;

            if (null != CommandContext && null != CommandContext.Views && CommandContext.Views.Count > 0)
            {
                CrQueryView queryView = null;
                // Undo state is captured only when the first view resolves to a query view;
                // mUndoQueryViewStateChange is inherited from CrCommandNavAdd.
                queryView = CrTypes.Instance.TryGetCrQueryView(CommandContext.FirstView.ModelObject);
                if (queryView != null)
                {
                    //Save the current query view - for undo
                    mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(queryView.RefKey);
                    mUndoQueryViewStateChange.CaptureState();
                }
                CrQvCharacteristic crCharacteristic = null;
                IQvCharacteristic qvCharacter = null;
                // The same first view is then read as a characteristic. Only a structure that
                // contains key figures is changed; anything else returns true with no change.
                crCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(CommandContext.FirstView.ModelObject);
                if (crCharacteristic != null)
                {
                    qvCharacter = crCharacteristic.Characteristic;
                    if (null != qvCharacter && qvCharacter.isStructure())
                    {
                        IQvStructure qvStructure = (IQvStructure)qvCharacter;
                        if (qvStructure.containsKeyfigures())
                        {
                            // On the free axis the structure is added to the columns axis, its
                            // component selection is cleared, and the method returns right away.
                            if (qvStructure.getAxis().getAxisName().Equals(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.FREE))
                            {
                                if (null != queryView.QueryView)
                                {
                                    queryView.QueryView.getColumnsAxis().getCharacteristics().add(qvStructure);
                                    qvStructure.getSelectionState().getComponents().clear();
                                    return result;
                                }
                            }
                            else
                            {
                                // On any other axis, only the component selection is cleared.
                                qvStructure.getSelectionState().getComponents().clear();
                            }
                        }
                    }
                }
            }
            return result;
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool commandEnabled = false;
            bool commandVisible = false;
            // Only the first view is inspected, and its model object must itself be a
            // CrQvCharacteristic rather than something CrTypes resolves to one.
            if (null != iCommandContext && null != iCommandContext.FirstView && iCommandContext.FirstView.ModelObject is CrQvCharacteristic)
            {
                CrQvCharacteristic crCharacteristic = ((CrQvCharacteristic)iCommandContext.FirstView.ModelObject);
                IQvCharacteristic qvCharacteristic = crCharacteristic.Characteristic;
                if (null != qvCharacteristic && qvCharacteristic is IQvStructure)
                {
                    IQvStructure qvStructure = (IQvStructure)qvCharacteristic;
                    if (qvStructure.containsKeyfigures())
                    {
                        commandVisible = true;
                        // The command is visible for any key-figure structure, but enabled only
                        // when the structure's selection state has a non-empty input string.
                        if (!string.IsNullOrEmpty(qvStructure.getSelectionState().getInputString()))
                        {
                            commandEnabled = true;
                        }
                    }
                }
            }

            Enabled = commandEnabled;
            VisibleInContextMenu = commandVisible;
        }
    }
}

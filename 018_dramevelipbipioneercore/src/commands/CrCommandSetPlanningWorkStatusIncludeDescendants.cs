/*
 * A toggle command that flips the work status manager's IncludeAllDescendants flag and mirrors it
 * in ToggleState. CanExecute caches the model and the manager. It is true only when the driver
 * characteristic has the same hierarchy name in the data area and the query view, and the selected
 * cell's row or column tuple holds a hierarchy node of it. UpdateVisibleState refreshes Enabled
 * and Visible, reads ToggleState back from the manager and sets the manager's
 * SetDescendantInclusionForContexts flag to the enabled result.
 */
using System;
using java;
//JavaPackageImportsBegin - Do not remove this line!

using BiCommon;



//JavaPackageImportsEnd - Do not remove this line!


namespace dramevel.ip.bi.pioneer.core.commands
{
    using dramevel.ip.bi.bics.dataaccess.consumer.dataarea;
    using global::dramevel.ip.bi.pioneer.common.commands;
    using dramevel.ip.bi.pioneer.common.models;
    using dramevel.ip.bi.pioneer.core.main;
    using dramevel.ip.bi.pioneer.core.models;
    using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
    using dramevel.ip.bi.pioneer.core.models.workstatus;
    using dramevel.ip.bi.pioneer.core.utils;
    using Diagnostics = System.Diagnostics;

    using System;
    using dramevel.ip.bi.pioneer.common.utils;
    using DrameVel.Cof.Interfaces;

    [Serializable()]

    public class CrCommandSetPlanningWorkStatusIncludeDescendants : CoCommandBase
    {

        /// <summary>
        /// initializes the command
        /// </summary>
        protected override void Init()
        {
            string iText = CoLanguageOptions.GetLocalizedText("chk.xl.rb.plan.WsDescendants"
                                                              , "Include All Descendants");

            Init("dramevel.ip.bi.pioneer.core.command.IncludeDescendants", -1, iText);

        }

        /// <summary>
        /// initializes the command
        /// </summary>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            IsContextDependent = true;
            IsChanging = true;

            // Not undoable; running the command a second time flips the flag back.
            IsUndoable = false;

            Visible = true;
            VisibleInContextMenu = false;

            ForceUpdateCommandState = true;



        }





        /// <summary>
        /// NonSerialized fields that CanExecute assigns and that ExecuteCommand and
        /// UpdateVisibleState read.
        /// </summary>
        [NonSerialized]
        private ICoModel mModel;
        [NonSerialized()]
        private CrWorkStatusManager mWorkStatusManager;



        public CrCommandSetPlanningWorkStatusIncludeDescendants(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        protected override bool ExecuteCommand()
        {
            if (CanExecute(CommandContext) == false)
                return false;


            // Flips the manager's flag, for example from false to true, and then shows the new
            // value as the toggle state.
            mWorkStatusManager.IncludeAllDescendants = !mWorkStatusManager.IncludeAllDescendants;

            ToggleState = mWorkStatusManager.IncludeAllDescendants;

            return true;
        }

        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            this.CommandContext = iCommandContext;

            bool enabled = false;

            enabled = CanExecute(iCommandContext);
            Enabled = enabled;

            Visible = ((ICofApplication)CrCofGlobals.CofExcelApplication).ApplicationBuilderService.IsRibbonControlVisible("Ribbon.AOPlugin.Analysis.Planning");

            VisibleInContextMenu = Visible;

            // Skips the sync when CanExecute has never cached a manager.
            if (mWorkStatusManager == null)
                return;

            ToggleState = mWorkStatusManager.IncludeAllDescendants;
            // The manager's SetDescendantInclusionForContexts flag is set to the same value as
            // Enabled.
            mWorkStatusManager.SetDescendantInclusionForContexts = enabled;

        }



        /// <summary>
        /// Beyond the usual single-view, not-paused and planning data area checks, this requires a
        /// CrDataCell2 cell, a work status manager and a driver with an assigned hierarchy. The
        /// query view characteristic's hierarchy name must match the driver's, and the cell must
        /// sit on a hierarchy node of the driver.
        /// </summary>
        public override bool CanExecute(object iParameter)
        {
            CoCommandContext commandContext;
            if ((commandContext = iParameter as CoCommandContext) == null)
                return false;

            if (CommandProcessor.CommandManager.DisableChangingCommands == true)
                return false;

            if (commandContext.Views == null || commandContext.Views.Count != 1 || commandContext.FirstView?.ModelObject == null)
                return false;

            if (CrSession.Instance.ActiveApplication == null)
                return false;

            if (CrSession.Instance.ActiveApplication.IsRefreshPaused == true)
                return false;

            mModel = commandContext.FirstView.ModelObject;
            // A CrEmpty model object counts as having no model.
            if (mModel is CrEmpty)
                return false;

            CrModelApplication modelApp = CrTypes.Instance.TryGetCrModelApplication(mModel);

            if (CrTypes.Instance.TryGetCrQueryView(mModel) == null)
                return false;

            if (modelApp == null)
                return false;

            if (modelApp.PlanningModel == null || modelApp.IsPlanningDataAreaNull())
                return false;

            CrDataCell2 crDataCell = CrTypes.Instance.TryGetGridCell(mModel) as CrDataCell2;


            CrDataArea dataArea = modelApp.GetCreateDataArea(modelApp.PlanningSystemRuntime.SystemInfo);


            if (crDataCell == null || dataArea == null || dataArea.SupportsWorkStatus() == false)
                return false;


            mWorkStatusManager = dataArea.GetWorkStatusManager();
            if (mWorkStatusManager == null)
                return false;

            global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic driverCharacteristic = mWorkStatusManager.GetDriverCharacteristic();
            if (driverCharacteristic == null)
                return false;




            if (driverCharacteristic.isHierarchyAssigned() == false)
                return false;

            CrQueryView queryView = CrTypes.Instance.TryGetCrQueryView(mModel);
            if (queryView == null)
                return false;

            CrQvCharacteristic driverQvCharacteristic = queryView.GetCharacteristic(driverCharacteristic.getName());
            // A missing query view characteristic, an unassigned hierarchy or a different
            // hierarchy name disables the toggle.
            if (driverQvCharacteristic == null ||
                driverQvCharacteristic.Characteristic.isHierarchyAssigned() == false ||
                driverQvCharacteristic.Characteristic.getHierarchy().getName() != driverCharacteristic.getHierarchy().getName())
                return false;

            // The rows tuple is checked first, then the columns tuple; a null RsDataCell gives a
            // null tuple, which counts as no match.
            if (DoesTupleContainHierarchyNodeOfCharacteristic(crDataCell.RsDataCell?.getAxisTuple(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS), driverQvCharacteristic) == true)
                return true;

            if (DoesTupleContainHierarchyNodeOfCharacteristic(crDataCell.RsDataCell?.getAxisTuple(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.COLUMNS), driverQvCharacteristic) == true)
                return true;


            return false;
        }


        /// <summary>
        /// Scans the tuple's elements for one whose characteristic name equals the given one and
        /// whose member type is HIERARCHY_NODE. For example, a row tuple with a leaf member of the
        /// driver returns false, and one with a node of the driver returns true. A null tuple
        /// returns false, and null elements are skipped.
        /// </summary>
        private static bool DoesTupleContainHierarchyNodeOfCharacteristic(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTuple tuple, CrQvCharacteristic characteristic)
        {
            if (tuple == null)
                return false;

            for (int i = 0; i < tuple.size(); i++)
            {
                global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAxisTupleElement element = tuple.getElement(i);

                if (element != null)
                {
                    // C# string == compares values, and object.Equals compares the member type
                    // with the HIERARCHY_NODE constant.
                    if (element.getCharacteristic().getName() == characteristic.GetName() && object.Equals(element.getCharacteristicMember().getType(), global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.HIERARCHY_NODE))
                        return true;

                }
            }

            return false;
        }




    }
}

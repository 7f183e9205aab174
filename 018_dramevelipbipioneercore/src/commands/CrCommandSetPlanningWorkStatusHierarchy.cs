/*
 * Assigns the work status driver's hierarchy to the matching query view characteristic and makes
 * sure that characteristic sits on an axis. CanExecute validates the context and caches the model,
 * manager, query view, characteristic and target hierarchy. It is true only when the driver is in
 * the drill-down but has no hierarchy, a hierarchy with a different name, or no place on rows or
 * columns. ExecuteCommand reruns CanExecute, captures the query view state, sets the hierarchy if
 * needed and inserts the characteristic at the front of the rows axis when it is on neither axis.
 * Undo and Redo delegate to the captured state change.
 */
using System;
using java;
//JavaPackageImportsBegin - Do not remove this line!

using BiCommon;

using DrameVel.Cof.Interfaces;

using DrameVel.Cof.Interfaces.Logging;



//JavaPackageImportsEnd - Do not remove this line!


namespace dramevel.ip.bi.pioneer.core.commands
{
    using global::dramevel.ip.bi.bics.dataaccess.consumer.dataarea;
    using global::dramevel.ip.bi.bics.dataaccess.consumer.queryview;
    using global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
    using global::dramevel.ip.bi.bics.dataaccess.consumer.selector;
    using global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;

    using dramevel.ip.bi.pioneer.common.commands;
    using dramevel.ip.bi.pioneer.common.models;
    using dramevel.ip.bi.pioneer.common.utils;
    using dramevel.ip.bi.pioneer.core.models;
    using dramevel.ip.bi.pioneer.core.models.grid;
    using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
    using dramevel.ip.bi.pioneer.core.models.workstatus;
    using dramevel.ip.bi.pioneer.core.utils;


    using dramevel.ip.bi.pioneer.common.messagehandling;
    using global::dramevel.ip.bi.pioneer.core.main;

    [Serializable()]
    public class CrCommandSetPlanningWorkStatusHierarchy : CoCommandBase, ICrUndoByQueryViewStateXML
    {


        /// <summary>
        /// These fields are filled by CanExecute and are NonSerialized, so they are null after
        /// deserialization until the next check.
        /// </summary>
        [NonSerialized]
        private ICoModel mModel;
        [NonSerialized]
        private CrWorkStatusManager mWorkStatusManager;
        [NonSerialized]
        private IHierarchy mWorkStatusHierarchy;


        [NonSerialized]
        private IQvCharacteristic mCharacteristic;


        [NonSerialized]
        private CrQueryView mQueryView;

        /// <summary>
        /// Created in ExecuteCommand before anything is changed; Undo and Redo work on this object.
        /// </summary>
        [NonSerialized]
        private CrUndoQueryViewStateChange mUndoQueryViewStateChange;


        private CrQueryView GetQueryView(ICoModel iModel)
        {
            return CrTypes.Instance.TryGetCrQueryView(iModel);
        }


        /// <summary>
        /// The cast yields null for grid cells that are not CrDataCell2, which makes CanExecute
        /// return false.
        /// </summary>
        private CrDataCell2 GetDataCell(ICoModel iModel)
        {
            return CrTypes.Instance.TryGetGridCell(iModel) as CrDataCell2;
        }


        public CrCommandSetPlanningWorkStatusHierarchy(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {

        }


        /// <summary>
        /// initializes the command
        /// </summary>
        protected override void Init()
        {


            string iText = CoLanguageOptions.GetLocalizedText("btn.xl.plan.WsInfo.SetHierarchy"
                                                              , "Set WorkStatus Hierarchy");

            Init("dramevel.ip.bi.pioneer.core.command.SetHierarchy", -1, iText);

        }

        /// <summary>
        /// initializes the command
        /// </summary>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

            IsContextDependent = true;
            IsChanging = true;
            // Undoable, unlike the sibling work status commands, because the change is to query
            // view layout and can be restored from the captured state.
            IsUndoable = true;
            Visible = true;
            VisibleInContextMenu = false;

            ForceUpdateCommandState = true;


        }

        protected override bool ExecuteCommand()
        {
            if (CanExecute(CommandContext) == false)
                return false;

            // Once CanExecute is true, all three fields are set.
            if (mCharacteristic == null || mWorkStatusHierarchy == null || mQueryView == null)
                return false;

            // The state is captured before any change, so Undo returns to the layout that existed
            // before the command ran.
            mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(mQueryView.RefKey);
            mUndoQueryViewStateChange.CaptureState();


            // Hierarchies are compared by name; the setter runs only when none is assigned or the
            // names differ, and a failed set aborts the command.
            if (!mCharacteristic.isHierarchyAssigned() || mCharacteristic.getHierarchy().getName() != mWorkStatusHierarchy.getName())
            {
                bool success = CrQvCharacteristic.SetHierarchy(mCharacteristic, mWorkStatusHierarchy, false, false, false, true);
                if (success == false)
                    return false;
            }


            // CanExecute already requires drill-down membership; only a characteristic on neither
            // rows nor columns is inserted at position 0 of the rows axis.
            if (mQueryView.QueryView.getCharacteristicsForDrillDown().contains(mCharacteristic))
            {
                //if it is part of the axis -> okay!
                if (IsDriverCharacteristicInRowsOrColumns(mQueryView, mCharacteristic) == false)
                {
                    //if it was not part of an axis yet, put it on rows at the first position (TSP - nicer)
                    mQueryView.QueryView.getRowsAxis().getCharacteristics().add(0, mCharacteristic);
                }
            }

            return true;

        }

        public override bool Undo()
        {
            return mUndoQueryViewStateChange.Undo();
        }

        public override bool Redo()
        {
            return mUndoQueryViewStateChange.Redo();
        }

        /// <summary>
        /// Exposes the state change captured by the last execution; it is null before any
        /// execution.
        /// </summary>
        public CrUndoQueryViewStateChange UndoQueryViewStateChange => mUndoQueryViewStateChange;


        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {

            this.CommandContext = iCommandContext;

            // Enabled comes from CanExecute, which also refreshes the cached fields.
            Enabled = CanExecute(iCommandContext);

            Visible = ((ICofApplication)CrCofGlobals.CofExcelApplication).ApplicationBuilderService.IsRibbonControlVisible("Ribbon.AOPlugin.Analysis.Planning");

            VisibleInContextMenu = Visible;


        }



        /// <summary>
        /// Throws ArgumentNullException for null arguments, and returns true if the characteristic
        /// is on the rows axis or the columns axis.
        /// </summary>
        private bool IsDriverCharacteristicInRowsOrColumns(CrQueryView iQueryView, IQvCharacteristic iCharacteristic)
        {
            if (iQueryView == null) throw new ArgumentNullException("iQueryView");
            if (iCharacteristic == null) throw new ArgumentNullException("iCharacteristic");


            IQvAxis rowAxis = iQueryView.QueryView.getRowsAxis();
            IQvAxis colAxis = iQueryView.QueryView.getColumnsAxis();


            if (rowAxis.getCharacteristics().contains(iCharacteristic) == false && colAxis.getCharacteristics().contains(iCharacteristic) == false)
                return false;



            return true;
        }


        public override bool CanExecute(object iParameter)
        {
            // Unlike the sibling commands, a parameter that is not a CoCommandContext falls back
            // to the command processor's own context.
            CoCommandContext commandContext = null;
            commandContext = iParameter as CoCommandContext;

            if (commandContext == null)
                commandContext = CommandProcessor.CommandContext;

            if (commandContext == null)
                return false;

            if (CommandProcessor.CommandManager.DisableChangingCommands == true)
                return false;

            if (commandContext.Views == null || commandContext.Views.Count != 1)
                return false;

            if (CrSession.Instance.ActiveApplication == null)
                return false;

            if (CrSession.Instance.ActiveApplication.IsRefreshPaused == true)
                return false;

            mModel = commandContext.FirstView.ModelObject;
            if (mModel == null)
                return false;


            CrModelApplication modelApp = CrTypes.Instance.TryGetCrModelApplication(mModel);

            if (GetQueryView(mModel) == null)
                return false;

            if (modelApp == null)
                return false;

            if (modelApp.PlanningModel == null || modelApp.IsPlanningDataAreaNull())
                return false;

            CrDataArea dataArea = modelApp.GetCreateDataArea(modelApp.PlanningSystemRuntime.SystemInfo);

            CrDataCell2 crDataCell = GetDataCell(mModel);



            // A CrDataCell2 grid cell must be selected, besides a data area that supports work
            // status.
            if (dataArea == null || !dataArea.SupportsWorkStatus() || crDataCell == null)
                return false;



            mWorkStatusManager = dataArea.GetWorkStatusManager();


            ICharacteristic driverCharacteristic = mWorkStatusManager?.GetDriverCharacteristic();
            if (driverCharacteristic == null)
            {
                return false;
            }

            mQueryView = CrTypes.Instance.TryGetCrQueryView(mModel);
            if (mQueryView == null) return false;

            // The driver is matched to the query view characteristic by name; if nothing matches,
            // the command stays disabled.
            mCharacteristic = mQueryView.GetCharacteristic(driverCharacteristic.getName())?.Characteristic;

            if (mCharacteristic == null)
                return false;

            if (mQueryView.QueryView.getCharacteristicsForDrillDown().contains(mCharacteristic) == false)
            {
                //if work status driver is not in the query view at all, command is not enabled.
                return false;
            }



            // The target hierarchy comes from the driver characteristic in the data area, not from
            // the query view.
            IHierarchy hierarchy = driverCharacteristic.getHierarchy();
            if (hierarchy == null)
                return false;
            IQvHierarchy hierarchy1 = mCharacteristic.getHierarchy();
            // The command is enabled only when there is work to do. For example, a driver
            // hierarchy H1 against a query view hierarchy H2 enables it with H1 as the target,
            // while H1 on both sides with the characteristic already on rows disables it.
            // Short-circuiting skips hierarchy1.getName() when no hierarchy is assigned.
            if (!mCharacteristic.isHierarchyAssigned() ||
                    hierarchy.getName() != hierarchy1.getName()
                    || IsDriverCharacteristicInRowsOrColumns(mQueryView, mCharacteristic) == false)
            {
                mWorkStatusHierarchy = driverCharacteristic.getHierarchy();
                return true;
            }

            return false;
        }

    }
}

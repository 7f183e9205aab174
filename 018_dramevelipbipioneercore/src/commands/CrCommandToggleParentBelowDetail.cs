/*
 * Toggles the node alignment of active hierarchies on the selected rows-axis characteristics
 * between TOP and BOTTOM, taking a query view snapshot for undo. UpdateVisibleState inspects the
 * selection and sets ToggleState to true when no selected characteristic is aligned TOP.
 * ExecuteCommand reads ToggleState to choose the new alignment, so the state update has to run
 * before execution. Each selected characteristic must share the first view's query view and rows
 * axis, have an active hierarchy and not sit in a dependent grid, or the command stays disabled.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.hierarchy;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using bicsConstants = dramevel.ip.bi.bics.dataaccess.@base.constants;


namespace dramevel.ip.bi.pioneer.core.commands
{
    /// <summary>
    /// Implements ICrUndoByQueryViewStateXML and exposes its snapshot through
    /// UndoQueryViewStateChange.
    /// </summary>
    [Serializable]
    public class CrCommandToggleParentBelowDetail : CoCommandBase, ICrUndoByQueryViewStateXML
    {

        #region ## ===  [member variables]  === ##


        /// <summary>
        /// Created by CreateUndoQueryViewStateChange during ExecuteCommand; excluded from
        /// serialization.
        /// </summary>
        [NonSerialized]
        private CrUndoQueryViewStateChange mUndoQueryViewStateChange;


        #endregion


        #region ## ===  [constructors]  === ##

        /// <summary>
        /// default constructor
        /// </summary>
        public CrCommandToggleParentBelowDetail(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {

        }


        #endregion


        #region ## === [public methods] === ##


        #region ## ===  [command & menu text setting]  === ##

        protected override void Init()
        {
            // Localized caption with "Expand Upwards (Rows)" as fallback, registered with icon id
            // -1.
            string cmdText = CoLanguageOptions.GetLocalizedText("cmd.CrCmdToggleParentBelowMemb", "Expand Upwards (Rows)");
            Init("dramevel.ip.bi.pioneer.core.command.toggleParentMembersBelow", -1, cmdText);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {

            base.Init(iName, iIconId, iText);
            IsContextDependent = true;
            IsChanging = true;
            IsUndoable = true;
            Visible = true;
            // Not offered in the context menu.
            VisibleInContextMenu = false;
            IsSyncComments = true;
            IsTransferringPlanValues = true;


        }
        #endregion

        /// <summary>
        /// The main function of the command, to be implemented in inheriting classes
        /// </summary>
        protected override bool ExecuteCommand()
        {
            // Each guard returns false before anything is captured or changed; the query view must
            // exist, have a data provider and report itself ready.
            if (CommandContext == null)
            {
                return false;
            }

            if (CommandContext.FirstView == null)
            {
                return false;
            }

            CrQueryView queryView = CrTypes.Instance.TryGetCrQueryView(CommandContext.FirstView.ModelObject);
            if (queryView == null)
            {
                return false;
            }

            ICrDataProvider dataProvider = queryView.DataProvider;
            if (dataProvider == null)
            {
                return false;
            }

            if (!dataProvider.IsQueryViewReady())
            {
                return false;
            }

            // Creating the undo object
            CreateUndoQueryViewStateChange(queryView);

            // Invoking the 'toggle'
            string command_state = CoLanguageOptions.GetLocalizedText("cmd.UndoOn", "On");

            // DEFAULT is only a starting value; both branches below replace it.
            bicsConstants.Alignment alignment = bicsConstants.Alignment.DEFAULT;
            // ToggleState comes from UpdateVisibleState: true means no selected characteristic was
            // TOP, so TOP is set and the step is labelled "Off"; false sets BOTTOM and keeps "On".
            if (ToggleState)
            {
                alignment = bicsConstants.Alignment.TOP;
                command_state = CoLanguageOptions.GetLocalizedText("cmd.UndoOff", "Off");
            }
            else
            {
                alignment = bicsConstants.Alignment.BOTTOM;
            }

            // Every selected view is processed, not only the first; a hierarchy that does not
            // support the chosen alignment is left unchanged.
            foreach (ICoSelectable selectable in CommandContext.Views)
            {
                CrQvCharacteristic qvChar = CrTypes.Instance.TryGetCrQvCharacteristic(selectable.ModelObject);

                // Only process characteristics that have a hierarchy asigned and for which the alignment can be changed.
                if (qvChar.Characteristic.getHierarchy().supportsNodeAlignment(alignment))
                    qvChar.Characteristic.getHierarchy().setNodeAlignment(alignment);
            }

            // Combines the command's Text with the On or Off word chosen above for the undo list.
            TextUndoRedo = Text + ": " + command_state;

            return true;
        }

        private void CreateUndoQueryViewStateChange(CrQueryView queryView)
        {
            // A null query view leaves any earlier snapshot in place.
            if (queryView == null)
            {
                return;
            }

            mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(queryView.RefKey);
            mUndoQueryViewStateChange.CaptureState();
        }

        public override bool Undo()
        {
            // Restores the snapshot taken before the last execution.
            return mUndoQueryViewStateChange.Undo();
        }
        public override bool Redo()
        {
            return mUndoQueryViewStateChange.Redo();
        }

        public CrUndoQueryViewStateChange UndoQueryViewStateChange
        {
            get
            {
                return mUndoQueryViewStateChange;
            }
        }


        /// <summary>
        /// Update the button status.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            //Disabled by default
            Enabled = false;
            //Reset icon and toggle state
            IconId = -1;
            ToggleState = false;

            // Every early return below leaves the command disabled with ToggleState false and icon
            // id -1.
            if (iCommandContext == null)
                return;

            if (iCommandContext.Views == null)
                return;

            if (iCommandContext.FirstView == null)
                return;

            if (iCommandContext.FirstView.ModelObject == null)
                return;

            CrQueryView queryView = CrTypes.Instance.TryGetCrQueryView(iCommandContext.FirstView.ModelObject);
            if (queryView == null)
                return;

            ICrDataProvider dataProvider = queryView.DataProvider;
            if (dataProvider == null)
                return;

            if (!dataProvider.IsQueryViewReady())
                return;

            // The axis comes from GetAxis, which here is the rows axis of the first view's query
            // view.
            CrQvAxis vaxis = GetAxis(iCommandContext.FirstView);
            if (vaxis == null)
                return;

            // An active hierarchy on the axis itself keeps the command disabled.
            if (vaxis.Axis.isHierarchyActive())
                return;

            bicsConstants.Axis bicsAxis = vaxis.Axis.getAxisName();

            if (bicsConstants.Axis.FREE == bicsAxis)
            {
                /* make no difference between: 
                 * - axis with members(rows or columns)
                 * - axis without members(rows, columns or free) 
                 * to avoid: when swicthing to different cube the options will be active and inactive each time 
                 */
                return;
            }

            bicsConstants.Alignment alignment = bicsConstants.Alignment.BOTTOM;
            // Any selected view that fails one of the checks returns at once and disables the
            // command for the whole selection.
            foreach (ICoSelectable selectable in iCommandContext.Views)
            {
                CrQvCharacteristic qvChar = CrTypes.Instance.TryGetCrQvCharacteristic(selectable.ModelObject);

                if (qvChar == null)
                    return;

                // Only accept characteristics that belong to the same query view.
                CrQueryView view = CrTypes.Instance.TryGetCrQueryView(selectable.ModelObject);

                if (!view.Equals(queryView))
                    return;

                // Only accepts characteristics that belong to the same axis.
                CrQvAxis axis = CrTypes.Instance.TryGetCrQvAxis(selectable.ModelObject);
                if (!vaxis.Equals(axis))
                    return;

                // Not used if part od a dependant axis.
                CrModelItemGrid mig = CrTypes.Instance.TryGetModelItemGrid(selectable.ModelObject);

                if (mig != null && mig.IsDependent) // Query Layouts.
                    return;

                // Only process the characteristics with hierachies.
                IQvHierarchy hierarchy = qvChar.Characteristic.getHierarchy();
                if (hierarchy == null || !hierarchy.isActive())
                    return;

                // Check first characteristic with a hierarchy assigned.
                // If its alignment is TOP then toggle the state.
                if (hierarchy.getNodeAlignment().Equals(bicsConstants.Alignment.TOP))
                    alignment = bicsConstants.Alignment.TOP;
            }

            // Any selected characteristic aligned TOP switches the result to TOP; only when none
            // is TOP does the command get the alternate icon and ToggleState true, so the next
            // execution sets TOP.
            if (alignment == bicsConstants.Alignment.BOTTOM)
            {
                IconId = 100; // hardcoded because of missing Intellisense definitions for IconId.
                ToggleState = true;
            }

            Enabled = true;
        }


        #endregion



        #region ## === [protected methods] === ##


        /// <summary>
        /// Virtual: this command works on the rows axis of the view's query view, and an override
        /// can supply another axis.
        /// </summary>
        protected virtual CrQvAxis GetAxis(ICoSelectable iView)
        {
            CrQueryView queryView = GetQueryView(iView);
            if (queryView == null)
                return null;

            return queryView.GetAxis(CrQvAxis.AxisEnum.ROWS);
        }

        /// <summary>
        /// A null view or model object yields null instead of a lookup.
        /// </summary>
        protected CrQueryView GetQueryView(ICoSelectable iView)
        {
            if (iView == null)
                return null;

            if (iView.ModelObject == null)
                return null;

            return CrTypes.Instance.TryGetCrQueryView(iView.ModelObject);
        }

        public override CoCommandBase Clone(CoCommandContext iCommandContext)
        {
            return base.Clone(iCommandContext);
        }


        #endregion



    }
}

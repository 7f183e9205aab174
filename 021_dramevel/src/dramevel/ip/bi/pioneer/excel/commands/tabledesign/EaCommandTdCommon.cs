/*
 * Implements the common flow for the table design commands that act on the selected grid cells of
 * a query view. UpdateVisibleState and ExecuteCommand both go through IsApplicable, which checks
 * global disable flags, the selection, the query view and its table design manager, and then
 * either the cell type or, in API mode, the subclass's IsAPIExecutionApplicable. Before
 * ExecuteCommand calls the subclass's ExecuteCommandInternal, it captures the query view state,
 * and Undo and Redo replay that snapshot. The subclass tells a deliberate no-op from a failure by
 * setting mExecutionCancelled, and only an uncancelled failure shows the generic error message.
 */
using System;

using DrameVel.Cof.Interfaces.Logging;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.manager;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.commands;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIII;
using dramevel.ip.bi.pioneer.core.models.grid.sectionIV;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.core.models.tabledesign;
using Antlr.Runtime.Tree;

namespace dramevel.ip.bi.pioneer.excel.commands.tabledesign
{
    /// <summary>
    /// The NonSerialized fields below hold per-run state only, and after deserialization they come
    /// back with default values.
    /// </summary>
    [Serializable]
    public abstract class EaCommandTdCommon : CoCommandValueListBase, ICrUndoByQueryViewStateXML
    {
        //Control cancellation of command execution
        [NonSerialized]
        protected bool mExecutionCancelled;

        /// <summary>
        /// Set in ExecuteCommand just before the subclass runs. Undo and Redo do nothing while it
        /// is null, so a command that was never executed cannot be undone.
        /// </summary>
        [NonSerialized]
        protected CrUndoQueryViewStateChange mUndoQueryViewStateChange;

        /// <summary>
        /// When true, IsApplicable skips every grid cell check and returns whatever
        /// IsAPIExecutionApplicable returns for the first view's model object.
        /// </summary>
        [NonSerialized] protected bool mAPIExecution = false;

        /// <summary>
        /// Called only when the command applies, and only after Values has been cleared, so an
        /// implementation adds entries to an empty list.
        /// </summary>
        protected abstract void CreateValueListInternal(CoCommandContext iCommandContext);

        /// <summary>
        /// Returning false without setting mExecutionCancelled makes ExecuteCommand post the
        /// generic error message.
        /// </summary>
        protected abstract bool ExecuteCommandInternal();

        public bool IsAPIExecution
        {
            get { return mAPIExecution; }
            set { mAPIExecution = value; }
        }

        //default value should be false
        protected bool RequiresModifiablePoint { get; set; }

        public EaCommandTdCommon(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        public EaCommandTdCommon(CoCommandBase iCommand)
            : base(iCommand)
        {
        }

        //
        // Initialize the potential command
        //
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

            Visible = true;
            Enabled = true;
            IsUndoable = true;
            IsChanging = true;
            IsContextDependent = false;
            // Subclasses that need a modifiable point set this after calling this method from
            // their own Init, as the text command does.
            RequiresModifiablePoint = false;
        }

        /// <summary>
        /// Values is rebuilt from scratch on every applicable update. When the command does not
        /// apply, the change event fires only if there was something to clear, so listeners see no
        /// event for a list that is already empty.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            if (IsApplicable(iCommandContext))
            {
                Values.Clear();
                Enabled = true;

                CreateValueListInternal(iCommandContext);
                OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
            }
            else
            {
                Enabled = false;
                
                if (Values.Count > 0)
                {
                    Values.Clear();
                    OnCommandChanged(new CoCommandChangedEventArgs(CoeCommandChangedFlags.Values));
                }
            }
        }
        /// <summary>
        /// Denies API execution unless a subclass overrides it. This is consulted only while
        /// IsAPIExecution is true.
        /// </summary>
        public virtual bool IsAPIExecutionApplicable(ICoModel iModel)
        {
            return false;
        }

        /// <summary>
        /// The checks run from cheapest to most specific, and the first one that fails returns
        /// false. Every rejection before the API branch also applies in API mode.
        /// </summary>
        protected bool IsApplicable(CoCommandContext iCommandContext)
        {
            if (DisableAllCommands)
            {
                return false;
            }

            if (CommandProcessor.CommandManager.DisableChangingCommands)
            {
                return false;
            }

            if (iCommandContext == null || iCommandContext.Views == null || iCommandContext.Views.Count == 0)
            {
                return false;
            }

            IQueryView lBicsQueryView = GetBicsQueryView(iCommandContext);

            if (lBicsQueryView == null)
            {
                return false;
            }

            ITableDesignManager tableDesignManager = lBicsQueryView.getModuleManager().getTableDesignManager();
            if (tableDesignManager == null)
            {
                return false;
            }

            var lModelObject = iCommandContext.FirstView.ModelObject;

            if (mAPIExecution)
            {
                return IsAPIExecutionApplicable(lModelObject);
            }

            CrGridCell2 lCrGridCell = EaTypes.Instance.TryGetGridCell(lModelObject) as CrGridCell2;
            if (lCrGridCell == null)
            {
                return false;
            }

            // New-line tuple cells are rejected. So are data cells that have no result set cell
            // and are not virtual; a virtual data cell passes even without RsDataCell.
            bool isNotSupportedForTd = false;
            ICrTupleElementCell withNewLine = lCrGridCell as ICrTupleElementCell;
            if (withNewLine != null)
            {
                isNotSupportedForTd = withNewLine.IsNewLineCell;
            }

            ICrDataCell crDataCell = lCrGridCell as ICrDataCell;
            if (crDataCell != null && ((crDataCell.RsDataCell == null) && (!lCrGridCell.IsVirtual)))
            {
                // error cell
                isNotSupportedForTd = true;
            }
            if (isNotSupportedForTd)
            {
                return false;
            }

            //tells whether the command is enabled/disabled
            if (RequiresModifiablePoint)
            {
                // If no grid cell or no address manager can be found, the modifiable-point check
                // is skipped and the command still counts as applicable.
                ICrGridCell lGridCell = GetGridCell(iCommandContext);
                if (lGridCell != null)
                {
                    ITableDesignAddressManager lTdAddressManager = lGridCell.Grid.GetTableDesignManager().getAddressManager();
                    if (lTdAddressManager != null)
                    {
                        if (!(lTdAddressManager.isModifiablePoint(lGridCell.GridColumn, lGridCell.GridRow)))
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Applicability is checked again against the current CommandContext because that context
        /// can differ from the one given to UpdateVisibleState. Passing IsApplicable also means a
        /// query view was resolved from this context, so lQv below is not null.
        /// </summary>
        protected override bool ExecuteCommand()
        {
            if (IsApplicable(CommandContext))
            {
                var lQv = GetCrQueryView(CommandContext);
                mUndoQueryViewStateChange =
                    CrUndoQueryViewStateChange.CreateFromReferenceKey(lQv.RefKey);
                // The snapshot is taken before any change, so Undo restores the view as it was
                // before ExecuteCommandInternal ran, whatever the subclass changed before it
                // returned.
                mUndoQueryViewStateChange.CaptureState();

                bool lSuccess = ExecuteCommandInternal();
                if (!lSuccess && !mExecutionCancelled)
                {
                    EaSession.Instance.Messenger.Add(
                    new CoMessengerConfig(CoeMessageType.Error,
                        "Could not execute operation."), null);
                }

                return lSuccess;
            }

            return false;
        }

        public CrUndoQueryViewStateChange UndoQueryViewStateChange
        {
            get { return mUndoQueryViewStateChange; }
        }

        /// <summary>
        /// Returns the snapshot's Undo result, and returns false when nothing was captured. A
        /// redisplay is requested whenever the query view can be resolved, whatever that result is.
        /// </summary>
        public override bool Undo()
        {
            bool lRefreshed = false;
            if (mUndoQueryViewStateChange != null)
            {
                lRefreshed = mUndoQueryViewStateChange.Undo();
                CrQueryView lQv = mUndoQueryViewStateChange.GetQueryView();
                if (lQv != null)
                {
                    lQv.RaiseRedisplayNecessary();
                }
            }

            return lRefreshed;
        }

        /// <summary>
        /// Mirrors Undo and replays the captured change, with the same redisplay rule.
        /// </summary>
        public override bool Redo()
        {
            bool lRefreshed = false;
            if (mUndoQueryViewStateChange != null)
            {
                lRefreshed = mUndoQueryViewStateChange.Redo();
                CrQueryView lQv = mUndoQueryViewStateChange.GetQueryView();
                if (lQv != null)
                {
                    lQv.RaiseRedisplayNecessary();
                }
            }

            return lRefreshed;
        }

        /// <summary>
        /// Text follows the selected value only when Index lies inside Values. For example, with
        /// three values an Index of 2 copies the third entry's text, while -1 or 3 leaves Text
        /// unchanged.
        /// </summary>
        public override void SetParameters(CoCommandParameters iParameters)
        {
            base.SetParameters(iParameters);
            if (iParameters is CoCommandValueListBaseParameters && Values.Count > Index && Index > -1)
            {
                var lValue = Values[Index];
                Text = lValue.Text;
            }
        }

        protected CrQvCharacteristic GetCharacteristic(CoCommandContext iCommandContext)
        {
            CrQvCharacteristic lCharacteristic = CrTypes.Instance.TryGetCrQvCharacteristic(iCommandContext.FirstView.ModelObject);
            return lCharacteristic;
        }

        protected CrQvCharacteristicMember GetCharacteristicMember(CoCommandContext iCommandContext)
        {
            CrQvCharacteristicMember lCharacteristicMember = CrTypes.Instance.TryGetCrQvCharacteristicMember(iCommandContext.FirstView.ModelObject);
            return lCharacteristicMember;
        }

        /// <summary>
        /// The axis name of the grid cell wins. The characteristic axis of the model object is used
        /// only when the model object is not a CrGridCell2 or its axis name is null.
        /// </summary>
        protected Axis GetAxis(CoCommandContext iCommandContext)
        {
            Axis lBicsAxis = null;
            CrGridCell2 lGridcell2 = iCommandContext.FirstView.ModelObject as CrGridCell2;
            if (lGridcell2 != null)
            {
                lBicsAxis = lGridcell2.AxisName;
            }
            if (lBicsAxis == null)
            {
                CrQvAxis lCrQvAxis = EaTypes.Instance.TryGetCrQvAxis(iCommandContext.FirstView.ModelObject);
                if (lCrQvAxis != null && lCrQvAxis.Axis != null)
                {
                    lBicsAxis = lCrQvAxis.Axis.getAxisName();
                }
            }

            return lBicsAxis;
        }

        protected IQueryView GetBicsQueryView(CoCommandContext iCommandContext)
        {
            CrQueryView lStartQueryView = GetCrQueryView(iCommandContext);
            if (lStartQueryView != null)
            {
                return lStartQueryView.QueryView;
            }

            return null;
        }

        protected ITableDesignManager GetTableDesignManager(CoCommandContext iCommandContext)
        {
            var lIBwQueryView = GetBicsQueryView(iCommandContext);
            if (lIBwQueryView != null)
            {
                return lIBwQueryView.getModuleManager().getTableDesignManager();
            }

            return null;
        }

        protected CrQueryView GetCrQueryView(CoCommandContext iCommandContext)
        {
            return EaTypes.Instance.TryGetCrQueryView(iCommandContext.FirstView.ModelObject);
        }

        protected ICrGridCell GetGridCell(CoCommandContext iCommandContext)
        {
            return EaTypes.Instance.TryGetGridCell(iCommandContext.FirstView.ModelObject);
        }

        /// <summary>
        /// Returns null when one view or none is selected, so a caller gets a last cell only for a
        /// range. With four views, for example, it reads Views[3].
        /// </summary>
        protected ICrGridCell GetLastGridCell(CoCommandContext iCommandContext)
        {
            var lViewCount = iCommandContext.Views.Count;
            return lViewCount > 1 ? EaTypes.Instance.TryGetGridCell(iCommandContext.Views[lViewCount - 1].ModelObject) : null;
        }

    }
}

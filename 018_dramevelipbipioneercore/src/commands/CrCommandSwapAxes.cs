/*
 * Swaps the axes of the query view behind the first selected view, taking a query view state
 * snapshot first so that Undo and Redo can restore it. The command is enabled only when that query
 * view is ready and its grid does not belong to a grid container.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.services;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.commands
{
    /// <summary>
    /// Implements ICrUndoByQueryViewStateXML and exposes its snapshot through
    /// UndoQueryViewStateChange.
    /// </summary>
    [Serializable()]
    public class CrCommandSwapAxes : CoCommandBase, ICrUndoByQueryViewStateXML
    {

        #region ## ===  [member variables]  === ##


        /// <summary>
        /// Set only by ExecuteCommand when a query view was found; excluded from serialization.
        /// </summary>
        [NonSerialized()]
        protected CrUndoQueryViewStateChange mUndoQueryViewStateChange;
        #endregion





        #region ## ===  [constructors]  === ##

        /// <summary>
        /// default constructor
        /// </summary>
        public CrCommandSwapAxes(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {

        }
        #endregion

        #region ## === [public methods] === ##

        #region ## ===  [command & menu text setting]  === ##

        protected override void Init()
        {
            // Uses the same text key as the undo display text, with "Swap Axes" as fallback.
            string cmdText = CoLanguageOptions.GetLocalizedText("btn.cmd.swapAxes", "Swap Axes");
            Init("dramevel.ip.bi.pioneer.core.command.swapAxes", -1, cmdText);
        }


        protected override void Init(String iName, Int32 iIconId, String iText)
        {
            base.Init(iName, iIconId, iText);
            IsContextDependent = true;
            IsChanging = true;
            IsUndoable = true;
            Visible = true;
            // Kept out of the context menu although the command itself is visible.
            VisibleInContextMenu = false;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }
        #endregion



        public override string UndoRedoDisplayText
        {
            get
            {
                return CoLanguageOptions.GetLocalizedText("btn.cmd.swapAxes", "Swap Axes");
            }
        }

        protected override bool ExecuteCommand()
        {
            // Returns true even when no query view is found, so that case succeeds silently with
            // nothing captured.
            bool result = true;

            CrQueryView queryView = CrTypes.Instance.TryGetCrQueryView(CommandContext.FirstView.ModelObject);
            if (queryView != null)
            {
                // The snapshot is taken before swapAxes so that Undo restores the previous layout.
                mUndoQueryViewStateChange = CrUndoQueryViewStateChange.CreateFromReferenceKey(queryView.RefKey);
                mUndoQueryViewStateChange.CaptureState();
                queryView.QueryView.swapAxes();
            }
            return result;
        }



        public override bool Undo()
        {
            // Returns false when ExecuteCommand never captured a snapshot.
            bool result = false;
            if (mUndoQueryViewStateChange != null)
            {
                result = mUndoQueryViewStateChange.Undo();
            }
            return result;
        }

        public override bool Redo()
        {
            // Same rule as Undo: no snapshot means false.
            bool result = false;
            if (mUndoQueryViewStateChange != null)
            {
                result = mUndoQueryViewStateChange.Redo();
            }
            return result;
        }

        public CrUndoQueryViewStateChange UndoQueryViewStateChange
        {
            get
            {
                return mUndoQueryViewStateChange;
            }
        }



        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            // Only Enabled is computed here; visibility keeps the values set in Init.
            bool enabled = false;

            if (iCommandContext != null && iCommandContext.FirstView != null && iCommandContext.FirstView.ModelObject != null)
            {
                CrQueryView queryView = CrTypes.Instance.TryGetCrQueryView(iCommandContext.FirstView.ModelObject);

                if (queryView != null && queryView.DataProvider.IsQueryViewReady())
                {
                    // Query Layouts.
                    CrModelItemGrid crModelItemGds = CrTypes.Instance.TryGetModelItemGrid(iCommandContext.FirstView.ModelObject);

                    // A grid model item decides by its own container flag; without one the data
                    // provider's container flag is used instead.
                    if(crModelItemGds != null)
                    {
                        if (!crModelItemGds.IsPartOfGridContainer)
                            enabled = true;
                    }
                    // Query View Layouts.
                    else if (!queryView.DataProvider.DataProviderIsInGridContainer)
                        enabled = true;
                }
            }

            Enabled = enabled;
        }
        #endregion

    }
}

/*
 * Asks each characteristic on the rows axis of a master data provider's query view to sync the
 * result visibility of its dependents. The caller sets MasterDataProvider and Axis before
 * execution; both are NonSerialized. Axis only has to be non-null, because the filter is fixed to
 * rows. UpdateVisibleState always hides and disables the command, and Undo and Redo report success
 * without changing anything.
 */
using System;
using java;
//JavaPackageImportsBegin - Do not remove this line!

using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models.grid;
using dramevel.ip.bi.pioneer.core.utils;
using Diag = System.Diagnostics;
//JavaPackageImportsEnd - Do not remove this line!

namespace dramevel.ip.bi.pioneer.core.commands
{
	using global::dramevel.ip.bi.bics.dataaccess.consumer.queryview;
    using global::dramevel.ip.bi.pioneer.common.commands;
	using global::dramevel.ip.bi.pioneer.core.models;

	[Serializable()]
    public class CrCommandSynchronizeResultVisiblity : CoCommandBase
    {

        [NonSerialized]
        private CrQvAxis.AxisEnum? _axis;
        /// <summary>
        /// Only checked for null in ExecuteCommand; its value does not choose the axis.
        /// </summary>
        public CrQvAxis.AxisEnum? Axis
        {
            get { return _axis; }
            set { _axis = value; }
        }

        public ICrDataProvider MasterDataProvider
        {
            get { return _masterDataProvider; }
            set { _masterDataProvider = value; }
        }

        [NonSerialized]
        private ICrDataProvider _masterDataProvider;



        protected override void Init()
        {
            string text = "Sync Result Visibility";
            Init("dramevel.ip.bi.pioneer.core.command.syncResultVisibility", -1, text);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

			Visible = true;
			IsUndoable = true;
			IsChanging = true;
            ForceUpdateCommandState = true;

            IsContextDependent = true;
        }

        public CrCommandSynchronizeResultVisiblity(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
		{ }

		public CrCommandSynchronizeResultVisiblity(CoCommandBase iCommand) : base(iCommand)
		{ }
        

        protected override bool ExecuteCommand()
        {
            // Returns false unless a provider with a query view and a non-null Axis have been set.
            if (MasterDataProvider != null && MasterDataProvider.CrQueryView != null && Axis != null)
            {
                foreach (CrQvCharacteristic characteristic in MasterDataProvider.CrQueryView.CrQvCharacteristics)
                {
                    if (characteristic != null)
                    {
                        // Characteristics without an axis give null here and are skipped along
                        // with those on other axes.
                        CrQvAxis.AxisEnum? axis = characteristic.CrQvAxis?.Enum;
                        if (axis == CrQvAxis.AxisEnum.ROWS)
                        {
                            characteristic.SyncResultVisibilityOfDependents();
                        }
                    }
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Ignores the context and always leaves the command hidden and disabled, both on the
        /// ribbon and in the context menu.
        /// </summary>
        public override void UpdateVisibleState(CoCommandContext iCommandContext)
        {
            bool visible = false;

            Visible = visible;
            Enabled = visible;
            VisibleInContextMenu = visible;

        }

		/// <summary>
		/// Reports success without restoring any state.
		/// </summary>
		public override bool Undo()
		{
			return true;
		}

		public override bool Redo()
		{
			return true;
		}
	}
}

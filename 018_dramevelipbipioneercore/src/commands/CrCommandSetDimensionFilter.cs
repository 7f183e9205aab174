/*
 * Declares a command that holds a dimension and a new filter value, but whose ExecuteCommand
 * returns true without acting on either.
 */
using System;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.models;

namespace dramevel.ip.bi.pioneer.core.commands
{
    [Serializable]
    public class CrCommandSetDimensionFilter : CoCommandBase
    {
        /// <summary>
        /// The dimension is excluded from serialization, while NewValue is serialized with the
        /// command.
        /// </summary>
        [NonSerialized]
        private CrQvCharacteristic mDimension;
        private string mNewValue;

        public CrCommandSetDimensionFilter(CoCommandProcessor iCommandProcessor)
            : base(iCommandProcessor)
        {
        }

        protected override void Init()
        {
            // The command text is a fixed string, not a localized one.
            String commandName = "SetFilterValue";
            Init("dramevel.ip.bi.pioneer.core.command.SetDimensionFilter", -1, commandName);
        }

        protected override void Init(String iName, Int32 iIconId, String iText)
        {
            base.Init(iName, iIconId, iText);
            // The command is marked as changing and visible, but not undoable and not context
            // dependent.
            IsContextDependent = false;
            IsChanging = true;
            IsUndoable = false;
            Visible = true;
            IsSyncComments = true;
            IsTransferringPlanValues = true;
        }

        private CrQvCharacteristic Dimension
        {
            get { return mDimension; }
            set { mDimension = value; }
        }

        public string NewValue
        {
            get
            {
                return mNewValue;
            }
            set
            {
                mNewValue = value;
            }
        }

        /// <summary>
        /// Succeeds without reading NewValue or Dimension.
        /// </summary>
        protected override bool ExecuteCommand()
        {   
            return true;
        }
    }
}

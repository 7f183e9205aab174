/*
 * Removes a single selector range by asking the range itself to remove itself. The range reference
 * is NonSerialized, while its index is a plain field that serializes. Execution returns the
 * range's Remove result, or false when no range is set.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.selector;
using System;

namespace dramevel.ip.bi.pioneer.controls.selector.commands
{
    //===============================================================================================

    
    [Serializable]
    public class CnCommandDeleteMassDataEntry : CoCommandBase
    {
              
        /// <summary>
        /// Stored and exposed by RangeIndex; ExecuteCommand works only through mRange, not through
        /// this index.
        /// </summary>
        private int mRangeIndex;
        /// <summary>
        /// Must be set again after deserialization, since it is not serialized.
        /// </summary>
        [NonSerialized]
        private CrSelectorRange mRange;        
        private string mCommandName = "CnCommandDeleteMassDataEntry";
        //-----------------------------------------------------------------------------------------------

        public CnCommandDeleteMassDataEntry(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        protected override void Init()
        {
            // Uses a fixed, non-localized label.
            string commandText = "Remove";
            this.Init(this.mCommandName, -1, commandText);
        }

        /// <summary>
        /// Runs after base.Init so these flag values are the final ones.
        /// </summary>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            this.Visible = true;
            this.IsUndoable = false;
            this.IsChanging = true;
            this.IsContextDependent = false;
        }


        public int RangeIndex {
            get
            {
                return this.mRangeIndex;
            }
            set
            {
                this.mRangeIndex = value;
            }
        }

        public CrSelectorRange Range
        {
            get
            {
                return this.mRange;
            }
            set
            {
                this.mRange = value;
            }
        }

        protected override bool ExecuteCommand()
        {
            bool result = false;
            // A null range gives false and removes nothing.
            if (this.mRange != null)
            {
                // The outcome is whatever the range's own Remove reports.
                result = this.mRange.Remove();
            }
            return result;
        }
        //-----------------------------------------------------------------------------------------------
    }   // class CnCommandDeleteMassDataEntry
}

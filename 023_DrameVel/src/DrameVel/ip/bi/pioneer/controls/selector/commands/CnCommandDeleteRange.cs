/*
 * Deletes a selector range by calling Remove on the range object held by the command. The range
 * reference is NonSerialized; its index is a plain field that serializes. Execution returns the
 * range's Remove result, or false when no range is set.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.selector;
using System;

namespace dramevel.ip.bi.pioneer.controls.selector.commands
{
    //===============================================================================================


    [Serializable]
    public class CnCommandDeleteRange : CoCommandBase
    {
        //-----------------------------------------------------------------------------------------------

        private int mRangeIndex;
        /// <summary>
        /// Not serialized, so it must be assigned again before execution.
        /// </summary>
        [NonSerialized]
        private CrSelectorRange mRange;        
        /// <summary>
        /// Name handed to Init.
        /// </summary>
        private string mCommandName = "CnCommandDeleteRange";
        //-----------------------------------------------------------------------------------------------

        public CnCommandDeleteRange(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        /// <summary>
        /// Uses -1 as the icon id and a fixed, non-localized label.
        /// </summary>
        protected override void Init()
        {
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


        /// <summary>
        /// The index is stored and exposed, but ExecuteCommand does not read it.
        /// </summary>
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
    }   // class CnCommandDeleteRange
}

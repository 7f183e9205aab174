/*
 * Removes every range from a characteristic when executed. It returns false if no characteristic
 * was set, otherwise true. The characteristic reference is not serialized.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.selector;
using System;

namespace dramevel.ip.bi.pioneer.controls.selector.commands
{
    [Serializable]
    public class CnCommandClearRanges : CoCommandBase
    {
       
        [NonSerialized]
        private ICrSelectorCharacteristic mCharacteristic;
        /// <summary>
        /// Name handed to Init.
        /// </summary>
        private string mCommandName = "CnCommandClearRanges";
               

        public CnCommandClearRanges(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        /// <summary>
        /// Uses -1 as the icon id and a fixed, non-localized label.
        /// </summary>
        protected override void Init()
        {
            string commandText = "ClearRanges";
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

        public ICrSelectorCharacteristic Characteristic
        {
            get
            {
                return this.mCharacteristic;
            }
            set
            {
                this.mCharacteristic = value;
            }
        }

        protected override bool ExecuteCommand()
        {
            bool result = false;
            if (this.mCharacteristic != null)
            {
                // The false argument is passed to RemoveAllRanges unchanged.
                this.mCharacteristic.RemoveAllRanges(false);
                // Success is reported without checking what RemoveAllRanges did.
                result = true;
            }
            return result;
        }
       
        //-----------------------------------------------------------------------------------------------
    }   // class CnCommandClearRanges
}

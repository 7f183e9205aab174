/*
 * Copies the ExplicitSelection flag onto a characteristic when executed. It returns false and
 * changes nothing if no characteristic was set; otherwise it returns true. The characteristic
 * reference is not serialized.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.selector;
using System;


namespace dramevel.ip.bi.pioneer.controls.selector.commands
{
    //===============================================================================================


    [Serializable]
    public class CnCommandChangeExplicitSelectionMode : CoCommandBase
    {
        //-----------------------------------------------------------------------------------------------
        public const string CommandName = "CnCommandChangeExplicitSelectionMode";
        //------------------------------------------------------------------------------------------

        [NonSerialized]
        private ICrSelectorCharacteristic mCharacteristic;
        //-----------------------------------------------------------------------------------------------

        public CnCommandChangeExplicitSelectionMode(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        /// <summary>
        /// Uses -1 as the icon id and a fixed, non-localized label.
        /// </summary>
        protected override void Init()
        {
            string commandText = "Change ExplicitSelection Mode";
            Init(CommandName, -1, commandText);
        }

        /// <summary>
        /// Runs after base.Init so these flag values are the final ones.
        /// </summary>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            Visible = true;
            IsUndoable = false;
            IsChanging = true;
            IsContextDependent = false;
        }

        /// <summary>
        /// Defaults to false, so executing without setting it writes false to the characteristic.
        /// </summary>
        public bool ExplicitSelection { get; set; }

        public ICrSelectorCharacteristic Characteristic
        {
            get
            {
                return mCharacteristic;
            }
            set
            {
                mCharacteristic = value;
            }
        }

        protected override bool ExecuteCommand()
        {
            bool result = false;
            // Without a characteristic nothing is written and the command reports failure.
            if (mCharacteristic != null)
            {
                mCharacteristic.ExplicitSelection = ExplicitSelection;
                // Reports success even when the characteristic already had this value.
                result = true;
            }
            return result;
        }
        //-----------------------------------------------------------------------------------------------
    }   // class CnCommandChangeExplicitSelectionMode
}

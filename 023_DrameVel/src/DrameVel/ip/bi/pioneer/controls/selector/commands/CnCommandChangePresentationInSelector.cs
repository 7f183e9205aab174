/*
 * Applies a text/key display mode to a characteristic when executed. The mode is held twice: as an
 * enum field, and as an int copy exposed through Presentation. The TextKeyDisplayMode setter keeps
 * the two equal. Execution writes the enum field to the characteristic and returns true, or
 * returns false when no characteristic is set.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.selector;
using System;


namespace dramevel.ip.bi.pioneer.controls.selector.commands
{
    //===============================================================================================
 
 
    [Serializable]
    public class CnCommandChangePresentationInSelector : CoCommandBase
    {
        //-----------------------------------------------------------------------------------------------
        public const string CommandName = "CnCommandChangePresentationInSelector";
        //------------------------------------------------------------------------------------------

        [NonSerialized]
        private ICrSelectorCharacteristic mCharacteristic;
        /// <summary>
        /// The int form of the display mode; this is the serialized copy, while the enum field
        /// below is NonSerialized.
        /// </summary>
        private int mPresentation = (int)CrSelectorTextKeyDisplayMode.Text;
        [NonSerialized]
        private CrSelectorTextKeyDisplayMode mTextKeyDisplayMode = CrSelectorTextKeyDisplayMode.Text;
        //-----------------------------------------------------------------------------------------------

        public CnCommandChangePresentationInSelector(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        protected override void Init()
        {
            string commandText = "Change Presentation";
            Init(CommandName, -1, commandText);
        }

        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);
            Visible = true;
            IsUndoable = false;
            IsChanging = true;
            IsContextDependent = false;
        }

        /// <summary>
        /// The setter updates both fields together. For example, setting Text also sets
        /// mPresentation to (int)Text.
        /// </summary>
        public CrSelectorTextKeyDisplayMode TextKeyDisplayMode
        {
            get
            {
                return mTextKeyDisplayMode;
            }
            set
            {
                mTextKeyDisplayMode = value;
                mPresentation = (int)mTextKeyDisplayMode;
            }
        }

        /// <summary>
        /// Read-only; it changes only through TextKeyDisplayMode.
        /// </summary>
        public int Presentation
        {
            get
            {
                return mPresentation;
            }
        }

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

        /// <summary>
        /// Uses the enum field, not mPresentation.
        /// </summary>
        protected override bool ExecuteCommand()
        {
            bool result = false;
            if (mCharacteristic != null)
            {
                mCharacteristic.TextKeyDisplayMode = mTextKeyDisplayMode;
                result = true;
            }
            return result;
        }
        //-----------------------------------------------------------------------------------------------
    }   // class CnCommandChangePresentationInSelector
}

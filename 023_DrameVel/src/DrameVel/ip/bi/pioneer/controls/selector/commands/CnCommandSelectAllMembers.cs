using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.selector.views;
using dramevel.ip.bi.pioneer.core.selector;
using System;


namespace dramevel.ip.bi.pioneer.controls.selector.commands
{
    //===============================================================================================
    /// <summary>Command select all members.</summary>


    [Serializable]
    public class CnCommandSelectAllMembers : CoCommandBase
    {
        /// <summary> Name of the command used for identifaction.</summary>
        public const string CommandName = "CnCommandSelectAllMembers";

        /// <summary>The contents for the log file.</summary>
        string mLogFileContent;

        /// <summary>
        /// true selects all members and false deselects them; this flag is serialized.
        /// </summary>
        private bool mSelected;


        /// <summary>The characteristic for the command.</summary>
        [NonSerialized]
        private ICrSelectorCharacteristic mCharacteristic;

        /// <summary>Constructor.</summary>
        /// <param name="iCommandProcessor">The command processor.</param>
        public CnCommandSelectAllMembers(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        /// <summary>Initializes this object.</summary>
        protected override void Init()
        {
            string label = CoLanguageOptions.GetLocalizedText("tnt.selector.SelectAll", "Select All");

            this.Init(CommandName, -1, label);
        }

        /// <summary>Initializes this object.</summary>
        /// <param name="iName">   The name.</param>
        /// <param name="iIconId"> Identifier for the icon.</param>
        /// <param name="iText">   The text.</param>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

            this.Visible = true;
            this.IsUndoable = false;
            this.IsChanging = true;
            this.IsContextDependent = false;
        }

        /// <summary>
        /// Gets or sets a value indicating whether all members are selected or deselected.
        /// </summary>
        /// <value>
        /// <c>true</c> to select all members; <c>false</c> to deselect them.
        /// </value>
        public bool Selected
        {
            get { return this.mSelected; }
            set { this.mSelected = value; }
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

        /// <summary>Executes the command.</summary>
        /// <returns>true if it succeeds, false if it fails.</returns>
        protected override bool ExecuteCommand()
        {
            bool result = false;
            ICrSelectorCharacteristic charact = this.mCharacteristic;
            // When no characteristic was set explicitly, it is taken from the first view of the
            // context when that view is a tree node.
            if (charact == null && base.CommandContext != null)
            {
                // Get command parameters out of command context first view.
                CnTreeNodeView cnTreeNodeView = base.CommandContext.FirstView as CnTreeNodeView;
                // ReferenceEquals avoids any overloaded equality operator on the view type.
                if (ReferenceEquals(cnTreeNodeView, null) == false)
                {
                    // Get command parameters.
                    charact = cnTreeNodeView.ModelObject as CrSelectorCharacteristic;
                }
            }
            if (charact != null)
            {
                if (Selected)
                    charact.SelectAllMembers();
                else
                {
                    charact.DeselectAllMembers();
                }

                // The log text is set only after a successful change, so it stays null when
                // nothing ran.
                mLogFileContent = Text + ": " + (Selected ? "Select all members" : "Unselect all members");
                result = true;
            }
            return result;
        }

        /// <summary>Gets the log file content.</summary>
        /// <returns>The log file content.</returns>
        public override string GetLogFileContent()
        {
            return mLogFileContent;
        }
        //-----------------------------------------------------------------------------------------------
    }   // class CnCommandSelectAllMembers
}

using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.selector;
using DrameVel.Cof.Interfaces.Logging;
using System;


namespace dramevel.ip.bi.pioneer.controls.selector.commands
{
    //===============================================================================================
    /// <summary>Command find members.</summary>

    [Serializable]
    public class CnCommandFindMembers : CoCommandBase
    {
        //-----------------------------------------------------------------------------------------------
        public const string CommandName = "CnCommandFindMembers";
        //------------------------------------------------------------------------------------------

        /// <summary>The search arguments.</summary>
        private CrSearchArguments _searchArguments;

        /// <summary>Gets or sets the search arguments.</summary>
        /// <value>The search arguments.</value>
        public CrSearchArguments SearchArguments { 
            get { return this._searchArguments; }
            // Null assignments are ignored, and a clone is stored so later changes by the caller
            // do not affect this command.
            set { if (value != null) { this._searchArguments = (CrSearchArguments)value.Clone(); } }
        }

        /// <summary>
        /// This auto-property is serialized along with the command, unlike the NonSerialized fields
        /// of sibling commands.
        /// </summary>
        public ICrSelectorCharacteristic Characteristic { get; set; }
        /// <summary>Constructor.</summary>
        /// <param name="commandProcessor">The command processor.</param>
        public CnCommandFindMembers(CoCommandProcessor commandProcessor) : base(commandProcessor)
        {
        }

        /// <summary>Initializes this object.</summary>
        protected override void Init()
        {
            string label = CoLanguageOptions.GetLocalizedText("cmd.selector.findMem", "Find Members");

            this.Init(CommandName, -1, label);
        }

        /// <summary>Initializes this object.</summary>
        /// <param name="iName">       The name.</param>
        /// <param name="iIconId">     Identifier for the icon.</param>
        /// <param name="iText">       The text.</param>
        protected override void Init(string iName, int iIconId, string iText)
        {
            base.Init(iName, iIconId, iText);

            this.Visible = true;
            this.IsUndoable = false;
            this.IsChanging = true;
            this.IsContextDependent = false;
        }

        /// <summary>Executes the command.</summary>
        /// <returns>true if it succeeds, false if it fails.</returns>
        protected override bool ExecuteCommand()
        {
            // no command available. Characteristic not found, or search arguments not valid.
            if (this.Characteristic == null || this._searchArguments?.IsValidForSearch() != true)
            {
                // The same hint is logged for a missing characteristic and for invalid arguments.
                CoLogger.Write("Show Leaves: Reached fetch member limit", CoLogger.Severity.Information, (ILogCategory)null);
                return false;
            }
            // Sets the arguments before the display mode so that the mode switch sees the new
            // search.
            this.Characteristic.SearchArguments = this._searchArguments;
            this.Characteristic.MemberDisplayMode = CrSelectorMemberDisplayMode.Search;

            return true;
        }

        //-----------------------------------------------------------------------------------------------
    }   // class CnCommandFindMembers
}

/*
 * Holds an operator string for a selector. Executing it changes no state and always returns true;
 * the string is only stored and exposed through OperatorString.
 */
using dramevel.ip.bi.pioneer.common.commands;
using System;

namespace dramevel.ip.bi.pioneer.controls.selector.commands
{
    //===============================================================================================

    
    [Serializable]
    public class CnCommandSelectOperator : CoCommandBase
    {
        /// <summary>
        /// Serializes with the command; it is not parsed or checked here.
        /// </summary>
        private string mOperatorString;
        private string mCommandName = "CnCommandSelectOperator";
        //------------------------------------------------------------------------------------------
        public CnCommandSelectOperator(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        /// <summary>
        /// Uses -1 as the icon id and a fixed, non-localized label.
        /// </summary>
        protected override void Init()
        {
            string commandText = "Select Operator";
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

        public string OperatorString { 
            get 
            {
                return this.mOperatorString;
            }
            set
            {
                this.mOperatorString = value;
            }
        }
        /// <summary>
        /// Always reports success.
        /// </summary>
        protected override bool ExecuteCommand()
        {
            return true;
        }
        
        //-----------------------------------------------------------------------------------------------
    }   // class CnCommandSelectOperator
}

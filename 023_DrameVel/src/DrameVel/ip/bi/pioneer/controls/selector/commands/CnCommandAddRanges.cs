/*
 * Turns a list of members into one single-member range per member and adds each range to the
 * characteristic of the first member in the list. The operator is given as a string and parsed at
 * execution time. Execution needs a non-empty Members list and a string that
 * CrRangeOperator.Create accepts. The command succeeds if any one of the ranges is added.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.core.selector;
using System;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.controls.selector.commands
{    
    [Serializable]
    public class CnCommandAddRanges : CoCommandBase
    {              
        /// <summary>
        /// Parsed by CrRangeOperator.Create inside ExecuteCommand; a null result makes the command
        /// return false.
        /// </summary>
        private string mOperatorString;
        /// <summary>
        /// Chooses between an interval range and a plain range for every member alike.
        /// </summary>
        private bool mIsInterval;
        /// <summary>
        /// The member list is not serialized, so it must be set again before execution.
        /// </summary>
        [NonSerialized]
        private List<ICrSelectorMemberBase> mMembers;
        private List<string> mMembersAsStrings;        
        private string mCommandName = "CnCommandAddRanges";

        public CnCommandAddRanges(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        protected override void Init()
        {
            string commandText = "AddRanges";
            this.Init(this.mCommandName, -1, commandText);
        }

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

        public bool IsInterval {
            get
            {
                return this.mIsInterval;
            }
            set
            {
                this.mIsInterval = value;
            }
        }

        public List<ICrSelectorMemberBase> Members
        {
            get
            {
                return this.mMembers;
            }
            set
            {
                this.mMembers = value;
            }
        }

        public List<string> MembersAsStrings
        {
            get
            {
                return this.mMembersAsStrings;
            }
            set
            {
                this.mMembersAsStrings = value;
            }
        }

        private string GetMemberName(ICrSelectorMember iMember)
        {
            string text = "";
            if (iMember != null)
            {
                text = ((ICrSelectorMemberBase)iMember).Name;
            }
            return text;
        }

        protected override bool ExecuteCommand()
        {
            bool result = false;
            // Parsed once; the same operator object is shared by every range created in the loop.
            CrRangeOperator @operator = CrRangeOperator.Create(this.mOperatorString);
            if (this.mMembers != null && this.mMembers.Count > 0 && @operator != null)
            {
                // Every range goes to the first member's characteristic, even if later members
                // belong elsewhere.
                ICrSelectorCharacteristic characteristic = this.mMembers[0].Characteristic;
                CrSelectorRange range;
                foreach (ICrSelectorMemberBase crSelectorMemberBase in this.mMembers)
                {
                    if (mIsInterval)
                    {
                        // The interval is built from the characteristic alone; the operator and
                        // the first operand are filled in afterwards, and the second operand is
                        // left as constructed.
                        range = new CrSelectorInterval(characteristic);
                        range.RangeOperator = @operator;
                        range.Operand1.Value = crSelectorMemberBase;                        
                    }
                    else
                    {
                        // Null is passed as the second operand, so each range holds one member.
                        range = new CrSelectorRange(characteristic, @operator, crSelectorMemberBase, null);
                    }
                    // The loop continues after a failed add. For example, adds that report false,
                    // true, false still return true overall.
                    if (characteristic.AddRange(range))
                    {
                        result = true;
                    }
                }
            }
            return result;
        }
    }   // class CnCommandAddRanges
}

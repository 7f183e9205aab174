/*
 * Builds one selector range from an operator and up to two members, and adds it to the
 * characteristic of the first member. Callers set Operator, Member1, optionally Member2, and
 * IsInterval before execution. ExecuteCommand returns false without doing anything when Member1 or
 * the operator is missing; otherwise it returns the characteristic's AddRange result. The member
 * and operator references are marked NonSerialized, while the member-name strings and the interval
 * flag are plain fields that serialize.
 */
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.controls.selector.views;
using dramevel.ip.bi.pioneer.core.selector;
using System;
using System.Collections.Generic;


namespace dramevel.ip.bi.pioneer.controls.selector.commands
{
    //===============================================================================================

    
    [Serializable]
    public class CnCommandAddRange : CoCommandBase
    {
        //------------------------------------------------------------------------------------------
        [NonSerialized]
        private CrRangeOperator _rangeOperator;
        //------------------------------------------------------------------------------------------

        private string mMember1String;
        /// <summary>
        /// Setting this directly does not change mMember2; only the Member2 setter keeps the two in
        /// step.
        /// </summary>
        private string mMember2String;
        /// <summary>
        /// When true, execution builds a CrSelectorInterval, which is not given the operator,
        /// although the operator must still be non-null for execution to proceed.
        /// </summary>
        private bool mIsInterval;

        /// <summary>
        /// Passed to the range as the second operand exactly as set, including null.
        /// </summary>
        [NonSerialized]
        private ICrSelectorMemberBase mMember2;
        
        [NonSerialized]
        private ICrSelectorMemberBase mMember1;
        /// <summary>
        /// Name handed to Init; an instance field rather than a constant.
        /// </summary>
        private string mCommandName = "CnCommandAddRange";
        //-----------------------------------------------------------------------------------------------

        public CnCommandAddRange(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        /// <summary>
        /// Uses -1 as the icon id and a fixed, non-localized label.
        /// </summary>
        protected override void Init()
        {
            string commandText = "Add";
            this.Init(this.mCommandName, -1, commandText);
        }

        /// <summary>
        /// These assignments run after base.Init, so they are the last word: visible, not undoable,
        /// changing, not context dependent.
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
        /// Not serialized, so it must be assigned again before execution or ExecuteCommand returns
        /// false.
        /// </summary>
        public CrRangeOperator Operator
        {
            get
            {
                return this._rangeOperator;
            }
            set
            {
                this._rangeOperator = value;
            }
        }
        public string Member1String
        {
            get
            {
                return this.mMember1String;
            }
            set
            {
                this.mMember1String = value;
            }
        }

        public string Member2String
        {
            get
            {
                return this.mMember2String;
            }
            set
            {
                this.mMember2String = value;
            }
        }

        

        public bool IsInterval 
        {
            get
            {
                return this.mIsInterval;
            }
            set
            {
                this.mIsInterval = value;
            }
        }

        /// <summary>
        /// The setter also refreshes Member1String from the member's Name, giving an empty string
        /// for null.
        /// </summary>
        public ICrSelectorMemberBase Member1
        {
            get
            {
                return this.mMember1;
            }
            set
            {
                this.mMember1 = value;
                this.mMember1String = this.GetMemberName(this.mMember1);
            }
        }

        public ICrSelectorMemberBase Member2
        {
            get
            {
                return this.mMember2;
            }
            set
            {
                this.mMember2 = value;
                this.mMember2String = this.GetMemberName(this.mMember2);
            }
        }

        /// <summary>
        /// Returns Name, or an empty string when the member is null; the cast does not change the
        /// type.
        /// </summary>
        private string GetMemberName(ICrSelectorMemberBase iMember)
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
            CrRangeOperator rangeOperator = null;
            // The local copy is null whenever the field is null.
            if (this._rangeOperator != null)
            {
                rangeOperator = this._rangeOperator;
            }
            // Both Member1 and an operator are required; Member2 is optional.
            if (this.mMember1 != null && rangeOperator != null)
            {
                // The range is attached to Member1's characteristic only; Member2's characteristic
                // is not consulted.
                ICrSelectorCharacteristic characteristic = this.mMember1.Characteristic;
                CrSelectorRange range;
                if (this.mIsInterval)
                {
                    range = new CrSelectorInterval(characteristic, this.mMember1, this.mMember2);
                }
                else
                {
                    range = new CrSelectorRange(characteristic, rangeOperator, this.mMember1, this.mMember2);
                }
                // The command's result is exactly what AddRange reports.
                result = characteristic.AddRange(range);
            }
            return result;
        }
        //-----------------------------------------------------------------------------------------------
    }   // class CnCommandAddRange
}

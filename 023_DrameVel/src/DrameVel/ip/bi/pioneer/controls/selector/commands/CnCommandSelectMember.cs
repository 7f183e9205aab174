using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.selector.views;
using dramevel.ip.bi.pioneer.core.selector;
using System;


namespace dramevel.ip.bi.pioneer.controls.selector.commands
{
    //===============================================================================================
    /// <summary>Command select member in hierarchy.</summary>


    [Serializable]
    public class CnCommandSelectMember : CoCommandBase
    {
               
        private bool mSelected;

        [NonSerialized]
        private ICrSelectorMember mMember;

        [NonSerialized]
        private string mLogFileContant;
               
        private string mCommandName = "CnCommandSelectMember";
        
        /// <summary>
        /// The name strings start empty and are filled only by the Member setter.
        /// </summary>
        private string mMemberString = "";
        
        private string mMemberNodeTypeName = "";
        
         // Constructor.
        public CnCommandSelectMember(CoCommandProcessor iCommandProcessor) : base(iCommandProcessor)
        {
        }

        /// <summary>Initializes this object.</summary>
        protected override void Init()
        {
            string label = CoLanguageOptions.GetLocalizedText("cmd.selector.selectMem", "Select Member");

            this.Init(this.mCommandName, -1, label);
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

        /// <summary>
        /// Gets a value indicating whether this <see cref="CnCommandSelectMember"/> is selected.
        /// </summary>
        /// <value>
        ///   <c>true</c> if selected; otherwise, <c>false</c>.
        /// </value>
        public bool Selected
        {
            get
            {
                return mSelected;
            }
            set
            {
                mSelected = value;
            }
        }

        /// <summary>Gets or sets the member.</summary>
        /// <value>The member.</value>
        public ICrSelectorMember Member
        {
            get
            {
                return this.mMember;
            }
            set
            {
                this.mMember = value;
                // The setter dereferences the value directly, so assigning null throws.
                this.mMemberString = this.mMember.Member.CharacteristicMember.getName();
                // The node type name is set only for hierarchy nodes and otherwise keeps its
                // previous value.
                INode characteristicMember = this.mMember.Member.CharacteristicMember as INode;
                if (characteristicMember != null)
                {
                    this.mMemberNodeTypeName = characteristicMember.getNodeType().getName();
                }
            }
        }

        /// <summary>Gets the member string.</summary>
        /// <value>The member string.</value>
        public string MemberString
        {
            get { return this.mMemberString; }
        }

        /// <summary>Gets the name of the member node type.</summary>
        /// <value>The name of the member node type.</value>
        public string MemberNodeTypeName
        {
            get { return this.mMemberNodeTypeName; }
        }

        /// <summary>Executes the command.</summary>
        /// <returns>true if it succeeds, false if it fails.</returns>
        protected override bool ExecuteCommand()
        {
            bool result = false;
            ICrSelectorMember memb = this.mMember;
            if (memb == null && base.CommandContext != null)
            {
                // Get command parameters out of command context first view.
                CnTreeNodeView cnTreeNodeView = CnViewUtils.FirstCnTreeNodeView(base.CommandContext);
                if (cnTreeNodeView != null)
                {
                    // Get command parameters.
                    memb = cnTreeNodeView.ModelObject as CrSelectorMember;
                    // Going through the setter refreshes the name strings; it is skipped when the
                    // view's model is not a member.
                    if (memb != null)
                    {
                        this.Member = memb;
                    }
                }
            }
            if (memb != null)
            {
                this.mLogFileContant = "Characteristic: " + memb.Characteristic.getName();
                // Single selection replaces the whole list with this member, whatever Selected is.
                if (memb.Characteristic.SingleValueSelection)
                {
                    // The check state is set to the opposite of the list operation, which suggests
                    // it holds the state before toggling.
                    memb.CheckState = CrSelectorCheckState.UnChecked;
                    memb.Characteristic.ComponentList.clear();
                    memb.Characteristic.ComponentList.addMember(memb.Member.CharacteristicMember);
                }
                else if (this.Selected)
                {
                    memb.CheckState = CrSelectorCheckState.UnChecked;
                    // The index check keeps a member from appearing twice in the list.
                    if (memb.Characteristic.IndexOfComponentList(memb.Member.CharacteristicMember) == -1)
                    {   // Add member only once to memberlist!
                        memb.Characteristic.ComponentList.addMember(memb.Member.CharacteristicMember);
                    }                        
                }
                else
                {
                    memb.CheckState = CrSelectorCheckState.Checked;
                    int index = memb.Characteristic.IndexOfComponentList(memb.Member.CharacteristicMember);
                    // Removes the member only when it is present; a missing member is left as is.
                    if (index > -1)
                    {
                        memb.Characteristic.ComponentList.remove(index);
                    }                    
                }
                result = true;
                // Reads this.Member rather than memb, so the member must have come through the
                // setter.
                if (CrSelectorModelFactory.UseLegacyMode(this.Member.Characteristic.Characteristic) == false)
                {
                    memb.Characteristic.UpdateAncestorsPathNodesForComponentList();
                }
                        this.TextUndoRedo = Text + ": " + memb.Name + " " + memb.CheckState;   
            }
            return result;
        }
        
        /// <summary>Gets the log file content.</summary>
        /// <returns>The log file content.</returns>
        public override string GetLogFileContent()
        {
            // The contant spelling matches the field name; this field is not serialized.
            return this.mLogFileContant + " " + this.UndoRedoDisplayText;
        }
        //-----------------------------------------------------------------------------------------------
    }   // class CnCommandSelectMember
}

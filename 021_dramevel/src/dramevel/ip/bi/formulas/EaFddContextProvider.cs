/*
 * Connects a value-help selector to a command. The provider registers itself as its own member
 * receiver and approves every component list without checks. It passes each applied selection
 * straight to the command given at construction.
 */
namespace dramevel.ip.bi.formulas {
    using dramevel.ip.bi.pioneer.core.selector.context;
    using dramevel.ip.bi.pioneer.excel.commands;
    using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
    
    
    public class EaFddContextProvider : CrSelectorContextProvider, ICrSelectorMemberReceiver {
        private EaCommandSetFddValueUsingValueHelp mCommand;
        
        public EaFddContextProvider(EaCommandSetFddValueUsingValueHelp iCommand) : 
                base() {
            this.mCharacteristic = null;
            this.mComponentList = null;
            this.mSelectionCapabilities = null;
            this.mSpaceRestriction = null;
            this.mContextObject = null;
            // Setting the receiver to this object routes the selector's apply callback to
            // applySelectionComponents below, which ignores the context object it is given.
            this.mReceiver = this;
            this.mCommand = iCommand;
        }
        
        public bool validateComponentsBeforeApply(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList iComponents) {
            return true;
        }
        
        public void applySelectionComponents(IComponentList iComponents, object iContextObject) {
            mCommand.ApplyNewSelectionFromValueHelp(iComponents);
        }
    }
}

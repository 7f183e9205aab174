/*
 * Abstract base for command resolvers that holds the command sequence a resolver belongs to.
 * Subclasses supply the variable name. Callers attach a sequence through set_CommandSequence, and
 * subclasses read it back through get_CommandSequence.
 */
namespace dramevel.ip.bi.@base.command.resolver {
    
    [IKVM.Attributes.ImplementsAttribute(new string[] {
            "dramevel.ip.bi.base.command.resolver.ICommandResolver"})]
    public abstract class BaseCommandResolver : java.lang.Object, ICommandResolver {
        
        // Starts null and stays null until set_CommandSequence is called, so subclasses must not
        // rely on a sequence before that call.
        internal ICommandSequence sequence;
        
        [IKVM.Attributes.HideFromReflectionAttribute()]
        public abstract string get_VariableName();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                159, 151, 136, 7})]
        public BaseCommandResolver() {
            this.sequence = null;
        }
        
        public virtual void set_CommandSequence(ICommandSequence commandSequence) {
            this.sequence = commandSequence;
        }
        
        protected internal virtual ICommandSequence get_CommandSequence() {
            return this.sequence;
        }
    }
}

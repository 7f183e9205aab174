/*
 * Adapts a provider-side single-member exit for the consumer side, turning the provider's
 * attribute member into the consumer attribute member on first request.
 */
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.rri;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector {
    [Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.selector.ISingleMemberExit"})]
    public class AttributeSingleMemberExit : AttributeMembersExit, ISingleMemberExit, IMembersExit, IInfoObjectMember, IDocumentsEnabled, IObject, ISender {
        // Cache for getMember, which stays null until the first call.
        private IAttributeMember member;
        
        public AttributeSingleMemberExit(IAttributeBase attribute, IProviderSingleMemberExit providerMembersExit) : base(attribute, providerMembersExit) {
        }
        
        public virtual IInfoObjectMember getMember() {
            // Resolves once, by asking the owning attribute for the consumer member that matches
            // the provider's member, and returns the cached object on later calls.
            if (this.member == null) {
                IProviderAttributeMember providerMembersExitMember = (IProviderAttributeMember)((IProviderSingleMemberExit)this.providerMembersExit).getMember();
                this.member = (IAttributeMember)((IInfoObjectBase)(IAttributeBase)this.getAttribute()).getMember(providerMembersExitMember);
            }
            return this.member;
        }
    }
}

/*
 * Binds one provider-side attribute member to its consumer-side attribute. Names and texts are
 * read from the provider member and the selector from the attribute. Writing state is handed to a
 * serializer created for the member's session on each call.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
	using System;
	using dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;
	using dramevel.ip.bi.bics.dataaccess.consumer.selector;
	using dramevel.ip.bi.bics.dataaccess.@base.constants;
	using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
	using dramevel.ip.bi.@base.service.xml;
	using IKVM.Attributes;
	
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeMember" })]
	public class AttributeMember : InfoObjectMember, dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeMember
	{
		private IAttributeBase attribute;
		
		private IProviderAttributeMember providerMember;
		
		public AttributeMember(IAttributeBase attribute, IProviderAttributeMember providerMember)
		{
			// Registers the pair with the info-object member base before this class keeps its own
			// typed references to them.
			setupInfoObjectMember(attribute, providerMember);
			this.attribute = attribute;
			this.providerMember = providerMember;
		}
		
		public virtual IAttribute getAttribute()
		{
			return attribute;
		}
		
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;)Ljava/util/List<Ljava/lang/String;>;")]
		public virtual java.util.List getValues(Presentation presentation)
		{
			return null;
		}
		
		public virtual ISelector getSelector()
		{
			return attribute.getSelector();
		}
		
		public override string getName()
		{
			return providerMember.getName();
		}
		
		public override string getText()
		{
			return providerMember.getText();
		}
		
		public override void writeStateIntoDom(IDomWriter domWriter, long mode)
		{
			// A new serializer is obtained from the factory for this member's session anchor on
			// every write, and nothing is cached between calls.
			IStateDomSerializer serializer = (IStateDomSerializer) IStateDomSerializer.FACTORY.instantiateObject(getSessionAnchor());
			serializer.serializeAttributeMember(this, domWriter, mode);
		}
		
		public override MemberType getType()
		{
			return MemberType.MEMBER;
		}
	}
}

/*
 * Specializes LiteralMember for an attribute. The attribute is stored as the member's info object,
 * getAttribute casts it back, and the selector comes from that attribute. The public constructor
 * takes a provider literal member from the caller. The protected one leaves the base to create
 * that member from the attribute's provider object. getValues always yields null.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
	[IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeMember" })]
	public class AttributeLiteralMember : LiteralMember, dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeMember, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.@base.application.rri.ISender
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(56)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute getAttribute()
		{
			return (dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute) (object) getInfoObject();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 165, 104 })]
		public AttributeLiteralMember(IAttributeBase attribute, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember providerLiteralMember) : base((IInfoObjectBase) attribute, providerLiteralMember)
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 174, 103 })]
		protected internal AttributeLiteralMember(IAttributeBase attribute) : base((IInfoObjectBase) attribute)
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(40)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector getSelector()
		{
			return getAttribute().getSelector();
		}
		[IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;)Ljava/util/List<Ljava/lang/String;>;")]
		public virtual java.util.List getValues(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			return null;
		}
	}
}

/*
 * Declares the internal attribute of the selector layer. It joins the public attribute, metadata
 * and info-object contracts with provider access, event listening and custom parameters. Its own
 * members bind an attribute to its container and its provider attribute, return that provider
 * attribute, and record an original member-access position.
 */
using IKVM.Attributes;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
	/// <summary>
	/// Names IAttribute and IInfoObjectBase as the implemented interfaces; both also appear in the
	/// base list.
	/// </summary>
	[ImplementsAttribute(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute", "dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectBase"
	})]
	public interface IAttributeBase: dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectAttributeContainer, 
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, 
		dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdInfoObject, 
		dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IMetaObject, 
		dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor, dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainer, 
		dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdAttribute, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectBase, 
		dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess, dramevel.ip.bi.@base.@event.IEventListener, dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectMemberAccessorBase, 
		dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IContextBase, dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase
	{
		// Returns the same provider-attribute type that setupAttribute takes as its second
		// argument.
		dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute getProviderAttribute();
		// Binds the attribute to the container that holds it, typed as the internal
		// IAttributeContainerBase.
		void setupAttribute(dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IAttributeContainerBase iacb, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute ipa);
		// Takes a single int position; the interface places no range on it.
		void setOriginalMemberAccessPosition(int i);
	}
}

/*
 * An attribute of the query view in internal form that is also a context and an attribute
 * container, so attributes can hold further attributes. setupQvAttribute binds it to its container
 * and to the provider attribute behind it.
 */
using IAttributeBase = dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IAttributeBase;
using IQvAttribute = dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttribute;
using IProviderQvAttribute = dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderQvAttribute;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{
	public interface IQvAttributeInternal : IQvAttribute, IQvContextInternal, IQvAttributeContainerInternal, IAttributeBase {

		void setupQvAttribute(IQvAttributeContainerInternal container, IProviderQvAttribute providerAttribute);

	}
}

using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.consumer.km.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;

namespace dramevel.ip.bi.bics.dataaccess.consumer.metadata
{
	/// <summary>
	/// An info provider is an superset of any info object, like a Multi Provider, or an info object itself.
	/// </summary>
	public interface IMdInfoProvider : dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IMetaObject, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.bics.dataaccess.consumer.selector.ICustomTextModifiable
	{
		/// <summary>
		/// Gets the base info object of an info object. If this is used on an Multi Provider or anything else than an info object, it behaves the same as {@link IMetaObject#getMetaObject()}.
		/// </summary>
		/// <returns> the provider or object extended by an InfoObject, null if this does not extend an info object. </returns>
		IMdInfoProvider getBaseInfoProvider();
	}
}

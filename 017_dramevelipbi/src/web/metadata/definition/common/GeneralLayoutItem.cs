using dramevel.ip.bi.metadata;

namespace dramevel.ip.bi.web.metadata.definition.common
{
	public partial class GeneralLayoutItem : Item
	{
		/// <summary>
		/// Overridden so per-model copies keep this subclass type instead of a plain Item.
		/// </summary>
		protected internal override IMdItem createDynamicInstance(IMetadataProvider mdProvider, IMdModel model)
		{
			return new GeneralLayoutItem(mdProvider, model, name, caption, description, caption_key, description_key, getDeliveryVersion(), isVisible(), getMdGroup(), getItemClass(), getParameterReferences());
		}
	}
}

/*
 * Item subtype that adds no state and overrides only createDynamicInstance, so that when
 * Item.getForModel builds a copy for another model it creates a GeneralLayoutItem rather than a
 * plain Item. The copy carries the same texts, delivery version, visibility, group, class and
 * parameter references.
 */
using dramevel.ip.bi.metadata;

namespace dramevel.ip.bi.web.metadata.definition.common
{
	public partial class GeneralLayoutItem : Item
	{
		public GeneralLayoutItem(IMetadataProvider mdProvider, IMdModel model, string name, string caption, string description, string caption_key, string description_key, int deliveryVersion, bool isVisible, IMdGroup mdGroup, MdItemClass mdItemClass, IMdParameterReference[] parameterReferences)
			: base(mdProvider, model, name, caption, description, caption_key, description_key, deliveryVersion, isVisible, mdGroup, mdItemClass, parameterReferences)
		{
		}

		protected internal override IMdItem createDynamicInstance(IMetadataProvider mdProvider, IMdModel model)
		{
			return new GeneralLayoutItem(mdProvider, model, name, caption, description, caption_key, description_key, getDeliveryVersion(), isVisible(), getMdGroup(), getItemClass(), getParameterReferences());
		}
	}
}

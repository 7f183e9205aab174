/*
 * Adds child parameter references to a general layout item, kept in insertion order and keyed by
 * parameter name. Every reference goes through addChildParameterReference. While the item belongs
 * to a model, that method keeps only references that are delivered for the model's version and
 * whose parameter is delivered too. createDynamicInstance copies an item for another provider and
 * model and passes the child references through the same filter again.
 */
namespace dramevel.ip.bi.web.metadata.definition.common
{
	public partial class GeneralLayoutContainerItem : GeneralLayoutItem, dramevel.ip.bi.metadata.IMdContainer, dramevel.ip.bi.metadata.IMdItem, dramevel.ip.bi.metadata.IMdName
	{
		/// <summary>
		/// Child references keyed by their parameter's name, in the order they were added.
		/// </summary>
		private dramevel.ip.bi.metadata.impl.OrderedUniqueMdParameterReferenceStorage childParameterReferences;

		public GeneralLayoutContainerItem(IMetadataProvider mdProvider, dramevel.ip.bi.metadata.IMdModel model, string name, string caption, string description, string caption_key, string description_key, int deliveryVersion, bool isVisible, dramevel.ip.bi.metadata.IMdGroup mdGroup, dramevel.ip.bi.metadata.MdItemClass mdItemClass, dramevel.ip.bi.metadata.IMdParameterReference[] parameterReferences, dramevel.ip.bi.metadata.IMdParameterReference[] childParameterReferences)
			: base(mdProvider, model, name, caption, description, caption_key, description_key, deliveryVersion, isVisible, mdGroup, mdItemClass, parameterReferences)
		{
			this.childParameterReferences = new dramevel.ip.bi.metadata.impl.OrderedUniqueMdParameterReferenceStorage();
			// A null array leaves the item with no child parameters.
			if (childParameterReferences != null)
			{
				for (int i = 0; i < childParameterReferences.Length; i++)
				{
					addChildParameterReference(childParameterReferences[i]);
				}
			}
		}

		/// <summary>
		/// Filters against the model's version only when a model is set. Without a model, every
		/// reference is stored.
		/// </summary>
		protected internal void  addChildParameterReference(dramevel.ip.bi.metadata.IMdParameterReference parameterReference)
		{
			if (getMdModel() != null)
			{
				if (parameterReference.isDelivered(getMdModel().getVersion()) && parameterReference.getParameter().isDelivered(getMdModel().getVersion()))
				{
					childParameterReferences.addElement(parameterReference.getParameter().getName(), parameterReference);
				}
			}
			else
			{
				childParameterReferences.addElement(parameterReference.getParameter().getName(), parameterReference);
			}
		}

		/// <summary>
		/// Fills an array of MdDesignParameterReference in storage order.
		/// </summary>
		public dramevel.ip.bi.metadata.IMdParameterReference[] getChildParameterReferences()
		{
			dramevel.ip.bi.metadata.impl.design.MdDesignParameterReference[] paramsReferences = new dramevel.ip.bi.metadata.impl.design.MdDesignParameterReference[childParameterReferences.size()];
			childParameterReferences.elements().toArray(paramsReferences);
			return paramsReferences;
		}

		/// <summary>
		/// Copies every field into a new item for the given provider and model. Its constructor
		/// filters the child references again against the new model's version, so the copy can hold
		/// fewer of them.
		/// </summary>
		protected internal override dramevel.ip.bi.metadata.IMdItem createDynamicInstance(IMetadataProvider mdProvider, dramevel.ip.bi.metadata.IMdModel model)
		{
			GeneralLayoutContainerItem dynamicInstance = new GeneralLayoutContainerItem(mdProvider, model, this.name, this.caption, this.description, this.caption_key, this.description_key, this.getDeliveryVersion(), this.isVisible(), this.getMdGroup(), this.getItemClass(), this.getParameterReferences(), this.getChildParameterReferences());
			return dynamicInstance;
		}

		/// <summary>
		/// Names come out in the same order as the references.
		/// </summary>
		public string[] getChildParameterReferenceNames()
		{
			string[] paramsReferenceNames = new string[childParameterReferences.size()];
			childParameterReferences.keys().toArray(paramsReferenceNames);
			return paramsReferenceNames;
		}

		public bool hasChildParameters()
		{
			if (childParameterReferences.size() > 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Wraps the parameter in a new MdDesignParameterReference and then applies the same
		/// delivery filter as every other added reference.
		/// </summary>
		protected internal void  addChildParameterReference(dramevel.ip.bi.metadata.IMdParameter parameter, bool mandatory, bool visible, int deliveryVersion, int orderPosition)
		{
			int mandatoryInt = mandatory?1:0;
			int visibleInt = visible?1:0;
			dramevel.ip.bi.metadata.impl.design.MdDesignParameterReference item = new dramevel.ip.bi.metadata.impl.design.MdDesignParameterReference(parameter, mandatoryInt!=0, visibleInt!=0, deliveryVersion);
			this.addChildParameterReference(item);
		}
	}
}

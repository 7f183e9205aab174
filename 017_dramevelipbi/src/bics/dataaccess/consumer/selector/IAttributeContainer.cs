/*
 * Gives access to the attributes an object holds: by name, all of them, or those for one
 * presentation type. It also gives restricted-modifiable lists of member access and selection
 * attributes. Every container is a selector context as well, so it can name its selector.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector
{
    /// <summary>
    /// An object that holds attributes.
    /// </summary>
    public interface IAttributeContainer : dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext
    {
        /// <summary>
        /// Tells whether two presentation types are bound to each other, and
        /// getAttributePresentationTypeBinding returns the type bound to a given one.
        /// </summary>
        bool areAttributePresentationTypesBound(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType type, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType otherType);
        dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute getAttribute(string name);
        dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType getAttributePresentationTypeBinding(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType type);
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getAttributes();
        dramevel.ip.bi.@base.application.@base.IModifiableList getAttributesForPresentationType(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType type);
        dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList getMemberAccessAttributes();
        dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList getSelectionAttributes();
    }
}

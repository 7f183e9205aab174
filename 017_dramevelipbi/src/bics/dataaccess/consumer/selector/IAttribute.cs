/*
 * Describes an attribute in the selector that is at once an info object and a container of further
 * attributes, so attributes can nest. It reports its container, its base container, its attribute
 * path and a member access position.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector
{
    /// <summary>
    /// An attribute of a characteristic in the selector.
    /// </summary>
    public interface IAttribute : dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject, dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdAttribute
    {
        dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer getAttributeContainer();
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getAttributePath();
        dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer getBaseContainer();
        int getOriginalMemberAccessPosition();
    }
}

/*
 * Adds to the attribute container of an info object the one write operation for presentation type
 * bindings.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector
{
    /// <summary>
    /// An info object that holds attributes.
    /// </summary>
    public interface IInfoObjectAttributeContainer : dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject
    {
        /// <summary>
        /// Binds two presentation types; IAttributeContainer reads such bindings back through its
        /// binding queries.
        /// </summary>
        void bindAttributePresentationType(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType type, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType otherType);
    }
}

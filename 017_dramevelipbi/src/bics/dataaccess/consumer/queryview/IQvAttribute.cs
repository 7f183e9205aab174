/*
 * Combines six parent interfaces, for attribute, info object, attribute container and three kinds
 * of custom text support, and adds four members of its own.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview
{
    /// <summary>
    /// An attribute of a query view characteristic.
    /// </summary>
    public interface IQvAttribute : dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvInfoObject, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvAttributeContainer, dramevel.ip.bi.bics.dataaccess.consumer.selector.ICustomTextSupport, dramevel.ip.bi.bics.dataaccess.consumer.selector.ICustomTextModifiable, dramevel.ip.bi.bics.dataaccess.consumer.selector.ICustomTextSupportability
    {
        /// <summary>
        /// Takes two PresentationType values, type and otherType, and returns nothing.
        /// </summary>
        void bindAttributePresentationType(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType type, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType otherType);
        dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer getAttributeContainer();
        /// <summary>
        /// Returns an IUnmodifiableList rather than a java.util list.
        /// </summary>
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getAttributes();
        bool hasCustomText();
    }
}

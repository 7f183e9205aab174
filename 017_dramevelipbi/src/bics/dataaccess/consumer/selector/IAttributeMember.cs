/*
 * A member of an attribute that knows its attribute and returns its values, as a list, for a
 * requested presentation.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.selector
{
    /// <summary>
    /// A member of an attribute.
    /// </summary>
    public interface IAttributeMember : dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember
    {
        dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute getAttribute();
        java.util.List getValues(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation);
    }
}

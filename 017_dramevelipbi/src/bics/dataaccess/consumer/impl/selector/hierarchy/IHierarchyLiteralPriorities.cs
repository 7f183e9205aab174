/*
 * Access to an ordering of hierarchy literal element types. The ordering can be read whole or by
 * priority, set four at a time, or reset to default.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy
{
    /// <summary>
    /// <para>Please do not use this interface directly.</para>
    /// @lastChange 23.09.2010
    /// </summary>
    public interface IHierarchyLiteralPriorities
    {
        HierarchyLiteralPriorities.LiteralElementType[] getElements();

        HierarchyLiteralPriorities.LiteralElementType getElementByPriority(int i);

        /// <summary>
        /// Takes exactly four element types; the bool result is the only outcome signal this
        /// signature provides.
        /// </summary>
        bool setElementPriorities(HierarchyLiteralPriorities.LiteralElementType hlplet1, HierarchyLiteralPriorities.LiteralElementType hlplet2, HierarchyLiteralPriorities.LiteralElementType hlplet3, HierarchyLiteralPriorities.LiteralElementType hlplet4);

        void setPrioritiesToDefault();
    }
}

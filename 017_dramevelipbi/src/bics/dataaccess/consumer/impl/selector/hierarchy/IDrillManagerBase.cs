/*
 * Internal drill manager contract. On top of state serialization and event roles, it adds setup,
 * node lookup per member, creation of drill operations and read access to drill settings.
 */
using System.Collections.Generic;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy
{
    /// <summary>
    /// <para>Please do not use this interface directly.</para>
    /// @version 2.4.13
    /// @since 2.4.3
    /// @lastChange 16.03.2011 
    /// @history 12.09.2009 Creation.
    /// </summary>
    public interface IDrillManagerBase : dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IDrillManager, dramevel.ip.bi.@base.service.xml.IStateSerializer, dramevel.ip.bi.@base.service.xml.IStateDomReader, dramevel.ip.bi.@base.service.xml.IStateDomWriter, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.@base.@event.IEventListener
    {
        /// <summary>
        /// Setup overload that receives the IHierarchy; a parameterless setup is also declared.
        /// </summary>
        void setup(dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy ih);

        /// <summary>
        /// Maps a characteristic member to its internal drill node, which exposes that node's last
        /// drill operation.
        /// </summary>
        IDrillManagerNodeInternal getNode(dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember icm);

        IDrillManagerOperationInternal createDrillManagerOperation();

        void setup();

        bool isUseNodeVisibilitySettings();

        int getInitialDrillLevel();

        /// <summary>
        /// Returns a raw java.util.List, so elements must be cast by the caller.
        /// </summary>
        java.util.List getDrillOperations();
    }
}

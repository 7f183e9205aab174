/*
 * Internal selector contract. It joins the public ISelector with state serialization through DOM
 * reader and writer, system-service and variable handling, command processing, event source and
 * listener roles, documents support, preparation support and destruction. On top of those members
 * it adds a documents selection service, a check for an empty selection state after validation,
 * preparation of InfoObjects for exits, an extended DOM write, and add, lookup and remove for
 * characteristics. ICharacteristicBase.setupCharacteristic and IStructureBase.setupStructure both
 * take an ISelectorBase, and IContextBase.getSelectorBase returns one, so this contract links
 * characteristics and structures to their selector.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
    using IDomWriter = dramevel.ip.bi.@base.service.xml.IDomWriter;
    using IEventSource = dramevel.ip.bi.@base.@event.IEventSource;
    using IObject = dramevel.ip.bi.@base.application.@base.IObject;
    using IService = dramevel.ip.bi.@base.application.service.IService;
    using IServiceBase = dramevel.ip.bi.@base.application.service.IServiceBase;
    using ISessionBoundObject = dramevel.ip.bi.@base.service.session.ISessionBoundObject;
    using ISupportInfoWriter = dramevel.ip.bi.@base.application.service.ISupportInfoWriter;
    using ISystemService = dramevel.ip.bi.@base.application.service.ISystemService;
    using ISystemServiceWithVariables = dramevel.ip.bi.@base.application.service.ISystemServiceWithVariables;
    using ISystemServiceWithVariablesBase = dramevel.ip.bi.@base.application.service.ISystemServiceWithVariablesBase;
    using IUnmodifiableList = dramevel.ip.bi.@base.application.@base.IUnmodifiableList;
    using PresentationType = dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType;

    /// <summary>
    /// <para>Please do not use this interface directly.</para>
    /// @version 2.7.5
    /// @lastChange 28.01.2011 bug fix
    /// @lastChangeVersion 5.1.0
    /// @since 2.4.3
    /// @history 12.09.2009 Creation.
    /// </summary>
    public interface ISelectorBase : dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector, dramevel.ip.bi.@base.service.xml.IStateSerializer, dramevel.ip.bi.@base.service.xml.IStateDomReader, dramevel.ip.bi.@base.service.xml.IStateDomWriter, dramevel.ip.bi.@base.application.service.ISystemService, dramevel.ip.bi.@base.application.service.IServiceBase, dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.bics.dataaccess.consumer.km.metadata.IMetaObject, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.@base.ILifeCycleInformation, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor, dramevel.ip.bi.@base.command.ICommandProcessor, dramevel.ip.bi.@base.command.ICommandProcessorIdentifier, dramevel.ip.bi.@base.application.rri.ISender, dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainer, dramevel.ip.bi.@base.application.service.ISupportInfoWriter, dramevel.ip.bi.bics.dataaccess.consumer.selector.IStructureContainer, dramevel.ip.bi.@base.application.service.ISystemServiceWithVariablesBase, dramevel.ip.bi.@base.application.service.ISystemServiceWithVariables, dramevel.ip.bi.@base.application.service.IServiceWithVariables, dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestorBase, dramevel.ip.bi.@base.@event.IEventSourceBase, dramevel.ip.bi.@base.application.service.IServiceWithVariablesBase, dramevel.ip.bi.@base.@event.IEventListener, dramevel.ip.bi.@base.application.@base.impl.IDestructible, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess, dramevel.ip.bi.@base.application.preparation.IPreparationSupport, dramevel.ip.bi.bics.dataaccess.@base.ICustomParameterContainerBase
    {
        /// <summary>
        /// @since 2.1.2 </summary>
        /// <seealso cref= ISelector#getDocumentsSelectionService()  </seealso>
        dramevel.ip.bi.bics.dataaccess.consumer.km.selection.IDocumentsSelectionService getDocumentsSelectionService();

        /// <summary>
        /// <para>Returns true if the validation result is an empty attribute result
        /// set (e.g. because tuple presentation is not supported and the
        /// measure filter is also false). False otherwise.</para>
        /// <para>@since 2.8.3
        /// @history 26.01.2010 Introduction.
        /// </para></summary>
        bool validationResultProducesEmptySelectionState();

        /// <summary>
        /// <para>Prepares the specified <see cref="InfoObjects" /> for the execution
        /// of exits.</para>
        /// @since 2.4.2
        /// </summary>
        void prepareInfoObjectsForExits(dramevel.ip.bi.@base.application.@base.IUnmodifiableList iul);

        // Overload of the state-writing call that also takes a long and a java.util.Map. The
        // signature alone does not define what these extra arguments mean.
        void writeStateIntoDom(dramevel.ip.bi.@base.service.xml.IDomWriter idw, long l, java.util.Map m);

        // Takes the public ICharacteristic type, while getCharacteristicBase returns the internal
        // ICharacteristicBase type for the same kind of object.
        void addCharacteristic(dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic ic);

        // Looks up a characteristic by a string and returns the internal ICharacteristicBase view.
        // That view exposes getProviderCharacteristic, setupCharacteristic and the hierarchy
        // operations putHierarchy, removeHierarchy and getHierarchy, none of which are on
        // ICharacteristic.
        ICharacteristicBase getCharacteristicBase(string s);

        // Removal counterpart of addCharacteristic, taking the same public ICharacteristic type
        // rather than the string used for lookup.
        void removeCharacteristic(dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic ic);
    }
}

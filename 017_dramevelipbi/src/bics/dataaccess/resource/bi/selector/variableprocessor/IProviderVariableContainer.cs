namespace dramevel.ip.bi.bics.dataaccess.resource.bi.selector.variableprocessor
{
	
	using IExternalVariableContainer = dramevel.ip.bi.@base.application.variableprocessor.IExternalVariableContainer;
	using IVariableContainerBase = dramevel.ip.bi.@base.application.variableprocessor.IVariableContainerBase;
	using IVariableProcessor = dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor;
	using ServiceType = dramevel.ip.bi.@base.application.service.ServiceType;
	using IService = dramevel.ip.bi.@base.application.service.IService;
	using IServiceBase = dramevel.ip.bi.@base.application.service.IServiceBase;
	using ISystemService = dramevel.ip.bi.@base.application.service.ISystemService;
	using ISessionBoundObject = dramevel.ip.bi.@base.service.session.ISessionBoundObject;
	using IEventSource = dramevel.ip.bi.@base.@event.IEventSource;
	using IEventSourceBase = dramevel.ip.bi.@base.@event.IEventSourceBase;
	using IEventListener = dramevel.ip.bi.@base.@event.IEventListener;
	using IStateSerializer = dramevel.ip.bi.@base.service.xml.IStateSerializer;
	using IStateDomReader = dramevel.ip.bi.@base.service.xml.IStateDomReader;
	using IStateDomWriter = dramevel.ip.bi.@base.service.xml.IStateDomWriter;
	using ICommandProcessor = dramevel.ip.bi.@base.command.ICommandProcessor;
	using ICommandProcessorIdentifier = dramevel.ip.bi.@base.command.ICommandProcessorIdentifier;
	using IProviderServerSynchronizationSupport = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderServerSynchronizationSupport;
	using Implements = IKVM.Attributes.ImplementsAttribute;
	using Signature = IKVM.Attributes.SignatureAttribute;
	
	/// <summary>
	/// The Implements list gives the Java-visible direct supertypes, while the C# base list spells
	/// out the whole flattened hierarchy; a change to one must be matched in the other.
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.base.application.variableprocessor.IExternalVariableContainer", "dramevel.ip.bi.base.application.variableprocessor.IVariableProcessor", "dramevel.ip.bi.base.event.IEventSourceBase", "dramevel.ip.bi.base.event.IEventListener", "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderServerSynchronizationSupport", "dramevel.ip.bi.base.application.service.ISystemService" })]
	public interface IProviderVariableContainer : IExternalVariableContainer, IVariableContainerBase, IVariableProcessor, IService, ISessionBoundObject, IEventSource, IStateSerializer, IStateDomReader, IStateDomWriter, ICommandProcessor, ICommandProcessorIdentifier, IEventSourceBase, IEventListener, IProviderServerSynchronizationSupport, ISystemService, IServiceBase
	{
		
		// new hides the SERVICE_TYPE inherited from ISystemService, so callers must name this
		// interface to get the provider-container type.
		[Signature("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/bics/dataaccess/resource/bi/selector/variableprocessor/IProviderVariableContainerServiceDescription;Lcom/sap/ip/bi/bics/dataaccess/resource/bi/selector/variableprocessor/IProviderVariableContainer;>;")]
		new static readonly ServiceType SERVICE_TYPE = dramevel.ip.bi.@base.application.service.ServiceType.create("BICS_PROVIDER_VARIABLE_PROCESSOR", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IProviderVariableContainer).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IProviderVariableContainerServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.variableprocessor.ProviderVariableContainerServiceDescription).TypeHandle));
		
		/// <param name="forceSyncAnyway">force the synchronization of variables, even if the provider is the only consumer of the container
		/// also read previously ignored variables and set them back to original default
		/// Otherwise the synchronization is skipped, when the provider is the only consumer.</param>
		/// <returns> true : synchronize has been performed, external Container updated
		/// false : synchronize was skipped </returns>
		bool syncronizeWithServer(bool b);
		
		// Returns the handle that identifies this container; the shown code states no format or
		// null rule for it.
		string getContainerHandle();
		
		/// <param name="isExternalContainer">true : call to systemHasBeenModified
		/// false : no call
		/// 
		/// If we have an external container, modified variables in the system (regarding REGULAR and PERSONAL variables) must be stored
		/// in the external container
		/// 
		/// If we don't have an external container the provider just notifies the consumers, that their setup (due to regular cvars) is not valid
		/// anymore</param>
		void notifyVariableSetupChange(bool b);
        // Java-side mirror of SERVICE_TYPE, copied once in the static constructor.
        [IKVM.Attributes.HideFromJava]
        public sealed class __Fields
        {
            public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE;
            private __Fields()
            {
            }
            static __Fields()
            {
                // A one-time copy of the interface field, read on first access to __Fields.
                SERVICE_TYPE = IProviderVariableContainer.SERVICE_TYPE;
            }
        }
	}
	
}

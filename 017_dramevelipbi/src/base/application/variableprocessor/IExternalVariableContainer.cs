namespace dramevel.ip.bi.@base.application.variableprocessor
{
	
	using ServiceType = dramevel.ip.bi.@base.application.service.ServiceType;
	using IService = dramevel.ip.bi.@base.application.service.IService;
	using ISessionBoundObject = dramevel.ip.bi.@base.service.session.ISessionBoundObject;
	using IEventSource = dramevel.ip.bi.@base.@event.IEventSource;
	using IStateSerializer = dramevel.ip.bi.@base.service.xml.IStateSerializer;
	using IStateDomReader = dramevel.ip.bi.@base.service.xml.IStateDomReader;
	using IStateDomWriter = dramevel.ip.bi.@base.service.xml.IStateDomWriter;
	using ICommandProcessor = dramevel.ip.bi.@base.command.ICommandProcessor;
	using ICommandProcessorIdentifier = dramevel.ip.bi.@base.command.ICommandProcessorIdentifier;
	using Implements = IKVM.Attributes.ImplementsAttribute;
	using Signature = IKVM.Attributes.SignatureAttribute;
	
	/// <summary>
	/// Variable container contract: it adds requestor notification, merge flag and system alias to
	/// IVariableContainerBase.
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.base.application.variableprocessor.IVariableContainerBase" })]
	public interface IExternalVariableContainer : IVariableContainerBase
	{
		
		// Named SERVICE_TYPE_EXTERNAL_VAR_CONTAINER, not SERVICE_TYPE, so both names can live side
		// by side in implementors that also inherit a plain SERVICE_TYPE; new hides the inherited
		// member.
		[Signature("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/base/application/variableprocessor/IExternalVariableContainerServiceDescription;Lcom/sap/ip/bi/base/application/variableprocessor/IExternalVariableContainer;>;")]
		new static readonly ServiceType SERVICE_TYPE_EXTERNAL_VAR_CONTAINER = dramevel.ip.bi.@base.application.service.ServiceType.create("BICS_EXT_VARIABLE_CONTAINER", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IExternalVariableContainer).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IExternalVariableContainerServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(impl.ExternalVariableContainerServiceDescription).TypeHandle));
		
		/// <exception cref="dramevel.ip.bi.base.application.service.ServiceException">generic unspecified exception that 
		///            is thrown when the service encounters a problem that is not the clients fault.  For example, if an
		///            errors happens on the server that could not be avoided by the client.
		/// </exception>
		void notifyRemovalOfVariableRequestor(IVariableRequestor ivr);
		
		/// <exception cref="dramevel.ip.bi.base.application.service.ServiceException">generic unspecified exception that 
		///            is thrown when the service encounters a problem that is not the clients fault.  For example, if an
		///            errors happens on the server that could not be avoided by the client.
		/// </exception>
		void notifyNewVariableRequestor(IVariableRequestor ivr);
		
		/// <exception cref="dramevel.ip.bi.base.application.service.ServiceException">generic unspecified exception that 
		///            is thrown when the service encounters a problem that is not the clients fault.  For example, if an
		///            errors happens on the server that could not be avoided by the client.
		/// </exception>
		string getSystemAlias();
		
		/// <exception cref="dramevel.ip.bi.base.application.service.ServiceException">generic unspecified exception that 
		///            is thrown when the service encounters a problem that is not the clients fault.  For example, if an
		///            errors happens on the server that could not be avoided by the client.
		/// </exception>
		bool getMergeVariables();
		
		/// <exception cref="dramevel.ip.bi.base.application.service.ServiceException">generic unspecified exception that 
		///            is thrown when the service encounters a problem that is not the clients fault.  For example, if an
		///            errors happens on the server that could not be avoided by the client.
		/// </exception>
		void setMergeVariables(bool b);
		
		/// <exception cref="dramevel.ip.bi.base.application.service.ServiceException">generic unspecified exception that 
		///            is thrown when the service encounters a problem that is not the clients fault.  For example, if an
		///            errors happens on the server that could not be avoided by the client.
		/// </exception>
		IVariableProcessor getProviderVariableProcessor();

        // Java-side mirror holding only the external-container service type.
        [IKVM.Attributes.HideFromJava]
        public sealed class __Fields
        {
            public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE_EXTERNAL_VAR_CONTAINER;
            private __Fields()
            {
            }
            static __Fields()
            {
                // Copied once on first use of __Fields; both names then refer to the same
                // ServiceType instance.
                SERVICE_TYPE_EXTERNAL_VAR_CONTAINER = IExternalVariableContainer.SERVICE_TYPE_EXTERNAL_VAR_CONTAINER;
            }
        }
	}
	
}

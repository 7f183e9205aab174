namespace dramevel.ip.bi.@base.application.message.service
{
	
	using IMessage = dramevel.ip.bi.@base.application.message.IMessage;
	using IService = dramevel.ip.bi.@base.application.service.IService;
	using ServiceType = dramevel.ip.bi.@base.application.service.ServiceType;
	using ISessionBoundObject = dramevel.ip.bi.@base.service.session.ISessionBoundObject;
	using List = java.util.List;
	using Implements = IKVM.Attributes.ImplementsAttribute;
	using Signature = IKVM.Attributes.SignatureAttribute;

    /// <summary>
    /// <para>This service is called by the R3Logger prior adding a message to the current MessageManager.</para> 
    /// </summary>
	[Implements(new string[] { "dramevel.ip.bi.base.application.service.IService" })]
	public interface IMessageManagerListenerService : IService
	{

		/// <summary>
		/// All session affine services need to define a service type.
		/// 
		/// <p/> * The service type is an essential element of the {@link IService} API, in 
		/// that it is the type that is used to request a service instance from the application. 
		/// Most services tie to an interface.  The {@link IService} instances state that interface with a specific 
		/// service type.
		/// 
		/// </summary>
		[Signature("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/base/application/message/service/IMessageManagerListenerServiceDescription;Lcom/sap/ip/bi/base/application/message/service/IMessageManagerListenerService;>;")]
		new static readonly ServiceType SERVICE_TYPE = ServiceType.create("MESSAGE_MANAGER_LISTENER_SERVICE", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IMessageManagerListenerService).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IMessageManagerListenerServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(MessageManagerListenerServiceDescription).TypeHandle));
		
		/// <param name="im">The source message.</param>
		IMessage processMessage(IMessage im);
		
		/// <exception cref="dramevel.ip.bi.base.application.service.ServiceException">generic unspecified exception that 
		///            is thrown when the service encounters a problem that is not the clients fault.  For example, if an
		///            errors happens on the server that could not be avoided by the client.
		/// </exception>
		[Signature("(Lcom/sap/ip/bi/base/application/message/IMessage;)Ljava/util/List<Lcom/sap/ip/bi/base/application/message/IMessage;>;")]
		List postProcessMessage(IMessage im);

        // Java-side mirror of SERVICE_TYPE, filled once from the interface field in the static
        // constructor.
        [IKVM.Attributes.HideFromJava]
        public sealed class __Fields
        {
            public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE;
            private __Fields()
            {
            }
            static __Fields()
            {
                // A one-time copy; if the interface field is reassigned after __Fields is
                // initialized, this value is not updated.
                SERVICE_TYPE = IMessageManagerListenerService.SERVICE_TYPE;
            }
        }
	}
	
}

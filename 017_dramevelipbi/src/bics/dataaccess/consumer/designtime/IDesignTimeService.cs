namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime
{
	
	using ServiceType = dramevel.ip.bi.@base.application.service.ServiceType;
	using IDtQuery = dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtQuery;
	using IService = dramevel.ip.bi.@base.application.service.IService;
	using IServiceBase = dramevel.ip.bi.@base.application.service.IServiceBase;
	using ISystemService = dramevel.ip.bi.@base.application.service.ISystemService;
	using ISessionBoundObject = dramevel.ip.bi.@base.service.session.ISessionBoundObject;
	using Implements = IKVM.Attributes.ImplementsAttribute;
	using Signature = IKVM.Attributes.SignatureAttribute;
	
	/// <summary>
	/// <para> Service interface for direct DB access use cases, which support write 
	/// access to the underlying database.  BACKEND internal like OLTP Planning or Metadata Designer 
	/// use cases are not covered.  Those use cases use the internal server side port.  The use case 
	/// itself is not OLTP specific.  The port internal is provided to prevent external access to the 
	/// DB.  Consumer for this port must therefore be located in the server.</para> * * <para>A server class 
	/// that implements this interface is automatically generic.</para> * <para>A service implementing this 
	/// service need not be stateful but may be - the level of state stored on behalf of the remote 
	/// client is highly implementation dependent.  As such, the OLTP layer cannot depend on this service 
	/// being either stateful or stateless and each implementation may be either.  It is usefull to implement 
	/// the service as an stateful (but unload) service for performance reason. Such an implementation may 
	/// support signoff and change delta features.</para> * * <para>A service implementing this service<br>
	/// * has one primary role.  To create PlanningQueries, providing the client with a remote reference 
	/// to it<br> * </para>
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.base.application.service.ISystemService" })]
	public interface IDesignTimeService : ISystemService
	{
		
		/// <summary>
		/// All session affine services need to define a service type.<br>
		/// * The service type is an essential element of the <see cref="IService"/> API, in<br>
		/// * that it is the type that is used to request a service instance from the application. Most services 
		/// tie to an interface.<br>
		/// * The IService instances state that interface with a specific service type.<br>
		/// 
		/// </summary>
		[Signature("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/IDesignTimeServiceDescription;Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/IDesignTimeService;>;")]
		new static readonly ServiceType SERVICE_TYPE = dramevel.ip.bi.@base.application.service.ServiceType.create("BICS_DESIGN_TIME_SERVICE", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IDesignTimeService).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IDesignTimeServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(DesignTimeServiceDescription).TypeHandle));

        // Mirror of the interface constant for Java-side consumers, hidden from Java itself; it is
        // declared before createQuery, but member order has no effect on interface layout.
        [IKVM.Attributes.HideFromJava]
        public sealed class __Fields
        {
            public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE;
            private __Fields()
            {
            }
            static __Fields()
            {
                // Copied once in the static constructor, so this holds whatever the interface
                // field had when __Fields was first used.
                SERVICE_TYPE = IDesignTimeService.SERVICE_TYPE;
            }
        }

		// Creates a design-time query from a single string argument; the shown code states no rule
		// for null or empty input.
		dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtQuery createQuery(string s);
		
	}
	
}

namespace dramevel.ip.bi.@base.application.environment
{
	
	using Properties = java.util.Properties;
	using TimeZone = java.util.TimeZone;
	using ServiceType = dramevel.ip.bi.@base.application.service.ServiceType;
	using IService = dramevel.ip.bi.@base.application.service.IService;
	using IServiceBase = dramevel.ip.bi.@base.application.service.IServiceBase;
	using ISystemService = dramevel.ip.bi.@base.application.service.ISystemService;
	using ISessionBoundObject = dramevel.ip.bi.@base.service.session.ISessionBoundObject;
	using Implements = IKVM.Attributes.ImplementsAttribute;
	using Signature = IKVM.Attributes.SignatureAttribute;
	
	/// <summary>
	/// <para>Service to read system settings on ABAP side.</para> * <para>The service reads system settings on ABAP system using the R3Access service. As theses setting rarely 
	/// changes the settings will be cached by ABAP and Java process.</para>
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.base.application.service.ISystemService" })]
	public interface IMasterSystemSettingsService : ISystemService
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
		[Signature("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/base/application/environment/IMasterSystemSettingsServiceDescription;Lcom/sap/ip/bi/base/application/environment/IMasterSystemSettingsService;>;")]
		new static readonly ServiceType SERVICE_TYPE = ServiceType.create("MASTER_SYSTEM_SETTINGS", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IMasterSystemSettingsService).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IMasterSystemSettingsServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(impl.MasterSystemSettingsServiceDescription).TypeHandle));
		
		/// <exception cref="dramevel.ip.bi.base.application.service.ServiceException">generic unspecified exception that 
		///            is thrown when the service encounters a problem that is not the clients fault.  For example, if an
		///            errors happens on the server that could not be avoided by the client.
		/// </exception>
		object getProperty(string s);
		
		/// <exception cref="dramevel.ip.bi.base.application.service.ServiceException">generic unspecified exception that 
		///            is thrown when the service encounters a problem that is not the clients fault.  For example, if an
		///            errors happens on the server that could not be avoided by the client.
		/// </exception>
		Properties getAllProperties(bool b);
		
		/// <exception cref="dramevel.ip.bi.base.application.service.ServiceException">generic unspecified exception that 
		///            is thrown when the service encounters a problem that is not the clients fault.  For example, if an
		///            errors happens on the server that could not be avoided by the client.
		/// </exception>
		void setSystemMessageDisplayOnceADay(bool b);
		
		/// <returns> The lowest common denominator time zone for all users connected to this CMS.
		///  </returns>
		/// <exception cref="dramevel.ip.bi.base.application.service.ServiceException">generic unspecified exception that 
		///            is thrown when the service encounters a problem that is not the clients fault.  For example, if an
		///            errors happens on the server that could not be avoided by the client.
		/// </exception>
		TimeZone getUsersDefaultTimeZone();
		
		/// <summary>
		/// Returns all cached properties.
		///  </summary>
		/// <exception cref="dramevel.ip.bi.base.application.service.ServiceException">generic unspecified exception that 
		///            is thrown when the service encounters a problem that is not the clients fault.  For example, if an
		///            errors happens on the server that could not be avoided by the client.
		/// </exception>
		Properties getCachedProperties();
        // Mirror of the interface constant for Java-side consumers, hidden from Java itself; it
        // must stay in step with the interface field.
        [IKVM.Attributes.HideFromJava]
        public sealed class __Fields
        {
            /// <summary>
            /// Same ServiceType instance as the interface field, not a separate one, so identity
            /// comparisons with either field agree.
            /// </summary>
            public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE;
            private __Fields()
            {
            }
            static __Fields()
            {
                // Copied once when __Fields is first initialized; the copy is only as current as
                // the interface field at that moment.
                SERVICE_TYPE = IMasterSystemSettingsService.SERVICE_TYPE;
            }
        }
	}
	
}

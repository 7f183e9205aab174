namespace dramevel.ip.bi.bics.persistence.external.objectservice
{
	
	using ServiceType = dramevel.ip.bi.@base.application.service.ServiceType;
	using ISystemService = dramevel.ip.bi.@base.application.service.ISystemService;
	using ISessionBoundObject = dramevel.ip.bi.@base.service.session.ISessionBoundObject;
	using Properties = java.util.Properties;
	using List = java.util.List;
	using Implements = IKVM.Attributes.ImplementsAttribute;
	using Signature = IKVM.Attributes.SignatureAttribute;
	
	/// <summary>
	/// System service for lookup records: it creates records, resolves object ids and fetches
	/// details.
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.base.application.service.ISystemService" })]
	public interface ILookupService : ISystemService
	{
		
		// new hides the inherited SERVICE_TYPE, typed through Signature to the lookup service
		// description.
		[Signature("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/bics/persistence/external/objectservice/ILookupServiceDescription;Lcom/sap/ip/bi/bics/persistence/external/objectservice/ILookupService;>;")]
		new static readonly ServiceType SERVICE_TYPE = dramevel.ip.bi.@base.application.service.ServiceType.create("BICS_EXTERNAL_CUBE_OBJECT_SERVICE_LOOKUP", ikvm.runtime.Util.getClassFromTypeHandle(typeof(ILookupService).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(ILookupServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(impl.LookupServiceDescription).TypeHandle));
		
		/// <exception cref="dramevel.ip.bi.base.application.service.ServiceException">generic unspecified exception that 
		///            is thrown when the service encounters a problem that is not the clients fault.  For example, if an
		///            errors happens on the server that could not be avoided by the client.
		/// </exception>
		ILookupRecord createLookupRecord();
		
		/// <exception cref="dramevel.ip.bi.base.application.service.ServiceException">generic unspecified exception that 
		///            is thrown when the service encounters a problem that is not the clients fault.  For example, if an
		///            errors happens on the server that could not be avoided by the client.
		/// </exception>
        void getObjectIds(ILookupRecord[] ilrarr);

		/// <exception cref="dramevel.ip.bi.base.application.service.ServiceException">generic unspecified exception that 
		///            is thrown when the service encounters a problem that is not the clients fault.  For example, if an
		///            errors happens on the server that could not be avoided by the client.
		/// </exception>
		ILookupRecord getDetails(string s);
		
		// Returns a raw List with no Signature, so its element type is not declared and callers
		// must cast.
		List getLookupRecords(string s, Properties p);
        // Java-side mirror of SERVICE_TYPE, copied once on first access.
        [IKVM.Attributes.HideFromJava]
        public sealed class __Fields
        {
            public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE;
            private __Fields()
            {
            }
            static __Fields()
            {
                SERVICE_TYPE = ILookupService.SERVICE_TYPE;
            }
        }
	}
	
}

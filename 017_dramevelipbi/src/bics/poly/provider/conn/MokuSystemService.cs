/*
 * Supplies an abstract system service base that fetches a poly connection resource from a service
 * resource description and changes how setup and initialization reach the base class.
 * getConnection returns null unless the description exists and holds a MokuConnectionResource; in
 * that case it delegates to that resource. setupService passes the application's own service
 * manager to the base setup, and every instance reports itself as not shareable.
 */
namespace dramevel.ip.bi.bics.poly.provider.conn
{
	using dramevel.ip.bi.@base.application;
	using dramevel.ip.bi.@base.application.service;
	using dramevel.ip.bi.@base.application.service.@base;
	using dramevel.ip.bi.bics.poly.api.connection.resource;
	
	
	[global::IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/application/service/base/BaseSystemService<Lcom/sap/ip/bi/bi" +
		"cs/poly/provider/conn/MokuSystemService;>;")]
	public abstract class MokuSystemService : global::dramevel.ip.bi.@base.application.service.@base.BaseSystemService
	{
		[global::IKVM.Attributes.LineNumberTable(10)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public MokuSystemService()
		{
		}
		
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			159, 155, 102, 130, 103, 107, 142
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::dramevel.ip.bi.bics.poly.api.connection.resource.IPolyConnectionResource getConnection(global::dramevel.ip.bi.@base.application.service.IServiceResourceDescription systemDescription)
		{
			// A null description yields null instead of an exception, so callers must handle a
			// null result.
			if (systemDescription == null)
			{
				return null;
			}
			object connection = systemDescription.getConnection();
			object resource;
			// A connection of any other type, or a null connection, also yields null; the as-test
			// checks the type and casts in one step.
			if ((resource = connection as dramevel.ip.bi.bics.poly.provider.conn.MokuConnectionResource) == null)
			{
				return null;
			}

            // resource is known to be a MokuConnectionResource at this point, so this cast cannot
            // fail.
            return ((dramevel.ip.bi.bics.poly.provider.conn.MokuConnectionResource)resource).getPolyConnectionResource();
		}
		
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			159, 167, 112
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void setupService(global::dramevel.ip.bi.@base.application.service.IServiceDescription serviceDescription, global::dramevel.ip.bi.@base.application.service.IServiceManagement serviceManagement, global::dramevel.ip.bi.@base.application.IApplicationBase application, global::dramevel.ip.bi.@base.application.service.IServiceResourceDescription systemDescription)
		{
			// The base receives application.getServiceManager() instead of the serviceManagement
			// argument, so application must not be null here.
			base.setupService(serviceDescription, application.getServiceManager(), application, systemDescription);
		}
		
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			159, 173, 103
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void initialization()
		{
			// Initialization consists only of this isApplicable call, and any value it returns is
			// not used.
			this.isApplicable();
		}
		
		/// <summary>
		/// False for every instance unless a subclass overrides it.
		/// </summary>
		public override bool isShareable()
		{
			return false;
		}
	}
}

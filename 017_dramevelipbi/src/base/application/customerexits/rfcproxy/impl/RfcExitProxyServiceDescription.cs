/*
 * Describes a service whose type is fixed by the base constructor to
 * IRfcExitProxyService.SERVICE_TYPE, and carries two extra values: an array of service type names
 * and an IRfcProxy. Both start as null and are filled only through their setters, so callers must
 * set them before the getters return anything useful.
 */
namespace dramevel.ip.bi.@base.application.customerexits.rfcproxy.impl
{
	
	[global::IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.base.application.customerexits.rfcproxy.IRfcExitProxyServiceDescripti" +
			"on"})]
	[global::IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/application/service/base/BaseServiceDescription<Lcom" +
		"/sap/ip/bi/base/application/customerexits/rfcproxy/IRfcExitProxyService;>;Lcom/" +
		"sap/ip/bi/base/application/customerexits/rfcproxy/IRfcExitProxyServiceDescription;")]
	public class RfcExitProxyServiceDescription : global::dramevel.ip.bi.@base.application.service.@base.BaseServiceDescription, global::dramevel.ip.bi.@base.application.customerexits.rfcproxy.IRfcExitProxyServiceDescription
	{
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
				159, 164, 107})]
		public RfcExitProxyServiceDescription()
		: 		base(dramevel.ip.bi.@base.application.customerexits.rfcproxy.IRfcExitProxyService.SERVICE_TYPE)
		{
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(30)]
		public virtual string[] getServiceTypes()
		{
			// Returns a clone, so changing the returned array leaves the stored one untouched. The
			// setter below does the opposite and keeps the caller's array object itself, so later
			// changes the caller makes to that array are seen here.
			return (string[])((string[]) java.lang.Object.instancehelper_clone(this.serviceTypes));
		}
		
		public virtual void setServiceTypes(string[] serviceTypes)
		{
			this.serviceTypes = serviceTypes;
		}
		
		public virtual global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcProxy getRfcProxy()
		{
			return rfcProxy;
		}
		
		public virtual void setRfcProxy(global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcProxy rfcProxy)
		{
			this.rfcProxy = rfcProxy;
		}

		private string[] serviceTypes;

		
		private global::dramevel.ip.bi.@base.application.service.rfcproxy.IRfcProxy rfcProxy;
	}
}

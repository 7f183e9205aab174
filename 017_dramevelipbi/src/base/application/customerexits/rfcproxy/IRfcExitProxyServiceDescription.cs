namespace dramevel.ip.bi.@base.application.customerexits.rfcproxy
{
	/// <summary>
	/// Describes the exit proxy of a server: the service types it serves and its proxy.
	/// </summary>
	public interface IRfcExitProxyServiceDescription : dramevel.ip.bi.@base.application.service.IServiceDescription
	{
		string[] getServiceTypes();

		void setServiceTypes(string[] serviceTypes);

		dramevel.ip.bi.@base.application.service.rfcproxy.IRfcProxy getRfcProxy();

		void setRfcProxy(dramevel.ip.bi.@base.application.service.rfcproxy.IRfcProxy rfcProxy);
	}
}

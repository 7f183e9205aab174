namespace dramevel.ip.bi.bics.dataaccess.resource.bi.dataarea
{
	/// <summary>
	/// Internal side of a data area: it listens to the RFC functions of its system.
	/// </summary>
	public interface IDataAreaBase : dramevel.ip.bi.bics.dataaccess.consumer.dataarea.IDataArea, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcFunctionListener
	{
	}
}

namespace dramevel.ip.bi.@base.application.service.rfcproxy.impl.jco3.connection
{
	/// <summary>
	/// The provider of the connector's session references that a host registers with
	/// StandaloneConnectionFactoryJCO.registerSessionReferenceProvider.
	/// </summary>
	public class JcoSessionReferenceProvider : java.lang.Object
	{
	}
}

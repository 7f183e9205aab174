namespace dramevel.ip.bi.@base.application.service
{
	/// <summary> Interface of a service description for a system service. <br>
	/// </br>
	/// <br>
	/// Each system service needs a system service description that contains the connection alias. This system service
	/// description is created by OLAP Global Service.
	/// </br>
	/// <br>
	/// <br>
	/// If the service developer wants to allow service clients to specify a system/connection alias, the system service
	/// description must implement this interface. If the service developer wants to specify the alias himself, this interface
	/// has not to be implemented.
	/// 
	/// </br>
	/// <p>Diese Schnittstelle wird genutzt, um SystemServices ihre Systemconnection zur Verfügung zu stellen. Der Systemservice
	/// erhält die Systemconnection von
	/// der ServiceFactory bereits von der ServiceDescription übergeben.</p>
	/// </br>
	/// </summary>
	/// <seealso cref="T:dramevel.ip.bi.base.application.service.IServiceDescription">
	/// </seealso>
	/// <seealso cref="T:dramevel.ip.bi.base.application.service.ISystemService">
	/// </seealso>
	/// <seealso cref="T:dramevel.ip.bi.base.application.service.ABLServiceDescription">
	/// </seealso>
	/// <seealso cref="T:dramevel.ip.bi.base.application.service.ISystemServiceWithVariablesDescription">
	/// </seealso>
	/// <seealso cref="T:dramevel.ip.bi.base.application.service.AbstractSystemService">
	/// </seealso>
	public interface ISystemServiceDescription:IServiceDescription, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		/// <summary> Sets the name of the system alias.</summary>
		/// <param name="systemAlias">The name of the system alias
		/// </param>
		void  setSystemAlias(System.String systemAlias);
		
		/// <summary> Returns the name of the system alias.</summary>
		/// <returns> The name of the system alias
		/// </returns>
		System.String getSystemAlias();
		
		/// <summary>
		/// Reserved alias value; setSystemAlias can take it to mark a service that needs no
		/// back-end connection, so it must not be used as the name of a real system.
		/// </summary>
		public const System.String SYSTEM_ALIAS_NO_CONNECTION = "NO_CONNECTION_REQUIRED";
	}
}

namespace dramevel.ip.bi.@base.service.registration
{
	/// <summary>
	/// A bundle registration service: it knows its key and the activator it runs under.
	/// </summary>
	public interface IBIRegistrationServiceBase
	{
		string getKey();

		void setBaseActivator(dramevel.ip.bi.@base.bundle.IRegistrationActivator activator);

		dramevel.ip.bi.@base.bundle.IRegistrationActivator getBaseActivator();

		bool isInitialized();

		void doInit();

		void afterInit();
	}
}

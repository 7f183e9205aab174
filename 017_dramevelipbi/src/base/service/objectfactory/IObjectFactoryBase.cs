namespace dramevel.ip.bi.@base.service.objectfactory
{
	/// <summary>
	/// The mapping part of the object factory: class name mappings and the bundle registration.
	/// </summary>
	public interface IObjectFactoryBase : IObjectFactory
	{
		void addMappings(java.util.Properties newMappings);

		void addMappings(java.util.Properties newMappings, bool enforceOverwrite);

		void removeMappings(java.util.Properties mappings);

		dramevel.ip.bi.@base.bundle.IRegistrationActivator getRegistrationActivator();

		void setRegistrationActivator(dramevel.ip.bi.@base.bundle.IRegistrationActivator baseActivator);
	}
}

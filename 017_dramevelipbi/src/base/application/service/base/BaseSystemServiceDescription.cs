/*
 * Adds a system alias string to the base service description; it is null until setSystemAlias is
 * called.
 */
namespace dramevel.ip.bi.@base.application.service.@base
{
	public abstract class BaseSystemServiceDescription : BaseServiceDescription, ISystemServiceDescription
	{
		private string systemAlias;

		public BaseSystemServiceDescription(ServiceType serviceType)
			: base(serviceType)
		{
		}

		public virtual void setSystemAlias(string systemAlias)
		{
			this.systemAlias = systemAlias;
		}

		public virtual string getSystemAlias()
		{
			return systemAlias;
		}
	}
}

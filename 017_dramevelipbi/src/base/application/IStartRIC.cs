namespace dramevel.ip.bi.@base.application
{
	/// <summary>
	/// Binds the activators of the bundles as they come and go.
	/// </summary>
	public interface IStartRIC
	{
		void bindIActivatorBase(dramevel.ip.bi.@base.bundle.IActivatorBase @ref);

		void unbindIActivatorBase(dramevel.ip.bi.@base.bundle.IActivatorBase @ref);
	}
}

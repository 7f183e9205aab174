namespace dramevel.ip.bi.@base.application
{
	/// <summary>
	/// The environment of an application with its changeable settings.
	/// </summary>
	public interface IApplicationEnvironmentBase : IApplicationEnvironment, IApplicationSettingsBase
	{
	}
}

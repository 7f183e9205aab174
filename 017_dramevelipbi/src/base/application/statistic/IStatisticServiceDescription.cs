namespace dramevel.ip.bi.@base.application.statistic
{
	/// <summary>
	/// Describes the statistic service of one system.
	/// </summary>
	public interface IStatisticServiceDescription : dramevel.ip.bi.@base.application.service.ISystemServiceDescription
	{
	}
}

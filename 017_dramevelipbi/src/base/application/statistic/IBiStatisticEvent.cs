namespace dramevel.ip.bi.@base.application.statistic
{
	/// <summary>
	/// A statistic event read from the server's statistic data.
	/// </summary>
	public interface IBiStatisticEvent : IStatisticEvent, IStatisticHandle
	{
	}
}

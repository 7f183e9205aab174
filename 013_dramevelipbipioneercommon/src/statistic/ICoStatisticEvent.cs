namespace dramevel.ip.bi.pioneer.common.statistic
{
    /// <summary>
    /// A statistic event handed out by <see cref="ICoStatisticManager"/> when it is started and given
    /// back to it when it ends; each manager keeps its own data in its own event class.
    /// </summary>
    public interface ICoStatisticEvent
    {
    }
}

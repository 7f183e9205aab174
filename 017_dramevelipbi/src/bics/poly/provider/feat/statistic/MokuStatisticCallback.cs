/*
 * Bridges the callback interface to a statistic manager: eventStart opens an event of the
 * configured type and eventEnd closes that same event, so calls are expected in start and end
 * pairs.
 */
namespace dramevel.ip.bi.bics.poly.provider.feat.statistic
{
	using StatisticEventType = dramevel.ip.bi.@base.application.statistic.StatisticEventType;
	using IStatisticEvent = dramevel.ip.bi.@base.application.statistic.IStatisticEvent;
	using IStatisticManagerBase = dramevel.ip.bi.@base.application.statistic.IStatisticManagerBase;
	using IPolyStatisticCallback = dramevel.ip.bi.bics.poly.api.connection.callback.IPolyStatisticCallback;
	public class MokuStatisticCallback : java.lang.Object, IPolyStatisticCallback
	{
		private readonly StatisticEventType type;
		private readonly IStatisticManagerBase statisticManager;
		/// <summary>
		/// Holds only the latest started event; a second eventStart before eventEnd overwrites it,
		/// and eventEnd does not clear it.
		/// </summary>
		private IStatisticEvent profilingEvent;
		public MokuStatisticCallback(IStatisticManagerBase statisticManager, StatisticEventType type)
		{
			this.type = type;
			this.statisticManager = statisticManager;
		}
		public virtual void eventStart()
		{
			profilingEvent = statisticManager.startEvent(type);
		}
		public virtual void eventEnd()
		{
			statisticManager.endEvent(profilingEvent);
		}
	}
}

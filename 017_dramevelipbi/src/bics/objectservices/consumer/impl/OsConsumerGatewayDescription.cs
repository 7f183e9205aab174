/*
 * A service description registered under the consumer gateway's SERVICE_TYPE. It carries one flag,
 * lazy systems initialization, which stays false until it is set.
 */
using java;
using dramevel.ip.bi.bics.objectservices.consumer;

namespace dramevel.ip.bi.bics.objectservices.consumer.impl
{
	public class OsConsumerGatewayDescription : dramevel.ip.bi.@base.application.service.@base.BaseServiceDescription, IOsConsumerGatewayDescription, dramevel.ip.bi.@base.application.service.IServiceDescription, dramevel.ip.bi.@base.service.session.ISessionBoundObject
	{
		private bool m_hasLazySystemsInitialization;
		public OsConsumerGatewayDescription() : base((IOsConsumerGateway.SERVICE_TYPE))
		{
		}
		public virtual bool hasLazySystemsInitialization()
		{
			return m_hasLazySystemsInitialization;
		}
		public virtual void setHasLazySystemsInitialization(bool isLazy)
		{
			// The bool goes through an int and back unchanged: true gives 1, and 1 != 0 stores
			// true.
			int a = isLazy ? 1 : 0;
			m_hasLazySystemsInitialization = a != 0;
		}
	}
}

/*
 * Creates help parameter providers that pair a topic id with the default online help product id;
 * FromTopicId is assembly-internal.
 */
using DrameVel.Cof.Core.Help;

namespace dramevel.ip.bi.pioneer.common.Help
{
	public class AoHelpParamsProvider : GenericHelpParamsProvider, IHelpParamsProvider
	{
		public AoHelpParamsProvider(string topicId)
			: base(OnlineHelpParameters.DefaultProductId, topicId)
		{
		}

		internal static IHelpParamsProvider FromTopicId(string topicId)
		{
			return new AoHelpParamsProvider(topicId);
		}
	}
}

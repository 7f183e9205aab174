/*
 * Builds help parameters that pair a given topic id with the default online help product id.
 */
using DrameVel.Cof.Core.Help;

namespace dramevel.ip.bi.pioneer.common.Help
{
	public class AoHelpParams : GenericHelpParams, IHelpParams
	{
		public AoHelpParams(string topicId)
			: base(OnlineHelpParameters.DefaultProductId, topicId)
		{
		}

		public static IHelpParams FromTopicId(string topicId)
		{
			return new AoHelpParams(topicId);
		}
	}
}

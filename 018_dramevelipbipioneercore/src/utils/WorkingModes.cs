/*
 * Working modes numbered implicitly from 0, so Local is the default and Unknown is 4.
 */
namespace dramevel.ip.bi.pioneer.core.utils
{
	public enum WorkingModes
	{
		Local,
		Tlogo,
		Boe,
		Server,
		Unknown,
		Sac,
		View,
		Demo,
		WEBPLANNER,
		BIAO,
		Presentation,
		CloudForEmbedding,
		BIAO_IMPORTED_WB,
		LocalAndServer,
		LightMode,
		HeavyMode
	}
}

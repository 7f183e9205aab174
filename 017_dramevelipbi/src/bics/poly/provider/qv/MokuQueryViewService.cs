/*
 * A concrete MOKU query view service with variables that only supplies the shared
 * MokuQueryViewFactory.INSTANCE as its query view factory.
 */
using dramevel.ip.bi.bics.poly.provider.util;

namespace dramevel.ip.bi.bics.poly.provider.qv
{

	/// <summary>
	/// MOKU service implementation.
	/// </summary>
	public class MokuQueryViewService : AbstractMokuQueryViewServiceWithVariables
	{

		public MokuQueryViewService()
		{
		}

		protected internal override IMokuQueryViewFactory getQueryViewFactory()
		{
			return MokuQueryViewFactory.INSTANCE;
		}
	}
}

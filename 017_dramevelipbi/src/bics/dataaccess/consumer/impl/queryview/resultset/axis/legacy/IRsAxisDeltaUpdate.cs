/*
 * Declares delta-update hooks: preserve tuples, clean up, validate the delta.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.axis.legacy
{
	public interface IRsAxisDeltaUpdate
	{
		void delta_preserveTuples();
		void delta_cleanUp();
		bool isValidDelta();
	}
}

/*
 * Marks the start and end of an event with two parameterless notifications.
 */
namespace dramevel.ip.bi.bics.poly.api.connection.callback
{
	public interface IPolyStatisticCallback
	{
		void eventStart();
		void eventEnd();
	}
}

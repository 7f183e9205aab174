
/*
 * Declares message type categories; traced render messages show their integer values.
 */
namespace dramevel.ip.bi.pioneer.conversion_utils
{
	public class BExMessage
	{
		#region Enums

		public enum MessageType
		{
			Success,
			Information,
			Warning,
			Error,
			Abort,
			XMessage
		}
		#endregion
	}
}

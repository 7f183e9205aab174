/*
 * Exception type for document-edit failures; every constructor passes a notification ID to the
 * CoException base, along with an optional inner CoException or one extra value.
 */
using dramevel.ip.bi.pioneer.common.exceptions;

namespace dramevel.ip.bi.pioneer.core.office
{
	public class CrDocumentEditException : CoException
	{
		public CrDocumentEditException(int iNotificationID) : base(iNotificationID)
		{
		}

		public CrDocumentEditException(CoException iInnerException, int iNotificationID) : base(iNotificationID, iInnerException)
		{
		}

		public CrDocumentEditException(int iNotificationID, object iVar1) : base(iNotificationID, iVar1)
		{
		}
	}
}

/*
 * Serves as the base contract that the axis, tuple-element and data-cell entry interfaces extend.
 * It covers validity, enablement, a message list, a new-value flag and a reset.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional
{
	public interface IProviderRsDataEntrySupport
	{
		bool hasInvalidValue();

		bool isDataEntryEnabled();

		global::java.util.List getInvalidValueMessages();

		bool hasNewValue();

		void resetValueCheck();
	}
}

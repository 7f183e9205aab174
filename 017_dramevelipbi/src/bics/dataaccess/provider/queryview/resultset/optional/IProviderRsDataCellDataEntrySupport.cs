/*
 * Extends IProviderRsDataEntrySupport with value editing. It has three getters for an original
 * double, Date or long value, and four setValue overloads taking a double, Date, string or long.
 * It also has revertValue, plus boolean members for a value lock, including a support check, and
 * for a delete flag.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataEntrySupport" })]
	public interface IProviderRsDataCellDataEntrySupport : global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataEntrySupport
	{
		double getOriginalValue();

		global::java.util.Date getOriginalDate();

		long getOriginalTimeSpan();

		void setValue(double d);

		void setValue(global::java.util.Date d);

		void setValue(string s);

		void setValue(long l);

		void revertValue();

		bool supportsValueLocking();

		void setValueLock(bool b);

		bool isValueLocked();

		void setDeleteData(bool b);

		bool isDeleteData();
	}
}

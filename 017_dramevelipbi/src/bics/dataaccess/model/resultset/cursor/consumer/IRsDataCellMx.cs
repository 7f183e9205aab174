/*
 * Extends the result set data cell with its row and column cursor indexes and a link to its
 * IResultSetMx. It adds setters for the value's type, its double or date value, a value exception,
 * and formatting defaults such as decimal places, scaling factor and precision, plus a provider
 * currency unit and an alert threshold. The cell is Comparable, and IProviderRsDataCellMx holds
 * one through setDataCell.
 */
namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer
{
	[IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsDataCellBase"})]
	public interface IRsDataCellMx : dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.IRsDataCellBase, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCell, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvContext, dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsAlertContext, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataEntry, dramevel.ip.bi.@base.application.@base.IInputEnabled, dramevel.ip.bi.@base.application.rri.ISender, java.lang.Comparable, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellFormattingSource, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellBaseValues
	{
		dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IResultSetMx getResultSet();
		int getColumnCursorIndex();
		int getRowCursorIndex();
		void setValueType(dramevel.ip.bi.@base.application.@base.ValueType vt);
		void setValueDouble(double d);
		void setDateValue(java.util.Date d);
		void setValueException(dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException rsve);
		void setDefaultDecimalPlaces(int i);
		void setDefaultScalingFactor(int i);
		void setNumericalPrecision(int i);
		// setCurrencyUnit takes the provider-side IProviderRsCurrencyUnit, while IResultSetMx
		// keeps a container of consumer-side IRsCurrencyUnit values.
		void setCurrencyUnit(dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyUnit iprcu);
		void setAlertThreshold(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.exception.QvThreshold qt);
	}
}

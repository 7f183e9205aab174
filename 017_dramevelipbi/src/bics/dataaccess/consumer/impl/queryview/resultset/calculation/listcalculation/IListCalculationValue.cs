/*
 * Declares the value a list calculation produces. It is a core cell-values object that also
 * carries numerical precision, default decimal places and a default scaling factor, and it can be
 * given a number, a date, a time span or a currency unit.
 */
using IKVM.Attributes;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation
{
	[ImplementsAttribute(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues"})]
	public interface IListCalculationValue: dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsDataCellCoreValues
	{
		bool isCompleted();
		// Returns the interface type, so a copy can't be handed to members typed
		// ListCalculationValue without a cast.
		IListCalculationValue getCopy();
		int getNumericalPrecision();
		int getDefaultDecimalPlaces();
		int getDefaultScalingFactor();
		void setValue(double d);
		void setDate(java.util.Date d);
		void setTimeSpan(long l);
		void setNumericalPrecision(int i);
		void setCurrencyUnit(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit ircu);
		void setDefaultDecimalPlaces(int i);
		bool useDataCellScalingAndDecimals();
	}
}

/*
 * Holds a single numeric test on one data cell: an operator with either one value or a low/high
 * interval. It keeps a parallel base set of operator, value and interval, and it can reach its
 * query view.
 */
using java;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition
{
	public interface IQvDataCellCondition
	{
		IQvDataCell getDataCell();

		NumberOperator getOperator();

		double getValue();

		double getLowValue();

		double getHighValue();

		void setDataCell(IQvDataCell iqdc);

		void setOperator(NumberOperator no);

		void setIntervall(double d1, double d2);

		void setValue(double d);

		/// <summary>
		/// Operators this condition accepts, as a list of NumberOperator or a subtype.
		/// </summary>
		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/base/constants/NumberOperator;>;")]
		java.util.List getSupportedOperators();

		void setBaseOperator(NumberOperator no);

		NumberOperator getBaseOperator();

		void setBaseValue(double d);

		double getBaseValue();

		void setBaseIntervall(double d1, double d2);

		double getBaseLowValue();

		double getBaseHighValue();

		IQueryView getQueryView();
	}
}

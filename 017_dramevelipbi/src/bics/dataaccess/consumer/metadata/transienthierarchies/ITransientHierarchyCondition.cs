/*
 * Holds a keyfigure condition for a transient hierarchy: keyfigure name, number operator, a single
 * value or low/high interval, and level or leaf restrictions.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.bics.dataaccess.consumer.metadata.transienthierarchies
{
	public interface ITransientHierarchyCondition
	{
		void setKeyfigureName(string keyfigureName);
		string getKeyfigureName();
		void setOperator(NumberOperator selectedNumberOperator);
		NumberOperator getOperator();
		void setValue(double value);
		/// <summary>
		/// Sets both bounds at once; getLowValue and getHighValue read them back.
		/// </summary>
		void setInterval(double lowValue, double highValue);
		double getValue();
		double getLowValue();
		double getHighValue();
		void setHierarchyLevelRestriction(int n);
		int getHierarchyLevelRestriction();
		bool isRestrictedToLeaves();
		void setRestrictionOnLeaves(bool flag);
	}
}

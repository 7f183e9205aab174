/*
 * Condition on a key figure named by string, compared through a NumberOperator against a single
 * double value or a low and high interval, with an integer hierarchy level restriction and a
 * leaves-only flag.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies
{
	public interface IProviderTransientHierarchyCondition
	{
		void setKeyfigureName(string s);
		
		string getKeyfigureName();
		
		void setOperator(dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator no);
		
		dramevel.ip.bi.bics.dataaccess.@base.constants.NumberOperator getOperator();
		
		void setValue(double d);
		
		void setInterval(double d1, double d2);
		
		double getValue();
		
		double getLowValue();
		
		double getHighValue();
		
		void setHierarchyLevelRestriction(int i);
		
		int getHierarchyLevelRestriction();
		
		bool isRestrictedToLeaves();
		
		void setRestrictionOnLeaves(bool b);
	}
}

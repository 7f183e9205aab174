/*
 * A node record with an integer id, level and node type, a string parent id and a string chavl
 * value, each with a getter and setter.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies
{
	public interface IProviderRegularTransientHierarchyNode
	{
		int getNode_type_id();
		
		int getLevel();
		
		string getChavl();
		
		string getParent_id();
		
		int getId();
		
		void setId(int i);
		
		void setParent_id(string s);
		
		void setChavl(string s);
		
		void setLevel(int i);
		
		void setNode_type_id(int i);
	}
}

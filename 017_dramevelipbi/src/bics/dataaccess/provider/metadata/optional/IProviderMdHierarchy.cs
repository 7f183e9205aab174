/*
 * Hierarchy metadata that is both an IObject and an IProviderCapability, giving a name, a version,
 * a validity range as two java.util.Date bounds and an integer default drill level.
 */
using dramevel.ip.bi.bics.dataaccess.provider.@base;

namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional
{
	public interface IProviderMdHierarchy : dramevel.ip.bi.@base.application.@base.IObject, IProviderCapability
	{
		string getHierarchyName();
		
		string getVersion();
		
		global::java.util.Date getValidFrom();
		
		global::java.util.Date getValidTo();
		
		int getDefaultDrillLevel();
	}
}

/*
 * Declares how an info object's hierarchy is assigned from provider metadata, read back as the
 * active IMokuHierarchy or by string, and looked up in metadata. A due date is held through a
 * getter and setter pair.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy
{
	public interface IMokuHierarchyManager
	{
		void restrictToHierarchy(string s);
		bool isActiveHierarchyMandatory();
		bool isHierarchyAssigned();
		/// <summary>
		/// Accepts the provider metadata type, the same element type that getMdHierarchies lists,
		/// whereas the getters return IMokuHierarchy.
		/// </summary>
		void setHierarchy(dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy ipmh);
		dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy getHierarchy();
		dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy getHierarchy(string s);
		java.util.Date getHierarchyDueDate();
		void setHierarchyDueDate(java.util.Date d);
		dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy getMdHierarchy(string s);
		dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy getMdHierarchy(string s1, string s2, java.util.Date d);
		java.util.List /*<? extends dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdHierarchy>*/ getMdHierarchies();
		bool isTechnicalNodeType();
		bool isHierarchyActive();
	}
}

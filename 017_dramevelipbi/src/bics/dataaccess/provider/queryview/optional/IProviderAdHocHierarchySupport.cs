/*
 * Reports whether ad hoc hierarchies are supported; nothing more.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	public interface IProviderAdHocHierarchySupport
	{
		bool supportsAdHocHierarchies();
	}
}

/*
 * CSV export settings for hierarchies, which add a file prefix string to the general CSV export
 * configuration.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export.ICSVExportConfiguration" })]
	public interface ICSVHierarchyExportConfiguration : global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export.ICSVExportConfiguration
	{
		void setFilePrefix(string s);

		string getFilePrefix();
	}
}

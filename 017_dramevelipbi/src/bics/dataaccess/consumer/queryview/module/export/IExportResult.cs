/*
 * Result of an export: a success flag, the exported files as a list whose wildcard element type
 * allows IExportFile or a subtype, and the export volume.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export
{
	public interface IExportResult
	{
		bool isSuccessful();

		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/export/IExportFile;>;")]
		global::java.util.List getExportedFiles();

		global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export.IExportVolume getExportVolume();
	}
}

/*
 * Extends the CSV export configuration with two settings for hierarchy export: a file prefix and
 * the query view to export from. Both are plain fields with a getter and a setter, and both are
 * null until set. The internal constructor limits creation to the assembly.
 */
using ikvm.runtime;
using java;
using java.lang;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export;
namespace dramevel.ip.bi.bicsmodules.export.impl {
[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Super)]
[IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export.ICSVHierarchyExportConfiguration"})]
public sealed class CSVHierarchyExportConfiguration:dramevel.ip.bi.bicsmodules.export.impl.CSVExportConfiguration, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export.ICSVHierarchyExportConfiguration {
string prefix=null;
dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView=null;
// Sets nothing beyond the base class, so the prefix and query view stay null until their setters
// run.
[IKVM.Attributes.LineNumberTable((ushort)6)]
internal CSVHierarchyExportConfiguration(){}
public void setFilePrefix(string filePrefix) {
    this.prefix = filePrefix;
}
public string getFilePrefix() { return prefix; }
public dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView getQueryView() { return queryView; }
public void setQueryView(dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQueryView queryView) {
    this.queryView = queryView;
}
}
}

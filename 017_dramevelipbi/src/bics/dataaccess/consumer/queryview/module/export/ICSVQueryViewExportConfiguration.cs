/*
 * CSV export settings for a query view: whether state XML is included, which characteristics are
 * left out, and which hierarchies are exported for a given characteristic.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export.ICSVExportConfiguration" })]
	public interface ICSVQueryViewExportConfiguration : global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.export.ICSVExportConfiguration
	{
		void setWithStateXml(bool b);

		bool isWithStateXml();

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristic;>;")]
		global::java.util.List getExcludedCharacteristics();

		// Per the Signature attribute, this returns IMdHierarchy elements and is keyed by a
		// selector characteristic, while excluded characteristics are IQvCharacteristic.
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ICharacteristic;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/metadata/IMdHierarchy;>;")]
		global::java.util.List getExportedHierarchies(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic ic);
	}
}

/*
 * A query-view module writes itself to XML under its own tag and reports whether writing is needed
 * at all.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.module
{
	public interface IModule
	{
		string getXMLTag();

		void serialize(global::dramevel.ip.bi.@base.service.xml.IDomWriter idw);

		bool isSerializationNeeded();
	}
}

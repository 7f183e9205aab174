/*
 * Names a query by object name and schema name, plus the value from getInstancId.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.api
{
	public interface IInaQueryId {
		 
		string getQueryObjectName();

		 
		string getSchemaName();

		 
		string getInstancId();
	}
}

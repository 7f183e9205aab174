/*
 * Describes a data source for a request and turns it into a JSON object, adding optional fields
 * only when they are set. Instances come only from the two factory methods, since the constructor
 * is private.
 */
using System;

namespace dramevel.ip.bi.bics.service.model.impl.request
{
	public class DataSource : java.lang.Object
	{
		private string cubeName;
		private string packageName;
		private string schemaName;
		private string instanceId;
		private string type;
		public static DataSource createDataSource(string objectName, string packageName, string schemaName)
		{
			DataSource ds = new DataSource();
			ds.cubeName = objectName;
			ds.packageName = packageName;
			ds.schemaName = schemaName;
			return ds;
		}
		public static DataSource createEmptyDataSource()
		{
			return new DataSource();
		}
		public virtual void setInstanceId(string instanceId)
		{
			this.instanceId = instanceId;
		}
		public virtual dramevel.ip.bi.bics.json.api.IJsonObject getJson()
		{
			try
			{
				dramevel.ip.bi.bics.json.api.IJsonObject jo = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
				if (this.instanceId != null)
				{
					jo.put("InstanceId", this.instanceId);
				}
				jo.put("ObjectName", this.cubeName);
				if (this.packageName != null)
				{
					jo.put("PackageName", this.packageName);
				}
				if (this.schemaName != null)
				{
					// Slashes are escaped in the written value, so "a/b" is stored as "a\/b".
					jo.put("SchemaName", this.schemaName.Replace("/", "\\/"));
					// The type is stored on the object itself, so it stays "InAModel" after this
					// call and clone() then copies it.
					type = "InAModel";
				}
				if (this.type != null)
				{
					jo.put("Type", type);
				}
				return jo;
			}
			catch (System.Exception e)
			{
				// Any failure while building the JSON is rethrown as a runtime exception carrying
				// the original message.
				throw new dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException("DataSource creation produced an exception " + e.Message + " .");
			}
		}
		/// <summary>
		/// Copies the cube, package, schema and type, but leaves instanceId unset on the copy.
		/// </summary>
		public override object clone()
		{
			DataSource ds = new DataSource();
			ds.cubeName = this.cubeName;
			ds.packageName = this.packageName;
			ds.schemaName = this.schemaName;
			ds.type = this.type;
			return ds;
		}
		private DataSource()
		{
		}
	}
}

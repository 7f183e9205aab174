/*
 * Builds query metadata for a model by combining fields from the stored model metadata with an
 * instance id, creator and two dates that each subclass supplies through the abstract getters. The
 * metadata factory passed to newMetaData does the actual assembly.
 */
using System;
using System.Runtime.CompilerServices;

#pragma warning disable 109, 162, 219, 414
namespace dramevel.ip.bi.bics.poly.conn.boc.json.response.querySetup.metaData
{
	public abstract class AbstractBocJsMetaDataFactory : global::java.lang.Object
	{
		
		/// <summary>
		/// Set once in the constructor and read again on every newMetaData call.
		/// </summary>
		private global::dramevel.ip.bi.bics.poly.boc.sac.api.ISacModelMetadata modelDetail;

		protected internal abstract string getInstanceId();

		protected internal abstract string getCreatedBy();

		protected internal abstract global::java.util.Date getCreatedOn();

		protected internal abstract global::java.util.Date getUpdatedOn();

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractBocJsMetaDataFactory(global::dramevel.ip.bi.bics.poly.boc.sac.api.ISacModelMetadata modelDetail)
		{
			this.modelDetail = modelDetail;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::dramevel.ip.bi.bics.poly.api.response.querySetup.IPolyQueryMetaData newMetaData(global::dramevel.ip.bi.bics.poly.api.factory.additionalObjects.IPolyMetaDataFactory metaDataFactory)
		{
			string dataSourceName = this.modelDetail.getDataSource().getName();
			string description = this.modelDetail.getDescription();
			string schema = this.modelDetail.getDataSource().getSchema();
			string id = this.modelDetail.getId();
			string name = this.modelDetail.getName();
			// Arguments go in the order data source name, schema, id, name, instance id,
			// description, creator, created, updated. Swapping two strings would still compile but
			// would mislabel the fields.
			return metaDataFactory.newMetaData(dataSourceName, schema, id, name, this.getInstanceId(), description, this.getCreatedBy(), this.getCreatedOn(), this.getUpdatedOn());
		}
	}
}

/*
 * Supplies the instance id and creator from the Cube object of the query setup response, and the
 * creation and modification times from the model detail, for the base class to pass on.
 */
using System.Runtime.CompilerServices;

#pragma warning disable 109, 162, 219, 414
namespace dramevel.ip.bi.bics.poly.conn.boc.json.response.querySetup.metaData
{
	public class BocJsMetaDataFactory : global::dramevel.ip.bi.bics.poly.conn.boc.json.response.querySetup.metaData.AbstractBocJsMetaDataFactory
	{
		
		private global::java.util.Date createdOn;

		
		private global::java.util.Date updatedOn;

		
		private global::dramevel.ip.bi.bics.json.api.IJsonObject cube;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BocJsMetaDataFactory(global::dramevel.ip.bi.bics.json.api.IJsonObject querySetupResponse, global::dramevel.ip.bi.bics.poly.boc.sac.api.ISacModelDetail modelDetail) : base(modelDetail)
		{
			this.createdOn = modelDetail.getCreatedTime();
			this.updatedOn = modelDetail.getModifiedTime();
			this.cube = querySetupResponse.getJSONObject("Cube");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string getCreatedBy()
		{
			return this.cube.getString("CreatedBy");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string getInstanceId()
		{
			return this.cube.getString("InstanceId");
		}

		protected internal override global::java.util.Date getCreatedOn()
		{
			return this.createdOn;
		}

		protected internal override global::java.util.Date getUpdatedOn()
		{
			return this.updatedOn;
		}
	}
}

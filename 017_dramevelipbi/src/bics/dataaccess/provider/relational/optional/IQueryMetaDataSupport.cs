namespace dramevel.ip.bi.bics.dataaccess.provider.relational.optional
{
	/// <summary>
	/// Metadata of the query of a relational provider.
	/// </summary>
	public interface IQueryMetaDataSupport : dramevel.ip.bi.@base.application.@base.IObject
	{
	}
}

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy
{
	/// <summary>
	/// The type of a node of a relational hierarchy.
	/// </summary>
	public interface IRelationalNodeType : dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IAttribute, dramevel.ip.bi.bics.dataaccess.provider.relational.IField
	{
	}
}

/*
 * Exposes eight optional capabilities through getters: group-by, relational query, selection,
 * roles, pattern selection, query metadata, variables and selection space. Each getter returns a
 * different interface type, and most of those types are declared in this package.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.optional
{
	public interface IRelationalProviderSupport
	{
		global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.IGroupBySupport getGroupBySupport();

		global::dramevel.ip.bi.bics.dataaccess.provider.relational.IRelationalQuery getRelationalQuery();

		global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.ISelectionSupport getSelectionSupport();

		global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport.IRoleSupport getRoleSupport();

		global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.IPatternSelectionSupport getPatternSelectionSupport();

		global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.IQueryMetaDataSupport getQueryMetaDataSupport();

		global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.variables.IVariableSupport getVariableSupport();

		global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.ISelectionSpaceSupport getSelectionSpaceSupport();
	}
}

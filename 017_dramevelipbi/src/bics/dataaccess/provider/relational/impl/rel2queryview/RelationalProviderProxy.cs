/*
 * Wraps an IRelationalQuery and reports which optional capabilities it offers. If the wrapped
 * provider implements IRelationalProviderSupport, each getter delegates to it entirely. Otherwise
 * a getter returns the provider cast to the capability interface if it implements it, or null.
 * Group-by and role support are returned only when supportsGroupBy or supportsRoles returns true.
 */
using dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview;
using dramevel.ip.bi.bics.dataaccess.provider.relational.optional;
using dramevel.ip.bi.bics.dataaccess.provider.relational.optional.rolesupport;
using dramevel.ip.bi.bics.dataaccess.provider.relational.optional.variables;

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview
{
	public class RelationalProviderProxy : IRelationalProviderSupport
	{
		private readonly IRelationalQuery relProvider;

		/// <summary>
		/// Assigned only in the constructor, and only when the provider implements
		/// IRelationalProviderSupport.
		/// </summary>
		private IRelationalProviderSupport relProvSupport;

		/// <summary>
		/// With a null provider the type test is false, so every capability getter returns null.
		/// </summary>
		public RelationalProviderProxy(IRelationalQuery relationalProvider)
		{
			relProvider = relationalProvider;
			if (relProvider is IRelationalProviderSupport)
			{
				relProvSupport = (IRelationalProviderSupport)(object)relProvider;
			}
		}

		/// <summary>
		/// On the delegation path, supportsGroupBy is not checked here; the support object's answer
		/// is returned as is.
		/// </summary>
		public virtual IGroupBySupport getGroupBySupport()
		{
			if (relProvSupport != null)
			{
				return relProvSupport.getGroupBySupport();
			}
			if (relProvider is IGroupBySupport)
			{
				IGroupBySupport iGroupBySupport = (IGroupBySupport)(object)relProvider;
				return (iGroupBySupport.supportsGroupBy() ? iGroupBySupport : null);
			}
			return null;
		}

		/// <summary>
		/// The supportsRoles check applies only when the provider does not implement
		/// IRelationalProviderSupport.
		/// </summary>
		public virtual IRoleSupport getRoleSupport()
		{
			if (relProvSupport != null)
			{
				return relProvSupport.getRoleSupport();
			}
			if (relProvider is IRoleSupport)
			{
				IRoleSupport iRoleSupport = (IRoleSupport)(object)relProvider;
				return (iRoleSupport.supportsRoles() ? iRoleSupport : null);
			}
			return null;
		}

		/// <summary>
		/// Unlike group-by and roles, implementing ISelectionSupport is enough; no supports flag is
		/// checked.
		/// </summary>
		public virtual ISelectionSupport getSelectionSupport()
		{
			if (relProvSupport != null)
			{
				return relProvSupport.getSelectionSupport();
			}
			if (relProvider is ISelectionSupport)
			{
				return (ISelectionSupport)(object)relProvider;
			}
			return null;
		}

		/// <summary>
		/// Returns the wrapped provider whatever support path the getters take.
		/// </summary>
		public virtual IRelationalQuery getRelationalQuery()
		{
			return relProvider;
		}

		public virtual IPatternSelectionSupport getPatternSelectionSupport()
		{
			if (relProvSupport != null)
			{
				return relProvSupport.getPatternSelectionSupport();
			}
			if (relProvider is IPatternSelectionSupport)
			{
				return (IPatternSelectionSupport)(object)relProvider;
			}
			return null;
		}

		public virtual IQueryMetaDataSupport getQueryMetaDataSupport()
		{
			if (relProvSupport != null)
			{
				return relProvSupport.getQueryMetaDataSupport();
			}
			if (relProvider is IQueryMetaDataSupport)
			{
				return (IQueryMetaDataSupport)(object)relProvider;
			}
			return null;
		}

		/// <summary>
		/// Returns the provider itself when it implements IVariableSupport and nothing is
		/// delegated.
		/// </summary>
		public virtual IVariableSupport getVariableSupport()
		{
			if (relProvSupport != null)
			{
				return relProvSupport.getVariableSupport();
			}
			if (relProvider is IVariableSupport)
			{
				return (IVariableSupport)(object)relProvider;
			}
			return null;
		}

		public virtual ISelectionSpaceSupport getSelectionSpaceSupport()
		{
			if (relProvSupport != null)
			{
				return relProvSupport.getSelectionSpaceSupport();
			}
			if (relProvider is ISelectionSpaceSupport)
			{
				return (ISelectionSpaceSupport)(object)relProvider;
			}
			return null;
		}
	}
}

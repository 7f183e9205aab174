/*
 * Hierarchy members request that passes its hierarchy, selection, access mode and
 * variable-restriction flag on to the members request base, with -1 for both numeric arguments.
 */
namespace dramevel.ip.bi.bics.service.model.impl.request
{
	using System.Runtime.CompilerServices;

	public class HierarchyAncestoreNodesRequest : HierarchyMembersRequest
	{
		/// <summary>
		/// The base takes the selection before the access mode, the reverse of this constructor's
		/// parameter order.
		/// </summary>
		public HierarchyAncestoreNodesRequest(dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.hierarchy.INAQvHierarchy hierarchy, dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode accessMode, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent selection, bool useVariableRestrictions)
			: base(hierarchy, -1, selection, accessMode, -1, useVariableRestrictions)
		{
		}

		// Has no body; calling it runs this class's static initialization first.
		internal static void dox()
		{
		}

	}

}

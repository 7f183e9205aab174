namespace dramevel.ip.bi.bics.service.model.impl.request
{
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Uses the members request unchanged; the type alone tells ancestor-node requests apart.
	/// </summary>
	public class HierarchyAncestoreNodesRequest : HierarchyMembersRequest
	{
		// Has no body; calling it runs this class's static initialization first.
		internal static void dox()
		{
		}

	}

}

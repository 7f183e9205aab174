/*
 * Keeps, for each component-list entry, a list of ancestor nodes, and uses these lists to update
 * ancestor check states and to test whether a member is included.
 */
using System.Collections.Generic;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;

namespace dramevel.ip.bi.pioneer.core.selector
{
	public interface ICrSelectorAncestorPathNodes
	{
		List<List<object>> AncestorPathNodesForComponentList { get; set; }

		void UpdateAncestorsPathNodesForComponentList();

		void UpdateCheckStatesOfAncestorNodes(ICrSelectorMember iSelectorMember);

		void UpdateCheckStatesOfAncestorNodes(List<ICrSelectorMember> selectorMembersList);

		void PrecacheMembersForComponentList();

		/// <summary>
		/// Tests against every stored path list, unlike the overload that takes one list.
		/// </summary>
		bool IsMemberIncludedInAnyAncestorPathNodesList(ICharacteristicMember characteristicMember);

		bool IsMemberIncludedInAncestorPathNodesList(List<object> ancestorPathNodesList, ICharacteristicMember member);
	}
}

/*
 * One node in a selector tree. It wraps a characteristic member, links to its parent member,
 * caches its child members, and carries a check state. The check state can be set through the
 * public property or through SetInternalCheckState, and it can also be read in its backend form.
 */
using System.Collections.Generic;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.commands;

namespace dramevel.ip.bi.pioneer.core.selector
{
	public interface ICrSelectorMember : ICrSelectorMemberBase
	{
		CrCharacteristicMember Member { get; set; }

		ICrSelectorMember ParentMember { get; set; }

		bool ChildrenCached { get; set; }

		CrSelectorCheckState CheckState { get; set; }

		CrSelectorCheckState GetBICSCheckState();

		bool HasChildren();

		bool HasParent();

		void AddChild(ICrSelectorMember iSelectorMember, bool iOverwrite);

		/// <summary>
		/// Takes existing children in a dictionary keyed by backend member, the same key type as
		/// the characteristic's Members cache.
		/// </summary>
		void CacheChildrenMembers(Dictionary<ICharacteristicMember, ICrSelectorMember> iExistingChildren);

		List<ICrSelectorMember> GetMemberList();

		void InitializeInternalCheckState();

		string GetAttributeValueForPresentation(CrSelectorAttribute iAttribute, Presentation iPresentation);

		string ToString();

		/// <summary>
		/// Equals and GetHashCode are declared here so that both belong to the contract; members
		/// used as dictionary keys need the two to agree.
		/// </summary>
		bool Equals(object obj);

		int GetHashCode();

		void CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext, ref CoeCommandAllowed cResult);

		void Delete();

		string GetPath();

		void SetInternalCheckState(CrSelectorCheckState iSelectorCheckState);

		CoPropertyString Key { get; }
	}
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.@base.application.@base;
using java.util;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.models;
using DrameVel.Cof.Framework.Extensions;
using Iterator = java.util.Iterator;

namespace dramevel.ip.bi.pioneer.core.selector
{
	/// <summary>
	///     Handles Selections for a Characteristic
	/// </summary>
	public class CrSelectorCharacteristic : CrSelectorCharacteristicBase
	{
		public override List<List<object>> AncestorPathNodesForComponentList { get; set; } = new List<List<object>>();
		/// <summary>
		///     Dictionary containing the member as key and all its ancestor path nodes as value
		/// </summary>
		/// <remarks>
		///     This store only the nodes for which the ancestor path nodes were already retrieved.
		///     The path is used when the parent nodes have not been loaded.
		/// </remarks>
		public Dictionary<ICharacteristicMember, List<object>> AncestorPathNodesLists { get; set; } = new Dictionary<ICharacteristicMember, List<object>>();

		/// <summary>
		///     Creates a new Selector for the specified Characteristic
		/// </summary>
		/// <param name="cCharacteristic">Corresponding Characteristic Accessor</param>
		public CrSelectorCharacteristic(ICrCharacteristic cCharacteristic) : base(cCharacteristic)
		{
		}

		/// <summary>
		/// The ancestor paths of the current selection are loaded up front, so later checks on them
		/// can use the cache.
		/// </summary>
		public CrSelectorCharacteristic(ICrCharacteristic cCharacteristic, IComponentList cComponentList) : base(cCharacteristic, cComponentList)
		{
			UpdateAncestorsPathNodesForComponentList();
		}
		public override void PrecacheMembersForComponentList()
		{
			foreach (var ancestorsFromComponent in AncestorPathNodesForComponentList)
			{
				foreach (var node in ancestorsFromComponent)
				{
					var member = node as ICharacteristicMember;
					if (member == null)
					{
						// This return ends the whole precache, not just the current path, at the
						// first node that is not a characteristic member.
						return;
					}

					GetOrCreateCachedMember(member, true);
				}
			}
		}

		public override void UpdateComponentList()
		{
			// In multi-select mode the component list is rebuilt from the check states. In
			// single-value mode it is only cleared by the steps below.
			if (!SingleValueSelection)
			{
				ClearSelection();
			}

			if (mMemberDisplayMode == CrSelectorMemberDisplayMode.Range)
			{
				UpdateComponentListForRanges();
				return;
			}

			if (mMemberDisplayMode == CrSelectorMemberDisplayMode.Range2)
			{
				UpdateComponentListForMassDataSelectorRanges();
				return;
			}

			List<ICrSelectorMember> memberList;
			// When search results alone drive the selection, the list is taken from the search
			// results and any previous selection is dropped.
			if (mMemberDisplayMode == CrSelectorMemberDisplayMode.Search && UseOnlySearchResultsForSelection)
			{
				memberList = GetMemberList();
				ClearSelection();
			}
			else
			{
				memberList = GetMemberListForUpdateComponentList();
			}

			if (memberList == null)
			{
				return;
			}

			foreach (var memberListEntry in memberList)
			{
				if (memberListEntry.CheckState != CrSelectorCheckState.UnChecked)
				{
					UpdateComponentListForMember(memberListEntry);
				}
			}

			if (IsHierarchyAssigned() && !UseOnlySearchResultsForSelection)
			{
				foreach (var ancestorList in AncestorPathNodesForComponentList)
				{
					// Each path is walked from the root (last entry) down to the member (first
					// entry). The first unchecked node stops the walk.
					for (int i = ancestorList.Count - 1; i > -1; i--)
					{
						var member = ancestorList[i] as ICharacteristicMember;
						if (member != null)
						{
							var selMember = GetCachedMember(member);
							if (selMember != null)
							{
								if (selMember.CheckState == CrSelectorCheckState.UnChecked)
								{
									break;
								}
								// A checked ancestor that is not yet in the list, and has no
								// parent in the list, is added once. Its subtree is covered by it.
								if (selMember.CheckState == CrSelectorCheckState.Checked && IndexOfComponentList(member) == -1 && !AreParentsOfMemberIncludedInComponentList(member))
								{
									Check(selMember);
									break;
								}
							}
						}
					}
				}
			}

			if (MemberDisplayMode == CrSelectorMemberDisplayMode.Search && !SingleValueSelection && !UseOnlySearchResultsForSelection)
			{
				// If every listed member is selected, the list is emptied. An empty list stands
				// for "all members".
				if ((mComponentList.size() == memberList.Count) && AreAllNodesSelected())
				{
					mComponentList.getComponents().clear();
				}
			}

			if (MemberDisplayMode != CrSelectorMemberDisplayMode.SingleLevel &&
				MemberDisplayMode != CrSelectorMemberDisplayMode.Search &&
				mSelectAllNodeState == CrSelectorCheckState.Checked &&
				!ExplicitSelection)
			{
				// "Select all" empties the list, unless single-value selection has exactly one
				// member, which must stay explicit.
				if (!SingleValueSelection || memberList.Count != 1)
				{
					mComponentList.getComponents().clear();
				}
			}
		}

		public override int IndexOfComponentList(IInfoObjectMember infoObjectMember)
		{
			if (mComponentList.isEmpty() || infoObjectMember == null)
			{
				return -1;
			}

			// The index counts every entry, including ones that are not single members, so it
			// matches positions in the component list.
			var iterator = mComponentList.iterator();
			int i = 0;
			while (iterator.hasNext())
			{
				if (AreMembersEqual(infoObjectMember, (iterator.next() as ISingleMember)?.get()))
				{
					return i;
				}
				i++;
			}

			return -1;
		}

		private List<List<object>> PrecacheAncestorsPathNodesForComponentList()
		{
			if (!IsHierarchyAssigned())
			{
				return new List<List<object>>();
			}
			// Ancestor paths are built only for a list made up entirely of single members.
			if (mComponentList == null || mComponentList.size() == 0 || !mComponentList.isOnlySingleMembersSelection(true))
			{
				return new List<List<object>>();
			}
			var singleMembers = mComponentList.getSingleMembers();
			return GetAncestorPathNodesAndAddToCache(singleMembers);
		}

		/// <summary>
		///     Determines if a member is part of at least one nodes list.
		/// </summary>
		/// <param name="characteristicMember">The characteristic member.</param>
		/// <returns>
		///     The boolean value.
		/// </returns>
		public override bool IsMemberIncludedInAnyAncestorPathNodesList(ICharacteristicMember characteristicMember)
		{
			foreach (var ancestorsList in AncestorPathNodesForComponentList)
			{
				if (IsMemberIncludedInAncestorPathNodesList(ancestorsList, characteristicMember))
				{
					return true;
				}
			}
			return false;
		}

		public bool IsMemberIncludedInComponentList(ICharacteristicMember member)
		{
			if (AncestorPathNodesForComponentList == null || AncestorPathNodesForComponentList.Count == 0)
			{
				return false;
			}
			if (AncestorPathNodesForComponentList[0] == null || AncestorPathNodesForComponentList[0].Count == 0)
			{
				return false;
			}
			// Only the first entry of the first path is compared. That entry is the selected
			// member itself.
			var singleMember = AncestorPathNodesForComponentList[0][0] as ICharacteristicMember;
			if (singleMember != null)
			{
				var singleMemberId = singleMember.getGlobalMemberIdentifier();
				var singleMemberInternalId = singleMember.getInternalId();
				var memberId = member.getGlobalMemberIdentifier();
				var memberInternalId = member.getInternalId();
				if (string.Equals(singleMemberId, memberId) && singleMemberInternalId.Equals(memberInternalId))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		///     Determines if member is included in the ancestorPathNodesList
		/// </summary>
		/// <param name="ancestorPathNodesList">
		///     The ancestor path nodes list.
		/// </param>
		/// <param name="member">
		///     The member.
		/// </param>
		/// <returns>
		///     The boolean value.
		/// </returns>
		public override bool IsMemberIncludedInAncestorPathNodesList(List<object> ancestorPathNodesList,
			ICharacteristicMember member)
		{
			return ancestorPathNodesList.FirstOrDefault(memberFromList => AreMembersEqual(memberFromList as IInfoObjectMember, member)) != null;
		}

		private List<ICrSelectorMember> GetMemberListForUpdateComponentList()
		{
			List<ICrSelectorMember> memberList = new List<ICrSelectorMember>();

			if (SingleValueSelection)
			{
				java.util.List compList = mComponentList;
				bool lGetAllMembers = true;
				if (compList != null && compList.size() > 0)
				{
					// In single-value mode only the first selected member is kept, and only if it
					// is among the loaded members.
					var member = compList?.get(0) as ISingleMember;
					if (member != null)
					{
						var infoObjectMember = member.get();
						var selectorMember = CreateSelectorMember(infoObjectMember as ICharacteristicMember);
						selectorMember.CheckState = CrSelectorCheckState.Checked;
						if (Members.ContainsValue(selectorMember))
						{
							memberList.Add(selectorMember);
							ClearSelection();
							lGetAllMembers = false;
						}
					}
				}
				// If nothing usable was selected, all loaded members are taken and the selection
				// is cleared.
				if (lGetAllMembers)
				{
					ClearSelection();
					memberList.AddRange(Members.Values);
				}
			}
			else if (IsHierarchyAssigned())
			{
				memberList = GetMemberListHier();
			}
			else
			{
				memberList = GetMemberListFlat();
			}

			return memberList;
		}

		/// <summary>
		/// Checks whether any parent of the provided member is already included in the current
		/// <see cref="IComponentList"/> for the given <see cref="ICrSelectorCharacteristic"/>.
		/// </summary>
		public bool AreParentsOfMemberIncludedInComponentList(ICharacteristicMember member)
		{
			List<object> ancestors = GetAncestorPathNodesAndAddToCache(member);

			// An empty path means the member has no ancestors in the list.
			if (ancestors == null || ancestors.Count < 1)
			{
				return false;
			}

			// The first entry in the list is the member itself, therefore skipping inspection of the first entry
			for (int i = 1; i < ancestors.Count; i++)
			{
				ICharacteristicMember parentMember = ancestors[i] as ICharacteristicMember;
				if (IndexOfComponentList(parentMember) > -1)
				{
					return true;
				}
			}

			return false;
		}

		public override void UpdateAncestorsPathNodesForComponentList()
		{
			AncestorPathNodesForComponentList = PrecacheAncestorsPathNodesForComponentList();
		}

		/// <summary>
		/// Gets the ancestor path nodes of the provided member and adds them to the cache.
		/// </summary>
		public List<object> GetAncestorPathNodesAndAddToCache(ICharacteristicMember member)
		{
			List<object> pathNodeList = new List<object>();
			var membersList = new ArrayList(1);
			membersList.add(member);
			var ancestorPathNodesLists = GetAncestorPathNodesAndAddToCache(membersList);
			if (ancestorPathNodesLists.Count > 0)
			{
				pathNodeList = ancestorPathNodesLists[0];
			}

			return pathNodeList;
		}

		/// <summary>
		/// Gets the ancestor path nodes of the provided selector members and adds them to the cache.
		/// </summary>
		public List<List<object>> GetAncestorPathNodesAndAddToCache(List<ICrSelectorMember> selectorMembersList)
		{
			var membersList = new ArrayList(selectorMembersList.Count);
			foreach (var selectorMember in selectorMembersList)
			{
				membersList.add(selectorMember.Member.CharacteristicMember);
			}
			return GetAncestorPathNodesAndAddToCache(membersList);
		}

		/// <summary>
		/// Gets the ancestor path nodes of the provided members and adds them to the cache.
		/// </summary>
		public List<List<object>> GetAncestorPathNodesAndAddToCache(java.util.List members)
		{
			List<List<object>> allAncestorPathNodesLists = new List<List<object>>();

			if (members == null || members.isEmpty())
			{
				return allAncestorPathNodesLists;
			}

			if (!IsHierarchyAssigned())
			{
				return allAncestorPathNodesLists;
			}

			var hierarchy = mCharacteristic.Characteristic.getHierarchy();
			var rootNodes = GetHierarchyRootNodes(hierarchy);
			Map ancestorsPathNodesLists = null;
			// When the hierarchy can do so, the paths of all members are fetched in one batch.
			// This is skipped if the cache already holds every member.
			if (hierarchy.supportsNativeAncestorPathNodesListMode())
			{
				IEnumerable<ICharacteristicMember> membersCollection = members.OfType<ICharacteristicMember>();
				if (!AncestorPathNodesLists.ContainsKeys(membersCollection))
				{
					ancestorsPathNodesLists = hierarchy.getAncestorsPathNodes(members);
				}
			}

			foreach (var characteristicMember in members.OfType<ICharacteristicMember>())
			{
				List<object> ancestorsPathNodes;
				// Cached paths are reused, so each member is resolved at most once per instance.
				if (!AncestorPathNodesLists.TryGetValue(characteristicMember, out ancestorsPathNodes))
				{
					ancestorsPathNodes = new List<object>();
					// Index 0 always holds the member itself, followed by its ancestors. Root
					// nodes get a path of length one.
					ancestorsPathNodes.Insert(0, characteristicMember);
					if (!rootNodes.contains(characteristicMember))
					{
						IUnmodifiableList ancestorPathNodesList;
						if (ancestorsPathNodesLists == null)
						{
							// Without a batch result, each member is fetched on its own.
							ancestorPathNodesList = hierarchy.getAncestorsPathNodes(characteristicMember);
						}
						else
						{
							// The batch result is keyed by the global member identifier, not by
							// the member object.
							ancestorPathNodesList = (IUnmodifiableList)ancestorsPathNodesLists.get(characteristicMember.getGlobalMemberIdentifier());
						}

						if (ancestorPathNodesList != null && !ancestorPathNodesList.isEmpty())
						{
							foreach (var ancestorPathNode in ancestorPathNodesList.OfType<object>())
							{
								ancestorsPathNodes.Add(ancestorPathNode);
							}
						}
					}
					AncestorPathNodesLists[characteristicMember] = ancestorsPathNodes;
				}
				allAncestorPathNodesLists.Add(ancestorsPathNodes);
			}

			return allAncestorPathNodesLists;
		}

		/// <summary>
		/// Applies/Removes the check state of this member to/from its ancestors
		/// </summary>
		/// <remarks>
		/// It is used to update the check state of the ancestors when a member is checked/unchecked
		/// </remarks>
		public override void UpdateCheckStatesOfAncestorNodes(ICrSelectorMember selectorMember)
		{
			if (selectorMember == null)
			{
				return;
			}
			UpdateCheckStatesOfAncestorNodes(new List<ICrSelectorMember> { selectorMember });
		}

		/// <summary>
		/// Sorts the paths by length and removes every path which contains all nodes of another path,
		/// so that only the shortest of such overlapping paths remain.
		/// </summary>
		private List<List<object>> RemoveRedundantAncestorNodePaths(List<List<object>> ancestorPathNodeLists)
		{
			// Paths are sorted shortest first. A longer path holding every node of a shorter one
			// is dropped and the scan restarts. For example, with [A,B] and [A,B,C], only [A,B]
			// remains.
			ancestorPathNodeLists = ancestorPathNodeLists.OrderBy(x => x.Count).ToList();
			var deletedElements = 0;
			do
			{
				var deletedElement = false;
				deletedElements = 0;
				for (var i = 0; i < ancestorPathNodeLists.Count; i++)
				{
					if (deletedElement) break;
					var pathNodesLists = ancestorPathNodeLists[i];
					for (var u = ancestorPathNodeLists.Count - 1; u >= 0; u--)
					{
						if (u == i) continue;
						var pathNodes = ancestorPathNodeLists[u];
						if (!pathNodesLists.Except(pathNodes).Any())
						{
							ancestorPathNodeLists.RemoveAt(u);
							deletedElement = true;
							deletedElements++;
							break;
						}
					}
				}
			} while (deletedElements > 0);
			return ancestorPathNodeLists;
		}

		/// <summary>
		/// Applies/Removes the check state of this member to/from its ancestors
		/// </summary>
		/// <remarks>
		/// It is used to update the check state of the ancestors when a member is checked/unchecked
		/// </remarks>
		private void UpdateCheckStatesOfAncestorNodesInner(List<ICrSelectorMember> selectorMembersList)
		{
			if (!IsHierarchyAssigned() || selectorMembersList == null || selectorMembersList.Count == 0)
			{
				return;
			}

			// Ancestor states are updated here only when the hierarchy is loaded partially.
			if (!IsPartiallyLoadingOfHierarchyRequired())
			{
				return;
			}

			List<List<object>> allPathNodesLists = GetAncestorPathNodesAndAddToCache(selectorMembersList);

			allPathNodesLists = RemoveRedundantAncestorNodePaths(allPathNodesLists);

			//in this loop we iterate over all the pathNodesLists, for every loop item we take the actual member (ancestor[0])
			//and iterate over its parent/ancestor-members.
			foreach (var pathNodesList in allPathNodesLists)
			{
				if (pathNodesList == null || pathNodesList.Count == 0)
				{
					// This return stops processing of all remaining paths, not just this one.
					return;
				}
				var actualAncestor = GetOrCreateCachedMember(pathNodesList[0] as ICharacteristicMember, false);
				for (int i = 1; i < pathNodesList.Count(); i++)
				{
					var parentNode = pathNodesList[i] as INode;
					if (parentNode != null)
					{
						ICrSelectorMember parentAncestorMember = GetOrCreateCachedMember(parentNode, false);
						// Only ancestors whose children are not yet loaded are updated here.
						// Loaded nodes get their state from their children.
						if (!parentAncestorMember.ChildrenCached)
						{
							//We try to avoid unnecessary calls to the server to display the priority
							//over unchecked nodes and right-click->uncheck over right-click->check mode.
							if (actualAncestor.CheckState == CrSelectorCheckState.UnChecked)
							{
								// A partly checked parent that appears in no selected ancestor
								// path takes on the unchecked state.
								if (parentAncestorMember.CheckState == CrSelectorCheckState.SomeSubNodesChecked && GetAncestorPathsWhichIncludeMember(parentNode).Count == 0)
								{
									parentAncestorMember.CheckState = actualAncestor.CheckState;
								}
								//We load every node parent of an unchecked member until the top.
								if (parentAncestorMember.CheckState != CrSelectorCheckState.SomeSubNodesChecked)
								{
									parentAncestorMember.GetMemberList();
								}
							}

							if (actualAncestor.CheckState == CrSelectorCheckState.Checked)
							{
								parentAncestorMember.GetMemberList();
							}

							//When a node is loaded we update its check state to "SomeSubNodesChecked" unless it is already checked
							//or unchecked. This way the priority is given to unchecked nodes over someSubNodesChecked.
							if (parentAncestorMember.CheckState != actualAncestor.CheckState)
							{
								parentAncestorMember.CheckState = CrSelectorCheckState.SomeSubNodesChecked;
							}

						}
					}
				}
			}
		}

		/// <summary>
		/// Applies/Removes the check state of this member to/from its ancestors
		/// </summary>
		/// <remarks>
		/// It is used to update the check state of the ancestors when a member is checked/unchecked
		/// </remarks>
		public override void UpdateCheckStatesOfAncestorNodes(List<ICrSelectorMember> selectorMembersList)
		{
			try
			{
				// The wait cursor covers possible server round trips and is always reset in
				// finally. Errors are logged and then rethrown.
				Cursor.Current = Cursors.WaitCursor;
				UpdateCheckStatesOfAncestorNodesInner(selectorMembersList);
			}
			catch (Exception exception)
			{
				CoLogger.Write("An error occurred while determining the Ancestor Path Nodes: " + exception.Message, CoLogger.Severity.Error);
				throw;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Gets all the ancestor paths of the chosen member which are included in the AncestorPathNodesForComponentList dictionary.
		/// This allow us to know how many times a member with "someChildrenSelected" is included in the hierarchy.
		/// </summary>
		/// <param name="member">The member for which we are going to determine the number of times it is included.</param>
		/// <returns>The list of ancestor paths which include the given member.</returns>
		private List<List<object>> GetAncestorPathsWhichIncludeMember(ICharacteristicMember member)
		{
			List<List<object>> ancestorPathsWhichIncludeMember = new List<List<object>>();
			string memberIdentifier = member.getGlobalMemberIdentifier();
			foreach (var parentList in this.AncestorPathNodesForComponentList)
			{
				foreach (var listMember in parentList)
				{
					var characteristicMember = listMember as ICharacteristicMember;
					// The comparison is by ordinal global identifier, so the same node is matched
					// across different object instances.
					if (characteristicMember != null && string.Equals(characteristicMember.getGlobalMemberIdentifier(), memberIdentifier, StringComparison.Ordinal))
					{
						ancestorPathsWhichIncludeMember.Add(parentList);
						// Each path is counted at most once, even if the member appears in it more
						// than once.
						break;
					}
				}
			}

			return ancestorPathsWhichIncludeMember;
		}

	}
}

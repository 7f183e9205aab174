/*
 * Adapts one relational hierarchy node type so it can act as an attribute container for the query
 * view. It resolves member names through the node type's own member access support, when the node
 * type offers it. getMember asks that support for a member, keeps it only if its type is a node,
 * and hands it to the owning hierarchy to build the member object. createMember caches RelNode
 * objects per relational node, so the same node always yields the same instance. searchMembers
 * walks a selection tree: it collects members for display-key literal single members, recurses
 * into characteristic selections, and caps the result at maxMembers when that is positive.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy
{
	using MemberType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType;
	using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;
	using ComponentType = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType;
	using IProviderHierarchy = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderHierarchy;
	using IProviderNodeType = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType;
	using IProviderLiteralMember = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember;
	using IProviderMemberAccessSupport = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport;
	using IProviderInfoObjectMember = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;
	using IProviderSelection = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection;
	using IProviderComponent = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent;
	using IProviderComponentList = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponentList;
	using IProviderSingleMember = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSingleMember;
	using IRelationalMemberAccessSupport = dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMemberAccessSupport;
	using IRelationalNodeType = dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy.IRelationalNodeType;
	using IRelationalMember = dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember;
	using IRelationalNode = dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy.IRelationalNode;
	using RelAttributeContainer = dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.RelAttributeContainer;
	using RelSelectionComponent = dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.selection.RelSelectionComponent;
	using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;
	using Map = java.util.Map;
	using ArrayList = java.util.ArrayList;
	using HashMap = java.util.HashMap;
	using List = java.util.List;
	using Iterator = java.util.Iterator;

	public class RelNodeType : RelAttributeContainer, IProviderNodeType, IProviderMemberAccessSupport
	{

		/// <summary>
		/// Maps each IRelationalNode to the RelNode created for it; nothing here ever removes
		/// entries, so they live as long as this node type.
		/// </summary>
		private Map memberCache;

		/// <summary>
		/// Stays null when the provider node type does not implement
		/// IRelationalMemberAccessSupport, and getMember then throws.
		/// </summary>
		private IRelationalMemberAccessSupport memberAccessSupport;

		private RelHierarchy hierarchy;

		private IRelationalNodeType providerNodeType;

		public virtual bool isTechnicalNodeType()
		{
			// True only when the provider node type's name equals the fixed name "1HIER_REST"; the
			// string comparison is case-sensitive.
			return "1HIER_REST".Equals(providerNodeType.getName());
		}

		/// <summary>
		/// The base container is bound to the query view of the hierarchy's characteristic and to
		/// the provider node type, with 0 as its third argument.
		/// </summary>
		internal RelNodeType(RelHierarchy hierarchy, IRelationalNodeType providerNodeType) : base(hierarchy.getCharacteristic().getQueryView(), providerNodeType, 0)
		{
			this.memberCache = new HashMap();
			// Member access support is optional on the provider side, so it is detected by a type
			// test rather than required.
			if (providerNodeType is IRelationalMemberAccessSupport)
			{
				memberAccessSupport = (IRelationalMemberAccessSupport) providerNodeType;
			}
			else
			{
				memberAccessSupport = null;
			}
			this.hierarchy = hierarchy;
			this.providerNodeType = providerNodeType;
		}

		internal virtual RelInfoObjectMember createMember(IRelationalNode nextNode)
		{
			// Creates or reuses a member that has no parent member.
			return createMember(nextNode, null);
		}

		public override string getName()
		{
			return this.providerNodeType.getName();
		}

		internal virtual RelNode createMember(IRelationalNode node, RelNode parentMember)
		{
			// member objects are cached to be able to use java (object) identity
			// on them e.g. to avoid unnecessary position changes in the members
			// backbone hierarchy of the RelHierarchy object
			if (memberCache.containsKey(node))
			{
				return (RelNode) memberCache.get(node);
			}
			// parentMember is used only when a node is first seen; a later call for the same node
			// with a different parent returns the cached instance unchanged.
			RelNode nodeMember = new RelNode(this, node, parentMember);
			memberCache.put(node, nodeMember);

			return nodeMember;
		}

		/// <summary>
		/// Searches the hierarchy nodes with a member index from a selection. </summary>
		/// <returns> a list with members </returns>
		private List searchMembers(IProviderComponent searchSelection, int maxMembers)
		{

			// With no limit (zero or negative maxMembers), the list starts with a capacity of 100;
			// otherwise its capacity is the limit.
			List result = new ArrayList(maxMembers <= 0 ? 100 : maxMembers);
			if (searchSelection.getType() == ComponentType.CHARACTERISTIC_SELECTION)
			{
				IProviderComponentList searchCharacteristicComponentList = (IProviderComponentList) searchSelection;

				Iterator listIter = searchCharacteristicComponentList.getComponents().iterator();
				while (listIter.hasNext())
				{
					IProviderComponent tmpSelection = (IProviderComponent) listIter.next();
					// Each child search gets the full limit, so the combined list can overshoot
					// it. For example, with maxMembers 3, children returning 2 and then 2 members
					// give 4 entries; the loop breaks and the final trim cuts the list to 3.
					result.addAll(searchMembers(tmpSelection, maxMembers));
					if (maxMembers > 0 && maxMembers <= result.size())
					{
						break;
					}
				}

			}
			else if (searchSelection.getType() == ComponentType.SINGLE_MEMBER)
			{
				IProviderSingleMember singleMemberComponent = (IProviderSingleMember) searchSelection;
				IProviderInfoObjectMember member = (IProviderInfoObjectMember) singleMemberComponent.get();
				// Only literal members presented as display key are looked up by name; a null from
				// getMember (unknown name or non-node member) is simply skipped.
				if (member.getType() == MemberType.LITERAL_MEMBER)
				{
					IProviderLiteralMember singleLiteral = (IProviderLiteralMember) member;
					if (singleLiteral.getPresentation() == Presentation.DISPLAY_KEY)
					{
						member = getMember(singleLiteral.getName());
						if (member != null)
						{
							result.add(member);
						}
					}
				}
				// everything else is not allowed => the result is filled with no member
				// -> this is no problem because the behaviour for the filter is "and"
				// and no member in selection => no member in result list
			}
			else
			{
				// Component types other than characteristic selections and single members are not
				// supported.
				throw new java.lang.UnsupportedOperationException();
			}
			if (maxMembers > 0 && maxMembers < result.size())
			{
				// Keeps only the first maxMembers entries.
				result = result.subList(0, maxMembers);
			}
			return result;
		}

		protected internal override List searchMembers(IProviderSelection spaceRestriction, RelSelectionComponent searchSelection, int maxMembers)
		{
			// Only a missing space restriction, or one covering everything, is accepted.
			if (spaceRestriction != null && !spaceRestriction.isAll())
			{
				throw new java.lang.UnsupportedOperationException();
			}
			// Relies on the given RelSelectionComponent also being an IProviderComponent;
			// otherwise the cast fails.
			return searchMembers((IProviderComponent) searchSelection, maxMembers);
		}

		public override IProviderInfoObjectMember getMember(string name)
		{

			if (this.memberAccessSupport == null)
			{
				throw new java.lang.UnsupportedOperationException("No member access support!");
			}
			IRelationalMember member = this.memberAccessSupport.getMember(name);
			// Members that exist but are not nodes give null, the same result as an unknown name.
			if (member != null && member.getType().isNode())
			{
				return hierarchy.createMember(member);
			}
			return null;
		}

		public virtual RelHierarchy getHierarchy()
		{
			return this.hierarchy;
		}

		IProviderHierarchy IProviderNodeType.getHierarchy()
		{
			return getHierarchy();
		}

		IProviderComponent IProviderMemberAccessSupport.createSelectionComponent(ComponentType type)
		{
			return createSelectionComponent(type);
		}

		IProviderComponentList IProviderMemberAccessSupport.createSelectionComponentList()
		{
			return createSelectionComponentList();
		}

		IProviderLiteralMember IProviderMemberAccessSupport.createPresentationLiteralMember()
		{
			return createPresentationLiteralMember();
		}

		public override ValueType getMemberValueType()
		{
			return this.providerNodeType.getValueType();
		}

		// PRP Functions /////////////////////////////////////////////////////////

		public override bool haveMembersText()
		{
			// Node members of this type never report member texts.
			return false;
		}

		public override string getBaseInfoObjectName()
		{
			return this.getName();
		}

		public override bool hasAlternativeName()
		{
			return this.providerNodeType.hasAlternativeName();
		}

		public override string getAlternativeName()
		{
			return this.providerNodeType.getAlternativeName();
		}

		public override string getText()
		{
			return this.providerNodeType.getText();
		}
	}
}

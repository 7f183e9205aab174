/*
 * Presents a provider-side hierarchy node as a consumer hierarchy node. Structural questions
 * (leaf, parent existence, children, counts, level) go to the wrapped provider node, and the
 * owning hierarchy turns the provider results back into consumer nodes, levels and node types.
 * Parent, node type, node name and global identifier are resolved on first use and then kept in
 * fields, so later calls reuse them. Selection checks first ask whether the node itself is
 * contained, and only look at the children when that answer is partial.
 */
using System;
using System.Runtime.CompilerServices;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.hierarchy
{
	[global::IKVM.Attributes.Implements(new String[] {"dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode"})]
	public class Node : CharacteristicMember, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode
		, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember
		, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember, global::dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled
		, global::dramevel.ip.bi.@base.application.rri.ISender, global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext
	{
		// Maps the provider node's level number onto the consumer hierarchy's level of the same
		// number, and returns null when the provider node has no level.
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.ILevel getLevel(
			)
		{
			if (this.providerNode.getLevel() == null)
			{
				return null;
			}
			return this.hierarchy.getLevel(this.providerNode.getLevel().getLevelNumber());
		}

		// Fetches provider children at the given drill level and converts them through the
		// hierarchy. A null or empty provider result becomes a new empty list bound to this node's
		// session anchor, so callers never receive null.
		public virtual global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getChildren(
			int drillLevel)
		{
			global::java.util.List children = this.providerNode.getChildren(drillLevel);
			// Both null and size zero count as "no children" here.
			if (children == null || children.size() == 0)
			{
				return global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList.createModifiableList(this.getSessionAnchor
					(), 0);
			}
			return this.hierarchy.getNodesFromProviderNodes(children);
		}

		public virtual bool hasParent()
		{
			return this.providerNode.hasParent();
		}

		// Resolved once by matching the provider node type's name in the hierarchy, then cached in
		// nodeType with no later refresh.
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INodeType getNodeType(
			)
		{
			if (this.nodeType == null)
			{
				nodeType = this.hierarchy.getNodeType(this.providerNode.getNodeType().getName(
					));
			}
			return nodeType;
		}

		// A drill level of 1 yields the direct children only.
		public virtual global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getChildren(
			)
		{
			return this.getChildren(1);
		}

		// The hierarchy is dereferenced before the body runs, so it must not be null. The fields
		// are assigned after the base constructor finishes, so anything the base constructor calls
		// cannot rely on them yet.
		public Node(IHierarchyBase hierarchy, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode providerNode)
			 : base(hierarchy.getCharacteristicBase(), providerNode)
		{
			this.providerNode = providerNode;
			this.hierarchy = hierarchy;
		}

		public virtual bool isLeaf()
		{
			return this.providerNode.isLeaf();
		}

		// The resolved parent is cached only when one is found. When hasParent() is false the
		// cached value stays null. When the provider reports a parent but returns none, null is
		// returned without caching, so the next call asks the provider again.
		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode getParent(
			)
		{
			if (this.parent == null && this.hasParent())
			{
				global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode
					 parentProviderNode = this.providerNode.getParent();
				if (parentProviderNode == null)
				{
					return null;
				}
				// The parent is resolved through the node type base that matches the parent's own
				// node type name, which can differ from this node's type. The member found there
				// is then turned into its node view.
				INodeTypeBase nodeTypeBase
					 = this.hierarchy.getNodeTypeBase(parentProviderNode.getNodeType().getName());
				parent = nodeTypeBase.getMember(parentProviderNode).getNode();
			}
			return parent;
		}

		// The path is computed entirely by the owning hierarchy; this method only passes itself
		// in.
		public virtual global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList getAncestorsPathNodes(
			)
		{
			global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList resultNodes = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy
				)this.hierarchy).getAncestorsPathNodes(this);
			return resultNodes;
		}

		// A serializer is obtained from the factory for this node's session anchor on every call,
		// and the whole write is handed to it along with the mode flags.
		public override void writeStateIntoDom(global::dramevel.ip.bi.@base.service.xml.IDomWriter domWriter
			, long mode)
		{
			global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer stateSerializer
				 = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer
				)global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomSerializer.FACTORY
				.instantiateObject(this.getSessionAnchor());
			stateSerializer.serializeNode(this, domWriter, mode);
		}

		public virtual global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.IHierarchy
			 getHierarchy()
		{
			return this.hierarchy;
		}

		// Built once from the node type name and the member name, then cached in nodeName.
		public virtual string getNodeName()
		{
			if (this.nodeName == null)
			{
				this.nodeName = global::dramevel.ip.bi.bics.dataaccess.@base.impl.ComponentSerializer
					.serialize(this.getNodeType().getName(), this.getName());
			}
			return this.nodeName;
		}

		// Built from three parts (member type, node type name, member name) and recomputed on
		// every call, unlike the global identifier.
		public override string getMemberIdentifier()
		{
			return global::dramevel.ip.bi.bics.dataaccess.@base.impl.ComponentSerializer.serialize
				(new String[] {global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.HIERARCHY_NODE
				.getName(), this.getNodeType().getName(), this.getName()});
		}

		// Same as the member identifier, plus the info object name as a second component, giving
		// four parts. It is cached in globalIdentifier after the first call.
		public override string getGlobalMemberIdentifier()
		{
			if (this.globalIdentifier == null)
			{
				this.globalIdentifier = global::dramevel.ip.bi.bics.dataaccess.@base.impl.ComponentSerializer
					.serialize(new String[] {global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.HIERARCHY_NODE
					.getName(), this.getInfoObject().getName(), this.getNodeType().getName(), this
					.getName()});
			}
			return this.globalIdentifier;
		}

		// Walks upward from the candidate through getParent() until it reaches this node by
		// reference (true) or runs out of parents (false). Because the walk starts at the
		// candidate's parent, a node is never its own descendant.
		public virtual bool isDescendantNode(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode
			 descendant)
		{
			if (descendant == null)
			{
				return false;
			}
			global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode nodeToTest = descendant;
			do
			{
				// At the root getParent() returns null; null never equals this, so the loop
				// condition ends the walk.
				nodeToTest = nodeToTest.getParent();
				if (object.ReferenceEquals(nodeToTest, this))
				{
					return true;
				}
			}
			while (nodeToTest != null);
			return false;
		}

		// Uses the provider's direct count when it offers sub-list access; otherwise it falls back
		// to the size of the provider's full child list.
		public virtual int countChildren()
		{
			if (this.providerNode is global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeSubListChildrenAccessSupport)
			{
				return ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeSubListChildrenAccessSupport
					)this.providerNode).countChildren();
			}
			return this.providerNode.getChildren().size();
		}

		// -1 means the provider cannot estimate; callers must not treat it as a count.
		public virtual int countChildrenEstimate()
		{
			if (this.providerNode is global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeChildrenCountEstimateSupport)
			{
				return ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeChildrenCountEstimateSupport
					)this.providerNode).countChildrenEstimate();
			}
			return -1;
		}

		// Returns the children in the index range, with java.util.List.subList bounds: fromIndex
		// inclusive, toIndex exclusive. For example, (2, 5) yields the third through fifth child.
		// Out-of-range indices in the fallback path make subList throw.
		public virtual global::java.util.List getChildren(int fromIndex, int
			 toIndex)
		{
			global::java.util.List children;
			if (this.providerNode is global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeSubListChildrenAccessSupport)
			{
				children = ((global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeSubListChildrenAccessSupport
					)this.providerNode).getChildren(fromIndex, toIndex);
			}
			else
			{
				// Without sub-list support, all direct children (drill level 1) are fetched and
				// then sliced.
				children = this.providerNode.getChildren(1);
				if (children != null)
				{
					children = children.subList(fromIndex, toIndex);
				}
			}
			if (children == null || children.size() == 0)
			{
				// The empty result here is a plain ArrayList, not the session-bound list returned
				// by getChildren(int).
				return new global::java.util.ArrayList(0);
			}
			return this.hierarchy.getNodesFromProviderNodes(children);
		}

		// Returns CONTAINED or NOT_CONTAINED when the node's own answer is final. On a partial
		// answer it combines the direct children's own containment, one level only, without
		// recursing.
		public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType
			 descendantsContainedInSelection(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent
			 component)
		{
			bics.dataaccess.@base.constants.Selection.IntersectionType result = this.containedInSelection
				(component);
			if (result == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType
				.CONTAINED)
			{
				return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType
					.CONTAINED;
			}
			if (result == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType
				.PARTIALLY_CONTAINED)
			{
				// null means no child has given an answer yet.
				result = null;
				global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList children = this.getChildren
					();
				global::java.util.Iterator iterator = children.iterator();
				while (iterator.hasNext())
				{
					global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember characteristicMember
						 = (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember
						)iterator.next();
					global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType val
						 = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)characteristicMember
						).containedInSelection(component);
					// Combining rule, for example: child A is CONTAINED, so result becomes
					// CONTAINED; child B is then NOT_CONTAINED, so PARTIALLY_CONTAINED is returned
					// at once. Any partially contained child also returns PARTIALLY_CONTAINED
					// immediately.
					if (val == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType
						.CONTAINED)
					{
						if (result == null)
						{
							result = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType
								.CONTAINED;
						}
						else if (result == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType
							.NOT_CONTAINED)
						{
							return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType
								.PARTIALLY_CONTAINED;
						}
					}
					else if (val == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType
						.NOT_CONTAINED)
					{
						if (result == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType
							.CONTAINED)
						{
							return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType
								.PARTIALLY_CONTAINED;
						}
						if (result == null)
						{
							result = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType
								.NOT_CONTAINED;
						}
					}
					else if (val == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType
						.PARTIALLY_CONTAINED)
					{
						return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType
							.PARTIALLY_CONTAINED;
					}
				}
				// No children, or none returning one of the three known values, counts as
				// NOT_CONTAINED.
				if (result == null)
				{
					return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType
						.NOT_CONTAINED;
				}
				return result;
			}
			// Reached when the node's own result is NOT_CONTAINED or any other value.
			return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType
				.NOT_CONTAINED;
		}

		// Same combining rule as descendantsContainedInSelection. The difference is that child
		// nodes are checked recursively through their own leavesContainedInSelection, so the
		// answer reflects the leaves of the whole subtree rather than the direct children only.
		public virtual global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType
			 leavesContainedInSelection(global::dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent
			 component)
		{
			bics.dataaccess.@base.constants.Selection.IntersectionType result = this.containedInSelection
				(component);
			if (result == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType
				.CONTAINED)
			{
				return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType
					.CONTAINED;
			}
			if (result == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType
				.PARTIALLY_CONTAINED)
			{
				result = null;
				global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList children = this.getChildren
					();
				global::java.util.Iterator iterator = children.iterator();
				while (iterator.hasNext())
				{
					global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember characteristicMember
						 = (global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristicMember
						)iterator.next();
					global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType val;
					// Node children recurse; any other child answers for itself with
					// containedInSelection.
					if (characteristicMember.getType().isNode())
					{
						val = characteristicMember.getNode().leavesContainedInSelection(component);
					}
					else
					{
						val = ((global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember
							)characteristicMember).containedInSelection(component);
					}
					if (val == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType
						.CONTAINED)
					{
						if (result == null)
						{
							result = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType
								.CONTAINED;
						}
						else if (result == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType
							.NOT_CONTAINED)
						{
							return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType
								.PARTIALLY_CONTAINED;
						}
					}
					else if (val == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType
						.NOT_CONTAINED)
					{
						if (result == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType
							.CONTAINED)
						{
							return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType
								.PARTIALLY_CONTAINED;
						}
						if (result == null)
						{
							result = global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType
								.NOT_CONTAINED;
						}
					}
					else if (val == global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType
						.PARTIALLY_CONTAINED)
					{
						return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType
							.PARTIALLY_CONTAINED;
					}
				}
				if (result == null)
				{
					return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType
						.NOT_CONTAINED;
				}
				return result;
			}
			return global::dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType
				.NOT_CONTAINED;
		}

		// A node is its own node view, which is what lets leavesContainedInSelection call
		// getNode() on a child and recurse into it.
		public override global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode
			 getNode()
		{
			return this;
		}

		#region Automatically generated delegates for interfaces

		// These explicit interface implementations forward to the class's own members of the same
		// name.
		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember.retrievePermaObject()
		{
			return retrievePermaObject();
		}

		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember.getPermaObject()
		{
			return getPermaObject();
		}

		[global::IKVM.Attributes.HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector global::dramevel.ip.bi.bics.dataaccess.consumer.selector.IContext.getSelector()
		{
			return getSelector();
		}

		#endregion

		// The wrapped provider node; most structural queries delegate to it.
		protected internal global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode
			 providerNode;
		// The owning hierarchy, used to turn provider nodes, levels and node types into consumer
		// objects.
		protected internal IHierarchyBase
			 hierarchy;
		// Cache for getParent().
		protected internal global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INode
			 parent;
		// Cache for getNodeType().
		protected internal global::dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy.INodeType
			 nodeType;
		// Cache for getNodeName().
		private string nodeName;
	}
}

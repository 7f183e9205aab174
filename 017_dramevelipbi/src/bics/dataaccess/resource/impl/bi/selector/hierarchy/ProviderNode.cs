/*
 * Represents one node of a characteristic hierarchy and lazily fetches its parent and children
 * from the owning ProviderHierarchy. Children are cached in a list that stays valid only while the
 * hierarchy's child-relation modification count matches the count recorded when the list was
 * stored. Each read path compares the two counts first and asks the hierarchy again when they
 * differ. A node whose id is non-negative is treated as a leaf and never asks for children. The
 * child count is kept separately, with -1 meaning unknown, so it can be answered without loading
 * the list.
 */
using System;
using System.Runtime.CompilerServices;
using global::dramevel.ip.bi.@base.application.@base;
using global::dramevel.ip.bi.bics.dataaccess.@base.constants;
using global::dramevel.ip.bi.bics.dataaccess.provider.selector;
using global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy;
using global::dramevel.ip.bi.bics.exceptions;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode", "dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeSubListChildrenAccessSupport" })]
	public class ProviderNode : global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderCharacteristicMember, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode, global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeSubListChildrenAccessSupport
	{
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType getNodeType()
		{
			return this.nodeType;
		}

		// Clearing the cached parent forces getParent to look the node up again under the new id.
		// An unchanged id keeps the cached object.
		public virtual void setParentId(int parentId)
		{
			if (this.parentId == parentId)
			{
				return;
			}
			this.parentId = parentId;
			this.parent = null;
		}

		protected internal bool detailsLoaded;

		// Reloads through the hierarchy when nothing is cached or the modification count has moved
		// on. The hierarchy is expected to store the result through setChildren, so the list is
		// read from the field again afterwards.
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			62, 108, 134, 127, 2, 142, 107, 198,
			108, 145
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.util.List getChildren(int drillLevel)
		{
			// Leaves (non-negative ids) short-circuit to the shared immutable empty list without
			// touching the hierarchy.
			if (this.getId() >= 0)
			{
				return global::java.util.Collections.EMPTY_LIST;
			}
			if (this.children == null || this.hierarchy.getChildRelationModCount() != this.childrenModCount)
			{
				this.hierarchy.getChildren(this, drillLevel);
			}
			// The hierarchy may leave the cache unset, for example when it found nothing, so
			// callers still get an empty list rather than null.
			if (this.children == null)
			{
				return global::java.util.Collections.EMPTY_LIST;
			}
			// Filling the count from the loaded list means a later countChildren call needs no
			// extra hierarchy request.
			if (this.numberOfChildren == -1)
			{
				this.numberOfChildren = this.children.size();
			}
			return this.children;
		}

		// True only when parentId is negative. getParent relies on this check before it resolves
		// anything.
		public virtual bool hasParent()
		{
			return this.parentId < 0;
		}

		// Resolves the hierarchy, node type and level once, so later calls only read fields. The
		// count starts as -1 (unknown), and a node type id the hierarchy does not recognise ends
		// construction with an exception.
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			8, 235, 41, 231, 70, 231, 82, 102,
			114, 101, 135, 120, 103, 115, 107, 159,
			7, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProviderNode(global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderHierarchy hierarchy, int sid, int parentId, int nodeTypeId, int level, global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderCharacteristic characteristic) : base(sid, characteristic)
		{
			
			this.detailsLoaded = false;
			this.level = null;
			// A null hierarchy falls back to the one held by the characteristic. The cast requires
			// that object to be a ProviderHierarchy.
			if (hierarchy == null)
			{
				this.hierarchy = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderHierarchy)characteristic.getHierarchy();
			}
			else
			{
				this.hierarchy = hierarchy;
			}
			// The node type has to be resolved before the null check below and before
			// getAttributeMember or simplifyPresentation can be used.
			this.nodeType = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderNodeType)this.hierarchy.getNodeType(nodeTypeId);
			this.parentId = parentId;
			this.level = this.hierarchy.getLevel(level);
			if (this.nodeType == null)
			{
				BicsProgrammErrorException.fly();
				throw new global::dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException(new global::java.lang.StringBuilder("Invalid node type id: ").append(nodeTypeId).ToString());
			}
			this.numberOfChildren = -1;
		}

		// Uses the same id rule as getChildren: any id of 0 or more is a leaf.
		[global::IKVM.Attributes.LineNumberTable(90)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isLeaf()
		{
			return this.getId() >= 0;
		}

		// Records the current modification count together with the list, so the list counts as
		// fresh until the hierarchy's child relations change. The count is reset to unknown and
		// recomputed from the new list on the next read.
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			44, 113, 103, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void setChildren(global::java.util.List children)
		{
			this.childrenModCount = this.hierarchy.getChildRelationModCount();
			this.children = children;
			this.numberOfChildren = -1;
		}

		// Uses a drill level of 1.
		[global::IKVM.Attributes.LineNumberTable(104)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.util.List getChildren()
		{
			return this.getChildren(1);
		}

		// Looks the parent up at most once per parentId and keeps the result until setParentId
		// changes the id. Without a parent it returns null.
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			92, 118, 151
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode getParent()
		{
			if (this.hasParent() && this.parent == null)
			{
				this.parent = (global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderNode)this.hierarchy.getNode(this.parentId);
			}
			return this.parent;
		}

		public virtual int getParentId()
		{
			return this.parentId;
		}

		public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel getLevel()
		{
			return this.level;
		}

		// Nodes whose type is 1HIER_REST (case-insensitive) never expose attribute members.
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 64, 154, 162, 223, 12, 123, 162
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeMember getAttributeMember(global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute attribute)
		{
			if (global::java.lang.String.instancehelper_equalsIgnoreCase("1HIER_REST", this.nodeType.getName()))
			{
				return null;
			}
			// Otherwise it returns null unless the node type declares an attribute with this name,
			// the attribute is 0TCTVINTV, or the node type is a text node type and the inherited
			// attributeMembers is set. Only then does the base lookup run.
			if (this.nodeType.getAttribute(attribute.getName()) == null && !global::java.lang.String.instancehelper_equalsIgnoreCase(attribute.getName(), "0TCTVINTV") && (!this.nodeType.isTextNodeType() || this.attributeMembers == null))
			{
				return null;
			}
			return base.getAttributeMember(attribute);
		}

		// Lets the node type decide how a presentation is reduced. The base rule is used only if
		// the field holds a different IProviderNodeType implementation.
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 85, 112, 143
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation simplifyPresentation(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType providerNodeType = this.nodeType;
			if (providerNodeType is global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderNodeType)
			{
				return ((global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderNodeType)providerNodeType).simplifyPresentation(presentation);
			}
			return base.simplifyPresentation(presentation);
		}

		// A valid cached list always wins and also refreshes the stored count. Otherwise a stored
		// count other than -1 is returned as is, and the hierarchy is asked only when none is
		// known.
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 96, 159, 2, 113, 103, 140, 178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int countChildren()
		{
			if (this.children != null && this.hierarchy.getChildRelationModCount() == this.childrenModCount)
			{
				this.numberOfChildren = this.children.size();
				return this.numberOfChildren;
			}
			if (this.numberOfChildren == -1)
			{
				this.numberOfChildren = this.hierarchy.countChildren(this);
			}
			return this.numberOfChildren;
		}

		// Gives a window of the children. It is served from the cache when that is valid and
		// otherwise requested from the hierarchy for just this range, which does not fill the list
		// cache.
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 114, 159, 2, 112, 135, 119, 135,
			144
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::java.util.List getChildren(int fromIndex, int toIndex)
		{
			if (this.children != null && this.hierarchy.getChildRelationModCount() == this.childrenModCount)
			{
				if (this.children.size() == 0)
				{
					return this.children;
				}
				// The whole cached list is returned without wrapping when the range covers it.
				// Other ranges use subList, with toIndex limited to the size.
				if (fromIndex == 0 && toIndex >= this.children.size())
				{
					return this.children;
				}
				// Example: 10 cached children, fromIndex 2 and toIndex 15 give subList(2, 10). The
				// returned view is backed by the cached list.
				return this.children.subList(fromIndex, global::System.Math.Min(toIndex, this.children.size()));
			}
			else
			{
				return this.hierarchy.getChildren(this, fromIndex, toIndex);
			}
		}

		// Id of the parent node. getParent resolves it through the hierarchy.
		private int parentId;

		// -1 means unknown. Otherwise it is the last count taken from the cache or from the
		// hierarchy.
		private int numberOfChildren;

		// Lazily resolved parent, cleared whenever parentId changes.
		private global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderNode parent;

		// Child-relation modification count of the hierarchy when children was stored, and the key
		// to whether the cache is fresh.
		private int childrenModCount;

		// Cached child list. It may be null and counts only while childrenModCount matches the
		// hierarchy.
		private global::java.util.List children;

		protected internal global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel level;

		protected internal global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderHierarchy hierarchy;

		protected internal global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderNodeType nodeType;
	}
}

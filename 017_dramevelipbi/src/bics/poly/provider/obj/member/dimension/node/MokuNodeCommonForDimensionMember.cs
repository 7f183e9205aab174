/*
 * Represents one dimension-member node in a hierarchy tree. It holds the node's level, display
 * level, and leaf flag, and it loads the node's children on demand. getChildren asks the hierarchy
 * for members down to a requested drill depth. It keeps only those whose parent's stored object
 * equals this node's internal id, and it caches that list per depth. getStoredObject returns that
 * same internal id, which is the key the filter compares parents against. getNodeType looks the
 * type up through a modelled hierarchy when there is one, and otherwise asks the node's level.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.member.dimension.node
{
	using IKVM.Attributes;
	using java;
	using java.lang;
	using java.util;
	using dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy;
	using dramevel.ip.bi.bics.dataaccess.provider.selector;
	using dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw;
	using System.Runtime.CompilerServices;

	[Signature("Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/node/AbstractMokuNodeCommon<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/node/IMokuDimensionMemberNode;>;")]
	public class MokuNodeCommonForDimensionMember : AbstractMokuNodeCommon
	{
		/// <summary>
		/// The drill depth the cached children list was built for; -1 means nothing has been loaded
		/// yet.
		/// </summary>
		private int drillLevel = -1;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool leaf;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IMokuLevel level;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private readonly int displayLevel;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private readonly IMokuHierarchy hierarchy;

		[LineNumberTable(new byte[]
		{
			159, 136, 99, 236, 61, 199, 102, 139, 103, 103,
			104, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MokuNodeCommonForDimensionMember(IMokuHierarchy hierarchy, bool isLeaf, IMokuLevel level, int displayLevel, IMokuDimensionMemberNode parent, string internalId)
			: base(parent, internalId)
		{
			drillLevel = -1;
			// A null level is rejected, because getNodeType and getLevelNumber dereference it. The
			// hierarchy argument is not checked.
			if (level == null)
			{
				throw new NullPointerException();
			}

			leaf = isLeaf;
			this.level = level;
			this.displayLevel = displayLevel;
			this.hierarchy = hierarchy;
		}

		public virtual object getStoredObject()
		{
			return this.internalId;
		}

		/// <summary>
		/// Results are cached per depth. A call with depth 2 loads children; a second call with 2
		/// returns the same list; a call with 3 clears it and reloads. Depths below 1 return an
		/// empty list and leave the cache untouched. The returned list is the cached instance
		/// itself, so a caller that changes it also changes what later calls see.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			21, 103, 136, 108, 167, 103, 107, 115, 120, 103,
			127, 7, 237, 61, 232, 70
		})]
		[Signature("(I)Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/obj/member/dimension/node/IMokuDimensionMemberNode;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override List getChildren(int drillLevel)
		{
			MokuNodeCommonForDimensionMember moku = this;
			if (drillLevel < 1)
			{
				return Collections.emptyList();
			}
			if (this.drillLevel == drillLevel)
			{
				return moku.children;
			}
			this.drillLevel = drillLevel;
			moku.children.clear();
			// The hierarchy can return members of any depth up to drillLevel. Each element must
			// implement IMokuDimensionMemberNode, or the cast below throws.
			List list = getHierarchy().getChildren(moku.internalId, drillLevel);
			Iterator iterator = list.iterator();
			while (iterator.hasNext())
			{
				IProviderInfoObjectMember next = (IProviderInfoObjectMember)iterator.next();
				IMokuDimensionMemberNode iMokuDimensionMemberNode = (IMokuDimensionMemberNode)next;
				// Keeps direct children only: members without a parent, or with a different parent
				// id, are dropped.
				if (iMokuDimensionMemberNode.getParent() != null && ((java.lang.Object)iMokuDimensionMemberNode.getParent().getStoredObject()).Equals((object)moku.internalId))
				{
					moku.children.add(iMokuDimensionMemberNode);
				}
			}
			return moku.children;
		}

		
		public override IMokuLevel getLevel()
		{
			return level;
		}

		public override int getDisplayLevel()
		{
			return displayLevel;
		}

		/// <summary>
		/// For a modelled hierarchy, the node type is derived from this node's internal id rather
		/// than from its level. The hierarchy must then be a MokuModelledHierarchy, or the cast
		/// fails.
		/// </summary>
		[LineNumberTable(new byte[] {159, 179, 112, 108, 149})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IMokuNodeType getNodeType()
		{
			MokuNodeCommonForDimensionMember moku = this;
			if (hierarchy.isModelled())
			{
				dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy mokuModelledHierarchy = (dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.bw.MokuModelledHierarchy)hierarchy;
				return (IMokuNodeType)mokuModelledHierarchy.getNodeType(mokuModelledHierarchy.newNodeTypeIdFrom(moku.internalId));
			}
			return (IMokuNodeType)getLevel().getNodeType();
		}

		public override bool isLeaf()
		{
			return leaf;
		}

		
		/// <summary>
		/// The level number comes from the level object, not from displayLevel.
		/// </summary>
		[LineNumberTable(62)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getLevelNumber()
		{
			return getLevel().getLevelNumber();
		}
	}
}

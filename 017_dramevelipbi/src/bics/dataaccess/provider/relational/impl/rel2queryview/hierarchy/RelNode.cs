/*
 * Wraps a relational hierarchy node as a provider hierarchy member, and resolves its level, parent
 * and children through the hierarchy of its node type. Children and the parent are wrapped on
 * demand. Node members are created by the node type matching their own node type, and other
 * members by the hierarchy's characteristic. The parent wrapper is cached in parentNode after the
 * first lookup. The explicit interface implementations at the end forward to the public typed
 * methods, so interface calls and direct calls share one code path.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy
{
	using IProviderInfoObject = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject;
	using IProviderInfoObjectMember = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;
	using IProviderInfoObjectMemberBase = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase;
	using IProviderLevel = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel;
	using IProviderNode = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNode;
	using IProviderNodeType = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderNodeType;
	using IRelationalLevel = dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy.IRelationalLevel;
	using IRelationalMember = dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember;
	using IRelationalNode = dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy.IRelationalNode;
	using IRelationalNodeType = dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy.IRelationalNodeType;
	using MemberType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType;
	using ArrayList = java.util.ArrayList;
  using Iterator = java.util.Iterator;
  using List = java.util.List;
  using HideFromJavaAttribute = IKVM.Attributes.HideFromJavaAttribute;
  using SignatureAttribute = IKVM.Attributes.SignatureAttribute;

	/// <summary>
	/// A node never reports itself as a leaf, and its children are read fresh from the wrapped
	/// provider node on each call.
	/// </summary>
	public class RelNode : RelCharacteristicMember, IProviderNode, IRelHierarchyMember, IRelCharacteristicMemberBase
	{
		/// <summary>
		/// Cached parent wrapper, which is either passed to the constructor or filled in lazily by
		/// getParent.
		/// </summary>
		private RelNode parentNode = null;

		private RelNodeType nodeType;

		private IRelationalNode providerNode;


		public virtual RelNodeType getNodeType()
		{
		  return this.nodeType;
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public virtual bool isParent(IProviderInfoObjectMember member)
		{
		  // Returns true when member is this node or when any ancestor of member is this node, so
		  // a node counts as its own parent. A member that is not an IRelHierarchyMember gives
		  // false.
		  if (member is IRelHierarchyMember)
		  {
			IRelHierarchyMember testParent = (IRelHierarchyMember) member;
			if ((object) testParent == this)
			{
			  return true;
			}
			// Climbs ancestors until one reports no parent. For a chain C to B to A, A.isParent(C)
			// tests C, then B, then A, and returns true.
			while (testParent.hasParent())
			{
			  testParent = testParent.getParent();
			  if ((object) testParent == this)
			  {
				return true;
			  }
			}
		  }
		  return false;
		}

		/// <summary>
		/// The base constructor receives the characteristic of the node type's hierarchy, together
		/// with the provider node.
		/// </summary>
		internal RelNode(RelNodeType nodeType, IRelationalNode providerNode, RelNode parentNode) : base(nodeType.getHierarchy().getCharacteristic(), providerNode)
		{
		  this.nodeType = nodeType;
		  this.providerNode = providerNode;
		  this.parentNode = parentNode;
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public override int getLevelNumber()
		{
		  return this.getLevel().getLevelNumber();
		}

		/// <summary>
		/// Member factory.
		/// </summary>
		/// <param name="rm">
		///            The member type. </param>
		/// <returns> An appropriate member. </returns>
		private IProviderInfoObjectMember createMember(IRelationalMember rm)
		{
		  // Hierarchy nodes are wrapped by their matching node type with this node as parent, and
		  // any other member type is created by the characteristic.
		  if (rm.getType() == MemberType.HIERARCHY_NODE)
		  {
			IRelationalNode rn = (IRelationalNode) rm;

			return this.nodeType.getHierarchy().getNodeType(rn.getNodeType()).createMember(rn, this);
		  }
		  else
		  {
			return this.nodeType.getHierarchy().getCharacteristic().createMember(rm);
		  }
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public virtual List getChildren()
		{
		  List childMembers = this.providerNode.getChildren();
		  // The list is presized to the provider's child count and keeps the provider's order. An
		  // empty provider list gives an empty result.
		  List res = new ArrayList(childMembers.size());

		  for (Iterator it = childMembers.iterator(); it.hasNext();)
		  {
			// create the member:
			IRelationalMember rm = (IRelationalMember) it.next();
			res.add(this.createMember(rm));
		  }
		  return res;
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public virtual bool hasParent()
		{
		  // The answer comes from the provider node, not from the cached parentNode.
		  if (this.providerNode.getParent() != null)
		  {
			return true;
		  }
		  else
		  {
			return false;
		  }
		}

		/// <seealso cref= IProviderNode#getLevel() </seealso>
		public virtual RelLevel getLevel()
		{
		  IRelationalLevel rl = this.providerNode.getLevel();
		  if (rl == null)
		  {
			return null;
		  }
		  // Maps the provider level to this hierarchy's level by level number. A node without a
		  // provider level gives null.
		  return this.nodeType.getHierarchy().getLevel(rl.getLevelNumber());
		}

		/// <seealso cref= dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy.IRelHierarchyMember#
		/// getInfoObject() </seealso>
		public override global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject getInfoObject()
		{
		  return this.nodeType.getHierarchy().getCharacteristic();
		}

		/// <seealso cref= IProviderNode#getParent() </seealso>
		public virtual RelNode getParent()
		{
		  // Builds the parent wrapper only once, and later calls return the cached object. The
		  // result stays null when the provider node has no parent.
		  if (this.parentNode == null && this.hasParent())
		  {
			IRelationalNode pn = this.providerNode.getParent();
			// Unlike createMember in this class, this uses the one-argument createMember, and the
			// cast expects the node type to return a RelNode.
			this.parentNode = (RelNode) this.nodeType.getHierarchy().getNodeType(pn.getNodeType()).createMember(pn);
		  }
		  return this.parentNode;
		}

		/// <summary>
		/// {@inheritDoc}
		/// </summary>
		public virtual bool isLeaf()
		{
		  return false;
		}

		/// <seealso cref= IProviderCharacteristicMemberx#getChildren(int) </seealso>
		public virtual List getChildren(int drillLevel)
		{
		  // drillLevel is ignored, so this always returns only the direct children.
		  return this.getChildren();
		}

		/// <seealso cref= IProviderInfoObjectMember#getType() </seealso>
		public override MemberType getType()
		{
		  return this.providerNode.getType();
		}

		public virtual int getIndexOnLevel()
		{
		  return this.providerNode.getIndex();
		}

    [HideFromJava] IProviderNode IProviderNode.getParent()
    {
      return this.getParent();
    }

    [HideFromJava] IProviderLevel IProviderNode.getLevel()
    {
      return this.getLevel();
    }


    [HideFromJava] IProviderNodeType IProviderNode.getNodeType()
    {
      return this.getNodeType();
    }


    [HideFromJava] IProviderInfoObject IProviderInfoObjectMemberBase.getInfoObject()
    {
      return this.getInfoObject();
    }

    [HideFromJava] IRelHierarchyMember IRelHierarchyMember.getParent()
    {
      return this.getParent();
    }

    /// <summary>
    /// Casts the characteristic returned by getInfoObject to RelCharacteristic to match this
    /// interface's return type.
    /// </summary>
    [HideFromJava] IRelCharacteristic IRelCharacteristicMemberBase.getInfoObject()
    {
      return (RelCharacteristic)this.getInfoObject();
    }
	}

}

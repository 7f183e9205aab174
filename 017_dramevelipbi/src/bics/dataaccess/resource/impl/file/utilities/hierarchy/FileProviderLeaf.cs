/*
 * Leaf member of a file provider hierarchy. It adds no state of its own to
 * FileProviderHierarchyMember, reports MemberType.MEMBER, and satisfies IRelationalLeaf by
 * returning the shared parent typed as IRelationalNode.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.@file.utilities.hierarchy 
{

	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy.IRelationalLeaf"
	})]
	[Modifiers(Modifiers.Super)]
	internal sealed class FileProviderLeaf : dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderHierarchyMember, global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy.IRelationalLeaf, global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember
	{
		// Passes every argument to the base constructor unchanged, so the name, index, node type
		// and KEY presentation are set up exactly as in FileProviderHierarchyMember.
		[LineNumberTable(new byte[] { 159, 151, 107 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal FileProviderLeaf(global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderNode parent, global::dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderNodeType nodeType, string name, int index) : base(parent, nodeType, name, index)
		{
		}

		// Returns MEMBER for every leaf, whatever its node type.
		[LineNumberTable(14)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getType()
		{
			return global::dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER;
		}

		// Implements IRelationalLeaf.getParent by calling the base getParent, which returns a
		// FileProviderNode, and casting the result to IRelationalNode. A leaf with no parent
		// yields null.
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy.IRelationalNode global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy.IRelationalLeaf.getParent()
		{
			return (global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy.IRelationalNode)((dramevel.ip.bi.bics.dataaccess.resource.impl.file.utilities.hierarchy.FileProviderHierarchyMember)this).getParent();
		}
	}

}

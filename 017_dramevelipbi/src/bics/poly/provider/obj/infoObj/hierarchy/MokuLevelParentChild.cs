/*
 * A hierarchy level for parent-child hierarchies. It narrows the stored hierarchy to
 * IMokuHierarchyParentChild and reads the node type from that hierarchy instead of keeping one of
 * its own.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy
{
	public class MokuLevelParentChild : global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.AbstractMokuLevel
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			148,
			105
		})]
		public MokuLevelParentChild(string id, string text, global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy hierarchy)
			: base(id, text, hierarchy)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(11)]
		public override global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy getHierarchy()
		{
			// The cast makes any other kind of hierarchy fail here with InvalidCastException, so
			// this level must be built with a parent-child hierarchy.
			return (global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchyParentChild)base.getHierarchy();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(16)]
		public override global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuNodeType getNodeType()
		{
			// The node type is read from the hierarchy on each call, so every such level of one
			// hierarchy reports that hierarchy's current node type.
			return ((IMokuHierarchyParentChild)this.getHierarchy()).getNodeType();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("getHierarchy", "()Ldramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public virtual global::dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy getHierarchyBridge()
		{
			// Delegates to the overriding getHierarchy, so it applies the same cast and fails the
			// same way.
			return this.getHierarchy();
		}
	}
}

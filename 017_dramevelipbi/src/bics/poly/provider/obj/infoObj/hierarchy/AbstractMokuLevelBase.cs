/*
 * Base for hierarchy levels that hold a reference to their hierarchy and take their level number
 * from their position in that hierarchy's level list. Subclasses supply the level text, id and
 * node type. This base reports no nodes.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuLevel"
	})]
	public abstract class AbstractMokuLevelBase : java.lang.Object, IMokuLevel, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel, dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchyLevel, dramevel.ip.bi.bics.poly.api.id.IPolyIdentifiable
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IMokuHierarchy hierarchy;

		[HideFromReflection]
		public abstract string getLevelText();

		[HideFromReflection]
		public abstract string getId();

		[HideFromReflection]
		public abstract IMokuNodeType getNodeType();

		[LineNumberTable(new byte[]
		{
			159,
			151,
			104,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractMokuLevelBase(IMokuHierarchy hierarchy)
		{
			this.hierarchy = hierarchy;
		}

		[LineNumberTable(16)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.List getNodes()
		{
			// Returns an empty list. Subclasses that have nodes must override this.
			return java.util.Collections.emptyList();
		}

		[LineNumberTable(21)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getLevelNumber()
		{
			// The number is the zero-based position in the hierarchy's level list, so the third
			// level gives 2. A level that is not in the list gives -1.
			return this.hierarchy.getLevels().indexOf(this);
		}

		public virtual IMokuHierarchy getHierarchy()
		{
			return this.hierarchy;
		}
	}
}

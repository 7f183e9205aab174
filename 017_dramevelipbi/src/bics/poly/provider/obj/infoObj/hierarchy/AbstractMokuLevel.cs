/*
 * Holds one level of a hierarchy as an id, a text and an owning hierarchy, all fixed in the
 * constructor and never changed. The level's number is not stored; it is looked up in the
 * hierarchy's level list on each call. Subclasses must supply the node type.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy {
	using System;
	using System.Runtime.CompilerServices;
	
	using IKVM.Attributes;
	
	using java;
	
	
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuLevel" })]
	public abstract class AbstractMokuLevel : java.lang.Object, dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuLevel, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy.IProviderLevel, dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy.IPolyHierarchyLevel, dramevel.ip.bi.bics.poly.api.id.IPolyIdentifiable {

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string id;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string text;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy hierarchy;

		[HideFromReflection]
		public abstract dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuNodeType getNodeType();

		[LineNumberTable(new byte[] { 159, 156, 104, 103, 103, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractMokuLevel(string id, string text, dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy hierarchy) {
			this.id = id;
			this.text = text;
			this.hierarchy = hierarchy;
		}

		[LineNumberTable(23)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.List getNodes() {
			// Returns the shared immutable empty list, so callers must not add to it.
			return java.util.Collections.emptyList();
		}

		public virtual string getId() {
			return id;
		}

		[LineNumberTable(33)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getLevelNumber() {
			// Searches the hierarchy's level list with equals on every call. For example, the
			// third level in the list gives 2, and a level missing from the list gives -1.
			return hierarchy.getLevels().indexOf(this);
		}

		public virtual string getLevelText() {
			return text;
		}

		public virtual dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.IMokuHierarchy getHierarchy() {
			return hierarchy;
		}
	}
}

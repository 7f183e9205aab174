/*
 * Represents a leaf of a relational hierarchy as a characteristic member, wrapping the provider
 * leaf it was built from. The parent is created on first request from the provider leaf's parent,
 * using the node type that the characteristic's hierarchy maps for it, and is then cached. Level
 * number and index on level are derived from the provider side. When record details are applied, a
 * missing text presentation is filled in from the provider leaf.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy
{
	using System.ComponentModel;
	using System.Runtime.CompilerServices;

	using IKVM.Attributes;

	using global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.hierarchy;
	using global::dramevel.ip.bi.bics.dataaccess.provider.selector;

	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy.IRelHierarchyMember" })]
	public class RelLeaf : RelCharacteristicMember, IRelHierarchyMember, IRelCharacteristicMemberBase, IRelInfoObjectMemberBase, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember, global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase
	{
		// Provider-side leaf. It is also passed to the base as the generic member, and is read
		// again by hasParent, getParent, getIndexOnLevel and the text fallback.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IRelationalLeaf providerLeaf;

		// Cache for getParent; null until first built, and it stays null for a leaf with no
		// parent.
		private RelNode parentNode;

		[LineNumberTable(new byte[] { 159, 165, 106, 103 }), MethodImpl(MethodImplOptions.NoInlining)]
		internal RelLeaf(RelCharacteristic characteristic, IRelationalLeaf providerLeaf)
			: base(characteristic, (global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember)(object)providerLeaf)
		{
			this.providerLeaf = providerLeaf;
		}

		// Explicit interface form; it forwards through __nc97262c1fea81f9005de3606 to the typed
		// getParent.
		[HideFromJava]
		IRelHierarchyMember IRelHierarchyMember.getParent()
		{
			return this.__nc97262c1fea81f9005de3606();
		}

		// Builds the parent at most once per leaf. The provider parent's node type name is
		// resolved through the owning characteristic's hierarchy, that node type creates the
		// member, and the member is cast to RelNode. Returns null when the provider leaf has no
		// parent.
		[LineNumberTable(new byte[] { 159, 176, 118, 108, 119, 146 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual RelNode getParent()
		{
			if (this.parentNode == null && this.hasParent())
			{
				IRelationalNode parent = this.providerLeaf.getParent();
				global::dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy.RelNodeType nodeType = ((RelCharacteristic)this.getInfoObject()).getHierarchy().getNodeType(parent.getNodeType());
				this.parentNode = (RelNode)(object)nodeType.createMember(parent);
			}
			return this.parentNode;
		}

		// Asks the provider on every call rather than reading the cache, so the answer holds even
		// before getParent has run.
		[LineNumberTable(29), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasParent()
		{
			if (this.providerLeaf.getParent() != null)
			{
				return true;
			}
			return false;
		}

		[HideFromJava]
		IRelCharacteristic IRelCharacteristicMemberBase.getInfoObject()
		{
			return (RelCharacteristic)((RelCharacteristicMember)this).getInfoObject();
		}

		[HideFromJava]
		global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase.getInfoObject()
		{
			return ((RelCharacteristicMember)this).getInfoObject();
		}

		// Counts depth by walking parents recursively. A leaf with no parent gives 0; a leaf whose
		// parent node reports level 2 gives 3.
		[LineNumberTable(new byte[] { 159, 186, 107, 142 }), MethodImpl(MethodImplOptions.NoInlining)]
		public override int getLevelNumber()
		{
			if (this.hasParent())
			{
				return this.getParent().getLevelNumber() + 1;
			}
			return 0;
		}

		// The base fills the presentations first. Only if the text slot is then null or empty is
		// the text taken from the provider leaf, so a non-empty text from the record is kept.
		[LineNumberTable(new byte[] { 2, 103, 114, 113, 159, 2 }), MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void setRecordDetails(IRecords record)
		{
			base.setRecordDetails(record);
			string memberText = this.presentations[global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT.getIndex()];
			if (memberText == null || global::java.lang.String.instancehelper_isEmpty(memberText))
			{
				this.presentations[global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT.getIndex()] = this.providerLeaf.getValue(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT);
			}
		}

		// Position among siblings as reported by the provider leaf; it is not computed here.
		[LineNumberTable(61), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getIndexOnLevel()
		{
			return this.providerLeaf.getIndex();
		}

		// Public forward to getParent that returns it typed as IRelHierarchyMember, for the
		// interface method above.
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[LineNumberTable(1)]
		[NameSig("getParent", "()Ldramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.hierarchy.IRelHierarchyMember;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual IRelHierarchyMember __nc97262c1fea81f9005de3606()
		{
			return this.getParent();
		}
	}
}

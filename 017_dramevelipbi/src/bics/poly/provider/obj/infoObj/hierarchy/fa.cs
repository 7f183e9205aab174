/*
 * Presents a level response as a list that reads nothing ahead of time. size() asks the owning
 * manager's response object for its level count on every call, and get builds a new
 * MokuLevelObject for the index each time. Nothing is cached, so repeated gets return different
 * objects.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy
{
	using IKVM.Attributes;

	/// <summary>
	/// The level objects of a level fetch response, one per level, read through the owning manager.
	/// </summary>
	[SourceFile("MokuLevelResponseManager.java")]
	[InnerClass(null, 0)]
	[EnclosingMethod("dramevel.ip.bi.bics.poly.provider.obj.infoObj.hierarchy.MokuLevelResponseManager", "newLevelObjects", "()Ljava.util.List;")]
	[Signature("Ljava/util/AbstractList<Lcom/sap/ip/bi/base/application/base/IObject;>;")]
	internal sealed class fa : java.util.AbstractList
	{
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal MokuLevelResponseManager this_0;

		internal fa(MokuLevelResponseManager this_0)
		{
			this.this_0 = this_0;
		}

		/// <summary>
		/// Static accessor that hands out the owning manager of a given list.
		/// </summary>
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static MokuLevelResponseManager hsw(fa owner)
		{
			return owner.this_0;
		}

		public override object get(int index)
		{
			return new MokuLevelObject(this, index);
		}

		public override int size()
		{
			return MokuLevelResponseManager.accessResponseObject(this.this_0).getLevelCount();
		}
	}
}

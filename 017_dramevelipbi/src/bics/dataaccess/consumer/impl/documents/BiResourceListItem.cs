/*
 * Presents one BiResource as an IBIResourceListItem. getResource hands back the resource given at
 * construction unchanged, and getPercentage reports 0 for every item.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using java.lang;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.documents
{
	[Implements(new[]
	         {
	         "dramevel.ip.bi.bics.dataaccess.consumer.km.IBIResourceListItem"
	         })]
	public class BiResourceListItem : Object, IBIResourceListItem
	{
		// Set once in the constructor; this reference is the only state the item holds.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IBIResource biResource;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		                 {
		                 159, 157,
		                 104, 103
		                 })]
		internal BiResourceListItem([In] BiResource biResource)
		{
			this.biResource = biResource;
		}

		public virtual IBIResource getResource()
		{
			return this.biResource;
		}

		// Fixed at 0 regardless of the wrapped resource.
		public virtual int getPercentage()
		{
			return 0;
		}
	}
}

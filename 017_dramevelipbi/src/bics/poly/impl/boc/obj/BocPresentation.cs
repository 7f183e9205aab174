/*
 * Value object pairing an identifier with a presentation type. Both values are fixed by the
 * constructor and only read back through the getters, which serve the presentation and
 * identifiable interfaces. Neither field can change after construction.
 */
using System;

namespace dramevel.ip.bi.bics.poly.impl.boc.obj
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation" })]
	public class BocPresentation : global::java.lang.Object, dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation, 
		dramevel.ip.bi.bics.poly.api.id.IPolyIdentifiable
	{
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private
			 | global::IKVM.Attributes.Modifiers.Final)]
		private string id;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private
			 | global::IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.bics.poly.api.types.PolyPresentationType presentationType;
		
		// Stores both arguments as given without null checks, so getId or getPresentationType can
		// return null.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 154, 104, 103, 103 })]
		public BocPresentation(string id, dramevel.ip.bi.bics.poly.api.types.PolyPresentationType presentationType)
			: base()
		{
			this.id = id;
			this.presentationType = presentationType;
		}
		
		public virtual string getId()
		{
			return id;
		}
		
		public virtual dramevel.ip.bi.bics.poly.api.types.PolyPresentationType getPresentationType()
		{
			return presentationType;
		}
	}
}

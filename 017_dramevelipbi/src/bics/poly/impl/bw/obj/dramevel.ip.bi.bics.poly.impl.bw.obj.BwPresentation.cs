/*
 * Holds a presentation as an immutable pair of an identifier string and a PolyPresentationType,
 * set once in the constructor and returned by the two getters. Implementing both the presentation
 * and the identifiable interfaces lets one object serve wherever either is expected.
 */
namespace dramevel.ip.bi.bics.poly.impl.bw.obj {
	
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation" })]
	public class BwPresentation : java.lang.Object, dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation, dramevel.ip.bi.bics.poly.api.id.IPolyIdentifiable {
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private string id;
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.bics.poly.api.types.PolyPresentationType presentationType;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 154, 104, 103, 103 })]
		public BwPresentation(string id, dramevel.ip.bi.bics.poly.api.types.PolyPresentationType presentationType) {
			BwPresentation _this = this;
			this.id = id;
			this.presentationType = presentationType;
		}
		
		public virtual string getId() {
			return this.id;
		}
		
		public virtual dramevel.ip.bi.bics.poly.api.types.PolyPresentationType getPresentationType() {
			return this.presentationType;
		}
	}
}

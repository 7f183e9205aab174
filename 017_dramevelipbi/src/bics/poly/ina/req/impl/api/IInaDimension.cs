/*
 * Exposes the per-dimension settings a request is built from: identity, hierarchy, which
 * presentations and attributes to read, read mode, result member alignment, and several flags.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.api
{
	public interface IInaDimension {
		 
		string getId();

		 
		bool hasResults();

		 
		dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaHierarchy getHierarchy();

		 
		[IKVM.Attributes.Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		java.util.List getPresentations();

		 
		bool isMeasureStructure();

		 
		/// <summary>
		/// This returns a boxed java.lang.Integer, so it can be null, unlike the primitive int
		/// results elsewhere in these interfaces.
		/// </summary>
		java.lang.Integer getMaxMembers();

		 
		string getIdentifiablePresentation();

		 
		[IKVM.Attributes.Signature("()Ljava/util/List<Ljava/lang/String;>;")]
		java.util.List getAttributeNames();

		 
		dramevel.ip.bi.bics.poly.api.types.PolyReadMode getPolyReadMode();

		 
		dramevel.ip.bi.bics.poly.ina.req.impl.type.InaResultMemberAlignment getResultMemberAlignment();

		 
		bool isConditionalAggregationVisibility();
	}
}

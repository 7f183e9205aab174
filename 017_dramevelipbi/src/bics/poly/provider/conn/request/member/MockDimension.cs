/*
 * Builds placeholder dimensions from a request object's presentation list or from one
 * presentation. The first factory wraps each API presentation in a MokuPresentation and uses the
 * request's dimension id. The second uses a fixed id. Both pass through the private constructor,
 * which sets the id as name and text, STRING values, UNKNOWN semantics, empty lists, and a
 * BOOKED-only access mode.
 */
using java.util;
using dramevel.ip.bi.bics.poly.api.request.@base;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.presentation;
using dramevel.ip.bi.bics.poly.provider.qv;
using dramevel.ip.bi.bics.poly.provider.type;

namespace dramevel.ip.bi.bics.poly.provider.conn.request.member {
	public class MockDimension : MokuDimension {
		public static MockDimension newInstance(MokuQueryView qv, IPolyRequestObject requestObject) {
			List presentations = requestObject.getPresentations();
			// Sized to the source list so the wrapped list holds one entry per presentation, in
			// the same order.
			List list = new ArrayList(presentations.size());
			Iterator it = presentations.iterator();
			while (it.hasNext()) {
				dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation pres = (dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation)it.next();
				list.add(new MokuPresentation(pres));
			}
			// The request's dimension id serves as both the name and the text of the dimension.
			return new MockDimension(qv, requestObject.getDimensionId(), list);
		}

		public static MokuDimension newInstance(MokuQueryView qv, IMokuPresentation presentation) {
			// The fixed id keeps two-argument callers off the request path; the list holds exactly
			// the given presentation.
			return new MockDimension(qv, "__UNUSED_DIMENSION_ID__", Collections.singletonList(presentation));
		}

		/// <summary>
		/// Every read-mode argument of the access manager is BOOKED, so no other mode is offered.
		/// </summary>
		private MockDimension(MokuQueryView qv, string dimensionName, List presentations) : base(qv, dimensionName, dimensionName, MokuValueType.STRING, MokuSemanticType.UNKNOWN, presentations, Collections.emptyList(), null, Collections.emptyList(), null, Collections.emptyList(), Collections.emptyList(), false, null, Collections.emptyList(), Collections.emptyList(), false, new MokuAccessModeManager(dramevel.ip.bi.bics.poly.api.types.PolyReadMode.BOOKED, dramevel.ip.bi.bics.poly.api.types.PolyReadMode.BOOKED, Collections.singletonList(dramevel.ip.bi.bics.poly.api.types.PolyReadMode.BOOKED))) {
		}
	}
}

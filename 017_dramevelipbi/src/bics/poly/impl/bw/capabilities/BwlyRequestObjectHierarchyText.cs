/*
 * Singleton enum whose one constant describes a hierarchy request object. It gives a fixed
 * dimension id and a single text presentation built from a fixed attribute id.
 */
using java.util;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.impl.bw.capabilities {
	/// <summary>
	/// Single-constant enum for the text side of a hierarchy request: the same dimension as
	/// BwlyRequestObjectHierarchyId, read in its text presentation.
	/// </summary>
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Enum | Modifiers.Super)]
	[Signature("Ljava/lang/Enum<Lcom/sap/ip/bi/bics/poly/impl/bw/capabilities/BwlyRequestObjectHierarchyText;>;Lcom/sap/ip/bi/bics/poly/api/request/base/IPolyRequestObject;")]
	[Implements(new string[] {"dramevel.ip.bi.bics.poly.api.request.base.IPolyRequestObject"})]
	sealed public class BwlyRequestObjectHierarchyText : java.lang.Enum, dramevel.ip.bi.bics.poly.api.request.@base.IPolyRequestObject
	{
		private static readonly BwlyRequestObjectHierarchyText instance = new BwlyRequestObjectHierarchyText("INSTANCE", 0);

		// getDimensionId returns this value unchanged.
		private const string DIMENSION_ID = "Name";

		// getPresentations pairs this attribute id with PolyPresentationType.TEXT.
		private const string ATTRIBUTE_ID = "Name.TEXT";

		public static BwlyRequestObjectHierarchyText INSTANCE
		{
			[HideFromJava]
			get
			{
				return instance;
			}
		}

		private BwlyRequestObjectHierarchyText(string name, int ordinal) : base(name, ordinal) {
		}

		public string getDimensionId() {
			return DIMENSION_ID;
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;")]
		public List getPresentations() {
			// A new BwPresentation is built on each call and wrapped in a one-element list.
			// Collections.singletonList makes the list immutable, so callers cannot add
			// presentations to it.
			return Collections.singletonList(new dramevel.ip.bi.bics.poly.impl.bw.obj.BwPresentation(ATTRIBUTE_ID, dramevel.ip.bi.bics.poly.api.types.PolyPresentationType.TEXT));
		}

		public static BwlyRequestObjectHierarchyText[] values() {
			// A fresh one-element array is returned on each call.
			return new BwlyRequestObjectHierarchyText[] { instance };
		}
	}
}

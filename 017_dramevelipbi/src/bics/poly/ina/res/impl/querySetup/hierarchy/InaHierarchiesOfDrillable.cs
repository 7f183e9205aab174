/*
 * Holds the hierarchies found for one drillable together with its default hierarchy, as plain
 * values set once in the constructor and handed back unchanged.
 */
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.api.query.infoObject.hierarchy;
using dramevel.ip.bi.bics.poly.ina.res.api;
using java.util;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.hierarchy
{
	/// <summary>
	/// The hierarchies read for one drillable, with the default one among them (null when none
	/// matches).
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.ina.res.api.IInaHierarchiesOfDrillable" })]
	public class InaHierarchiesOfDrillable : java.lang.Object, IInaHierarchiesOfDrillable
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IPolyHierarchy defaultHierarchy;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/hierarchy/IPolyHierarchy;>;")]
		private List hierarchies;

		// Both arguments are stored as given, with no null checks; getHierarchies returns the same
		// list object the caller passed in.
		public InaHierarchiesOfDrillable(IPolyHierarchy defaultHierarchy, List hierarchies)
		{
			this.defaultHierarchy = defaultHierarchy;
			this.hierarchies = hierarchies;
		}

		public virtual IPolyHierarchy getDefaultHierarchy()
		{
			return this.defaultHierarchy;
		}

		public virtual List getHierarchies()
		{
			return this.hierarchies;
		}
	}
}

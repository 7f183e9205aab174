/*
 * Wraps a runtime poly restriction so it can serve as an INA restriction measure. The id comes
 * straight from the wrapped restriction. The filters come from a filter result object that is
 * built once in the constructor. That object combines the restriction's drillable filters with the
 * capability's selection capability. getFilters returns that object's list.
 */
using java.lang;
using java.util;
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.ina.req.impl.api;
using dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic;
using dramevel.ip.bi.bics.poly.ina.req.api;
using dramevel.ip.bi.bics.poly.api.query.member.measure.runtime;
using dramevel.ip.bi.bics.poly.ina.req.impl.api.filter;
using System.Runtime.CompilerServices;
namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object.restriction
{
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaRestriction" })]
	public class InaRestriction : Object, IInaRestriction, IInaMeasure
	{
		[LineNumberTable(new byte[] { 159, 160, 104, 103, 124 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public InaRestriction(IPolyRestrictionRuntime polyRestriction, IInaCapability inaCapability)
		{
			this.polyRestriction = polyRestriction;
			// The filter result is created here, once per instance. Methods are called on both
			// constructor arguments at this point, so neither may be null.
			filterFactory = new InaDrillableFilterResultFactory(this.polyRestriction.newDrillableFilters(), inaCapability.getSelectionCapability());
		}

		[LineNumberTable(25)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getId()
		{
			// Read from the wrapped restriction on every call and never cached here.
			return polyRestriction.getId();
		}

		[LineNumberTable(30)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/filter/IInaFilterStore;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual List getFilters()
		{
			return filterFactory.getFilters();
		}

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IPolyRestrictionRuntime polyRestriction;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IInaFilterResult filterFactory;
	}
}

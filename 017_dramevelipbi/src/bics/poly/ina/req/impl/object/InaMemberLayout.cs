/*
 * Presents a member request as a query layout. The request's single dimension sits on the rows
 * axis, its fixed filters and member sortings are read from the owning InaRequestMember on each
 * call, and its dynamic filters and variables are the lists handed to the constructor. Capability
 * questions are passed to the owning request. Every other part of the layout is empty, null or
 * false, so a consumer sees no measures, conditions, planned values, delta drills or data-cell
 * sortings.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object
{
	using System.Runtime.CompilerServices;

	[IKVM.Attributes.EnclosingMethodAttribute("dramevel.ip.bi.bics.poly.ina.req.impl.object.InaRequestMember", "newLayout", "()Ldramevel.ip.bi.bics.poly.ina.req.impl.api.IInaLayout;")]
	[IKVM.Attributes.InnerClassAttribute(null, 0)]
	[IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaLayout" })]
	[IKVM.Attributes.SourceFileAttribute("InaRequestMember.java")]
	[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Super)]
	sealed class InaMemberLayout : java.lang.Object, dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaLayout, dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaBaseRequest
	{
		[IKVM.Attributes.LineNumberTableAttribute((ushort)90)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal InaMemberLayout(InaRequestMember request, java.util.List dynamicFilters, java.util.List variables)
		{
			// The three references are stored as given, not copied, so later changes to the
			// request or to either list show up in this layout.
			this.request = request;
			this.dynamicFilters = dynamicFilters;
			this.variables = variables;
		}
		
		[IKVM.Attributes.LineNumberTableAttribute((ushort)93)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool supportsServerCapability(dramevel.ip.bi.bics.poly.ina.req.api.type.InaCapabilityType capability)
		{
			// Both capability methods ask the owning request on each call, so this layout reports
			// exactly what that request supports.
			return request.supportsServerCapability(capability);
		}
		
		[IKVM.Attributes.LineNumberTableAttribute((ushort)98)]
		[IKVM.Attributes.SignatureAttribute("()Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public java.util.Set getCapabilities()
		{
			return request.getCapabilities();
		}
		
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 53, 107, 156 })]
		[IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/poly/api/util/PolyAxis;)Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/ina/r" +
			"eq/impl/api/IInaDimension;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public java.util.List getDimensions(dramevel.ip.bi.bics.poly.api.util.PolyAxis axis)
		{
			// Axes are compared by reference. For ROWS the result is a fixed-size list holding the
			// request's dimension as read at call time; every other axis gets an immutable empty
			// list.
			if ((object)axis == (object)dramevel.ip.bi.bics.poly.api.util.PolyAxis.ROWS) {
				return java.util.Arrays.asList(new dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaDimension[]{request.dimension});
			}
			
			return java.util.Collections.emptyList();
		}
		
		[IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/filter/IInaFilterStore;>;")]
		public java.util.List getDynamicFilters()
		{
			return dynamicFilters;
		}
		
		[IKVM.Attributes.LineNumberTableAttribute((ushort)116)]
		[IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/filter/IInaFilterStore;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public java.util.List getMeasureFilters()
		{
			return java.util.Collections.emptyList();
		}
		
		[IKVM.Attributes.LineNumberTableAttribute((ushort)121)]
		[IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/filter/IInaFilterStore;>;")]
		public java.util.List getFixedFilters()
		{
			// Read from the request on every call rather than kept here, so it follows any
			// replacement of the request's list.
			return request.fixedFilters;
		}
		
		[IKVM.Attributes.LineNumberTableAttribute((ushort)126)]
		[IKVM.Attributes.SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/planning/IPolyPlannedVal" +
			"ue;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public java.util.List getPlannedValues()
		{
			// Returns an immutable empty list, so a caller that tries to add to it gets
			// UnsupportedOperationException.
			return java.util.Collections.emptyList();
		}
		
		public bool showDataEntrySupportInformation()
		{
			return false;
		}
		
		public java.lang.Integer getMaxDataCells()
		{
			// Returns a null Integer, not zero, so callers must check for null before unboxing.
			return null;
		}
		
		[IKVM.Attributes.LineNumberTableAttribute((ushort)141)]
		[IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/IInaDeltaDrill;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public java.util.List newDeltaDrills()
		{
			return java.util.Collections.emptyList();
		}
		
		public dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaCondition getCondition()
		{
			// Both getCondition and getMeasureStructure return null, so callers must handle a
			// missing condition and a missing measure structure.
			return null;
		}
		
		public dramevel.ip.bi.bics.poly.ina.req.impl.api.IInaMeasureStructure getMeasureStructure()
		{
			return null;
		}
		
		[IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/variable/IInaVariable;>;")]
		public java.util.List getVariables()
		{
			return variables;
		}
		
		[IKVM.Attributes.LineNumberTableAttribute((ushort)161)]
		[IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/sorting/IInaSortingDataCell;" +
			">;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public java.util.List getDataCellSortings()
		{
			return java.util.Collections.emptyList();
		}
		
		[IKVM.Attributes.LineNumberTableAttribute((ushort)166)]
		[IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/sorting/IInaSortingMember;>;")]
		public java.util.List getMemberSortings()
		{
			// Like the fixed filters, read from the request each time instead of being copied at
			// construction.
			return request.memberSortings;
		}
		
		public bool forceMeasuresToAxisNone()
		{
			// Constant false, like showDataEntrySupportInformation.
			return false;
		}
		
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
		internal InaRequestMember request;
		
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
		java.util.List dynamicFilters;
		
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
		java.util.List variables;
	}
}

/*
 * Concrete result factory for drillable filter lists. The value type comes from each list's
 * drillable. The hierarchy id is taken from its hierarchy, or is null when there is none. The two
 * bridge overrides cast the generic filter list to IPolyDrillableFilterList and call the typed
 * versions. Every list handed to the base constructor must be drillable, or the cast throws an
 * InvalidCastException.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Security;
using java;
using java.lang;
using java.util;
using IKVM.Attributes;
using dramevel.ip.bi.bics.poly.api.request.resultSet.filter.list;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.ina.api;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic
{
	[Signature("Lcom/sap/ip/bi/bics/poly/ina/req/impl/factory/generic/AbstractInaResultFactory<Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/list/IPolyDrillableFilterList;>;")]
	public class InaDrillableFilterResultFactory : AbstractInaResultFactory
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/filter/list/IPolyDrillableFilterList;>;Lcom/sap/ip/bi/bics/poly/ina/api/IInaSelectionCapability;)V")]
		[LineNumberTable(new byte[]
		{
			159,
			154,
			104
		})]
		public InaDrillableFilterResultFactory(List polyFilters, IInaSelectionCapability inaSelectionCapability) : base(polyFilters, inaSelectionCapability)
		{
		}

		/// <summary>
		/// The same value type applies to every store built from this list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(22)]
		protected internal virtual PolyValueType getPolyValueType(IPolyDrillableFilterList filter)
		{
			return filter.getDrillable().getPolyValueType();
		}

		/// <summary>
		/// A list with no hierarchy yields null. That null is then passed to every INA filter made
		/// from the list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(17)]
		protected internal virtual string getHierachyId(IPolyDrillableFilterList filter)
		{
			string result;
			if (filter.getHierarchy() != null)
			{
				result = filter.getHierarchy().getId();
			}
			else
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// The base constructor calls this override, so the cast runs once per filter list during
		/// construction.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		[Modifiers(Modifiers.Protected | Modifiers.Synthetic | Modifiers.Bridge)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal override PolyValueType getPolyValueType(IPolyFilterList ipfl)
		{
			return this.getPolyValueType((IPolyDrillableFilterList)ipfl);
		}

		/// <summary>
		/// Also reached from the base constructor, once per filter list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Protected | Modifiers.Synthetic | Modifiers.Bridge)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		protected internal override string getHierachyId(IPolyFilterList ipfl)
		{
			return this.getHierachyId((IPolyDrillableFilterList)ipfl);
		}
	}
}

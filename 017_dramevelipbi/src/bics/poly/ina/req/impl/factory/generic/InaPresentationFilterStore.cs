/*
 * Groups a list of filters with the presentation id and value type they belong to, and exposes
 * them through the filter-store interface. All three values are set by the constructor and only
 * read afterwards.
 */
using System;
using System.Collections.Generic;
using IKVM.Attributes;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.poly.api.types;
using dramevel.ip.bi.bics.poly.ina.req.impl.api.filter;
namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.generic
{
	[ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.ina.req.impl.api.filter.IInaFilterStore" })]
	public class InaPresentationFilterStore : java.lang.Object, IInaFilterStore
	{
		[ModifiersAttribute(Modifiers.Final | Modifiers.Private)]
		private string presentationId;
		
		[ModifiersAttribute(Modifiers.Final | Modifiers.Private)]
		private PolyValueType valueType;
		
		// Holds the caller's list as passed. It is not copied, so later changes the caller makes
		// to that list show through getFilters.
		[ModifiersAttribute(Modifiers.Final | Modifiers.Private), SignatureAttribute("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/filter/IInaFilter;>;")]
		private List filters;
		
		// No null checks are done. Null arguments are stored and then returned unchanged by the
		// getters.
		[SourceFile("InaPresentationFilterStore.java"), LineNumberTable(new byte[]
			{
				159, 159, 104, 103, 103, 103
			}), SignatureAttribute("(Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/api/types/PolyValueType;Ljava/util/List<Lcom/" +
			"sap/ip/bi/bics/poly/ina/req/impl/api/filter/IInaFilter;>;)V")]
		public InaPresentationFilterStore(string presentationId, PolyValueType valueType, List filters)
		{
			this.presentationId = presentationId;
			this.valueType = valueType;
			this.filters = filters;
		}
		
		public virtual string getPresentationId()
		{
			return presentationId;
		}
		
		public virtual PolyValueType getValueType()
		{
			return valueType;
		}
		
		// Returns the held list object itself, so changes made through the result alter this
		// store's filters.
		[SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/poly/ina/req/impl/api/filter/IInaFilter;>;")]
		public virtual List getFilters()
		{
			return filters;
		}
	}
}

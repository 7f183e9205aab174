/*
 * Formula object that refers to a dimension only by its id string. newInstance copies the id from
 * an IPolyDimension, and getId returns that string unchanged, so two objects built from dimensions
 * with the same id report the same id.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using java;
using java.lang;
using java.util;
using java.io;
using IKVM.Attributes;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.api.query;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.ina.req.impl;
using dramevel.ip.bi.bics.poly.ina.req.impl.api;
using dramevel.ip.bi.bics.poly.ina.req.impl.api.formula;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object.formula
{
	[Implements(new string[] { "dramevel.ip.bi.bics.poly.ina.req.impl.api.formula.IInaFormulaQueryObject" })]
	public class InaFormulaDimension : java.lang.Object, IInaFormulaQueryObject, IInaFormulaObject, IInaIdentifiable
	{
		[LineNumberTable(new byte[]
		{
			159, 156, 104, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public InaFormulaDimension(string dimensionId)
		{
			this.dimensionId = dimensionId;
		}
		
		[LineNumberTable(11)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static InaFormulaDimension newInstance(IPolyDimension dimension)
		{
			// Only the id is kept; the dimension object itself is not retained, and it must not be
			// null.
			return new InaFormulaDimension(dimension.getId());
		}
		
		public virtual string getId()
		{
			return dimensionId;
		}
		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string dimensionId;
	}
}

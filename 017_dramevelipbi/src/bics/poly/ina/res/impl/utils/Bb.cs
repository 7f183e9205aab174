/*
 * Supplies the per-element read for the string iterable that JsonUtils.asStringIterable builds:
 * the base is constructed from one JSON array, and each element request is answered from the
 * captured array at the requested index.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using java.lang;
using dramevel.ip.bi.bics.json.api;
using dramevel.ip.bi.bics.poly.ina.res.impl.utils;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.utils
{
	[InnerClass(null, 0)]
	[EnclosingMethod("dramevel.ip.bi.bics.poly.ina.res.impl.utils.JsonUtils", "asStringIterable", "(Ldramevel.ip.bi.bics.json.api.IJsonArray;)Ljava.lang.Iterable;")]
	[Modifiers(Modifiers.Super)]
	[SourceFile("JsonUtils.java")]
	[Signature("Lcom/sap/ip/bi/bics/poly/ina/res/impl/utils/JsonUtils$IJsonArrayIterable<Ljava/lang/String;>;")]
	internal sealed partial class bb : JsonUtils.IJsonArrayIterable
	{
		private IJsonArray dao;

		[LineNumberTable(27)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bb(IJsonArray copyFrom, IJsonArray capturedArray)
			: base(copyFrom)
		{
			dao = capturedArray;
		}

		[LineNumberTable(30)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override object @get(int index)
		{
			// Reads with getString, so each element is returned as a string.
			return dao.getString(index);
		}
	}
}

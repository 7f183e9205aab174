/*
 * Finds a dimension by id in a layout section. It searches the row drillables first, then the
 * column drillables, and returns the first match cast to IPolyDimension. If neither axis holds a
 * drillable with that id, it throws IllegalStateException. The generic DimensionT in the Signature
 * is erased, so the C# return type is IPolyDimension.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.api.request.resultSet;
using dramevel.ip.bi.bics.poly.api.util;

namespace dramevel.ip.bi.bics.poly.pipe.impl.conn
{
	[Signature("<DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;>Ljava/lang/O" +
		"bject;Lcom/sap/ip/bi/bics/poly/pipe/api/response/IPipeDimensionContainer<TDimensio" +
		"nT;>;")]
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.pipe.api.response.IPipeDimensionContainer"
	})]
	public class PipeMultipleDimensionContainer : global::java.lang.Object, global::dramevel.ip.bi.bics.poly.pipe.api.response.IPipeDimensionContainer
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IPolyLayoutSection layout;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			157,
			104,
			103
		})]
		public PipeMultipleDimensionContainer(IPolyLayoutSection layout) : 
			base()
		{
			this.layout = layout;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			163,
			113,
			120,
			113,
			7,
			232,
			69,
			113,
			123,
			114,
			8,
			233,
			69
		})]
		[Signature("(Ljava/lang/String;)TDimensionT;")]
		public virtual IPolyDimension getDimension(string id)
		{
			// Rows are searched first, so if the same id appears on both axes the row drillable is
			// returned.
			global::java.util.List list = this.layout.getDrillables(PolyAxis.ROWS);
			global::java.util.Iterator iterator = list.iterator();
			IPolyDrillable drillable;
			while (iterator.hasNext())
			{
				drillable = (IPolyDrillable)(object)iterator.next();
				if (java.lang.String.instancehelper_equals(drillable.getId(), (object)id))
				{
					// The cast assumes the matching drillable is also an IPolyDimension; if it is
					// not, the cast throws.
					return (IPolyDimension)(object)drillable;
				}
			}

			global::java.util.List list2 = this.layout.getDrillables(PolyAxis.COLUMNS);
			global::java.util.Iterator iterator2 = list2.iterator();
			while (iterator2.hasNext())
			{
				IPolyDrillable drillable2 = (IPolyDrillable)(object)iterator2.next();
				if (java.lang.String.instancehelper_equals(drillable2.getId(), (object)id))
				{
					return (IPolyDimension)(object)drillable2;
				}
			}

			// Reached only when no row or column drillable matches; for id "X" the message ends
			// with "X.".
			throw global::java.lang.Throwable.__unmap(new global::java.lang.IllegalStateException(new global::java.lang.StringBuilder("Cannot find dimesion: ").append(id).append(".").ToString()));
		}
	}
}

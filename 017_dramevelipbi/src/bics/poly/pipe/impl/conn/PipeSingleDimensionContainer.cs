using IKVM.Attributes;

using System.Runtime.CompilerServices;

using java.lang;

using dramevel.ip.bi.bics.poly.api.query.infoObject;
using dramevel.ip.bi.bics.poly.pipe.api.response;
using dramevel.ip.bi.@base.@event;

namespace dramevel.ip.bi.bics.poly.pipe.impl.conn
{
	/// <summary>
	/// Holds exactly one dimension and hands it out for any lookup.
	/// </summary>
	[ImplementsAttribute(new string[]
	{
		"dramevel.ip.bi.bics.poly.pipe.api.response.IPipeDimensionContainer"
	}), Signature("<DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/poly/pipe/api/response/IPipeDimensionContainer<TDimensionT;>;")]
	public class PipeSingleDimensionContainer : Object, IPipeDimensionContainer
	{
		[Signature("TDimensionT;"), Modifiers(Modifiers.Private | Modifiers.Final)]
		private IPolyDimension dimension;

		[LineNumberTable(new byte[]
		{
			159, 152, 104, 103
		}), MethodImpl(MethodImplOptions.NoInlining), Signature("(TDimensionT;)V")]
		public PipeSingleDimensionContainer(IPolyDimension dimension)
		{
			this.dimension = dimension;
		}

		[Signature("(Ljava/lang/String;)TDimensionT;")]
		public virtual IPolyDimension getDimension(string id)
		{
			// The id is ignored: every id, including null or an unknown one, yields the same
			// dimension.
			return this.dimension;
		}
	}
}

/*
 * A result-set axis backed by the list of tuples passed to its constructor. The list reference is
 * kept as given, so later changes the caller makes to that list show up in size, getTuple and
 * getTuples.
 */
using IKVM.Attributes;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;

namespace dramevel.ip.bi.bics.poly.provider.rs
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxis"
	})]
	public class MokuRsAxis : Object, IProviderRsAxis
	{
		[Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/rs/MokuRsAxisTuple;>;")]
		private global::java.util.List tuples;

		[LineNumberTable(28)]
		public virtual int size()
		{
			return tuples.size();
		}

		[LineNumberTable(24)]
		public virtual MokuRsAxisTuple getTuple(int index)
		{
			// Index range follows the underlying list; the entry is cast to MokuRsAxisTuple.
			return (MokuRsAxisTuple)tuples.get(index);
		}

		[Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/poly/provider/rs/MokuRsAxisTuple;>;)V")]
		[LineNumberTable(new byte[]
		{
			159, 155, 104, 103
		})]
		public MokuRsAxis(global::java.util.List tuples)
		{
			this.tuples = tuples;
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/IProviderRsAxisTuple;>;")]
		public virtual global::java.util.List getTuples()
		{
			// Returns the stored list itself, not a copy.
			return tuples;
		}
	}
}

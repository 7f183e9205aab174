/*
 * A java.util.Iterator of Integer that adds nextInt to read the next element as a plain int.
 */
using java;
using java.util;
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer
{

	[Signature("Ljava/lang/Object;Ljava/util/Iterator<Ljava/lang/Integer;>;")]
	[Implements(new[] { "java.util.Iterator" })]
	public interface ITdIntegerIterator : Iterator
	{
		int nextInt();
	}
}

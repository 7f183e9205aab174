/*
 * An Iterable of Integer whose iterator is an ITdIntegerIterator, so elements can also be read as
 * ints through nextInt.
 */
using java;
using java.lang;
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer
{

	[Signature("Ljava/lang/Object;Ljava/lang/Iterable<Ljava/lang/Integer;>;")]
	[Implements(new[] { "java.lang.Iterable" })]
	public interface ITdIntegerIterable : Iterable
	{
		ITdIntegerIterator iterator();
	}
}

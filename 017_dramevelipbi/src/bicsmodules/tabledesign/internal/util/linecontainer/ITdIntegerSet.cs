/*
 * A java.util.Set of Integer whose iterator is narrowed to ITdIntegerIterator, giving nextInt
 * access to its elements.
 */
using java;
using java.lang;
using java.util;
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.util.linecontainer
{

	[Signature("Ljava/lang/Object;Ljava/util/Set<Ljava/lang/Integer;>;")]
	[Implements(new[] { "java.util.Set" })]
	public interface ITdIntegerSet : Set, Iterable
	{
		ITdIntegerIterator iterator();
	}
}

/*
 * Steps through the elements of an array held by an IJsonArrayIterable, keeping its own position
 * and asking the iterable for each element by index. hasNext reads the array length again on every
 * call, so it reflects the array's current size, not its size at construction. Removal always
 * throws.
 */
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.ina.res.impl.utils
{

	[InnerClass(null, 0)]
	[EnclosingMethod("dramevel.ip.bi.bics.poly.ina.res.impl.utils.JsonUtils$IJsonArrayIterable", "iterator", "()Ljava.util.Iterator;")]
	[SourceFile("JsonUtils.java")]
	[Signature("Ljava/lang/Object;Ljava/util/Iterator<TT;>;")]
	[Implements(new string[]{"java.util.Iterator"})]
	[Modifiers(Modifiers.Synchronized)]
	internal sealed class JsonArrayIterator : Object, java.util.Iterator
	{
		[LineNumberTable(61)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal JsonArrayIterator(JsonUtils.IJsonArrayIterable iterable)
		{
			this.iterable = iterable;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(67)]
		public bool hasNext()
		{
			return this.index < JsonUtils.IJsonArrayIterable.getArr(this.iterable).length();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()TT;")]
		[LineNumberTable(new byte[]
		{
			22, 107, 139
		})]
		public object next()
		{
			if (!this.hasNext())
			{
				throw Throwable.__unmap(new NoSuchElementException());
			}
			// The index is read and then advanced, so the first call fetches element 0 and the
			// last valid call fetches element length minus 1.
			return this.iterable.get(this.index++);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(80)]
		public void remove()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal JsonUtils.IJsonArrayIterable iterable;

		private int index;
	}
}

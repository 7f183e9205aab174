/*
 * Walks the elements of a JSON object's "Values" array in index order through the Java Iterator
 * contract. The array and its length are read once in the constructor, so next hands out elements
 * 0 to size−1 in turn, and remove always throws.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.json.api;
using ikvm.runtime;
using java.util;
using java.lang;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.service.model.impl.response.encoding
{
    [Implements(new string[]
	{
		"java.util.Iterator"
	})]
	[Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;Ljava/util/Iterator<TT;>;")]
	[Modifiers(IKVM.Attributes.Modifiers.Super)]
	internal sealed class INANoEncodingIterator : java.lang.Object, Iterator
    {
        internal int currentIndex;
        internal IJsonArray values;
        // Length captured at construction, which hasNext compares against. For a three-element
        // array, hasNext is true while currentIndex is 0, 1 or 2, and false after the third next.
        internal int size;

		[LineNumberTable(new byte[]
		{
			159,
			163,
			104,
			103,
			113,
			113
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public INANoEncodingIterator(IJsonObject key)
		{
			currentIndex = 0;
			values = key.getJSONArray("Values");
			size = values.length();
		}

		public bool hasNext()
		{
			if (currentIndex < size)
			{
				return true;
			}
			return false;
		}

		[LineNumberTable(35), MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()TT;")]
		public object next()
		{
			int index = currentIndex;
			currentIndex = index + 1;
			return values.get(index);
		}

		[LineNumberTable(40), MethodImpl(MethodImplOptions.NoInlining)]
		public void remove()
		{
			throw Throwable.__unmap(new UnsupportedOperationException());
		}
	}
}

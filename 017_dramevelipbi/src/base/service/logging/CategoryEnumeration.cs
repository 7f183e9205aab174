/*
 * Wraps a collection of logging categories and offers both a one-pass enumeration and
 * collection-style queries over it. Each constructor takes the iterator once, so hasMoreElements
 * and nextElement walk the elements a single time with no way to restart. size, isEmpty, contains
 * and both toArray forms ask the collection directly and do not move that iterator. One
 * constructor pulls the collection from a UniqueCategoryStorage through its elements method; the
 * other wraps the collection it is given.
 */
using System;
using java;
using java.util;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.service.logging
{
	public class CategoryEnumeration : global::java.lang.Object
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/Collection<Lcom/sap/ip/bi/base/service/logging/ICategory;>;")]
		private java.util.Collection collection;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/Iterator<Lcom/sap/ip/bi/base/service/logging/ICategory;>;")]
		private java.util.Iterator iterator;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			171,
			104,
			108,
			113
		})]
		public CategoryEnumeration(UniqueCategoryStorage categoryStorage)
		{
			collection = categoryStorage.elements();
			// Taken here and never replaced, so a second pass needs a new CategoryEnumeration.
			iterator = collection.iterator();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			45,
			147
		})]
		public virtual global::dramevel.ip.bi.@base.service.logging.ICategory[] toArray(global::dramevel.ip.bi.@base.service.logging.ICategory[] array)
		{
			// Follows the java.util.Collection contract: the given array is filled when it is
			// large enough, otherwise a new array of the same type comes back, so always use the
			// return value.
			array = (global::dramevel.ip.bi.@base.service.logging.ICategory[])collection.toArray(array);
			return array;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			181,
			104,
			103,
			113
		})]
		[Signature("(Ljava/util/Collection<Lcom/sap/ip/bi/base/service/logging/ICategory;>;)V")]
		public CategoryEnumeration(java.util.Collection collection)
		{
			this.collection = collection;
			iterator = this.collection.iterator();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(52)]
		public virtual int size()
		{
			return collection.size();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(61)]
		public virtual bool isEmpty()
		{
			return collection.isEmpty();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(71)]
		public virtual bool contains(global::dramevel.ip.bi.@base.service.logging.ICategory element)
		{
			return collection.contains(element);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			30,
			108,
			135
		})]
		public virtual global::dramevel.ip.bi.@base.service.logging.ICategory[] toArray()
		{
			// Sizing the array to the collection first lets the one-argument toArray fill it in
			// place; for example, three categories give a three-slot array.
			int count = collection.size();
			global::dramevel.ip.bi.@base.service.logging.ICategory[] array = new global::dramevel.ip.bi.@base.service.logging.ICategory[count];
			return toArray(array);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(108)]
		public virtual bool hasMoreElements()
		{
			return iterator.hasNext();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(117)]
		public virtual global::dramevel.ip.bi.@base.service.logging.ICategory nextElement()
		{
			// Advances the shared iterator; past the last element java.util.Iterator.next throws
			// NoSuchElementException, so check hasMoreElements first.
			return (global::dramevel.ip.bi.@base.service.logging.ICategory)iterator.next();
		}
	}
}

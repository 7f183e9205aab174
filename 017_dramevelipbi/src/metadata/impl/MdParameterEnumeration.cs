/*
 * Wraps a collection of IMdParameter objects, taken either directly or from a storage's
 * elements(), and offers it both as an enumeration and as a small collection view. The iterator is
 * created once in each constructor. As a result, hasMoreElements and nextElement walk the elements
 * a single time and cannot restart. The size, isEmpty, contains and toArray methods query the
 * collection itself and leave that cursor where it is.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.util;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.metadata.impl
{
	public class MdParameterEnumeration : global::java.lang.Object
	{
		/// <summary>
		/// Kept as the caller passed it in, so hasMoreElements, nextElement, size and the other
		/// query methods act on that same collection.
		/// </summary>
		[Signature("Ljava/util/Collection<Lcom/sap/ip/bi/metadata/IMdParameter;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Collection collection;

		[Signature("Ljava/util/Iterator<Lcom/sap/ip/bi/metadata/IMdParameter;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Iterator iterator;

		[LineNumberTable(new byte[]
		{
			159, 174, 104, 108, 113
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MdParameterEnumeration(OrderedUniqueMdParameterStorage mdParameterStorage)
		{
			MdParameterEnumeration mdParameterEnumeration = this;
			this.collection = mdParameterStorage.elements();
			this.iterator = this.collection.iterator();
		}

		/// <summary>
		/// Follows Collection.toArray(T[]): an array that is large enough is filled and returned,
		/// and a smaller one causes a new array to be allocated.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			48, 147
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMdParameter[] toArray(IMdParameter[] array)
		{
			array = (IMdParameter[])this.collection.toArray(array);
			return array;
		}

		[Signature("(Ljava/util/Collection<Lcom/sap/ip/bi/metadata/IMdParameter;>;)V")]
		[LineNumberTable(new byte[]
		{
			159, 184, 104, 103, 113
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MdParameterEnumeration(Collection collection)
		{
			MdParameterEnumeration mdParameterEnumeration = this;
			this.collection = collection;
			this.iterator = this.collection.iterator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(55)]
		public virtual int size()
		{
			return this.collection.size();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(64)]
		public virtual bool isEmpty()
		{
			return this.collection.isEmpty();
		}

		[LineNumberTable(74)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool contains(IMdParameter element)
		{
			return this.collection.contains(element);
		}

		[LineNumberTable(new byte[]
		{
			33, 108, 135
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IMdParameter[] toArray()
		{
			// Sized to the current element count so the collection can fill it in place.
			int count = this.collection.size();
			IMdParameter[] array = new IMdParameter[count];
			return this.toArray(array);
		}

		[LineNumberTable(111)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool hasMoreElements()
		{
			return this.iterator.hasNext();
		}

		/// <summary>
		/// Past the last element, the iterator's next throws NoSuchElementException, per the
		/// Iterator contract; check hasMoreElements first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(120)]
		public virtual IMdParameter nextElement()
		{
			return (IMdParameter)this.iterator.next();
		}
	}
}

/*
 * Wraps a collection of IMdGroup objects for a single pass of enumeration, plus size, emptiness,
 * membership and array queries. Both constructors keep a collection and open one iterator on it.
 * hasMoreElements and nextElement walk that iterator, while the other methods query the collection
 * directly and ignore how far iteration has gone. There is no reset, so a second pass needs a new
 * instance.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using java.util;

namespace dramevel.ip.bi.metadata.impl{

public class MdGroupEnumeration : java.lang.Object
{
	[Modifiers(Modifiers.Private | Modifiers.Final)]
	[Signature("Ljava/util/Collection<Lcom/sap/ip/bi/metadata/IMdGroup;>;")]
	private Collection /* java.util.Collection */ collection;

	/// <summary>
	/// Created once per instance and shared by hasMoreElements and nextElement.
	/// </summary>
	[Modifiers(Modifiers.Private | Modifiers.Final)]
	[Signature("Ljava/util/Iterator<Lcom/sap/ip/bi/metadata/IMdGroup;>;")]
	private Iterator /* java.util.Iterator */ iterator;

	[Modifiers(Modifiers.Public)]
	[LineNumberTable(new byte[] {
		159, 173, 104, 108, 113
	})]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public MdGroupEnumeration(OrderedUniqueMdGroupStorage mdGroupStorage)
	{
		
		// Only the collection returned by elements() is kept; the storage object itself is not
		// referenced afterwards.
		collection = mdGroupStorage.elements();
		iterator = collection.iterator();
	}

	[LineNumberTable(new byte[] {
		47, 147
	})]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual IMdGroup[] toArray(IMdGroup[] array)
	{
		// Follows Java's Collection.toArray contract: an array large enough is filled and
		// returned, and a too-small one is replaced by a new array of the same runtime type. That
		// is why the result is reassigned.
		array = (IMdGroup[])(object[])collection.toArray((object[])array);
		return array;
	}

	[Modifiers(Modifiers.Public)]
	[LineNumberTable(new byte[] {
		159, 183, 104, 103, 113
	})]
	[Signature("(Ljava/util/Collection<Lcom/sap/ip/bi/metadata/IMdGroup;>;)V")]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public MdGroupEnumeration(Collection /* java.util.Collection */ collection)
	{
		
		// Kept by reference, not copied, so later changes to the caller's collection show in size,
		// isEmpty, contains and toArray.
		this.collection = collection;
		iterator = this.collection.iterator();
	}

	[LineNumberTable(54)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual int size()
	{
		return collection.size();
	}

	[LineNumberTable(63)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual bool isEmpty()
	{
		return collection.isEmpty();
	}

	[LineNumberTable(73)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual bool contains(IMdGroup element)
	{
		return collection.contains((object)element);
	}

	[LineNumberTable(new byte[] {
		32, 108, 135
	})]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual IMdGroup[] toArray()
	{
		int count = collection.size();
		// Sizing the array to the current count lets toArray(array) fill it instead of allocating
		// another; for example, 3 groups give a length-3 array.
		IMdGroup[] groups = new IMdGroup[count];
		return toArray(groups);
	}

	[Modifiers(Modifiers.Public)]
	[LineNumberTable(110)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual bool hasMoreElements()
	{
		return iterator.hasNext();
	}

	[Modifiers(Modifiers.Public)]
	[LineNumberTable(119)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual IMdGroup nextElement()
	{
		// Calling this past the end throws NoSuchElementException, per Java's Iterator contract,
		// so check hasMoreElements first.
		return (IMdGroup)(object)iterator.next();
	}
}
}

/*
 * Gives a single enumeration pass over a collection of IMdParameterValue objects, together with
 * size, isEmpty, contains and toArray queries. Each constructor stores a collection and opens
 * exactly one iterator on it. hasMoreElements and nextElement advance that iterator, while the
 * query methods read the collection itself and are unaffected by iteration. Once the iterator is
 * exhausted it stays exhausted; a fresh instance is needed to enumerate again.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using java.util;

namespace dramevel.ip.bi.metadata.impl{

public class MdParameterValueEnumeration : java.lang.Object
{
	[Modifiers(Modifiers.Private | Modifiers.Final)]
	[Signature("Ljava/util/Collection<Lcom/sap/ip/bi/metadata/IMdParameterValue;>;")]
	private Collection /* java.util.Collection */ collection;

	/// <summary>
	/// One iterator per instance, advanced only by nextElement and tested by hasMoreElements.
	/// </summary>
	[Modifiers(Modifiers.Private | Modifiers.Final)]
	[Signature("Ljava/util/Iterator<Lcom/sap/ip/bi/metadata/IMdParameterValue;>;")]
	private Iterator /* java.util.Iterator */ iterator;

	[Modifiers(Modifiers.Public)]
	[LineNumberTable(new byte[] {
		159, 175, 104, 108, 113
	})]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public MdParameterValueEnumeration(OrderedUniqueMdParameterValueStorage mdParameterValueStorage)
	{
		
		collection = mdParameterValueStorage.elements();
		iterator = collection.iterator();
	}

	[LineNumberTable(new byte[] {
		49, 147
	})]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual IMdParameterValue[] toArray(IMdParameterValue[] array)
	{
		// Per Java's Collection.toArray contract, a big enough array is filled and returned as is,
		// and a smaller one yields a new array of the same runtime type. Reassigning covers both
		// cases.
		array = (IMdParameterValue[])(object[])collection.toArray((object[])array);
		return array;
	}

	[LineNumberTable(new byte[] {
		159, 185, 104, 103, 113
	})]
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Signature("(Ljava/util/Collection<Lcom/sap/ip/bi/metadata/IMdParameterValue;>;)V")]
	public MdParameterValueEnumeration(Collection /* java.util.Collection */ collection)
	{
		
		// The caller's collection is held directly rather than copied, so later changes to it are
		// seen by the query methods.
		this.collection = collection;
		iterator = this.collection.iterator();
	}

	[LineNumberTable(56)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual int size()
	{
		return collection.size();
	}

	[LineNumberTable(65)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual bool isEmpty()
	{
		return collection.isEmpty();
	}

	[LineNumberTable(75)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual bool contains(IMdParameterValue element)
	{
		return collection.contains((object)element);
	}

	[LineNumberTable(new byte[] {
		34, 108, 135
	})]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual IMdParameterValue[] toArray()
	{
		int count = collection.size();
		// Allocating exactly the current size lets the collection fill this array in place; for
		// example, 2 values give a length-2 array that is returned unchanged.
		IMdParameterValue[] parameterValues = new IMdParameterValue[count];
		return toArray(parameterValues);
	}

	[Modifiers(Modifiers.Public)]
	[LineNumberTable(112)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual bool hasMoreElements()
	{
		return iterator.hasNext();
	}

	[Modifiers(Modifiers.Public)]
	[LineNumberTable(121)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual IMdParameterValue nextElement()
	{
		// Once the iterator is exhausted this throws NoSuchElementException, following Java's
		// Iterator contract.
		return (IMdParameterValue)(object)iterator.next();
	}
}
}

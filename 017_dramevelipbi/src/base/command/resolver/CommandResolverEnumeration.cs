/*
 * Wraps a collection of command resolvers so it can be both queried as a collection and walked
 * once as an enumeration. Size, emptiness, membership and array copies always read the live
 * collection. Enumeration instead runs through one iterator created in the constructor. That
 * iterator cannot be reset, so walking the resolvers again needs a new instance.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using java;
using java.math;
using java.text;
using java.lang;
using java.io;
using java.util;
using java.util.regex;
using java.util.zip;
using java.util.concurrent;
namespace dramevel.ip.bi.@base.command.resolver
{
	public class CommandResolverEnumeration : java.lang.Object
	{
		/// <summary>
		/// Held by reference, not copied, so later changes made by the caller show up in size,
		/// contains and toArray.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/Collection<Lcom/sap/ip/bi/base/command/resolver/ICommandResolver;>;")]
		private Collection collection;

		/// <summary>
		/// Created once in the constructor and shared by hasMoreElements and nextElement; it holds
		/// the only enumeration position.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/Iterator<Lcom/sap/ip/bi/base/command/resolver/ICommandResolver;>;")]
		private Iterator iterator;

		[LineNumberTable(new byte[]
		{
			35,
			147
		})]
		public virtual ICommandResolver[] toArray(ICommandResolver[] array)
		{
			// Follows the Collection.toArray(T[]) contract. If the given array is large enough it
			// is filled in place. Otherwise a new array of the same runtime type is returned,
			// which the cast relies on.
			array = (ICommandResolver[])this.collection.toArray(array);
			return array;
		}

		[Signature("(Ljava/util/Collection<Lcom/sap/ip/bi/base/command/resolver/ICommandResolver;>;)V")]
		[LineNumberTable(new byte[]
		{
			159,
			171,
			104,
			103,
			113
		})]
		public CommandResolverEnumeration(Collection collection)
		{
			this.collection = collection;
			this.iterator = this.collection.iterator();
		}



		[LineNumberTable(42)]
		public virtual int size()
		{
			return this.collection.size();
		}

		[LineNumberTable(51)]
		public virtual bool isEmpty()
		{
			return this.collection.isEmpty();
		}

		[LineNumberTable(61)]
		public virtual bool contains(ICommandResolver element)
		{
			return this.collection.contains(element);
		}

		[LineNumberTable(new byte[]
		{
			20,
			108,
			135
		})]
		public virtual ICommandResolver[] toArray()
		{
			// Sizing the array to exactly the collection's size lets toArray fill it in place,
			// with no reallocation. For example, 3 resolvers give a length-3 array.
			int count = this.collection.size();
			ICommandResolver[] array = new ICommandResolver[count];
			return this.toArray(array);
		}

		[LineNumberTable(98)]
		public virtual bool hasMoreElements()
		{
			return this.iterator.hasNext();
		}

		[LineNumberTable(107)]
		public virtual ICommandResolver nextElement()
		{
			// Advances the shared iterator. Past the end, Iterator.next throws
			// NoSuchElementException, so callers check hasMoreElements first.
			return (ICommandResolver)this.iterator.next();
		}
	}
}

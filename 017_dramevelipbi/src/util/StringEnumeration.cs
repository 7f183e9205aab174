/*
 * Wraps a collection of strings for both one-pass enumeration and direct queries. Each constructor
 * takes the collection, either directly or from a storage's elements(), and creates one iterator
 * at once. hasMoreElements and nextElement move that iterator forward, and it is never reset, so
 * enumerating again needs a new instance. size, isEmpty, contains and toArray read the whole
 * collection and do not depend on how far the iteration has gone.
 */
using System;
using dramevel.ip.bi.util;
using java.util;
using IKVM.Attributes;
using Collection = java.util.Collection;
using Iterator = java.util.Iterator;



namespace dramevel.ip.bi.util
{
	
	public class StringEnumeration:java.lang.Object
	{
		[LineNumberTable(137)]
		public virtual string nextElement()
		{
			// Past the last element, the Java iterator throws NoSuchElementException, so check
			// hasMoreElements first.
			return (string) this.iterator.next();
		}
		
		[LineNumberTable(128)]
		public virtual bool hasMoreElements()
		{
			return System.Convert.ToBoolean(this.iterator.hasNext());
		}
		
		[LineNumberTable(72)]
		public virtual int size()
		{
			return this.collection.size();
		}
		
		[LineNumberTable(new byte[] {159, 191, 104, 108, 113})]
		public StringEnumeration(OrderedUniqueStringStorage stringStorage)
		{
			this.collection = stringStorage.elements();
			this.iterator = this.collection.iterator();
		}
		
		[LineNumberTable(new byte[] {65, 147})]
		public virtual string[] toArray(string[] array)
		{
			// Collection.toArray fills the given array when it is large enough; otherwise it
			// returns a new array, so the returned reference is the one to use.
			array = (string[]) this.collection.toArray(array);
			return array;
		}
		
		[LineNumberTable(new byte[] {159, 171, 104, 108, 113})]
		public StringEnumeration(UniqueStringStorage stringStorage)
		{
			this.collection = stringStorage.elements();
			this.iterator = this.collection.iterator();
		}
		
		[LineNumberTable(new byte[] {159, 181, 104, 108, 113})]
		public StringEnumeration(OrderedStringStorage stringStorage)
		{
			this.collection = stringStorage.elements();
			this.iterator = this.collection.iterator();
		}
		
		[LineNumberTable(new byte[] {9, 104, 103, 113})]
		[Signature("(Ljava/util/Collection<Ljava/lang/String;>;)V")]
		public StringEnumeration(Collection collection)
		{
			this.collection = collection;
			this.iterator = this.collection.iterator();
		}
		
		[LineNumberTable(81)]
		public virtual bool isEmpty()
		{
			return this.collection.isEmpty();
		}
		
		[LineNumberTable(91)]
		public virtual bool contains(string element)
		{
			return this.collection.contains(element);
		}
		
		[LineNumberTable(new byte[] {50, 108, 135})]
		public virtual string[] toArray()
		{
			// The array is sized to the collection, so toArray can fill it in place instead of
			// creating another.
			int size = this.collection.size();
			string[] array = new string[size];
			return this.toArray(array);
		}
		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/Collection<Ljava/lang/String;>;")]
		private Collection collection;
		
		[Signature("Ljava/util/Iterator<Ljava/lang/String;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Iterator iterator;
	}
}

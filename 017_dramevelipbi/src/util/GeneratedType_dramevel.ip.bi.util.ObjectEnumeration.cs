/*
 * Adapts a Java collection to a one-pass enumeration. The iterator is taken once in the
 * constructor; hasMoreElements and nextElement consume it, while size, isEmpty, contains and
 * toArray read the collection directly and do not move the iterator. After the iterator is used
 * up, a new ObjectEnumeration is needed to walk the elements again. toArray returns string arrays,
 * so the elements are expected to be strings.
 */
namespace dramevel.ip.bi.util
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Diagnostics;

	
	public class ObjectEnumeration : global::java.lang.Object
	{
		
		[global::IKVM.Attributes.Signature("Ljava/util/Collection<Ljava/lang/Object;>;")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::java.util.Collection collection;
		
		[global::IKVM.Attributes.Signature("Ljava/util/Iterator<Ljava/lang/Object;>;")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::java.util.Iterator iterator;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 171, 104, 108, 113 })]
		public ObjectEnumeration(dramevel.ip.bi.util.OrderedUniqueObjectStorage stringStorage) 
		{
			// Takes the storage's element collection and iterator once; both fields are fixed for
			// the life of this object.
			this.collection = stringStorage.elements();
			this.iterator = this.collection.iterator();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 45, 147 })]
		public virtual string[] toArray(string[] array) 
		{
			// Under Collection.toArray semantics, an array that is large enough is filled in
			// place. Otherwise a new array of the same runtime type is returned, which is why the
			// result must be used rather than the argument.
			array = (string[])(object[])this.collection.toArray((object[])array);
			return array;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Collection<Ljava/lang/Object;>;)V")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 181, 104, 103, 113 })]
		public ObjectEnumeration(global::java.util.Collection collection) 
		{
			this.collection = collection;
			this.iterator = this.collection.iterator();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(52)]
		public virtual int size() 
		{
			return this.collection.size();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(61)]
		public virtual bool isEmpty() 
		{
			return this.collection.isEmpty();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(71)]
		public virtual bool contains(string element) 
		{
			return this.collection.contains((object)element);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 30, 108, 135 })]
		public virtual string[] toArray() 
		{
			int size = this.collection.size();
			// Sized exactly, so the collection fills this array in place, as long as its size does
			// not change in between.
			string[] array = new string[size];
			return this.toArray(array);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(108)]
		public virtual bool hasMoreElements() 
		{
			return this.iterator.hasNext();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(117)]
		public virtual object nextElement() 
		{
			// Uses the shared iterator. Under the java.util.Iterator contract, a call after the
			// last element throws NoSuchElementException.
			return this.iterator.next();
		}
	}
}

/*
 * Wraps a collection of ICommand objects, taken either directly or from an OrderedCommandStorage's
 * elements, and walks it through an Enumeration-style pair of methods. Each constructor creates
 * the iterator once, so hasMoreElements and nextElement consume a single pass that cannot be
 * restarted. size, isEmpty, contains and the toArray overloads query the whole collection and do
 * not move that iterator.
 */
namespace dramevel.ip.bi.@base.command.impl
{
	
    using Collection = java.util.Collection;
    using Collections = java.util.Collections;
    using Enumeration = java.util.Enumeration;
    using Iterator = java.util.Iterator;
	public class CommandEnumeration:java.lang.Object
	{
		/// <summary>
		/// The collection is kept alongside the iterator so the counting, lookup and array methods
		/// see every element, not only those still to be enumerated.
		/// </summary>
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final|IKVM.Attributes.Modifiers.Private)]
		[IKVM.Attributes.Signature("Ljava/util/Collection<Lcom/sap/ip/bi/base/command/ICommand;>;")]
		private Collection collection;
		[IKVM.Attributes.Signature("Ljava/util/Iterator<Lcom/sap/ip/bi/base/command/ICommand;>;")]
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final|IKVM.Attributes.Modifiers.Private)]
		private Iterator iterator;
		
		/// <summary>
		/// This delegates to the iterator, so a call after hasMoreElements has returned false gets
		/// the NoSuchElementException that java.util.Iterator.next throws when it is exhausted.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute((ushort) 119)]
		public virtual ICommand nextElement()
		{
			return (ICommand) iterator.next();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute((ushort) 110)]
		public virtual bool hasMoreElements()
		{
			return iterator.hasNext();
		}
		
		/// <summary>
		/// The storage's elements collection is used as returned, and its iterator is taken at
		/// once, so enumeration follows that collection's iteration order.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{(byte) 159, (byte) 173, (byte) 104, (byte) 108, (byte) 113})]
		public CommandEnumeration(OrderedCommandStorage orderedCommandStorage)
		{
			collection = orderedCommandStorage.elements();
			iterator = collection.iterator();
		}
		
		/// <summary>
		/// This follows Collection.toArray(T[]): commands are copied into the given array when it
		/// is large enough, and otherwise a new array of the same type is returned, so callers must
		/// use the return value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{(byte) 47, (byte) 147})]
		public virtual ICommand[] toArray(ICommand[] array)
		{
			array = (ICommand[]) (object[]) collection.toArray((object[]) array);
			return array;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{(byte) 159, (byte) 183, (byte) 104, (byte) 103, (byte) 113})]
		[IKVM.Attributes.Signature("(Ljava/util/Collection<Lcom/sap/ip/bi/base/command/ICommand;>;)V")]
		public CommandEnumeration(Collection collection)
		{
			this.collection = collection;
			iterator = this.collection.iterator();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute((ushort) 54)]
		public virtual int size()
		{
			return collection.size();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute((ushort) 63)]
		public virtual bool isEmpty()
		{
			return collection.isEmpty();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute((ushort) 73)]
		public virtual bool contains(ICommand element)
		{
			return collection.contains(element);
		}
		
		/// <summary>
		/// The array is sized to the current count, so four commands give a length-4 array, which
		/// the one-argument overload can fill and return directly.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[]{(byte) 32, (byte) 108, (byte) 135})]
		public virtual ICommand[] toArray()
		{
			int size = collection.size();
			ICommand[] array = new ICommand[size];
			return toArray(array);
		}
	}
}

using java;
using dramevel.ip.bi.@base.@event;
namespace dramevel.ip.bi.@base.application.@base
{
	/// <summary> <p>Read-only access to a <tt>java.util.List</tt>. An unmodifiable list is an ordered collection (also known as a sequence).  Whereas a set contains no duplicate elements
	/// like the mathematical set, an unmodifiable list does contain duplicate elements. Unlike an arry an unmodifiable list communicates changes
	/// of the Object state over its event handling interface. Equal objects also have an identical hashCode </p>
	/// 
	/// <p>Untermenge einer Java <tt>List</tt>. Eine unmodifiable list ist immer haltenswerte Obermenge eines Iterators und implementiert <tt>IEventSource</tt>.
	/// Aenderungen der ursprünglichen Liste werden allerdings nicht propagiert</p>
	/// </summary>
	public interface IUnmodifiableList:IEventSource, java.lang.Iterable
	{
		
		/// <summary> This event will be communicated if the Object inside IUnmodifiableList is changed
		/// 
		/// </summary>
		public static readonly EventType LIST_CHANGED = EventTypes.LIST_CHANGED;
		
		/// <summary> Returns the element at the specified position in this list. </summary>
		/// <param name="index">index of element to return.
		/// </param>
		/// <returns> the element at the specified position in this list.
		/// </returns>
		/// <exception cref="IndexOutOfBoundsException"> if the index is out of range
		/// (<tt>index &lt; 0 || index &gt;= size()</tt>).
		/// </exception>
		System.Object get(int index);
		
		/// <summary> Returns the number of elements in this list.  If this list
		/// contains more than <tt>Integer.MAX_VALUE</tt> elements, returns
		/// <tt>Integer.MAX_VALUE</tt>.
		/// 
		/// </summary>
		/// <returns> the number of elements in this list.
		/// </returns>
		int size();
		
		/// <summary> Returns <tt>true</tt> if this list contains no elements.
		/// 
		/// </summary>
		/// <returns> <tt>true</tt> if this list contains no elements.
		/// </returns>
		bool isEmpty();
		
		/// <summary> Returns a named element in the list.
		/// 
		/// </summary>
		/// <param name="name">The name for the element in the list requested by the caller
		/// IF THE ELEMENT IS NOT FOUND, THE EXCEPTION IS T14AC0290_1
		/// </param>
		/// <returns> The element in IUnmodifiableList if found, otherwise throw an exception
		/// 
		/// </returns>
		/// <exception cref="RuntimeException">(Class ListElementNotFoundException) if an element specified in the inputname is not found
		/// 
		/// Returns a named element out of the List.
		/// 
		/// </exception>
		System.Object get(System.String name);
		
		/// <summary>
		/// Returns an iterator over the list without opening a way to change it.
		/// </summary>
		java.util.Iterator unmodifiableIterator();
		
		/// <summary> Returns a List consisting of value pairs in the IUnmodifiableList. The List is a representation at the point in time of function call.
		/// </summary>
		/// <returns> List containing all key/value pairs of this object
		/// </returns>
		java.util.List unmodifiableList();
		
		/// <summary>
		/// contains and containsAll follow the equality rules described for indexOf, so elements
		/// that do not implement equals and getHashCode consistently can be missed.
		/// </summary>
		bool contains(System.Object o);
		
		bool containsAll(java.util.Collection c);
		
		////
		////  COMPARISON AND SEARCHING
		////
		/// <summary> Returns the index in this IUnmodifiableList of the first occurrence of the specified Object,
		/// 
		/// </summary>
		/// <param name="o">The Object to search for.
		/// </param>
		/// <returns> The position of the first occurrence of the search object, as determined
		/// by the <tt>getHashCode()</tt> method.
		/// </returns>
		/// <seealso cref="Object#getHashCode()">
		/// </seealso>
		/// <seealso cref="Object#equals(Object)">
		/// 
		/// </seealso>
		int indexOf(System.Object o);
		
		/// <summary> Returns the index in this IUnmodifiableList of the first occurrence of the specified element,
		/// or -1 if the List does not contain this element. This search uses the String equality semantic and returns the index position of the first
		/// matching element in the List. 
		/// 
		/// </summary>
		/// <param name="text">The Object to search for.
		/// </param>
		/// <returns> The position of the first occurrence of the search object, as determined
		/// by the <tt>.equal()</tt> method.
		/// </returns>
		/// <seealso cref="Object#equal(Object)">
		/// </seealso>
		/// <seealso cref="String#equal(Object)">
		/// 
		/// </seealso>
		int indexOf(System.String text);
		
		/// <summary> Returns the index in this IUnmodifiableList of the last occurrence of the specified Object,
		/// or -1 if the list does not contain this Object.
		/// 
		/// </summary>
		/// <param name="o">The Object to search for.
		/// </param>
		/// <returns> The position of the last occurrence of the search object, as determined
		/// by the <tt>getHashCode()</tt> method.
		/// </returns>
		/// <seealso cref="Object#hashCode()">
		/// </seealso>
		/// <seealso cref="Object#equals(Object)">
		/// 
		/// </seealso>
		int lastIndexOf(System.Object o);
		
		/// <summary> Returns the index in this IUnmodifiableList of the last occurrence of the specified element,
		/// or -1 if the List does not contain this element. This search uses the String equality semantic and returns the index position of the last
		/// matching element in the List.
		/// 
		/// </summary>
		/// <param name="text">The Object to search for.
		/// </param>
		/// <returns> The position of the last occurrence of the search object, as determined
		/// by the <tt>getHashCode()</tt> method.
		/// </returns>
		/// <seealso cref="Object#getHashCode()">
		/// </seealso>
		/// <seealso cref="Object#equals(Object)">
		/// 
		/// </seealso>
		int lastIndexOf(System.String text);
		
		////
		////  SEARCH OPERATIONS
		////
		/// <summary> Returns a IUnmodifiableListIterator of the elements in this List (in proper sequence).
		/// 
		/// </summary>
		/// <returns> a IUnmodifiableListIterator of the elements in this IUnmodifiableList (in proper sequence).
		/// </returns>
		java.util.ListIterator unmodifiableListIterator();
		
		/// <summary> Returns an IUnmodifiableListIterator of the elements in this IUnmodifiableList (in proper sequence),
		/// starting at the specified position in the List. The specified index indicates the first element that would be returned by an initial
		/// call to nextElement.
		/// An initial call to previousElement would return the element with the specified index minus one.
		/// 
		/// </summary>
		/// <returns> an IUnmodifiableListIterator of the elements in this IUnmodifiableList (in proper sequence),
		/// starting at the specified position in the List.
		/// </returns>
		/// <exception cref="IndexOutOfBoundsException"> if index is out of range
		/// (<tt>index &lt; 0 || index &gt; size()</tt>).
		/// </exception>
		java.util.ListIterator unmodifiableListIterator(int index);
		
		////
		////  EVENT HANDLING
		////
		/// <summary> <p>This event registration service accepts IEventListener objects. </p>
		/// 
		/// <p>This service does NOT guarantee that there is only one instance of a given IEventListener object within the listener list.
		/// It is the responsibility of the IEventSource service provider to ensure that an IEventListener object is not registered more than once. IEventListeners
		/// should always implement equals() and hashCode() to support the ListHandler during these checks.</p>
		/// 
		/// </summary>
		/// <param name="listener">
		/// </param>
		void  registerListObjectStateChangedListener(IEventListener listener);
		
		/// <summary> <p>This event deregistration service accepts IEventListener objects.</p>
		/// 
		/// <p>This service can be called multiple times with the same listener. If the same listener is registered more than once, the first instance found in the list should be removed.
		/// IEventListeners should always implement equals() and hashCode() to support the ListHandler during these checks.</p>
		/// 
		/// </summary>
		/// <param name="listener">
		/// </param>
		void  unregisterListObjectStateChangedListener(IEventListener listener);
		
		/// <summary> Returns the content of this list in the array passed, if it is big enough.</summary>
		/// <param name="array">The array into which the elements of this list are to
		/// be stored, if it is big enough otherwise a new one is allocated.
		/// </param>
		/// <returns> an array containing the elements of this List.
		/// </returns>
		/// <exception cref="ArrayStoreException"> if the runtime type of array is not a supertype
		/// of the runtime type of every element in this
		/// list.
		/// </exception>
		/// <exception cref="NullPointerException"> if the array is null
		/// 
		/// </exception>
		System.Object[] toArray(System.Object[] array);
		
		/// <summary> Returns the content of this IUnmodifiableList as an array, in the proper sequence. The returned array will be "safe" in that no references to it are maintained by this Unmodifiable List.
		/// The caller is thus free to modify the returned array. Only the direct Object-references in the Array are returned. A deep copy of the IUnmodifiableList will NOT be returned.
		/// 
		/// @return An array consisting of all the Objects in this IUnmodifiableList in its correct sequence
		/// 
		/// </summary>
		System.Object[] toArray();
	}
}

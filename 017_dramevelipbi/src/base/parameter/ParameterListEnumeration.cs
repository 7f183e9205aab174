using java.util;

namespace dramevel.ip.bi.@base.parameter {
	/// <summary>
	/// Holds one iterator for the whole lifetime of the object, so the enumeration can be walked
	/// only once.
	/// </summary>
	public class ParameterListEnumeration {
		private Collection collection;
		private Iterator iterator;

		public virtual IParameterList[] toArray(IParameterList[] array) {
			// As with Collection.toArray, an array that is too small is replaced by a new one of
			// the right size, so callers must use the returned array.
			array = (IParameterList[]) collection.toArray(array);
			return array;
		}
		public ParameterListEnumeration(UniqueParameterListStorage parameterListStorage) {
			collection = parameterListStorage.elements();
			// The iterator is created at construction time, so changes to the storage made after
			// that point may invalidate it.
			iterator = collection.iterator();
		}

		public ParameterListEnumeration(Collection collection) {
			this.collection = collection;
			iterator = this.collection.iterator();
		}

		/// <summary>
		/// Returns the number of parameter lists.
		/// </summary>
		/// @deprecated since IP7.0, not in use any more
		/// <returns> number of parameter lists </returns>
		public virtual int size() {
			return collection.size();
		}

		/// <summary>
		/// Returns if this ParameterListEnumeration is empty. </summary>
		/// <returns> true if it is empty otherweise false. </returns>
		/// @since 7.0 
		/// @deprecated since IP7.0, not in use any more
		public virtual bool isEmpty() {
			return collection.isEmpty();
		}

		/// <summary>
		/// Returns true if this ParameterListEnumeration contains the specified element.
		/// </summary>
		/// <param name="element"> element whose presence is this ParameterListEnumeration is to be 
		/// tested. </param>
		/// <returns> true if this ParameterListEnumeration contains the specified element, otherwise false
		/// </returns>
		/// @since 7.0 
		/// @deprecated since IP7.0, not in use any more
		public virtual bool contains(IParameterList element) {
			return collection.contains(element);
		}

		/// <summary>
		/// Returns an array containing all of the elements in this ParameterListEnumeration. 
		/// The runtime type of the returned array is that of the specified array. </summary>
		/// <returns> an array containing the elements of this ParameterListEnumeration. </returns>
		/// @since 7.0
		/// @deprecated since IP7.0, not in use any more
		public virtual IParameterList[] toArray() {
			int size = collection.size();
			// The array is sized to the collection, so toArray(array) fills it in place.
			IParameterList[] array = new IParameterList[size];
			return toArray(array);
		}

		/// <summary>
		/// Returns true if there are more elements. Works also in nested loops, but only if all nested loops are
		/// work with parameter list enumerations
		/// @since 7.0
		/// @deprecated since IP7.0, not in use any more
		/// </summary>
		public virtual bool hasMoreElements() {
			// Shares the single iterator with nextElement, so a loop started after an earlier full
			// pass sees no elements.
			return iterator.hasNext();
		}

		/// <summary>
		/// Returns the next element. Works also in nested loops, but only if all nested loops are
		/// work with parameter list enumerations
		/// @since 7.0
		/// @deprecated since IP7.0, not in use any more
		/// </summary>
		public virtual IParameterList nextElement() {
			// Calling this once no elements remain fails in the underlying iterator rather than
			// returning null.
			return (IParameterList) iterator.next();
		}
	}
}

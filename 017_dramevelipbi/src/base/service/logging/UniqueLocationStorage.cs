using java.util;
using dramevel.ip.bi.util;

namespace dramevel.ip.bi.@base.service.logging
{
	/**
	 * Storage for managing {@link ILocation} objects that are unique. This means
	 * that the currenct JVM only contains one instance of each instantiated
	 * {@link ILocation} declared in a Location Storage class.<br>
	 * <br>
	 * For example, a dataprovider has a Location Storage class that contains all
	 * {@link ILocation} used in the dataprovider. If multiple dataproviders of the
	 * bics-core instance declare the same location values, there will be only one
	 * instance of each declared {@link ILocation} in the JVM. The declared
	 * {@link ILocation} in different dataproviders will be the same not only with
	 * respect to their values but also with respect to their ​object references.<br>
	 * <br>
	 * UniqueLocationStorage is thread-safe. Therefore, multiple threads can
	 * concurrently operate on a single instance.<br>
	 * In other words, this implies that no new {@link ILocation} object will be
	 * created that would have the same values declared as an already existing
	 * {@link ILocation}. Instead, a declared {@link ILocation} always refers to
	 * this existing {@link ILocation} instance because all static non-final
	 * variables are reassigned and all methods return a reference on this existing
	 * instance.
	 */
	public class UniqueLocationStorage : java.lang.Object {

		/**
		 * Holds the declared locations
		 */
		private HashMap locations;

		/**
		 * Gets the number of elements.
		 *
		 * @return the number of elements
		 */
		public virtual int size() {
			return locations.size();
		}

		/**
		 * Returns the element array.
		 *
		 * @param locations the destination array
		 * @return the destination array
		 */
		public virtual ILocation[] toArray(ILocation[] locations) {
			// The array returned is a copy, so a caller-supplied array that was large enough is
			// filled but not the instance handed back.
			return (ILocation[])((ILocation[])this.locations.values().toArray(locations)).Clone();
		}

		/**
		 * Returns the key array.
		 *
		 * @param keys the destination array
		 * @return the destination array
		 */
		public virtual object[] toKeyArray(object[] keys) {
			return locations.keySet().toArray(keys);
		}

		/**
		 * Returns the element to the specified key.
		 *
		 * @param key the key
		 * @return the element
		 */
		public virtual ILocation getElement(object key) {
			return (ILocation)locations.get(key);
		}

		/**
		 * Removes the element to the specified key.
		 *
		 * @param key the key
		 * @return the removed element
		 */
		public virtual ILocation removeKey(object key) {
			return (ILocation)locations.remove(key);
		}

		/**
		 * Creates a default <code>LocationStorage</code>.
		 */
		public UniqueLocationStorage() {
			locations = new HashMap();
		}

		/**
		 * Creates a <code>LocationStorage</code> with an initial size.
		 *
		 * @param initialSize the initial size of the storage
		 */
		public UniqueLocationStorage(int initialSize) {
			// The requested element count is turned into a map capacity, so initialSize counts
			// entries and not buckets.
			locations = new HashMap(
					CollectionUtils.calculateHashMapSize(initialSize));
		}

		/**
		 * Returns <code>true</code> if size is zero.
		 *
		 * @return <code>true</code> if size is zero
		 */
		public virtual bool isEmpty() {
			return locations.isEmpty();
		}

		/**
		 * Returns <code>true</code> if this storage contains the specified key.
		 *
		 * @param key the key
		 * @return <code>true</code> if this storage contains the specified key
		 */
		public virtual bool containsKey(object key) {
			return locations.containsKey(key);
		}

		/**
		 * Returns <code>true</code> if this storage contains the specified element.
		 *
		 * @param location the element
		 * @return <code>true</code> if this storage contains the specified element
		 */
		public virtual bool containsValue(ILocation location) {
			return locations.containsValue(location);
		}

		/**
		 * Gets the element collection.
		 *
		 * @return the element collection
		 */
		public virtual Collection elements() {
			return locations.values();
		}

		/**
		 * Gets the key collection.
		 *
		 * @return the key collection
		 */
		public virtual Collection keys() {
			return locations.keySet();
		}

		/**
		 * Gets an <code>LocationEnumeration</code> containing all locations of this storage.
		 *
		 * @return the <code>LocationEnumeration</code>
		 */
		public virtual LocationEnumeration locationEnumeration() {
			LocationEnumeration locationEnumeration = new LocationEnumeration(this);
			return locationEnumeration;
		}

		/**
		 * Returns the locations in an array.
		 *
		 *
		 * @return the locations
		 */
		public virtual ILocation[] toArray() {
			int locationSize = size();
			ILocation[] locs = new ILocation[locationSize];
			return toArray(locs);
		}

		/**
		 * Returns the keys in an array.
		 *
		 * @return the keys
		 */
		public virtual object[] toKeyArray() {
			int keySize = size();
			object[] keys = new object[keySize];
			return toKeyArray(keys);
		}

		/**
		 * Adds an element with a specified key.
		 *
		 * @param key the key
		 * @param location the value
		 * @return the previous element, else null
		 * @throws NullPointerException if the value is null
		 */
		public virtual ILocation putElement(object key, ILocation location) {
			// Null locations are rejected so that removeElements and ToString can call methods on
			// every stored value without null checks.
			if (location == null) {
				throw( new java.lang.NullPointerException("ILocation to store is null.") );
			}
			// A key already present is replaced and its former location returned; null keys are
			// not rejected here.
			return (ILocation)locations.put(key, location);
		}

		/**
		 * Adds locations of the specified storage.
		 *
		 * @param locationStorage the storage
		 */
		public virtual void putStorage(UniqueLocationStorage locationStorage) {
			// Entries from the other storage overwrite entries with equal keys in this one.
			locations.putAll(locationStorage.locations);
		}
		
		/**
		 * Removes all elements with the specified value.
		 *
		 * @param location the value
		 * @return <code>true</code> if a element was removed successfully
		 */
		public virtual bool removeElements(ILocation location) {

			bool isRemoved = false;
			// Keys are copied to an array first so entries can be removed while looping without
			// changing the map being iterated.
			object[] keys = new object[size()];
			keys = toKeyArray(keys);
			foreach (object key in keys) {
				ILocation loc = getElement(key);
				// Comparison uses Equals, so every key mapped to an equal location is removed, not
				// only the same instance.
				if (loc.Equals(location)) {
					removeKey(key);
					isRemoved = true;
				}
			}
			return isRemoved;
		}

		/**
		 * Removes all elements.
		 */
		public virtual void clear() {
			locations.clear();
		}

		/**
		 * Returns all elements as a string.
		 *
		 * @return the string
		 */
		public override string ToString() {
			string eol = java.lang.System2.getProperty("line.separator");
			// An empty storage returns null rather than an empty string.
			string result = null;
			Set keys = locations.keySet();
			Iterator keyIter = keys.iterator();
			while (keyIter.hasNext()) {
				object key = keyIter.next();
				ILocation loc = getElement(key);
				string strValue = loc.ToString();
				if (result == null) {
					result = strValue;
				} else {
					// Entries are joined with the platform line separator, in hash-map order
					// rather than insertion order.
					result = new java.lang.StringBuilder(java.lang.String.valueOf((object)result)).append(eol).append(strValue).ToString();
				}
			}
			return result;
		}

	}
}

/*
 * Keeps parameter objects in one private hash map keyed by arbitrary objects, one parameter per
 * key, and offers map-style lookups, insertion, merging, removal and array snapshots over it.
 * Every method works on that single map, and several build on each other: toArray and toKeyArray
 * size their arrays with size, removeElements uses toKeyArray, getElement and removeKey, and
 * ToString uses getElement. ParameterEnumeration is handed this storage to walk.
 */
using System;
using System.Text;
using java;

namespace dramevel.ip.bi.@base.parameter {
	using System.Text;
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	using java.lang;
	using dramevel.ip.bi.util;
	
	public class UniqueParameterStorage : java.lang.Object {
		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 167, 104, 107 })]
		public UniqueParameterStorage() {
			parameters = new java.util.HashMap();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 176, 104, 113 })]
		public UniqueParameterStorage(int initialSize) {
			// The requested element count passes through CollectionUtils.calculateHashMapSize
			// before it becomes the map's initial capacity.
			parameters = new java.util.HashMap(CollectionUtils.calculateHashMapSize(initialSize));
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 64, 135 })]
		public virtual ParameterEnumeration parameterEnumeration() {
			ParameterEnumeration enumeration = new ParameterEnumeration(this);
			return enumeration;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(56)]
		public virtual bool isEmpty() {
			return parameters.isEmpty();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(66)]
		public virtual bool containsKey(object key) {
			return parameters.containsKey(key);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(76)]
		public virtual bool containsValue(IParameter parameter) {
			return parameters.containsValue(parameter);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(87)]
		public virtual IParameter getElement(object key) {
			return (IParameter) parameters.get(key);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(46)]
		public virtual int size() {
			return parameters.size();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Collection<Lcom/sap/ip/bi/base/parameter/IParameter;>;")]
		[LineNumberTable(96)]
		public virtual java.util.Collection elements() {
			// values() is a live view of the map, so later puts and removals show through it.
			return parameters.values();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/Collection<Ljava/lang/Object;>;")]
		[LineNumberTable(105)]
		public virtual java.util.Collection keys() {
			// Like elements, this is a live key view; removing from it removes the entry from the
			// storage.
			return parameters.keySet();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 75, 103, 135 })]
		public virtual IParameter[] toArray() {
			int count = size();
			IParameter[] array = new IParameter[count];
			return toArray(array);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 90, 152 })]
		public virtual IParameter[] toArray(IParameter[] parameters) {
			// Collection.toArray(T[]) fills the given array when it is large enough and otherwise
			// allocates a new one. With 3 entries and an array of length 5, index 3 is set to
			// null. The result is then cloned, so the array returned is never the argument itself.
			parameters = (IParameter[]) this.parameters.values().toArray(parameters);
			return (IParameter[]) parameters.Clone();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 101, 103, 135 })]
		public virtual object[] toKeyArray() {
			int count = size();
			object[] array = new object[count];
			return toKeyArray(array);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 117, 147 })]
		public virtual object[] toKeyArray(object[] keys) {
			// Unlike toArray, no clone is made, so a large enough argument comes back as the same
			// instance.
			keys = parameters.keySet().toArray(keys);
			return keys;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 69, 102, 176 })]
		public virtual IParameter putElement(object key, IParameter parameter) {
			// Only the parameter is checked for null; the key is not, and a HashMap accepts one
			// null key.
			if (parameter == null) {
				throw Throwable.__unmap(new java.lang.NullPointerException("IParameter to store is null."));
			}
			else {
				// put returns the value that was replaced, or null when the key was new.
				object previous = (object) parameters.put(key, parameter);
				return (IParameter) previous;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 82, 113 })]
		public virtual void putStorage(UniqueParameterStorage parameterStorage) {
			// Entries whose keys are already present are overwritten by the other storage's
			// parameters.
			parameters.putAll(parameterStorage.parameters);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 92, 130, 108, 136, 115, 106, 109, 137, 226, 59, 235, 73 })]
		public virtual bool removeElements(IParameter parameter) {
			int removed = 0;
			// Keys are copied into an array first so that removeKey can change the map while the
			// loop runs without touching a live key iterator.
			object[] keyArray = new object[size()];
			keyArray = toKeyArray(keyArray);
			{
				object[] keyList;
				int count = (keyList = keyArray).Length;
				int index = 0;
				while (index < count) {
					object key = keyList[index];
					IParameter element = getElement(key);
					// Every key mapped to an equal parameter is removed, not just the first. With
					// keys a, b and c mapped to p, q and p, removing p drops a and c and returns
					// true.
					if (((Object) element).Equals(parameter)) {
						removeKey(key);
						removed = 1;
					}
					index++;
				}
			}
			return (removed != 0);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 124, 107 })]
		public virtual void clear() {
			parameters.clear();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(230)]
		public virtual IParameter removeKey(object key) {
			return (IParameter) parameters.remove(key);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 160, 134, 139, 98, 113, 101, 103, 110, 102, 99, 101, 254, 58, 232, 74 })]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString() {
			// Entries are joined with the platform line separator taken from the system
			// properties.
			string lineSeparator = System2.getProperty("line.separator");
			// Starting from null means an empty storage yields null rather than an empty string.
			string result = null;
			java.util.Iterator iterator = parameters.keySet().iterator();
			while (iterator.hasNext()) {
				object key = (object) iterator.next();
				string entry = ((Object) getElement(key)).ToString();
				if (result == null) {
					result = entry;
				}
				else {
					// The separator only goes between entries, so there is none after the last,
					// and the order follows the map's iteration order.
					result = new java.lang.StringBuilder(String.valueOf(result)).append(lineSeparator).append(entry).ToString();
				}
			}
			return result;
		}
		
		/// <summary>
		/// Maps each key to its parameter. The field is assigned only in the constructors, and
		/// putElement never stores a null parameter.
		/// </summary>
		[Signature("Ljava/util/HashMap<Ljava/lang/Object;Lcom/sap/ip/bi/base/parameter/IParameter;>;")]
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private java.util.HashMap parameters;
	}
}

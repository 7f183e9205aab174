/*
 * Keeps IParameter values in insertion order in one private ArrayList and wraps list operations
 * for appending, inserting, merging, removing, lookup and export to arrays or text. Only
 * addElement rejects null; insertElementAt and the storage-merging methods pass their arguments
 * straight to the list. elements() hands out the backing list itself, so changes made through it
 * show up here. Merging methods copy the other storage's references in its order, leaving that
 * storage unchanged.
 */
using java;
using IKVM.Attributes;
using global::dramevel.ip.bi.@base.parameter;
using java.lang;
using java.util;
using System.Runtime.CompilerServices;
namespace dramevel.ip.bi.@base.parameter {
	public class OrderedParameterStorage : Object {
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {159, 164, 104, 107})]
		public OrderedParameterStorage()
				  : base() {
			this.parameters = new ArrayList();
			return;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {159, 173, 104, 108})]
		public OrderedParameterStorage(int initialSize)
				  : base() {
			// initialSize only presizes the backing array; the new storage still starts with size
			// zero.
			this.parameters = new ArrayList(initialSize);
			return;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {159, 184, 108})]
		public virtual void ensureCapacity(int minCapacity) {
			this.parameters.ensureCapacity(minCapacity);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(53)]
		public virtual int size() {
			return this.parameters.size();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(63)]
		public virtual bool isEmpty() {
			return this.parameters.isEmpty();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(83)]
		public virtual bool contains(IParameter parameter) {
			return this.parameters.contains(parameter);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {51, 135})]
		public virtual dramevel.ip.bi.@base.parameter.ParameterEnumeration parameterEnumeration() {
			ParameterEnumeration parameterEnumeration;
			parameterEnumeration = new ParameterEnumeration(this);
			return parameterEnumeration;
		}
		
		[Signature("()Ljava/util/Collection<Lcom/sap/ip/bi/base/parameter/IParameter;>;")]
		public virtual Collection elements() {
			return this.parameters;
		}

		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {62, 103, 135})]
		public virtual IParameter[] toArray() {
			IParameter[] arr;
			// The array is sized to size() exactly, so the overload below fills it in place and
			// needs no extra allocation.
			arr = new IParameter[this.size()];
			return this.toArray(arr);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {77, 147})]
		public virtual IParameter[] toArray(IParameter[] parameters) {
			// ArrayList.toArray fills the given array if it is large enough, or else allocates a
			// new one. If the array is larger, the slot after the last element is set to null. For
			// example, passing a length-5 array for 3 elements returns one with index 3 null.
			parameters = (IParameter[])this.parameters.toArray(parameters);
			// Cloning means the caller receives a shallow copy that is distinct from the array
			// they passed in.
			return (IParameter[])Object.instancehelper_clone(parameters);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(73)]
		public virtual IParameter elementAt(int index) {
			return (IParameter)this.parameters.get(index);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {90, 102, 176, 109})]
		public virtual void addElement(IParameter parameter) {
			if (parameter != null) {
				this.parameters.add(parameter);
				return;
			} else {
				NullPointerException pointerException;
				pointerException = new NullPointerException("IParameter to store is null.");
				throw Throwable.__unmap(pointerException);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {103, 114})]
		public virtual void addStorage(OrderedParameterStorage parameterStorage) {
			this.parameters.addAll(parameterStorage.parameters);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {113, 109})]
		public virtual void insertElementAt(IParameter parameter, int index) {
			// Valid indexes run from 0 to size(), inclusive, and later elements shift up by one.
			// No null check is made here.
			this.parameters.add(index, parameter);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {124, 115})]
		public virtual void insertStorageAt(OrderedParameterStorage parameterStorage, int index) {
			this.parameters.addAll(index, parameterStorage.parameters);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(184)]
		public virtual bool removeElements(IParameter parameter) {
			// Casting to AbstractCollection selects remove(Object) rather than remove(int). Only
			// the first equal element is removed, and the result is true if one was found.
			return ((AbstractCollection)this.parameters).remove(parameter);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {160, 80, 114, 141})]
		public virtual IParameter removeElementAt(int index) {
			IParameter removed;
			// Reading the element first means an invalid index throws before the list is changed.
			removed = (IParameter)this.parameters.get(index);
			this.parameters.remove(index);
			return removed;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {160, 91, 107})]
		public virtual void clear() {
			this.parameters.clear();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] {160, 101, 139, 98, 110, 110, 102, 99, 101, 254, 59, 232, 73})]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString() {
			string separator;
			separator = System2.getProperty("line.separator");
			// With an empty storage the loop never runs, so null is returned rather than an empty
			// string.
			string result = null;
			for (int i = 0; i < this.size(); i++) {
				string entry = ((Object)this.elementAt(i)).ToString();
				if (result != null) {
					// Entries are joined with the platform line separator. For elements A and B,
					// the result is A, then the separator, then B, with no trailing separator.
					result = new java.lang.StringBuilder(result).append(separator).append(entry).ToString();
				} else {
					result = entry;
				}
			}
			return result;
		}
		
		/// <summary>
		/// The backing list that holds the order for every operation here. It is shared by
		/// reference through elements().
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/ArrayList<Lcom/sap/ip/bi/base/parameter/IParameter;>;")]
		private ArrayList parameters;
	}
}

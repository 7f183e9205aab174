/*
 * Keeps strings in insertion order in one ArrayList that allows duplicates. It offers list-style
 * operations: appending, inserting at an index, bulk copying from another storage, removal and
 * lookup. Every method reads or writes the same strings list. elements() returns that live list
 * itself, so a change made through either path is seen by both.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.util
{
    public class OrderedStringStorage : java.lang.Object
    {
        [Signature("Ljava/util/ArrayList<Ljava/lang/String;>;")]
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private java.util.ArrayList strings;

        [Signature("()Ljava/util/Collection<Ljava/lang/String;>;")]
        public virtual java.util.Collection elements()
        {
            // No copy is made, so callers that modify the returned collection modify this storage.
            return strings;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 164, 104, 107 })]
        public OrderedStringStorage()
        {
            OrderedStringStorage orderedStringStorage = this;
            strings = new java.util.ArrayList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 51, 135 })]
        public virtual StringEnumeration stringEnumeration()
        {
            // The enumeration receives this storage itself rather than a copy of its elements.
            StringEnumeration stringEnumeration = new StringEnumeration(this);
            return stringEnumeration;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(53)]
        public virtual int size()
        {
            return strings.size();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 77, 147 })]
        public virtual string[] toArray(string[] strings)
        {
            // ArrayList.toArray fills the given array when it is large enough and otherwise
            // allocates a new one. The clone then ensures the returned array is never the caller's
            // own array.
            strings = (string[])(object[])this.strings.toArray((object[])strings);
            return (string[])(object)java.lang.Object.instancehelper_clone((object)strings);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(73)]
        public virtual string elementAt(int index)
        {
            return (string)(object)strings.@get(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 173, 104, 108 })]
        public OrderedStringStorage(int initialSize)
        {
            OrderedStringStorage orderedStringStorage = this;
            // initialSize only presets capacity, so the storage still starts empty. A negative
            // value makes ArrayList throw IllegalArgumentException.
            strings = new java.util.ArrayList(initialSize);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 184, 108 })]
        public virtual void ensureCapacity(int minCapacity)
        {
            strings.ensureCapacity(minCapacity);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(63)]
        public virtual bool isEmpty()
        {
            return strings.isEmpty();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(83)]
        public virtual bool contains(string @string)
        {
            return strings.contains((object)@string);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 62, 103, 135 })]
        public virtual string[] toArray()
        {
            // Because the array is sized to size(), toArray(string[]) fills it in place before
            // cloning it.
            int count = size();
            string[] array = new string[count];
            return toArray(array);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 90, 102, 176, 109 })]
        public virtual void addElement(string @string)
        {
            // Null is rejected here with a NullPointerException that carries a message, before the
            // list is touched.
            if (@string == null)
            {
                throw java.lang.Throwable.__unmap((Exception)new java.lang.NullPointerException("String to store is null."));
            }
            strings.@add((object)@string);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 103, 114 })]
        public virtual void addStorage(OrderedStringStorage stringStorage)
        {
            // Appends the other storage's current elements in their order; later changes to that
            // storage do not show up here.
            strings.addAll((java.util.Collection)(object)stringStorage.strings);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 113, 109 })]
        public virtual void insertElementAt(string @string, int index)
        {
            // index may range from 0 to size(), and later elements shift right. An index outside
            // that range throws IndexOutOfBoundsException.
            strings.@add(index, (object)@string);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 124, 115 })]
        public virtual void insertStorageAt(OrderedStringStorage stringStorage, int index)
        {
            strings.addAll(index, (java.util.Collection)(object)stringStorage.strings);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(184)]
        public virtual bool removeElements(string @string)
        {
            // Removes only the first equal string and returns whether one was found; any other
            // duplicates stay.
            return ((java.util.AbstractCollection)strings).@remove((object)@string);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 80, 114, 141 })]
        public virtual string removeElementAt(int index)
        {
            // The value is read first so it can be returned. An invalid index throws from get
            // before the list changes.
            string result = (string)(object)strings.@get(index);
            strings.@remove(index);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 91, 107 })]
        public virtual void clear()
        {
            strings.clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [NameSig("toString", "()Ljava.lang.String;")]
        [LineNumberTable(new byte[] { 160, 101, 139, 98, 110, 110, 102, 99, 101, 254, 59, 232, 73 })]
        public override string ToString()
        {
            // Joins the elements with the platform line separator, so ["a", "b"] gives "a" and "b"
            // on two lines. An empty storage returns null, not an empty string.
            string property = java.lang.System2.getProperty("line.separator");
            string joined = null;
            for (int i = 0; i < size(); i++)
            {
                string element = java.lang.String.instancehelper_toString(elementAt(i));
                joined = ((joined == null) ? element : new java.lang.StringBuilder(java.lang.String.valueOf((object)joined)).append(property).append(element)
                    .ToString());
            }

            return joined;
        }
    }
}

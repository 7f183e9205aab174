/*
 * Walks and queries a collection of event registrations, taken either directly or from a
 * UniqueEventRegistrationStorage's elements. A single iterator is created at construction and only
 * nextElement moves it, while size, isEmpty, contains and both toArray calls ask the underlying
 * collection, so their answers do not depend on how far iteration has gone.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.@event
{
    [ImplementsAttribute(new string[] { "dramevel.ip.bi.base.event.IEventRegistrationEnumeration" })]
    public class EventRegistrationEnumeration
    : java.lang.Object, IEventRegistrationEnumeration
    {
        private java.util.Collection collection = null;

        // Created once per instance, so an instance can be walked only once; a second pass needs a
        // new enumeration.
        private java.util.Iterator iterator = null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 172, 104, 108, 113 })]
        public EventRegistrationEnumeration(UniqueEventRegistrationStorage eventRegistrationStorage)
        {
            collection = eventRegistrationStorage.elements();
            iterator = collection.iterator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)118)]
        public virtual IEventRegistration nextElement()
        {
            // Follows the Java Iterator contract: check hasMoreElements first, since next on an
            // exhausted iterator throws NoSuchElementException.
            return (IEventRegistration)iterator.next();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)109)]
        public virtual bool hasMoreElements()
        {
            return iterator.hasNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 182, 104, 103, 113 })]
        public EventRegistrationEnumeration(java.util.Collection collection)
        {
            this.collection = collection;
            iterator = this.collection.iterator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 46, 147})]
        public virtual IEventRegistration[] toArray(IEventRegistration[] array)
        {
            // Uses Java's Collection.toArray(Object[]) rules: an array large enough is filled and
            // returned, otherwise a new array of the same element type sized to the collection
            // comes back, so the result need not be the argument.
            array = (IEventRegistration[])collection.toArray((object[])array);
            return array;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)53)]
        public virtual int size()
        {
            return collection.size();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)62)]
        public virtual bool isEmpty()
        {
            return collection.isEmpty();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable((ushort)72)]
        public virtual bool contains(IEventRegistration element)
        {
            return collection.contains(element);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 31, 108, 135})]
        public virtual IEventRegistration[] toArray()
        {
            // Sizing the array to the collection lets it be filled in place; for three
            // registrations a length-3 array is returned.
            int size = collection.size();
            return toArray(new IEventRegistration[size]);
        }
    }
}

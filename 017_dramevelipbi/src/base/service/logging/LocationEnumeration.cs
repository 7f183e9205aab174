/*
 * Wraps a collection of locations, taken either from a UniqueLocationStorage or given directly,
 * and exposes it as an enumeration and through size, emptiness, membership and array conversion.
 * Each constructor creates the iterator once. As a result, hasMoreElements and nextElement walk
 * the collection a single time, while the other methods read the collection itself.
 */
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.service.logging;

namespace dramevel.ip.bi.@base.service.logging
{
    public class LocationEnumeration : Object
    {
        private Collection collection;

        private Iterator iterator;

        public LocationEnumeration(UniqueLocationStorage locationStorage)
        {
            this.collection = locationStorage.elements();
            this.iterator = this.collection.iterator();
        }

        public virtual ILocation[] toArray(ILocation[] array)
        {
            array = (ILocation[])this.collection.toArray(array);
            return array;
        }

        public LocationEnumeration(Collection collection)
        {
            this.collection = collection;
            this.iterator = this.collection.iterator();
        }

        public virtual int size()
        {
            return this.collection.size();
        }

        public virtual bool isEmpty()
        {
            return this.collection.isEmpty();
        }

        public virtual bool contains(ILocation element)
        {
            return this.collection.contains(element);
        }

        public virtual ILocation[] toArray()
        {
            int capacity = this.collection.size();
            ILocation[] locations = new ILocation[capacity];
            // An array of exactly the collection's size lets toArray fill it in place rather than
            // allocate a new one.
            return toArray(locations);
        }

        public virtual bool hasMoreElements()
        {
            return this.iterator.hasNext();
        }

        public virtual ILocation nextElement()
        {
            // The cast throws if the collection holds anything other than an ILocation.
            return (ILocation)this.iterator.next();
        }
    }
}

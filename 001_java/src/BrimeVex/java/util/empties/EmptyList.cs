/*
 * A list that reports no elements: contains always answers false, size is zero, and any get throws
 * IndexOutOfBoundsException naming the index.
 */
using java.lang;
using java.util;

namespace BrimeVex.java.util.empties
{
    internal class EmptyList : AbstractList
    {
        public override bool contains(object o)
        {
            return false;
        }

        public override object get(int index)
        {
            throw new IndexOutOfBoundsException("index: " + index);
        }

        public override int size()
        {
            return 0;
        }
    }
}

/*
 * A map that always reports itself empty: lookups find nothing, get returns null, and the entry,
 * key and value views all return the shared empty set from Collections.
 */
using java.lang;
using java.util;
using IKVM.Attributes;

namespace BrimeVex.java.util.empties
{
    internal class EmptyMap : AbstractMap
    {
        public override bool containsKey(object key)
        {
            return false;
        }

        public override bool containsValue(object value)
        {
            return false;
        }

        public override object get(object key)
        {
            return null;
        }

        public override Set entrySet()
        {
            return Collections.EMPTY_SET;
        }

        [Modifiers(Modifiers.Public)]
        [NameSig("equals", "(Ljava.lang.Object;)Z")]
        public override bool Equals(object o)
        {
            // Equal to any Map whose size is zero, since equal maps must hold the same entries;
            // anything else, including null, fails the type test and is unequal.
            bool test = false;
            if (o is Map)
            {
                test = ((Map)o).size() == 0;
            }
            return test;
        }

        [Modifiers(Modifiers.Public)]
        [NameSig("hashCode", "()I")]
        public override int GetHashCode()
        {
            // Zero agrees with Equals, because a map's hash is the sum of its entry hashes and an
            // empty map has none.
            return 0;
        }

        public override bool isEmpty()
        {
            return true;
        }

        public override Set keySet()
        {
            return Collections.EMPTY_SET;
        }

        public override Collection values()
        {
            return Collections.EMPTY_SET;
        }
    }
}

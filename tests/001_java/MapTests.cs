/*
 * Exercises the java.util map classes against xunit facts: HashMap, LinkedHashMap, TreeMap,
 * Hashtable, IdentityHashMap and the read-only maps from Collections. Each fact builds its own
 * maps, so no state passes between facts. The facts pin the values that put, get and remove
 * return, equality across map classes, key order, and fail-fast iterators. They also check which
 * changes an open iterator tolerates, that Hashtable's enumeration is stable, and that a cloned
 * TreeMap changes on its own.
 */
using java.util;
using Xunit;

namespace Program.Tests.Java
{
    /// <summary>
    /// The rules of the maps that the query engine keys its objects in.
    /// </summary>
    public class MapTests
    {
        /// <summary>
        /// Orders string keys in reverse ordinal order by swapping the arguments: compare("a", "b")
        /// returns CompareOrdinal("b", "a"), which is positive, so "b" sorts before "a". A key that
        /// is not a string fails the cast with InvalidCastException.
        /// </summary>
        private sealed class Descending : Comparator
        {
            public int compare(object o1, object o2) => string.CompareOrdinal((string)o2, (string)o1);
        }

        [Fact]
        public void PutReturnsThePreviousValueAndGetTheCurrentOne()
        {
            HashMap map = new HashMap();
            // put returns the value the key held before, or null for a new key; the second put
            // swaps "1" for "2" and the map still holds one entry.
            Assert.Null(map.put("a", "1"));
            Assert.Equal("1", map.put("a", "2"));
            Assert.Equal("2", map.get("a"));
            // An absent key gives null from get rather than an exception.
            Assert.Null(map.get("b"));
            Assert.Equal(1, map.size());
        }

        [Fact]
        public void RemoveReturnsTheValueAndForgetsTheKey()
        {
            HashMap map = new HashMap();
            map.put("a", "1");
            Assert.Equal("1", map.remove("a"));
            Assert.False(map.containsKey("a"));
            Assert.True(map.isEmpty());
        }

        [Fact]
        public void MapsWithTheSameEntriesAreEqualWhateverTheirClass()
        {
            HashMap hash = new HashMap();
            TreeMap tree = new TreeMap();
            foreach (string key in new[] { "b", "a", "c" })
            {
                hash.put(key, key.ToUpper());
                tree.put(key, key.ToUpper());
            }
            // Equality compares entries only, not class or order: both maps hold the same three
            // pairs, put in the order b, a, c, and equal maps must also report equal hash codes.
            Assert.True(hash.Equals(tree));
            Assert.Equal(hash.GetHashCode(), tree.GetHashCode());
            // The same keys with one different value are no longer equal.
            tree.put("a", "changed");
            Assert.False(hash.Equals(tree));
        }

        [Fact]
        public void LinkedHashMapKeepsTheInsertionOrder()
        {
            LinkedHashMap map = new LinkedHashMap();
            foreach (string key in new[] { "c", "a", "b" }) map.put(key, key);
            // Putting an existing key replaces its value without moving it, so "c" stays first.
            map.put("c", "again");
            Assert.Equal(new object[] { "c", "a", "b" }, map.keySet().toArray());
        }

        [Fact]
        public void TreeMapOrdersItsKeysByTheirComparator()
        {
            TreeMap natural = new TreeMap();
            TreeMap reversed = new TreeMap(new Descending());
            foreach (string key in new[] { "b", "c", "a" })
            {
                natural.put(key, key);
                reversed.put(key, key);
            }
            Assert.Equal(new object[] { "a", "b", "c" }, natural.keySet().toArray());
            Assert.Equal(new object[] { "c", "b", "a" }, reversed.keySet().toArray());
            // firstKey is the smallest key under the map's ordering, here the natural one.
            Assert.Equal("a", natural.firstKey());
        }

        [Fact]
        public void AnIteratorFailsOnceTheMapChangedBehindIt()
        {
            HashMap map = new HashMap();
            map.put("a", "1");
            map.put("b", "2");
            Iterator keys = map.keySet().iterator();
            keys.next();
            // Adding a new key after the iterator was made is a structural change, so the
            // iterator's next call throws instead of returning "b".
            map.put("c", "3");
            Assert.Throws<ConcurrentModificationException>(() => keys.next());
        }

        [Fact]
        public void RemovingThroughTheIteratorKeepsItValid()
        {
            HashMap map = new HashMap();
            foreach (string key in new[] { "a", "b", "c" }) map.put(key, key);
            Iterator keys = map.keySet().iterator();
            while (keys.hasNext())
            {
                // Removing through the iterator itself keeps it usable, so the loop goes on to "c"
                // and the map ends with two keys.
                if ((string)keys.next() == "b") keys.remove();
            }
            Assert.Equal(2, map.size());
            Assert.False(map.containsKey("b"));
        }

        [Fact]
        public void TheReadOnlyViewsOfAMapRefuseChanges()
        {
            HashMap map = new HashMap();
            map.put("a", "1");
            Map readOnly = Collections.unmodifiableMap(map);
            // Each of the three views of the wrapper hands out an iterator whose remove is
            // refused, even after next has placed it on an entry.
            foreach (Collection view in new Collection[] { readOnly.entrySet(), readOnly.keySet(), readOnly.values() })
            {
                Iterator it = view.iterator();
                it.next();
                Assert.Throws<java.lang.UnsupportedOperationException>(() => it.remove());
            }
            Map single = Collections.singletonMap("a", "1");
            // The single-entry map's key set refuses removal as well, and the underlying map keeps
            // its one entry.
            Assert.Throws<java.lang.UnsupportedOperationException>(() => single.keySet().remove("a"));
            Assert.Equal(1, map.size());
            Assert.Equal("1", single.get("a"));
        }

        [Fact]
        public void ReplacingAValueKeepsAnOpenIteratorValid()
        {
            // Replacing the value of a key that is already present is not a structural change, so
            // the open key iterator keeps going in each of the four map classes.
            foreach (Map map in new Map[] { new HashMap(), new Hashtable(), new TreeMap(), new IdentityHashMap() })
            {
                foreach (string key in new[] { "a", "b" }) map.put(key, "old");
                Iterator keys = map.keySet().iterator();
                while (keys.hasNext())
                {
                    map.put(keys.next(), "new");
                }
                Assert.Equal("new", map.get("a"));
                Assert.Equal("new", map.get("b"));
            }
        }

        [Fact]
        public void SettingAnEntryValueKeepsTheEntryIteratorValid()
        {
            // setValue on an entry writes through to the map while its entry iterator stays valid;
            // Hashtable is not among these maps.
            foreach (Map map in new Map[] { new HashMap(), new TreeMap(), new IdentityHashMap() })
            {
                foreach (string key in new[] { "a", "b" }) map.put(key, "old");
                Iterator entries = map.entrySet().iterator();
                while (entries.hasNext())
                {
                    ((MapEntry)entries.next()).setValue("new");
                }
                Assert.Equal("new", map.get("a"));
                Assert.Equal("new", map.get("b"));
            }
        }

        [Fact]
        public void AskingTwiceForMoreElementsSkipsNone()
        {
            Hashtable table = new Hashtable();
            table.put("a", "1");
            table.put("b", "2");
            Enumeration keys = table.keys();
            int count = 0;
            // Calling hasMoreElements twice before nextElement must not advance the enumeration,
            // so both keys are still counted: count ends at 2.
            while (keys.hasMoreElements() && keys.hasMoreElements())
            {
                keys.nextElement();
                count++;
            }
            Assert.Equal(2, count);
        }

        [Fact]
        public void AClonedTreeMapChangesAlone()
        {
            TreeMap tree = new TreeMap();
            foreach (string key in new[] { "a", "b", "c" }) tree.put(key, key);
            // The key-set view is made before Clone, so the copy must not share it with the
            // original. After the changes, the original still lists a, b, c and the copy lists b
            // to f.
            tree.keySet();
            TreeMap copy = (TreeMap)tree.Clone();
            foreach (string key in new[] { "d", "e", "f" }) copy.put(key, key);
            copy.remove("a");
            Assert.Equal(new object[] { "a", "b", "c" }, tree.keySet().toArray());
            Assert.Equal(new object[] { "b", "c", "d", "e", "f" }, copy.keySet().toArray());
            Assert.Equal("", new TreeMap().ToString());
        }
    }
}

using pritatix.util;
using Xunit;

namespace Program.Tests.Pritatix
{
    /// <summary>
    /// The rules of the maps that the query engine keys its objects in.
    /// </summary>
    public class MapTests
    {
        private sealed class Descending : Comparator
        {
            public int compare(object o1, object o2) => string.CompareOrdinal((string)o2, (string)o1);
        }

        [Fact]
        public void PutReturnsThePreviousValueAndGetTheCurrentOne()
        {
            HashMap map = new HashMap();
            Assert.Null(map.put("a", "1"));
            Assert.Equal("1", map.put("a", "2"));
            Assert.Equal("2", map.get("a"));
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
            Assert.True(hash.Equals(tree));
            Assert.Equal(hash.GetHashCode(), tree.GetHashCode());
            tree.put("a", "changed");
            Assert.False(hash.Equals(tree));
        }

        [Fact]
        public void LinkedHashMapKeepsTheInsertionOrder()
        {
            LinkedHashMap map = new LinkedHashMap();
            foreach (string key in new[] { "c", "a", "b" }) map.put(key, key);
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
                if ((string)keys.next() == "b") keys.remove();
            }
            Assert.Equal(2, map.size());
            Assert.False(map.containsKey("b"));
        }
    }
}

/*
 * Checks how java.util lists and sets behave. The tests cover insertion and sorted order, index
 * bounds, and equality and hash codes across implementations. They also cover fail-fast iterators,
 * removal through iterators, read-only views, ranged binary search, and how
 * AbstractCollection.toArray copes with a size that reports too few elements. ListOf builds the
 * ArrayList fixtures by adding its arguments in order.
 */
using java.util;
using Xunit;

namespace Program.Tests.Java
{
    /// <summary>
    /// The rules of lists and sets: order, equality and fail-fast iteration.
    /// </summary>
    public class ListAndSetTests
    {
        /// <summary>
        /// Adds in argument order; with no arguments it gives an empty list.
        /// </summary>
        private static ArrayList ListOf(params object[] items)
        {
            ArrayList list = new ArrayList();
            foreach (object item in items) list.add(item);
            return list;
        }

        // Reports one element fewer than its iterator yields, as a collection that grew while read.
        private sealed class UnderCounted : AbstractCollection
        {
            private readonly ArrayList items;

            public UnderCounted(ArrayList items) { this.items = items; }

            public override Iterator iterator() => items.iterator();

            /// <summary>
            /// Reports one element fewer than the iterator yields, so toArray cannot trust size
            /// alone.
            /// </summary>
            public override int size() => items.size() - 1;
        }

        [Fact]
        public void ToArrayKeepsTheElementsBeyondTheReportedSize()
        {
            // The given array has 3 slots, matching the reported size, but the iterator yields 4
            // elements. The assertion needs all four back, so toArray must hand back a larger
            // array rather than drop "d".
            object[] array = new UnderCounted(ListOf("a", "b", "c", "d")).toArray(new object[3]);
            Assert.Equal(new object[] { "a", "b", "c", "d" }, array);
        }

        [Fact]
        public void ArrayListKeepsTheOrderOfAddsAndInserts()
        {
            ArrayList list = ListOf("a", "c");
            // Inserting at 1 shifts "c" from index 1 to 2.
            list.add(1, "b");
            Assert.Equal(new object[] { "a", "b", "c" }, list.toArray());
            Assert.Equal(1, list.indexOf("b"));
            // remove(int) returns the element it took out.
            Assert.Equal("b", list.remove(1));
            Assert.Equal(new object[] { "a", "c" }, list.toArray());
        }

        [Fact]
        public void AnIndexOutsideTheListThrowsIndexOutOfBounds()
        {
            ArrayList list = ListOf("a");
            // For a one-element list add accepts indexes 0 to 1, so 3 must throw exactly
            // IndexOutOfBoundsException. get(1) uses ThrowsAny, so a subclass also passes.
            Assert.Throws<java.lang.IndexOutOfBoundsException>(() => list.add(3, "x"));
            Assert.ThrowsAny<java.lang.IndexOutOfBoundsException>(() => list.get(1));
        }

        [Fact]
        public void ListsWithTheSameElementsInTheSameOrderAreEqual()
        {
            Assert.True(ListOf("a", "b").Equals(ListOf("a", "b")));
            // .NET Equals and GetHashCode are expected to follow the Java list rules.
            Assert.Equal(ListOf("a", "b").GetHashCode(), ListOf("a", "b").GetHashCode());
            // Lists with the same elements in another order are not equal.
            Assert.False(ListOf("a", "b").Equals(ListOf("b", "a")));
        }

        [Fact]
        public void AnArrayListIteratorFailsOnceTheListChangedBehindIt()
        {
            ArrayList list = ListOf("a", "b");
            Iterator it = list.iterator();
            it.next();
            // Adding after the iterator was created changes the list under it, so the next call to
            // next must throw.
            list.add("c");
            Assert.Throws<ConcurrentModificationException>(() => it.next());
        }

        [Fact]
        public void RemovingThroughTheListIteratorKeepsItValid()
        {
            ArrayList list = ListOf("a", "b", "c");
            Iterator it = list.iterator();
            while (it.hasNext())
            {
                // Removing through the iterator drops the element it last returned and keeps the
                // iterator valid, so the loop goes on without ConcurrentModificationException.
                if ((string)it.next() == "b") it.remove();
            }
            Assert.Equal(new object[] { "a", "c" }, list.toArray());
        }

        [Fact]
        public void SetsHoldEachElementOnce()
        {
            HashSet set = new HashSet();
            Assert.True(set.add("a"));
            // add returns false for an element already present and leaves the size at 1.
            Assert.False(set.add("a"));
            Assert.Equal(1, set.size());
        }

        [Fact]
        public void TreeSetIteratesInSortedOrder()
        {
            TreeSet set = new TreeSet();
            foreach (string item in new[] { "c", "a", "b" }) set.add(item);
            Assert.Equal(new object[] { "a", "b", "c" }, set.toArray());
            Assert.Equal("a", set.first());
            Assert.Equal("c", set.last());
        }

        [Fact]
        public void SetsWithTheSameElementsAreEqualWhateverTheirOrder()
        {
            HashSet hash = new HashSet();
            TreeSet tree = new TreeSet();
            foreach (string item in new[] { "b", "a" })
            {
                hash.add(item);
                tree.add(item);
            }
            // Set equality ignores the implementation and the order. A set's hash code is the sum
            // of its elements' hashes, so the two hash codes match too.
            Assert.True(hash.Equals(tree));
            Assert.Equal(hash.GetHashCode(), tree.GetHashCode());
        }

        [Fact]
        public void SortOrdersAListByTheNaturalOrderOfItsElements()
        {
            // Integer values are Comparable, so sort uses their natural order. The assertion
            // compares elements with equals, not by reference.
            ArrayList list = ListOf(java.lang.Integer.valueOf(3), java.lang.Integer.valueOf(1), java.lang.Integer.valueOf(2));
            Collections.sort(list);
            Assert.Equal(new object[] { java.lang.Integer.valueOf(1), java.lang.Integer.valueOf(2), java.lang.Integer.valueOf(3) }, list.toArray());
        }

        [Fact]
        public void TheReadOnlyViewsOfAListOrSetRefuseChanges()
        {
            List single = Collections.singletonList("a");
            Iterator it = single.iterator();
            it.next();
            // Neither the singleton's iterator nor its list iterator can change it, and its one
            // element stays in place.
            Assert.Throws<java.lang.UnsupportedOperationException>(() => it.remove());
            Assert.Throws<java.lang.UnsupportedOperationException>(() => single.listIterator().add("b"));
            Assert.Equal("a", single.get(0));
            TreeSet set = new TreeSet();
            set.add("a");
            set.add("c");
            // A headSet view of an unmodifiable set is itself unmodifiable. "b" lies inside the
            // view's range, yet the add is refused and the set keeps its 2 elements.
            Assert.Throws<java.lang.UnsupportedOperationException>(() => Collections.unmodifiableSortedSet(set).headSet("c").add("b"));
            Assert.Equal(2, set.size());
        }

        [Fact]
        public void RemovingAfterPreviousKeepsTheLinkedListIteratorInStep()
        {
            LinkedList list = new LinkedList();
            foreach (string item in new[] { "a", "b", "c" }) list.add(item);
            ListIterator it = list.listIterator(0);
            it.next();
            it.next();
            // After two calls to next the cursor is at 2. previous returns "b" and moves the
            // cursor back to 1.
            Assert.Equal("b", it.previous());
            // remove deletes the element last returned, "b". The cursor stays at 1, so nextIndex
            // is 1 and next gives "c".
            it.remove();
            Assert.Equal(1, it.nextIndex());
            Assert.Equal("c", it.next());
            Assert.False(it.hasNext());
            Assert.Equal(new object[] { "a", "c" }, list.toArray());
        }

        [Fact]
        public void ARangedBinarySearchStaysWithinItsRange()
        {
            object[] array = { "a", "b", "c", "d", "e" };
            // The range runs from index 2 inclusive to 4 exclusive, so it covers "c" and "d", and
            // "d" is found at index 3.
            Assert.Equal(3, Arrays.binarySearch(array, 2, 4, "d"));
            // "e1" sorts after "d", so its insertion point is the range's end, 4. The result is
            // -(4)-1 = -5, not an index past the range.
            Assert.Equal(-5, Arrays.binarySearch(array, 2, 4, "e1"));
        }

        [Fact]
        public void MaxAndMinCompareEveryElement()
        {
            ArrayList list = ListOf("b", "c", "a");
            // Both compare every element by natural order, wherever it sits in the list.
            Assert.Equal("c", Collections.max(list));
            Assert.Equal("a", Collections.min(list));
        }

        [Fact]
        public void RemovingEveryElementThroughATreeSetIteratorEmptiesIt()
        {
            TreeSet set = new TreeSet();
            foreach (string item in new[] { "a", "b", "c" }) set.add(item);
            Iterator it = set.iterator();
            while (it.hasNext())
            {
                it.next();
                // Each remove follows its own next, as the iterator requires, so after the loop
                // the set is empty.
                it.remove();
            }
            Assert.Equal(0, set.size());
        }

        [Fact]
        public void TreeSetViewsAtTheirBoundsAreEmpty()
        {
            TreeSet set = new TreeSet();
            foreach (string item in new[] { "a", "b", "c" }) set.add(item);
            // The lower bound is inclusive and the upper exclusive, so equal bounds give an empty
            // view.
            Assert.Equal(0, set.subSet("b", "b").size());
            // With inclusive false the last element "c" is excluded, which leaves nothing.
            Assert.Equal(0, set.tailSet("c", false).size());
            // The low bound "b" is excluded, so the high "b" cannot be included either, and the
            // view is empty.
            Assert.Equal(0, set.subSet("b", false, "b", true).size());
            // new string builds a separate "b" object, so lower and higher must compare by value.
            // They return the nearest element strictly below, "a", and strictly above, "c".
            Assert.Equal("a", set.lower(new string('b', 1)));
            Assert.Equal("c", set.higher(new string('b', 1)));
        }
    }
}

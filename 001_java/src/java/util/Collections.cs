using System;
using System.Collections.Generic;

using Java.runtime;

using java.lang;
using BrimeVex.java.util.empties;
using BrimeVex.java.util.singletons;
using BrimeVex.java.util.unmodifiables;

namespace java.util
{
   public class Collections:java.lang.Object
   {
      /// <summary>
      /// These shared instances are public and non-readonly fields, so reassigning them changes
      /// what emptyList, emptyMap and emptySet return.
      /// </summary>
      public static List EMPTY_LIST = new EmptyList();
      public static Map EMPTY_MAP = new EmptyMap();
      public static Set EMPTY_SET = new EmptySet();

      public static int binarySearch(List list, object key)
      {
         return binarySearch(list, key, null);
      }

      public static int binarySearch(List list, object key, Comparator c)
      {
         // Only RandomAccess lists use index bisection; other lists are scanned in order with an
         // iterator, so that each get() does not cost a walk.
         if (list is RandomAccess)
         {
            return BinarySearchImplementation(list, key, c);
         }
         else
         {
            return IteratorBasedSearchImplementation(list, key, c);
         }
      }

      private static int BinarySearchImplementation(List list, object key, Comparator c)
      {
         // see: https://en.wikipedia.org/wiki/Binary_search_algorithm
         int low = 0;
         int high = list.size() - 1;

         int mid = 0;
         while (low <= high)
         {
            // Adding low and high before halving can overflow int for lists with more than about
            // 2^30 elements.
            mid = (low + high) / 2;
            int compareResult = 0;
            if (c != null)
            {
               compareResult = c.compare(list.get(mid), key);
            }
            else
            {
               // natural comparison
               if (list.get(mid) is Comparable)
               {
                  compareResult = ((Comparable)list.get(mid)).compareTo(key);
               }
            }

            if (compareResult == 0)
            {
               return mid;
            }

            if (compareResult > 0)
            {
               high = mid - 1;
            }
            else
            {
               low = mid + 1;
            }
         }

         // A miss returns -(insertion point) - 1, so the result is negative whenever the key is
         // absent; e.g. low = 3 gives -4, and an empty list gives -1.
         return -1 * low - 1;
      }

      /// <summary>
      /// This is a linear scan that stops at the first element not less than the key, so it assumes
      /// the list is sorted in ascending order.
      /// </summary>
      private static int IteratorBasedSearchImplementation(List list, object key, Comparator c)
      {
         int currentIndex = 0;

         Iterator iter = list.iterator();
         // An empty list returns -1, which encodes insertion point 0.
         if (!iter.hasNext())
         {
            return -1;
         }

         while (iter.hasNext())
         {
            int compareResult = 0;
            object current = iter.next();

            if (c != null)
            {
               compareResult = c.compare(current, key);
            }
            else
            {
               // natural comparison
               if (current is Comparable)
               {
                  compareResult = ((Comparable)current).compareTo(key);
               }
            }

            // The first element at or above the key ends the scan: an equal element returns its
            // index, and a larger one marks the insertion point.
            if (compareResult >= 0)
            {
               if (compareResult == 0)
               {
                  // if the position of the object found is == key we found it!
                  return currentIndex;
               }
               else
               {
                  // otherwise we found its insertion position
                  return -1 * currentIndex - 1;
               }
            }

            currentIndex++;
         }

         // otherwise insert at the end
         return -1 * currentIndex - 1;

      }

      public static void copy(List dest, List src)
      {
         throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Collections", "copy(List,List)");
      }

      public static Enumeration enumeration(Collection c)
      {
         throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Collections", "enumeration(Collection)");
      }

      public static void fill(List list, object obj)
      {
         throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Collections", "fill(List,object)");
      }

      public static int indexOfSubList(List source, List target)
      {
         throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Collections", "indexOfSubList(List,List)");
      }

      public static int lastIndexOfSubList(List source, List target)
      {
         throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Collections", "lastIndexOfSubList(List,List)");
      }

      public static ArrayList list(Enumeration e)
      {
         throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Collections", "List(Enumeration)");
      }

      /// <summary>
      /// Returns the largest element by natural ordering, found by comparing each element in turn.
      /// </summary>
      public static object max(Collection coll)
      {
         // An empty collection gives null here instead of throwing.
         if (coll.size() < 1)
         {
            return null;
         }

         Iterator iter = coll.iterator();

         if (iter == null)
         {
            // should never happen, but it's a public API so we need to check the value
            throw new UnsupportedOperationException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Collections.max(Collection): Iterator = null");
         }

         object result = iter.next();
         while (iter.hasNext())
         {
            object current = iter.next();
            if (((IComparable)current).CompareTo(result) > 0)
            {
               result = current;
            }
         }

         return result;
      }

      public static object max(Collection coll, Comparator comp)
      {
         throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Collections", "max(Collection,Comparator)");
      }

      /// <summary>
      /// Returns the smallest element by natural ordering, and gives null when
      /// the collection is empty.
      /// </summary>
      public static object min(Collection coll)
      {
         Iterator iter = coll.iterator();

         if (iter == null)
         {
            // should never happen, but it's a public API so we need to check the value
            throw new UnsupportedOperationException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Collections.min(Collection): Iterator = null");
         }

         if (iter.hasNext())
         {
            object result = iter.next();
            while (iter.hasNext())
            {
               object current = iter.next();
               if (((IComparable)current).CompareTo(result) < 0)
               {
                  result = current;
               }
            }
            return result;
         }

         return null;
      }

      public static object min(Collection coll, Comparator comp)
      {
         throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Collections", "min(Collection,Comparator)");
      }

      /// <summary>
      /// Every slot holds the same reference o, and the returned wrapper is read-only. A negative n
      /// fails in the ArrayList constructor.
      /// </summary>
      public static List nCopies(int n, object o)
      {
         // create an array list to hold the required number of copies
         ArrayList copies = new ArrayList(n);

         // for the number of copies required
         for (int i = 0; i < n; i++)
         {
            // add an object reference to the copies array list
            copies.add(o);
         }

         // return an unmodifiable wrapper around the copies array list
         return new UnmodifiableList(copies);
      }

      public static bool replaceAll(List list, object oldVal, object newVal)
      {
         throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Collections", "replaceAll(List,object,object)");
      }

      public static void reverse(List list)
      {
         int size = list.size();

         // since we are going to reverse the list we only need to iterate through
         // half of the values in the list

         // 1) diff values from a for even number, e.g.

         // for i EVEN=8
         // get(0) -> get(7), get(7) -> get(0)
         // get(1) -> get(6), get(6) -> get(1)
         // get(2) -> get(5), get(5) -> get(2)
         // get(3) -> get(4), get(4) -> get(3)

         // 2)

         // for i ODD=9
         // get(0) -> get(8), get(8) -> get(0)
         // get(1) -> get(7), get(7) -> get(1)
         // get(2) -> get(6), get(6) -> get(2)
         // get(3) -> get(5), get(5) -> get(3)
         // get(4) -> middle

         int iterateThroughValues = size >> 1;
         // Swapping is done as a set() whose return value is the old element, which saves a
         // separate get(); this relies on set returning the replaced value.
         for (int i = 0; i < iterateThroughValues; i++)
         {
            object x = list.set(i, list.get(size - i - 1));
            list.set(size - i - 1, x);
         }
      }

      public static Comparator reverseOrder()
      {
         throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Collections", "reverseOrder(Comparator)");
      }

      public static void rotate(List list, int distance)
      {
         throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Collections", "rotate(List,distance)");
      }

      public static void shuffle(List list)
      {
         throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Collections", "shuffle(List)");
      }

      public static void shuffle(List list, Random rnd)
      {
         throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Collections", "shuffle(List,Random)");
      }

      public static Set singleton(object o)
      {
         return new SingletonSet(o);
      }

      public static List singletonList(object o)
      {
         return new SingletonList(o);
      }

      public static Map singletonMap(object key, object value)
      {
         return new SingletonMap(key, value);
      }

      public static void sort(List list)
      {
         if (list == null)
         {
            throw new NullPointerException();
         }

         // get an array containing the contents of the list
         object[] array = list.toArray();

         // sort the array
         Arrays.sort(array);

         // The size is read before clear() because the re-add loop depends on it; the list must
         // support clear and add, so read-only lists fail here.
         int size = list.size();
         list.clear();

         // re-add the values in order
         for(int i=0;i<size;i++)
         {
            list.add(array[i]);
         }

      }

      public static void sort(List list, Comparator c)
      {
         if (list == null)
         {
            throw new NullPointerException();
         }

         // get an array containing the contents of the list
         object[] array = list.toArray();

         // sort the array
         Arrays.sort(array, c);

         // As in sort(List), the size is read before clear(), and the list is rebuilt in the
         // comparator's order.
         int size = list.size();
         list.clear();

         // re-add the values in order
         for (int i = 0; i < size; i++)
         {
            list.add(array[i]);
         }
      }

      public static void swap(List list, int i, int j)
      {
         // check for valid numbers
         if (i < 0 || i >= list.size() || j < 0 || j >= list.size())
         {
            throw new IndexOutOfBoundsException("Either i or j is out of range.");
         }

         // get the values of i and j
         object iVal = list.get(i), jVal = list.get(j);

         // When the two values are equal the writes are skipped. Null values are compared
         // without throwing.
         if (!(object.Equals(iVal, jVal)))
         {
            // replace i with j and j with i
            list.set(i, jVal);
            list.set(j, iVal);
         }
      }

      public static Collection synchronizedCollection(Collection c)
      {
         throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Collections", "synchronizedCollection(Collection)");
      }

      public static List synchronizedList(List list)
      {
         throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Collections", "synchronizedList(List)");
      }

      public static Map synchronizedMap(Map m)
      {
         throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Collections", "synchronizedMap(Map)");
      }

      public static Set synchronizedSet(Set s)
      {
         throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Collections", "synchronizedSet(Set)");
      }

      public static SortedMap synchronizedSortedMap(SortedMap m)
      {
         throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Collections", "synchronizedSortedMap(SortedMap)");
      }

      public static SortedSet synchronizedSortedSet(SortedSet s)
      {
         throw new MethodNotImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Collections", "synchronizedSortedSet(SortedSet)");
      }

      public static Collection unmodifiableCollection(Collection c)
      {
         return new UnmodifiableCollection(c);
      }

      public static List unmodifiableList(List list)
      {
         // Only this wrapper factory checks for null up front; the other unmodifiable factories
         // pass their argument through unchecked.
         if(list==null)
         {
            throw new NullPointerException("The specified list is null.");
         }

         return new UnmodifiableList(list);
      }

      public static Map unmodifiableMap(Map m)
      {
         return new UnmodifiableMap(m);
      }

      public static Set unmodifiableSet(Set s)
      {
         return new UnmodifiableSet(s);
      }

      public static SortedMap unmodifiableSortedMap(SortedMap m)
      {
         return new UnmodifiableSortedMap(m);
      }

      public static SortedSet unmodifiableSortedSet(SortedSet s)
      {
         return new UnmodifiableSortedSet(s);
      }

      public static List emptyList()
      {
         return EMPTY_LIST;
      }

      public static Map emptyMap()
      {
         return EMPTY_MAP;
      }

      public static Set emptySet()
      {
         return EMPTY_SET;
      }
   }

} // end namespace

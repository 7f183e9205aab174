/*
 * Adapts a Comparator to .NET's IComparer<object> so .NET sorting code can use it; instances come
 * only from Wrap, since the constructor is private.
 */
using System.Collections.Generic;

namespace java.util
{
   public class ComparatorWrapper:IComparer<object>
   {

      private Comparator mComparator;

      public Comparator Comparator
      {
         get { return mComparator; }
      }

      private ComparatorWrapper(Comparator iComparator)
      {
         mComparator = iComparator;
      }

      public static IComparer<object> Wrap(Comparator iComparator)
      {
         return new ComparatorWrapper(iComparator);
      }

      public int Compare(object x, object y)
      {
         // Passes the comparator's result through unchanged; a null comparator given to Wrap fails
         // here.
         return mComparator.compare(x,y);
      }
      
      
   }
}

/*
 * Iterates the at most two entries of an AxisMap: first the rows entry, then the columns entry,
 * skipping an axis whose object is null. The index field holds the axis that next will return, or
 * null once nothing is left, and the constructor sets it to the first axis that is present. The
 * value field keeps the entry last returned so that remove can delete it from the entry set.
 */
using java.util;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.matrix {
   internal sealed class EntrySetIterator : java.lang.Object, Iterator {
      internal AxisMap.EntrySet entrySet;
      internal TdAxis index = null;
      internal object value = null;

      internal EntrySetIterator(AxisMap.EntrySet entrySet) {
         this.entrySet = entrySet;
         if (AxisMap.getRowsObject(AxisMap.EntrySet.getMap(entrySet)) != null) {
            this.index = TdAxis.ROWS;
         } else {
            if (AxisMap.getColumnsObject(AxisMap.EntrySet.getMap(entrySet)) != null) {
               this.index = TdAxis.COLUMNS;
               return;
            }

            this.index = null;
         }

      }

      /// <summary>
      /// From ROWS the iterator moves on to COLUMNS only if a columns object exists, and after
      /// COLUMNS it always ends. With both present, calls return rows, then columns, then throw
      /// NoSuchElementException.
      /// </summary>
      public MapEntry next() {
         if (this.index == null) {
            throw new NoSuchElementException();
         } else {
            if (this.index == TdAxis.ROWS) {
               if (AxisMap.getColumnsObject(AxisMap.EntrySet.getMap(this.entrySet)) != null) {
                  this.index = TdAxis.COLUMNS;
               } else {
                  this.index = null;
               }

               this.value = AxisMap.EntrySet.getMap(this.entrySet).getEntry(TdAxis.ROWS);
               return (MapEntry) this.value;
            } else {
               this.index = null;
               this.value = AxisMap.EntrySet.getMap(this.entrySet).getEntry(TdAxis.COLUMNS);
               return (MapEntry) this.value;
            }
         }
      }

      /// <summary>
      /// The non-generic Iterator.next forwards to the typed next, so both paths share the same
      /// state.
      /// </summary>
      object Iterator.next() {
         return next();
      }

      public bool hasNext() {
         return this.index != null;
      }

      public void remove() {
         // Removes the entry last returned by next, and does nothing before the first next.
         if (this.value != null) {
            this.entrySet.remove(this.value);
         }
      }
   }
}

/*
 * Walks the elements of an RsAxisTupleMx in index order as a java.util.Iterator, starting at the
 * index given to the constructor. The tuple's size is read once when the iterator is built, and
 * hasNext and next compare the cursor against that stored value. remove always throws
 * UnsupportedOperationException.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl
{
	using Iterator = java.util.Iterator;
	using NoSuchElementException = java.util.NoSuchElementException;

	/// <seealso> java.util.Iterator </seealso>
    [Implements(new string[] { "java.util.Iterator"})]
    [Signature("Ljava/lang/Object;Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/model/resultset/cursor/consumer/IRsAxisTupleElementMx;>;")]
	public sealed class RsAxisTupleElementsIteratorMx : java.lang.Object, Iterator
	{
		// --- DATA MEMBERS ---

		// Members
		private int m_size;
        

		private RsAxisTupleMx m_tuple;

		// Property variables
		private int m_index;

		// --- CONSTRUCTORS ---

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="tuple">
		///            the iterated tuple. </param>
        [LineNumberTable(new byte[] { 159, 160, 104, 108, 103, 103 })]
        [MethodImpl(MethodImplOptions.NoInlining)]

        internal RsAxisTupleElementsIteratorMx(RsAxisTupleMx tuple, int index)
		{
		  // Size is captured here once, and the bounds checks in hasNext and next use this stored
		  // value.
		  this.m_size = tuple.size();
		  this.m_tuple = tuple;
		  this.m_index = index;
		}

		/// <seealso cref= java.util.Iterator#hasNext() </seealso>
		public bool hasNext()
		{
		  return this.m_index < this.m_size;
		}

		/// <seealso cref= java.util.Iterator#remove() </seealso>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(40)]
		public void remove()
		{
		  throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

    // The untyped Java-side next forwards to the typed overload below, so both share one bounds
    // check.
    [HideFromJava] object java.util.Iterator.next()
    {
      return this.next();
    }


    public IRsAxisTupleElementMx next()
    {
      if (this.m_index >= this.m_size)
      {
        throw java.lang.Throwable.__unmap(new NoSuchElementException());
      }
      // Post-increment returns the element at the current index and then advances. For example,
      // with index 2 and size 3 it returns element 2, and hasNext then becomes false.
      return this.m_tuple.getElement(this.m_index++);
    }

	}

}

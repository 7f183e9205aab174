/*
 * Works out, after sibling tuple elements have been put in their new order, how far each tuple on
 * the axis moves, and tells the parent, or the previous root element, about the new order.
 * sortElements drives this: applySorting first, then setShifts fills the caller's shift array,
 * then the notification. Each element covers a contiguous range of axis indexes, taken over itself
 * and its descendants, and setShifts packs these ranges one after another in list order.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.elements
{
	public class RsAxisTupleElementSorter
	{
        /// <summary>
        /// When above zero and the elements have no parent, the previous root element is told about
        /// the new order.
        /// </summary>
        private int focusElementIndex;
		
		private void  applySorting(java.util.List a)
		{
		}

        /// <summary>
        /// The first loop finds each element's index range, widened to cover its descendants, and
        /// the lowest start across all elements. The second loop gives each range a new start
        /// directly after the one before and adds old start minus new start to shift[i] for each
        /// index i in the range. Example: with ranges [4..5] then [2..3], the start is 2; the first
        /// range gets diff 2 and moves to 2..3, the second gets -2 and moves to 4..5. shift must be
        /// long enough to hold the highest index.
        /// </summary>
        private void setShifts(int[] shift, java.util.List elements)
        {
            int elementsCount = elements.size();
            int[] firstElementIndexes = new int[elementsCount];
            int[] lastElementIndexes = new int[elementsCount];
            int newFirstElementIndex = -1;
            for (int j = 0; j < elementsCount; j++)
            {
                IRsAxisTupleElement element = (IRsAxisTupleElement)elements.get(j);
                firstElementIndexes[j] = element.getFirstTuple().getAxisIndex();
                lastElementIndexes[j] = element.getLastTuple().getAxisIndex();
                if (element.hasChildren())
                {
                    int firstChildIndex = element.getFirstDescendant().getFirstTuple().getAxisIndex();
                    if (firstChildIndex < firstElementIndexes[j])
                    {
                        firstElementIndexes[j] = firstChildIndex;
                    }
                    int lastChildIndex = element.getLastDescendant().getLastTuple().getAxisIndex();
                    if (lastChildIndex > lastElementIndexes[j])
                    {
                        lastElementIndexes[j] = lastChildIndex;
                    }
                }
                if ((newFirstElementIndex == -1) || (newFirstElementIndex > firstElementIndexes[j]))
                {
                    newFirstElementIndex = firstElementIndexes[j];
                }
            }
            for (int j = 0; j < elementsCount; j++)
            {
                IRsAxisTupleElement element = (IRsAxisTupleElement)elements.get(j);
                int diff = firstElementIndexes[j] - newFirstElementIndex;
                if (diff != 0)
                {
                    for (int i = firstElementIndexes[j]; i <= lastElementIndexes[j]; i++)
                    {
                        shift[i] += diff;
                    }
                }
                newFirstElementIndex = newFirstElementIndex + (lastElementIndexes[j] - firstElementIndexes[j]) + 1;
            }
        }
		
		public RsAxisTupleElementSorter(IQvSorting sorting, int focusElementIndex)
		{
            this.focusElementIndex = focusElementIndex;
		}

        /// <summary>
        /// Null input or a single element changes nothing.
        /// </summary>
        public virtual void  sortElements(int[] shift, java.util.List elements)
        {
            if ((elements != null) && (elements.size() > 1))
            {
                // Apply any member sorting here
                applySorting(elements);
                // calculate all shifts
                setShifts(shift, elements);

                RsAxisTupleElement firstElement = (RsAxisTupleElement) elements.get(0);
                if (firstElement.getParent() != null)
                {
                    RsAxisTupleElement parent = (RsAxisTupleElement) firstElement.getParent();
                    parent.notifyNewChildOrder(elements);
                }

                if (focusElementIndex > 0 && firstElement.getParent() == null)
                {
                    // There is no parent BUT we are a root element, so we need to inform the previous root element
                    RsAxisTupleElement previousRootElement = (RsAxisTupleElement)firstElement.getPreviousObjectElement();
                    previousRootElement.notifyNewNextObjectRootsOrder(elements);
                }
            }
        }
	}
}

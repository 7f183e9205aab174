using System.Collections;

namespace java.util {
	/// <summary>
	/// The top of the stack is the last element of the underlying Vector.
	/// </summary>
	public class Stack : Vector {
		/// <summary>Creates a new stack. </summary>
		public Stack() {
		}

        /// <summary>Tests whether the stack is empty. </summary>
        public virtual bool empty() {
			return elementCount == 0;
		}

        /// <summary>Retrieves from the stack the top item without removing it. </summary>
        public virtual object peek() {
			if (elementCount <= 0) {
				throw new EmptyStackException();
			} else {
				return elementData[elementCount - 1];
			}
		}

        /// <summary>Retrieves from the stack the top item while removing it from the stack. </summary>
        public virtual object pop() {
			if (elementCount <= 0) {
				throw new EmptyStackException();
			} else {
				// Only the count is reduced. The popped slot still references the object.
				elementCount--;
				return elementData[elementCount];
			}
		}

        /// <summary>Adds the item to the stack, at the top. </summary>
        public virtual object push(object item) {
			addElement(item);
			
			return (elementData[elementCount - 1]);
		}

        /// <summary>Finds the distance into the stack that item is present. </summary>
        public virtual int search(object o) {
			int i = lastIndexOf(o);
			
			if (i >= 0) {
				// Converts the index into a 1-based distance from the top. For example, with 5
				// elements and a last match at index 4 the result is 1, and when there is no match
				// the result is -1.
				i = elementCount - i;
			}
			
			return i;
		}
	}
}

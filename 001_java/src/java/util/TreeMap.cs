/*
 * Keeps key/value pairs sorted in a binary search tree balanced by red and black node colors,
 * ordered by a supplied Comparator or, if there is none, by the keys' System.IComparable.
 * Insertion and deletion each make one top-down pass from a temporary head node, recoloring and
 * rotating on the way so no fix-up pass back up the tree is needed. Ordered walks use a helper
 * that keeps an explicit stack of ancestors instead of parent links. The key, value and entry
 * views read the live tree. Their iterators compare a modification counter with the map's to
 * detect changes, and re-find their place by key after removing an entry.
 */
using System;
using System.Text;
using Java.runtime;
using java.lang;
using java.io;
using Object = System.Object;
using String = System.String;

using IKVM.Attributes;

namespace java.util
{
[Serializable()]
public partial class TreeMap : AbstractMap, SortedMap, Cloneable.__Interface, Serializable
{
	/// <summary>
	/// Root of the tree, or null when the map is empty; its color is forced to black after every
	/// insert and delete.
	/// </summary>
	private TreeMap.EntryNode mRoot;
	/// <summary>
	/// Entry count: raised by insertNewNode, lowered by deleteNode, and reset to zero by clear.
	/// </summary>
	private int mSize;
	/// <summary>
	/// Raised by clear and by put when a new key is added; iterators copy it on creation and throw
	/// ConcurrentModificationException from next once it differs.
	/// </summary>
	private int mModCount;
	/// <summary>
	/// Null means keys are ordered by their own System.IComparable implementation (see compare).
	/// </summary>
	private Comparator mComparator;
	/// <summary>
	/// Cached key-set view created on first use by navigableKeySet; not serialized, and reset to
	/// null in a clone so the clone builds a view bound to itself.
	/// </summary>
	[NonSerialized]
	private TreeMap.KeySet mNavigableKeySet;

	public TreeMap()
	{
		mComparator = null;
	}

	public TreeMap(Comparator c)
	{
		mComparator = c;
	}

	public TreeMap(Map m)
	{
		if (m == null)
		{
			throw new NullPointerException("The specified map is null.");
		}
		mComparator = null;
		putAll(m);
	}

	public TreeMap(SortedMap m)
	{
	}

	/// <summary>
	/// Walks the tree in key order without parent pointers: the ancestors of the current node are
	/// pushed onto mPathStack, so moving to a neighbour either descends into a subtree or pops back
	/// up.
	/// </summary>
	private class TreeMapIterationHelper
	{
		private TreeMap mTree;
		private TreeMap.EntryNode mCurrentNode;
		private int mStackTop;
		/// <summary>
		/// Holds the ancestors of the current node, not the node itself; 64 slots bound the tree
		/// height a walk can handle, which a balanced red-black tree of height at most 2·log2(n+1)
		/// stays under for any int-sized count.
		/// </summary>
		private EntryNode[] mPathStack = new EntryNode[64];

		public TreeMapIterationHelper(TreeMap itree)
		{
			this.mTree = itree;
		}

		/// <summary>
		/// Starts from the root and follows one side as far as it goes: the left side gives the
		/// smallest key, the right the largest. Every node passed on the way is pushed, so a later
		/// move can climb back. Returns null for an empty tree.
		/// </summary>
		EntryNode init(bool iInitWithRightMost)
		{
			mCurrentNode = mTree.mRoot;
			mStackTop = 0;
			if(mCurrentNode != null)
			{
				while(mCurrentNode.getLink(iInitWithRightMost) != null)
				{
					mPathStack[mStackTop++] = mCurrentNode;
					mCurrentNode = mCurrentNode.getLink(iInitWithRightMost);
				}
			}
			return mCurrentNode;
		}

		/// <summary>
		/// Rebuilds the ancestor stack for the node holding iKey so that next or previous continue
		/// from there. Iterators call this after a removal because rotations invalidate the old
		/// stack. The found node itself is not pushed; if the key is absent the result is null.
		/// </summary>
		public EntryNode goTo(object iKey)
		{
			mCurrentNode = mTree.mRoot;
			mStackTop = 0;
			while(mCurrentNode != null)
			{
				int cmp = mTree.compare(mCurrentNode.getKey(), iKey);
				if (cmp == 0)
					break;
				mPathStack[mStackTop++] = mCurrentNode;
				mCurrentNode = mCurrentNode.getLink(cmp < 0);
			}
			return mCurrentNode;
		}

		/// <summary>
		/// In-order step. If a child exists on the requested side, it goes there and then as far as
		/// possible the other way; for next that gives the leftmost node of the right subtree.
		/// Otherwise it pops ancestors until it arrives from the side opposite the step, meaning
		/// that ancestor has not been visited yet.
		/// </summary>
		EntryNode move(bool iMoveRight)
		{
			if (mCurrentNode.getLink(iMoveRight) != null)
			{
				mPathStack[mStackTop++] = mCurrentNode;
				mCurrentNode = mCurrentNode.getLink(iMoveRight);
				while(mCurrentNode.getLink(!iMoveRight) != null)
				{
					mPathStack[mStackTop++] = mCurrentNode;
					mCurrentNode = mCurrentNode.getLink(!iMoveRight);
				}
			} else
				while (true)
				{
					// An empty stack means the walk climbed past the root, so there is no further
					// node and the result is null.
					if (mStackTop == 0)
					{
						mCurrentNode = null;
						break;
					}
					EntryNode oldNode = mCurrentNode;
					mCurrentNode = mPathStack[--mStackTop];
					// Arriving from the iMoveRight child means that ancestor was already passed in
					// this direction, so the climb continues.
					if (oldNode != mCurrentNode.getLink(iMoveRight))
						 break;
				}
			return mCurrentNode;
		}

		public EntryNode first()
		{
			return init(false);
		}

		public EntryNode last()
		{
			return init(true);
		}

		public EntryNode next()
		{
			return move(true);
		}

		public EntryNode previous()
		{
			return move(false);
		}
	}
	
	/// <summary>
	/// One tree node, which also serves as the Map.Entry handed out by the entry set; mChildren[0]
	/// is the left child and mChildren[1] the right.
	/// </summary>
	private class EntryNode : MapEntry
	{
		private object mKey;
		private object mValue;
		/// <summary>
		/// New nodes start red, as insertion expects; copyNode recolors its copies black where the
		/// source node was black.
		/// </summary>
		private bool mIsRed = true;

		/// <summary>
		/// Indexing children by 0/1 lets the balancing code use a bool direction (true = right = 1)
		/// instead of separate left and right branches.
		/// </summary>
		private TreeMap.EntryNode[] mChildren = new TreeMap.EntryNode[2];

		public EntryNode(object iKey, object iValue)
		{
			mChildren[0] = null;
			mChildren[1] = null;
			this.mKey = iKey;
			this.mValue = iValue;
		}

		/// <summary>
		/// deleteNode uses this to move the key of the node that is physically unlinked into the
		/// node whose key is being removed.
		/// </summary>
		public object setKey(object iKey)
		{
			object oldKey = mKey;
			this.mKey = iKey;
			return oldKey;
		}

		public object getKey()
		{
			return mKey;
		}

		public object getValue()
		{
			return mValue;
		}

		public object setValue(object value)
		{
			object oldValue = mValue;
			this.mValue = value;
			return oldValue;
		}

		// An entry equals any map entry with equal key and value, as Map.Entry requires.
		public override bool Equals(object obj)
		{
			MapEntry other = obj as MapEntry;
			return other != null && object.Equals(mKey, other.getKey()) && object.Equals(mValue, other.getValue());
		}

		/// <summary>
		/// XOR of the key and value hashes, with null counted as 0, so entries equal under Equals
		/// get the same hash.
		/// </summary>
		public override int GetHashCode()
		{
			return (mKey == null ? 0 : mKey.GetHashCode()) ^ (mValue == null ? 0 : mValue.GetHashCode());
		}

		/// <summary>
		/// Maps the bool direction onto the child index: true selects 1 (right), false selects 0
		/// (left).
		/// </summary>
		public void setLink(bool iRight, EntryNode iChild)
		{
			if(iRight)
				setLink(1, iChild);
			else
				setLink(0, iChild);
		}

		public void setLink(int iPos, EntryNode iChild)
		{
			mChildren[iPos] = iChild;
		}

		public EntryNode getLink(bool iRight)
		{
			if(iRight)
				return getLink(1);
			return getLink(0);
		}

		public EntryNode getLink(int iPos)
		{
			return mChildren[iPos];
		}

		public void setLeftChild(EntryNode iLeftChild)
		{
			setLink(0, iLeftChild);
		}

		public EntryNode getLeftChild()
		{
			return getLink(0);
		}

		public void setRightChild(EntryNode iRightChild)
		{
			setLink(1, iRightChild);
		}

		public EntryNode getRightChild()
		{
			return getLink(1);
		}

		public bool isBlack()
		{
			return !mIsRed;
		}

		public void setToBlack()
		{
			mIsRed = false;
		}

		public bool isRed()
		{
			return mIsRed;
		}

		public void setToRed()
		{
			mIsRed = true;
		}

		/// <summary>
		/// Renders the entry as key=value, writing "null" for a missing key or value; for example
		/// key 3 with value "a" gives "3=a".
		/// </summary>
		[Modifiers(IKVM.Attributes.Modifiers.Public), NameSig("toString", "()Ljava.lang.String;" )]
		public override String ToString()
		{
			String returnValue = "";
			if (mKey == null)
			{
				returnValue = "null";
			} else
				returnValue = mKey.ToString();

			returnValue += "=";
			if (mValue == null)
			{
				returnValue += "null";
			} else
				returnValue += mValue.ToString();

			return returnValue;
		}
	} // inner class EntryNode

	/// <summary>
	/// Live view of the values in key order; size, clear and contains go straight to the map, and
	/// iteration yields each node's value.
	/// </summary>
	private class ValueCollection : AbstractCollection
	{
		TreeMap mTreeMap;

		public ValueCollection(TreeMap iTreeMap)
		{
			mTreeMap = iTreeMap;
		}

		public override Iterator iterator()
		{
 			return new TreeMap.ValueIterator(mTreeMap);
		}

        public override int size()
        {
            return mTreeMap.size();
        }

        public override void clear()
        {
            mTreeMap.clear();
        }

        public override bool contains(object o)
        {
            return mTreeMap.containsValue(o);
        }

        /// <summary>
        /// Removes only the first value, in key order, that matches; null matches only null. The
        /// removal goes through the iterator so its position stays valid.
        /// </summary>
        public override bool remove(object o)
        {
            bool isRemoved = false;
            Iterator it = iterator();
            while (!isRemoved && it.hasNext())
            {
                object value = it.next();
                if (o == null)
                {
                    if (value == null)
                    {
                        it.remove();
                        isRemoved = true;
                    }
                } else
                if (o.Equals(value))
                {
                    it.remove();
                    isRemoved = true;
                }
            }
            return isRemoved;
        }

	} // inner class ValueCollection

	/// <summary>
	/// Yields values in ascending key order. It keeps the key of the last returned entry for remove
	/// and keeps the next node ready in mCurrentEntry.
	/// </summary>
	private class ValueIterator : Iterator
	{
	    private object                  mLastKey;
	    private TreeMap.EntryNode       mCurrentEntry;
	    private TreeMap                 mTreeMap;
	    private bool                    mWasNextCalled;
	    private bool                    mHasNext;
	    private int                     mExpectedModCount;   // To make sure that the map was not modified
	    private TreeMapIterationHelper  mTraversal;

	    /// <summary>
	    /// On an empty map mHasNext keeps its default false and no start node is looked up.
	    /// </summary>
	    public ValueIterator(TreeMap iTreeMap)
	    {
	        mTreeMap = iTreeMap;
	        mTraversal = new TreeMapIterationHelper(mTreeMap);
	        mLastKey = null;

	        mWasNextCalled = false;

	        mExpectedModCount = mTreeMap.mModCount;

	        if(mTreeMap.size() > 0)
	        {
	            mHasNext = true;
	            mCurrentEntry = mTraversal.first();
	        }
	    }

	    public bool hasNext()
	    {
	        return mHasNext;
	    }

	    /// <summary>
	    /// Returns the value of the prepared node and advances the traversal, so hasNext reports
	    /// whether another node exists after it.
	    /// </summary>
	    public Object next()
	    {
	        // Make sure that the tree was not unexpeded modified
	        if(mExpectedModCount != mTreeMap.mModCount)
	            throw new ConcurrentModificationException("The TreeMap was modified in an unexpected way!");

	        mLastKey = mCurrentEntry.getKey();
	        object value = mCurrentEntry.getValue();
	        mCurrentEntry = mTraversal.next();
	        mHasNext = mCurrentEntry != null;
	        mWasNextCalled = true;
	        return value;
	    }

	    /// <summary>
	    /// Allowed once per next call. The key of the upcoming node is saved before the delete,
	    /// because deleteNode may rotate the tree and so break the traversal's ancestor stack.
	    /// </summary>
	    public void remove()
	    {
	        if(mWasNextCalled)
	        {
	            object lastKey = null;
	            mHasNext = mCurrentEntry != null;
	            if(mHasNext)
	            {
	                lastKey = mCurrentEntry.getKey();
	            }

	            // Deletes by the key stored in next, not by node reference, since deleteNode may
	            // move key/value pairs between nodes.
	            mTreeMap.remove(mLastKey);

	            // Repositions the traversal on the saved upcoming key so the following next call
	            // continues in order.
	            if(mHasNext)
	                mTraversal.goTo(lastKey);

	            mWasNextCalled = false;
	            // Takes the map's count again so later next calls compare against the state after
	            // this removal.
	            mExpectedModCount = mTreeMap.mModCount;
	        } else
	            throw new IllegalStateException("The next method has not yet been called, or the remove method has already been called after the last call to the next  method.");
	    }
	} // inner class ValueIterator

	private partial class KeySet : NavigableSet
    {
		/// <summary>
		/// The map this view reads and changes; the view holds no keys of its own.
		/// </summary>
		TreeMap mTreeMap;

		public KeySet(TreeMap iTreeMap)
		{
			mTreeMap = iTreeMap;
		}

        public bool add(object o)
        {
            throw new UnsupportedOperationException("keySet() does not support the add or addAll operations");
        }

        public bool addAll(Collection c)
        {
            throw new UnsupportedOperationException("keySet() does not support the add or addAll operations");
        }

        public void clear()
        {
            mTreeMap.clear();
        }

        public bool contains(object o)
        {
            return mTreeMap.containsKey(o);
        }

        public bool isEmpty()
        {
            return mTreeMap.isEmpty();
        }

        public Iterator iterator()
        {
            return new KeySetIterator(mTreeMap);
        }

        public bool remove(object o)
        {
            return mTreeMap.remove(o) != null;
        }

        public int size()
        {
            return mTreeMap.size();
        }

        /// <summary>
        /// Grows a too-small array to the map's size with Array.Resize, which creates a new array.
        /// The caller therefore has to use the returned array, not the one it passed in. Keys are
        /// written from index 0 in ascending order.
        /// </summary>
        public object[] toArray(object[] a)
        {
            int  newSize = mTreeMap.size();
            if(a.Length < newSize)
                Array.Resize(ref a, newSize);
            Iterator it = iterator();
            int pos = 0;
            while(it.hasNext())
            {
                a[pos] = it.next();
                pos++;
            }
            return a;
        }

        public Comparator comparator()
        {
            return mTreeMap.comparator();
        }

        public object first()
        {
            return mTreeMap.firstKey();
        }

        public object last()
        {
            return mTreeMap.lastKey();
        }

        public object lower(object e)
        {
            return mTreeMap.lowerKey(e);
        }

        public object floor(object e)
        {
            return mTreeMap.floorKey(e);
        }

        public object ceiling(object e)
        {
            return mTreeMap.ceilingKey(e);
        }

        public object higher(object e)
        {
            return mTreeMap.higherKey(e);
        }

        /// <summary>
        /// An empty collection gives true; otherwise the scan stops at the first key not present in
        /// the map.
        /// </summary>
        public bool containsAll(Collection c)
        {
            for (Iterator it = c.iterator(); it.hasNext();)
                if (!contains(it.next())) return false;
            return true;
        }

        /// <summary>
        /// The compound |= evaluates remove for every element, so all listed keys are removed even
        /// after the first success.
        /// </summary>
        public bool removeAll(Collection c)
        {
            bool changed = false;
            for (Iterator it = c.iterator(); it.hasNext();)
                changed |= remove(it.next());
            return changed;
        }

        /// <summary>
        /// Removes through the iterator so the walk stays positioned; an element is kept only if
        /// the argument collection contains it.
        /// </summary>
        public bool retainAll(Collection c)
        {
            bool changed = false;
            for (Iterator it = iterator(); it.hasNext();)
                if (!c.contains(it.next()))
                {
                    it.remove();
                    changed = true;
                }
            return changed;
        }

        public object[] toArray()
        {
            return toArray(new object[0]);
        }

        public SortedSet headSet(object toElement)
        {
            return (SortedSet)mTreeMap.headMap(toElement).keySet();
        }

        public SortedSet subSet(object fromElement, object toElement)
        {
            return (SortedSet)mTreeMap.subMap(fromElement, toElement).keySet();
        }

        public SortedSet tailSet(object fromElement)
        {
            return (SortedSet)mTreeMap.tailMap(fromElement).keySet();
        }

        /// <summary>
        /// Same walking and removal logic as ValueIterator, but next returns the key.
        /// </summary>
        private class KeySetIterator : Iterator
        {
            private object                  mLastKey;
            private TreeMap.EntryNode       mCurrentEntry;
            private TreeMap                 mTreeMap;
            private bool                    mWasNextCalled;
            private bool                    mHasNext;
            private int                     mExpectedModCount;   // To make sure that the map was not modified
            private TreeMapIterationHelper  mTraversal;

            public KeySetIterator(TreeMap iTreeMap)
            {
                mTreeMap = iTreeMap;
                mTraversal = new TreeMapIterationHelper(mTreeMap);
                mLastKey = null;
    
                mWasNextCalled = false;
    
                mExpectedModCount = mTreeMap.mModCount;
    
                if(mTreeMap.size() > 0)
                {
                    mHasNext = true;
                    mCurrentEntry = mTraversal.first();
                }
            }

            public bool hasNext()
            {
                return mHasNext;
            }

            public Object next()
            {
                // Make sure that the tree was not unexpeded modified
                if(mExpectedModCount != mTreeMap.mModCount)
                    throw new ConcurrentModificationException("The TreeMap was modified in an unexpected way!");

                mLastKey = mCurrentEntry.getKey();
                mCurrentEntry = mTraversal.next();
                mHasNext = mCurrentEntry != null;
                mWasNextCalled = true;
                return mLastKey;
            }

            public void remove()
            {
                if(mWasNextCalled)
                {
                    object lastKey = null;
                    mHasNext = mCurrentEntry != null;
                    if(mHasNext)
                    {
                        lastKey = mCurrentEntry.getKey();
                    }

                    mTreeMap.remove(mLastKey);

                    if(mHasNext)
                        mTraversal.goTo(lastKey);

                    mWasNextCalled = false;
                    mExpectedModCount = mTreeMap.mModCount;
                } else
                    throw new IllegalStateException("The next method has not yet been called, or the remove method has already been called after the last call to the next  method.");
            }
        } // inner class KeySetIterator
    } // inner class KeySet

	private partial class EntrySet : Set
    {
		/// <summary>
		/// The map this view reads and changes; entries returned by its iterator are the map's own
		/// nodes.
		/// </summary>
		TreeMap mTreeMap;

		public EntrySet(TreeMap iTreeMap)
		{
			mTreeMap = iTreeMap;
		}

        public bool add(object o)
        {
            throw new UnsupportedOperationException("keySet() does not support the add or addAll operations");
        }

        public bool addAll(Collection c)
        {
            throw new UnsupportedOperationException("keySet() does not support the add or addAll operations");
        }

        public void clear()
        {
            mTreeMap.clear();
        }

        /// <summary>
        /// Matches by looking up the entry's key and comparing values, so entries of any class with
        /// equal key and value count as members. A null value matches only an absent mapping or a
        /// null value. An entry with a null key makes getNode throw NullPointerException.
        /// </summary>
        public bool contains(object o)
        {
            bool wasFound = false;
            MapEntry mapEntry = o as MapEntry;
            if(mapEntry != null)
            {
                object val = mTreeMap.get(mapEntry.getKey());
                if(val == null)
                {
                    wasFound = mapEntry.getValue() == null;
                } else
                    wasFound = val.Equals(mapEntry.getValue());
            }
            return wasFound;
        }

        /// <summary>
        /// Empty collection gives true.
        /// </summary>
        public bool containsAll(Collection c)
        {
            bool containsAll = true;
            // The update step stores the membership result of the next element, and the condition
            // stops the loop as soon as that result is false or the elements run out.
            for (Iterator it = c.iterator(); it.hasNext() & containsAll; containsAll = contains(it.next()))
            {
            }
            return containsAll;
        }

        public bool isEmpty()
        {
            return mTreeMap.isEmpty();
        }

        public Iterator iterator()
        {
            return new EntrySetIterator(mTreeMap);
        }

        /// <summary>
        /// Removes only when both key and value match, using the same lookup as contains, so an
        /// entry with the right key but a different value is left in place.
        /// </summary>
        public bool remove(object o)
        {
            bool isRemoved = false;
            MapEntry mapEntry = o as MapEntry;
            if(mapEntry != null)
            {
                bool wasFound = false;
                object val = mTreeMap.get(mapEntry.getKey());
                if(val == null)
                {
                    wasFound = mapEntry.getValue() == null;
                } else
                    wasFound = val.Equals(mapEntry.getValue());
                if(wasFound)
                {
                    mTreeMap.remove(mapEntry.getKey());
                    isRemoved = true;
                }
            }
            return isRemoved;
        }

        public bool removeAll(Collection c)
        {
            bool isChanged = false;

            for (Iterator it = c.iterator(); it.hasNext();)
            {
                // Putting remove first keeps it from being skipped once isChanged is already true.
                isChanged = remove(it.next()) | isChanged;
            }
            return isChanged;
        }

        public bool retainAll(Collection c)
        {
            bool isChanged = false;
            for (Iterator it = iterator(); it.hasNext();)
            {
                if (!c.contains(it.next()))
                {
                    it.remove();
                    isChanged = true;
                }
            }
            return isChanged;
        }

        public int size()
        {
            return mTreeMap.size();
        }

        public object[] toArray()
        {
            return toArray(new object[0]);
        }

        /// <summary>
        /// As in the key set, a too-small array is replaced and the new one returned. The entries
        /// written are the live tree nodes.
        /// </summary>
        public object[] toArray(object[] a)
        {
            int newSize = mTreeMap.size();
            if (a.Length < newSize)
                Array.Resize(ref a, newSize);
            int pos = 0;
            for (Iterator it = iterator(); it.hasNext(); pos++)
                a[pos] = it.next();
            // If the array has room to spare, the slot right after the last entry is set to null.
            // For example, a 5-slot array with 3 entries gets a[3] = null, marking where the
            // entries end.
            if (a.Length > newSize)
                a[newSize] = null;
            return a;
        }

        /// <summary>
        /// Same walking and removal logic as ValueIterator, but next returns the node itself as the
        /// map entry.
        /// </summary>
        private class EntrySetIterator : Iterator
        {
            private object                  mLastKey;
            private TreeMap.EntryNode       mCurrentEntry;
            private TreeMap                 mTreeMap;
            private bool                    mWasNextCalled;
            private bool                    mHasNext;
            private int                     mExpectedModCount;   // To make sure that the map was not modified
            private TreeMapIterationHelper  mTraversal;

            public EntrySetIterator(TreeMap iTreeMap)
            {
                mTreeMap = iTreeMap;
                mTraversal = new TreeMapIterationHelper(mTreeMap);
                mLastKey = null;
    
                mWasNextCalled = false;
    
                mExpectedModCount = mTreeMap.mModCount;
    
                if(mTreeMap.size() > 0)
                {
                    mHasNext = true;
                    mCurrentEntry = mTraversal.first();
                }
            }

            public bool hasNext()
            {
                return mHasNext;
            }

            public Object next()
            {
                // Make sure that the tree was not unexpeded modified
                if(mExpectedModCount != mTreeMap.mModCount)
                    throw new ConcurrentModificationException("The TreeMap was modified in an unexpected way!");

                // The node is saved before the traversal moves, since mCurrentEntry is overwritten
                // by the step to the following node.
                TreeMap.EntryNode entryNode = mCurrentEntry;

                mLastKey = entryNode.getKey();
                mCurrentEntry = mTraversal.next();
                mHasNext = mCurrentEntry != null;
                mWasNextCalled = true;
                return entryNode;
            }

            public void remove()
            {
                if(mWasNextCalled)
                {
                    object lastKey = null;
                    mHasNext = mCurrentEntry != null;
                    if(mHasNext)
                    {
                        lastKey = mCurrentEntry.getKey();
                    }

                    mTreeMap.remove(mLastKey);

                    // Rebuilds the ancestor stack at the next key, because the delete may have
                    // rotated nodes above it.
                    if(mHasNext)
                        mTraversal.goTo(lastKey);

                    mWasNextCalled = false;
                    mExpectedModCount = mTreeMap.mModCount;
                } else
                    throw new IllegalStateException("The next method has not yet been called, or the remove method has already been called after the last call to the next  method.");
            }
        } // inner class EntrySetIterator
    } // inner class EntrySet
	#region // Private static helper methods
	/// <summary>
	/// Null links count as black, so balancing code can test missing children without null checks.
	/// </summary>
	private static bool isNodeRed(EntryNode iNode)
	{
	    return (iNode != null && iNode.isRed());
	}

	/// <summary>
	/// Rotates toward iRotateRight and returns the new subtree root, which the caller must link
	/// into the old parent. With iRotateRight true, the left child L rises, L's right subtree
	/// becomes the old root's left subtree, and the old root becomes L's right child. The lowered
	/// node turns red and the new root black.
	/// </summary>
	private static EntryNode SingleRotateNode(EntryNode iNodeToRotate, bool iRotateRight)
	{
	    EntryNode newRoot = iNodeToRotate.getLink(!iRotateRight);

	    iNodeToRotate.setLink(!iRotateRight, newRoot.getLink(iRotateRight));
	    newRoot.setLink(iRotateRight, iNodeToRotate);

	    iNodeToRotate.setToRed();
	    newRoot.setToBlack();

	    return newRoot;
	}

	/// <summary>
	/// Two rotations for the zig-zag case: first the child on the far side is rotated the opposite
	/// way so its inner grandchild rises, then the node itself is rotated. Returns the grandchild,
	/// now the subtree root.
	/// </summary>
	private static EntryNode DoubleRotateNode(EntryNode iNodeToRotate, bool iRotateRight)
	{
	    iNodeToRotate.setLink(!iRotateRight, SingleRotateNode(iNodeToRotate.getLink(!iRotateRight), !iRotateRight));

	    return SingleRotateNode(iNodeToRotate, iRotateRight);
	}
	#endregion

    #region // Private helper methods
	/// <summary>
	/// Rejects null keys, since compare could not order them.
	/// </summary>
	private EntryNode createNewNode(object key, object value)
	{
        if (key == null)
        {
            throw new NullPointerException("The specified key is null.");
        }
        return new EntryNode(key, value);
    }

	/// <summary>
	/// Plain binary search: when a node's key is smaller than the search key, compare returns
	/// negative and the walk goes right. Returns null when the key is absent.
	/// </summary>
	private EntryNode getNode(object key)
	{
	    // 	1. The key must not be null (otherwise we cannot compare it)
	    if(key == null)
	    {
	        throw new NullPointerException("The specified key is null.");
	    }

	    EntryNode current = this.mRoot;

	    while(current != null)
	    {
	        int cmp = compare(current.getKey(), key);
	        if(cmp == 0)
	            break;
	        // A bool direction selects the child: cmp < 0 gives true, which is the right child.
	        current = current.getLink(cmp < 0);
	    }

	    return current;
	}

	/// <summary>
	/// Top-down insert. put only calls this after getNode found no entry for the key. On the way
	/// down it splits any node with two red children and repairs red-red pairs by rotation, so the
	/// new red leaf can be attached without a later pass back up.
	/// </summary>
	private bool insertNewNode(object key, object value)
	{
	    if (key == null)
	    {
            throw new NullPointerException("The specified key is null.");
        }

	    if(mRoot == null)
	    {
	        mRoot = createNewNode(key, value);
	        if(mRoot == null)
	            return false;
	    } else
	    {
	        // A throwaway head whose right link holds the real root, so a rotation at the root can
	        // be stored through greatGrandParent like any other; mRoot is read back from it at the
	        // end.
	        EntryNode head = new EntryNode(null, null); // False tree root
	        EntryNode node;
	        EntryNode parent, grandParent, greatGrandParent;
	        bool dir = false, last = false;

	        greatGrandParent = head;
	        grandParent = null;
	        parent = null;
	        greatGrandParent.setLink(1, mRoot);

	        node = greatGrandParent.getLink(1);

	        // search down the tree
	        while(true)
	        {
	            // Reached the empty spot below parent on side dir, so the new node is attached
	            // there; it starts red.
	            if(node == null)
	            {
	                // Insert node
	                node = createNewNode(key, value);
	                parent.setLink(dir, node);
	                if(node == null)
	                   return false;
	            } else if(isNodeRed(node.getLink(0)) && isNodeRed(node.getLink(1)))
	            {
	                // Color flip: the node becomes red and its two children black. This keeps
	                // black heights equal but can create a red-red pair with its parent, which the
	                // next check repairs.
	                node.setToRed();
	                node.getLink(0).setToBlack();
	                node.getLink(1).setToBlack();
               }

	            // Two reds in a row. The fix rotates at grandParent, and the result is written
	            // back into greatGrandParent on whichever side held grandParent.
	            if(isNodeRed(node) && isNodeRed(parent))
	            {
	                bool dir2 = greatGrandParent.getLink(1) == grandParent;
	                // If node sits on the same side of parent as parent does of grandParent (the
	                // outer case), one rotation suffices; the inner case needs a double rotation.
	                if(node == parent.getLink(last))
	                {
	                    greatGrandParent.setLink(dir2, SingleRotateNode(grandParent, !last));
	                } else
	                {
	                    greatGrandParent.setLink(dir2, DoubleRotateNode(grandParent, !last));
	                }
	            }

	            // Stops once the node with the key is reached, whether just created or found
	            // during the descent.
	            if(compare(node.getKey(), key) == 0)
	                break;

	            // last remembers the direction taken into the current node; the rotation check one
	            // level down uses it.
	            last = dir;
	            dir = compare(node.getKey(), key) < 0;

	            // Until the walk is two levels deep, greatGrandParent stays the head node so
	            // root-level rotations are stored in the head's link.
	            if(grandParent != null)
	                greatGrandParent = grandParent;

	            grandParent = parent;
	            parent = node;
	            node = node.getLink(dir);
	        }
	        mRoot = head.getLink(1);
	    }

	    // The root may have been turned red by a flip or rotation; making it black keeps that
	    // change from affecting the balance rules.
	    mRoot.setToBlack();

	    // put only calls this after getNode found no entry, so one insert always means one more
	    // entry.
	    mSize++;
	    return true;
	}

	/// <summary>
	/// Top-down delete: while descending, it makes sure the node about to be entered is red or has
	/// a red child, so the leaf finally unlinked can be removed without unbalancing black counts.
	/// The matching node is remembered, and its key and value are overwritten by those of its
	/// in-order predecessor, the last node on the search path. The return value is always false;
	/// remove uses this only after getNode found the key.
	/// </summary>
	private bool deleteNode(object key)
	{
	    if(key == null)
	        throw new NullPointerException("The specified key is null.");

	    if(mRoot != null)
	    {
	        // Throwaway head holding the root on its right, as in insertNewNode, so rotations at
	        // the root go through an ordinary link.
	        EntryNode head = new EntryNode(null, null); // False tree root
	        EntryNode node, parent, grandParent;
	        EntryNode foundNode = null;
	        bool dir = true;

	        parent = head;
	        grandParent = null;
	        node = null;
	        // Within the loop the variable named parent is the node being visited, node is the one
	        // above it, and grandParent the one above that.
	        parent.setLink(1, mRoot);

	        // search and push a red down
	        while(parent.getLink(dir) != null)
	        {
	            bool last = dir;
	            grandParent = node;
	            node = parent;
	            parent = parent.getLink(dir);
	            // After the key itself is found (cmp 0, dir false), the descent turns left and
	            // then keeps going right. It therefore ends on the greatest smaller key, the
	            // in-order predecessor. If the found node has no left child, the loop ends on that
	            // node.
	            dir = compare(parent.getKey(), key) < 0;

	            if(compare(parent.getKey(), key) == 0)
	                foundNode = parent;

	            // Only a black node whose next child is also black needs fixing; otherwise a red
	            // is already on the path.
	            if(!isNodeRed(parent) && !isNodeRed(parent.getLink(dir)))
	            {
	                // A red child on the other side is rotated up over the visited node, which
	                // turns the visited node red. The rotated child is now the step above it, so
	                // node is moved to it.
	                if(isNodeRed(parent.getLink(!dir)))
	                {
	                    node.setLink(last, SingleRotateNode(parent, dir));
	                    node = node.getLink(last);
	                } else if(!isNodeRed(parent.getLink(!dir)))
	                {
	                    // The sibling of the visited node, under the same node; its children
	                    // decide between a color flip and a rotation.
	                    EntryNode sibling = node.getLink(!last);
	                    if(sibling != null)
	                    {
	                        // Both of the sibling's children are black, so a color flip is enough
	                        // and no rotation is needed.
	                        if(!isNodeRed(sibling.getLink(!last))
	                                && !isNodeRed(sibling.getLink(last)))
	                        {
	                            // Color Flip
	                            node.setToBlack();
	                            sibling.setToRed();
	                            parent.setToRed();
	                        } else
	                        {
	                            // dir2 records which side of grandParent holds node, so the
	                            // rotated subtree can be stored back in the same place.
	                            bool dir2 = grandParent.getLink(1) == node;

	                            // The sibling's child on side last faces the visited node (the
	                            // inner child) and needs a double rotation; an outer red child
	                            // needs only one.
	                            if(isNodeRed(sibling.getLink(last)))
	                            {
	                               grandParent.setLink(dir2, DoubleRotateNode(node, last));
	                            }
	                            else if(isNodeRed(sibling.getLink(!last)))
	                                grandParent.setLink(dir2, SingleRotateNode(node, last));

	                            // Ensure correct coloring
	                            grandParent.getLink(dir2).setToRed();
	                            // After the rotation the new subtree root is red and its two
	                            // children black, while the visited node turns red for the next
	                            // step down.
	                            parent.setToRed();
	                            grandParent.getLink(dir2).getLink(0).setToBlack();
	                            grandParent.getLink(dir2).getLink(1).setToBlack();
	                        }
	                    }
	                }
	            }
	        }

            // Replace and remove if found
            if(foundNode != null)
            {
                // The node that the loop stopped on (named parent) is the one unlinked; its key
                // and value move into the node that held the deleted key.
                foundNode.setKey(parent.getKey());
                foundNode.setValue(parent.getValue());
                // The unlinked node has at most one child: the right one if the left is missing,
                // otherwise the left. That child takes its place on whichever side of node it
                // hung.
                node.setLink(node.getLink(1) == parent, parent.getLink(parent.getLink(0) == null));
            }

	        // Update root and make it black
	        mRoot = head.getLink(1);
	        // Deleting the last entry leaves the head's link empty, so the root becomes null and
	        // is not recolored.
	        if (mRoot != null)
	            mRoot.setToBlack();

	        // remove only calls this after getNode found the key, so exactly one entry goes away.
	        mSize--;
	    }
	    return false;
	}

	/// <summary>
	/// The result's sign follows CompareTo: negative when a orders before b. Every tree walk here
	/// passes the stored key as a and the searched key as b.
	/// </summary>
	private int compare(object a, object b)
	{
	    int returnValue;
	    if(mComparator != null)
	    {
	        returnValue =  mComparator.compare(a, b);
	    } else
	    {
	        // With natural ordering only the first argument must implement System.IComparable; if
	        // it does not, or is null, a NullPointerException is thrown.
	        System.IComparable c1 = a as System.IComparable;
	        if(c1 == null)
	        {
	            throw new NullPointerException("The specified object is null or does not implemnet System.IComparable!");
	        } else
                try
                {
                    // An ArgumentException from CompareTo, which an IComparable may throw for an
                    // argument of a type it cannot compare, is reported as ClassCastException.
                    returnValue = c1.CompareTo(b);
                }
                catch (System.ArgumentException)
                {
                    throw new ClassCastException("The key cannot be compared with the keys currently in the map.");
                }
	    }
	    return returnValue;
	}
    #endregion


	/// <summary>
	/// Checks the whole tree for ordering and color rules and returns the black height from the
	/// root, throwing DataMisalignedException when a rule is broken.
	/// </summary>
	public int validateStructure()
	{ // Only for debugging
	    return validateStructureRecursively(mRoot);
	}

	/// <summary>
	/// Returns the number of black nodes on any path from iNode down to a null link, null itself
	/// counting as 1. For a lone black root: low = high = 1, so the result is 2; a red node adds
	/// nothing to its children's count.
	/// </summary>
	private int validateStructureRecursively(EntryNode iNode)
	{
	    if(iNode == null)
	        return 1;

	    int low;
	    int high;
	    EntryNode leftChild = iNode.getLink(0);
	    EntryNode rightChild = iNode.getLink(1);

	    if(isNodeRed(iNode))
	    {
	        // Make ure that the tree does not contain a red anomaly
	        if(isNodeRed(leftChild) || isNodeRed(rightChild))
	        {
	            throw new System.DataMisalignedException("Red violation");
	        }
	    }

	    // Both subtrees are checked before this node's own ordering, so the deepest fault is
	    // reported first.
	    low = validateStructureRecursively(leftChild);
	    high = validateStructureRecursively(rightChild);

	    // Make sure that the tree meets the binary search tree rules
	    if((leftChild != null && compare(leftChild.getKey(), iNode.getKey()) >= 0)
	            || (rightChild != null && compare(rightChild.getKey(), iNode.getKey()) <= 0))
	    {
	        throw new System.DataMisalignedException("Binary tree violation");
	    }

	    // Make sure the the black nodes balance so that all leafs have the same black node depth
	    if(low != 0 && high != 0 && low != high)
	    {
	        throw new System.DataMisalignedException("Black violation");
	    }

	    // Only count black links
	    if(low != 0 && high != 0)
	    {
	        return isNodeRed(iNode) ? low : low + 1;
	    }

	    return 0;
	}

	#region // Public methods
 	#region methods from AbstractMap
	// From Object
    #region Cloneable.__Interface Members
    [Modifiers(IKVM.Attributes.Modifiers.Public), NameSig("clone", "()Ljava.lang.Object;")]
    public override Object Clone()
    {
        // The clone gets its own copy of every node, so changes to either map leave the other intact.
        TreeMap cloned = (TreeMap)base.Clone();

	    // Nodes are copied recursively, so the two maps share no nodes and can be changed
	    // separately; the key and value objects themselves are shared.
	    cloned.mRoot = copyNode(mRoot);
	    cloned.mSize = mSize;
	    cloned.mModCount = mModCount;
	    cloned.mComparator = mComparator;
	    // The cached view points at the original map, so the clone must build its own on first
	    // use.
	    cloned.mNavigableKeySet = null;

	    return cloned;
    }

	/// <summary>
	/// Pre-order copy that keeps each node's color, so the copy has the same shape and balance as
	/// the source without rebalancing.
	/// </summary>
	private static EntryNode copyNode(EntryNode iNode)
	{
	    if(iNode == null)
	        return null;
	    EntryNode copy = new EntryNode(iNode.getKey(), iNode.getValue());
	    // Copies are red when created, so only black needs to be set explicitly.
	    if(iNode.isBlack())
	        copy.setToBlack();
	    copy.setLeftChild(copyNode(iNode.getLeftChild()));
	    copy.setRightChild(copyNode(iNode.getRightChild()));
	    return copy;
	}
    #endregion

	// From Map
	public override void clear()
    {
	    // Nodes are not visited; dropping the root frees the whole tree at once.
	    this.mSize = 0;
	    this.mRoot = null;
	    // Makes every open iterator throw on its next call, because the nodes they point into are
	    // gone.
	    this.mModCount++;
	}

	public override bool containsKey(Object key)
    {
	    Object k = key;
	    return getNode(k) != null;
	}

	/// <summary>
	/// Values are not ordered, so this scans every entry in key order until a match; null matches
	/// only a null value.
	/// </summary>
	public override bool containsValue(Object value)
    {

	    bool valFound = false;
	    TreeMap.TreeMapIterationHelper iterator = new TreeMap.TreeMapIterationHelper(this);
	    TreeMap.EntryNode node = iterator.first();
	    while(!valFound && node != null)
	    {
	        if(value == null)
	        {
	            valFound = node.getValue() == null;
	        } else
	            valFound = value.Equals(node.getValue());

	        node = iterator.next();
	    }
	   return valFound;

	}

	public override Set entrySet()
    {
	    return new TreeMap.EntrySet(this);
	}

	/// <summary>
	/// Returns the same cached KeySet each time instead of a new view.
	/// </summary>
	public override Set keySet()
    {
	    return navigableKeySet();
	}

	public override Object get(Object key)
    {
	    Object returnValue = null;
	    TreeMap.EntryNode node = getNode(key);
	    if(node != null)
	        returnValue = node.getValue();
	    return returnValue;
	}

	/// <summary>
	/// Looks up first so an existing key only has its value replaced, and the old value is
	/// returned. For a new key it returns null. A null key makes getNode throw
	/// NullPointerException.
	/// </summary>
	public override Object put(Object key, Object value)
    {
	    Object returnValue = null;
	    TreeMap.EntryNode node = getNode(key);
	    if(node != null)
	    {
	        returnValue = node.getValue();
	        node.setValue(value);
	    } else
	    {
	        // The tree is walked a second time here, as insertNewNode starts again from the root.
	        insertNewNode(key, value);
	        // Counted only when a key is added; replacing a value leaves open iterators valid.
	        mModCount++;
	    }
	    return returnValue;
	}

	public override void putAll(Map map)
    {
        throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
	}

	/// <summary>
	/// Returns the removed value, or null if the key is absent; a stored null value also gives
	/// null.
	/// </summary>
	public override Object remove(Object key)
    {
	    Object returnValue = null;

	    TreeMap.EntryNode node = getNode(key);
	    if(node != null)
	    {
	        returnValue = node.getValue();
	        // deleteNode searches again from the root instead of using the node found above,
	        // because it rebalances on the way down.
	        this.deleteNode(key);
	    }
	    return returnValue;
	}

	public override int size()
    {
	    return mSize;
	}

	public override Collection values()
    {
	    return new TreeMap.ValueCollection(this);
	}

	// From Object
	[Modifiers(IKVM.Attributes.Modifiers.Public), NameSig("toString", "()Ljava.lang.String;" )]
	public override String ToString()
	{
	    // An empty map prints as an empty string.
	    if(mRoot == null)
	        return "";
	    return nodeToString(mRoot, 0);
	}

	/// <summary>
	/// Pre-order dump, one node per line: dashes mark the depth, " R" marks a red node, and the
	/// left subtree comes before the right. For example, black root 5 with red children 3 and 8
	/// gives "5=a\n-3=b R\n-8=c R\n".
	/// </summary>
	private String nodeToString(TreeMap.EntryNode iNode, int iLevel)
	{
	    System.Text.StringBuilder result = new System.Text.StringBuilder();
	    for(int i = 0; i < iLevel; i++)
	        result.Append("-");

	    result.Append(iNode.ToString());
	    if(iNode.isRed())
	        result.Append(" R");
	    result.Append("\n");
	    if(iNode.getLeftChild() != null)
	    {
	        result.Append(nodeToString(iNode.getLeftChild(), iLevel + 1));
	    }

	    if(iNode.getRightChild() != null)
	    {
	        result.Append(nodeToString(iNode.getRightChild(), iLevel + 1));
	    }
	    return result.ToString();
	}

    #endregion

	// From NavigableMap
	public NavigableSet navigableKeySet()
	{
        // Created once and then reused; a clone resets this field so it gets a view of its own.
        if(this.mNavigableKeySet == null)
        {
            this.mNavigableKeySet = new TreeMap.KeySet(this);
        }
        return this.mNavigableKeySet;
	}

	// From SortedMap
	public virtual Comparator comparator()
	{
	    return mComparator;
	}

	// The greatest key below (or, with orEqual, not above) the given one, or null.
	private Object keyBelow(Object key, bool orEqual)
	{
	    // Linear scan of the keys in ascending order, not a tree descent. Each key that still
	    // qualifies replaces result, and the scan stops at the first one that doesn't. With keys
	    // 1, 3, 5: lowerKey(3) stops at 3 and returns 1; floorKey(3) keeps 3 and stops at 5.
	    Object result = null;
	    for (Iterator it = keySet().iterator(); it.hasNext();)
	    {
	        Object k = it.next();
	        int c = compare(k, key);
	        // When keys are equal, only the orEqual variant accepts the key.
	        if (c > 0 || (c == 0 && !orEqual))
	            break;
	        result = k;
	    }
	    return result;
	}

	// The least key above (or, with orEqual, not below) the given one, or null.
	private Object keyAbove(Object key, bool orEqual)
	{
	    // Returns the first key in ascending order that qualifies. With keys 1, 3, 5:
	    // ceilingKey(3) gives 3, higherKey(3) gives 5, and higherKey(5) falls through to null.
	    for (Iterator it = keySet().iterator(); it.hasNext();)
	    {
	        Object k = it.next();
	        int c = compare(k, key);
	        if (c > 0 || (c == 0 && orEqual))
	            return k;
	    }
	    return null;
	}

	public virtual Object lowerKey(Object key) => keyBelow(key, false);

	public virtual Object floorKey(Object key) => keyBelow(key, true);

	public virtual Object ceilingKey(Object key) => keyAbove(key, true);

	public virtual Object higherKey(Object key) => keyAbove(key, false);

	/// <summary>
	/// Uses the traversal's leftmost walk, so no ancestor beyond the left spine is visited; an
	/// empty map gives null rather than an exception.
	/// </summary>
	public virtual Object firstKey()
	{
	    Object result = null;
	    TreeMap.TreeMapIterationHelper it = new TreeMap.TreeMapIterationHelper(this);
	    TreeMap.EntryNode firstNode = it.first();
	    if(firstNode != null)
	    {
	        result = firstNode.getKey();
	    }
	    return result;
	}

	public virtual SortedMap headMap(Object toKey)
	{
		throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
	}

	/// <summary>
	/// Mirror of firstKey: follows right links to the largest key and returns null for an empty
	/// map.
	/// </summary>
	public virtual Object lastKey()
	{
	    Object result = null;
	    TreeMap.TreeMapIterationHelper it = new TreeMap.TreeMapIterationHelper(this);
	    TreeMap.EntryNode firstNode = it.last();
	    if(firstNode != null)
	    {
	        result = firstNode.getKey();
	    }
	    return result;
	}

	public virtual SortedMap subMap(Object fromKey, Object toKey)
	{
		throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
	}

	public virtual SortedMap tailMap(Object fromKey)
	{
		throw new Java.runtime.MethodNotImplementedException("The method or operation is not implemented.");
	}
	#endregion
}

}

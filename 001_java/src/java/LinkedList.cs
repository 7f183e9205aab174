/*
 * Doubly linked list offering Java's List operations plus first and last access over
 * LinkedListElement nodes. The list tracks its first and last nodes and a count. A node's
 * constructor links itself to the neighbours it is given, so insertion means constructing a node
 * between two existing ones, while the list itself fixes mFirstElement, mLastElement and mSize.
 * Index lookups walk from whichever end is nearer. Each structural change increments the inherited
 * modCount, which LinkedListListIterator checks on every call to detect changes not made through
 * itself.
 */
using System;
using java.io;
using java.lang;  

namespace java 
{
  namespace util 
  {
    [Serializable]
    [IKVM.Attributes.Implements(new string[] { "java.util.List", "java.lang.Cloneable", "java.io.Serializable" })]
    [IKVM.Attributes.Signature("<E:Ljava/lang/Object;>Ljava/util/AbstractSequentialList<TE;>;Ljava/util/List<TE;>;Ljava/util/Deque<TE;>;Ljava/lang/Cloneable;Ljava/io/Serializable;")]
    public class LinkedList : AbstractSequentialList , List , Collection , java.lang.Iterable , System.Collections.IEnumerable, java.lang.Cloneable.__Interface , java.io.Serializable
    {
       // Head node, or null when the list is empty.
       private java.util.LinkedList.LinkedListElement mFirstElement;
       // Tail node, or null when the list is empty.
       private java.util.LinkedList.LinkedListElement mLastElement;
       // Node count, kept in step by every method that links or unlinks a node.
       private int mSize;

      /* Class constructors
       */

       public LinkedList()
       {
          mFirstElement = null;
          mLastElement = null;
          mSize = 0;
	  modCount = 0;
       }

       public LinkedList(Collection c) : this()
       {
	  addAll(c);
       }

      /* Internal helper method
       */

       private LinkedList.LinkedListElement getElement (int iIndex)
       {
	  LinkedList.LinkedListElement aElement =null;
	  int aIndexCounter;

 	  // Accepts only existing positions, 0 to mSize-1.
 	  if (iIndex<0 || iIndex>=mSize)
 	    throw new IndexOutOfBoundsException("the specified index is out of range");
 	  else
 	  {
  	     // Walks from the nearer end: with mSize 10, index 3 is reached by three successor steps
  	     // from the head, and index 7 by two predecessor steps from the tail.
  	     if (iIndex<(mSize>>1))
  	     {
	        aIndexCounter = 0;
	        aElement = mFirstElement;
		     
                while (aIndexCounter < iIndex)
		{
		   aElement = aElement.getSuccessor();
		   aIndexCounter++;
		}
	     }
	     else
	     {
                aIndexCounter = mSize-1;
	        aElement = mLastElement;
		     
	        while (aIndexCounter>iIndex)
		{
		   aElement = aElement.getPredecessor();
		   aIndexCounter--;
		}
	     }
 	  }
           
          return aElement;
       }

      /* Class methods
       */
	
  	public override void add (int index, object element)
	{
          // index == mSize appends; getElement would reject that index since it only accepts
          // existing positions.
          if (index==mSize)
             addLast(element);
          else
          {   
	     if (index==0)
	     addFirst(element);
	     else
	     {
	        LinkedList.LinkedListElement aNextElement;	
                LinkedList.LinkedListElement aNewElement;	

	        aNextElement = getElement(index);
	
	        // The constructor links the new node between the node at index and its predecessor, so
	        // the new element takes that index and the old one shifts right.
	        aNewElement = new LinkedList.LinkedListElement (element, aNextElement.getPredecessor(), aNextElement);
	     
	        mSize++;
	        modCount++;
	     }
	  }   
	}
	
	public override bool add (object o)
	{
	  addLast(o);
	  return true;
	}

	public override bool addAll (Collection c)
	{
	   return addAll(mSize, c);
	}
	
	// Inserts c's elements before the element at index in c's iteration order; adding the list to
	// itself returns false, and the result is true only when c had elements.
	public override bool addAll (int index, Collection c)
	{
	  if (c==null) throw new NullPointerException("The specified collection is null!");
	  
	  if (c==this) return false;
	    
	  bool aResult = false;
	  
	  if (c.size()>0)
	  {
	     LinkedList.LinkedListElement aCurrentElement;
	     bool aAppendElementFlag;
	     bool aPrependElementFlag;
	     
	       aAppendElementFlag=false;
	       aPrependElementFlag=false;
	       
	     // On an empty list every element is appended; index is not checked in this branch.
	     if (mSize==0)
	     {
	        Iterator aForeignListIterator = c.iterator();
		
		while (aForeignListIterator.hasNext())
		   addLast(aForeignListIterator.next());
	     }
	     else
	     {
	        if (index == mSize)
		{
		   aCurrentElement = mLastElement;
		   aAppendElementFlag = true;
		}
		else
		{
                   if (index == 0) aPrependElementFlag = true;
		 
		   // Starts from the node before index; when index is 0 this is null and the first new
		   // node is linked in front of mFirstElement.
		   aCurrentElement = getElement(index).getPredecessor();
		}

		Iterator aForeignListIterator = c.iterator();

		while (aForeignListIterator.hasNext())
		{
		   // Each new node goes after aCurrentElement and becomes the next aCurrentElement,
		   // keeping c's order: inserting [x, y] at index 1 of [a, b] gives [a, x, y, b].
		   aCurrentElement = new LinkedList.LinkedListElement(aForeignListIterator.next(), aCurrentElement, aCurrentElement == null ? mFirstElement : aCurrentElement.getSuccessor());

                   if (aPrependElementFlag==true)
                   {
		      mFirstElement = aCurrentElement;
		      aPrependElementFlag=false;
		   }

		   mSize++;
		   // Incremented once per inserted element, not once per call.
		   modCount++;
	        }
		
		// Only when appending does the last new node become the tail; inserting before an existing
		// node never changes it.
		if (aAppendElementFlag==true)
		   mLastElement = aCurrentElement;

	     }
	    
	     aResult = true;
	  }
	  
	  return aResult;
	}
	
	public virtual void addFirst (object o)
	{
	   LinkedList.LinkedListElement aNewElement;	

 	   aNewElement = new LinkedList.LinkedListElement(o, null, mFirstElement);
	
	   // On an empty list the new node is both head and tail.
	   if (mSize==0)
	      mLastElement = aNewElement;

           mFirstElement = aNewElement;
	   
	   mSize++;
	   modCount++;
	}

	public virtual void addLast (object o)
	{
	   LinkedList.LinkedListElement aNewElement;	
	
	   aNewElement = new LinkedList.LinkedListElement  (o, mLastElement, null);
           
	   if (mSize==0)
	      mFirstElement = aNewElement;

           mLastElement = aNewElement;
	   
	   mSize++;
	   modCount++;	   
	}
	
	public override void clear ()
	{
          // Clearing an empty list changes nothing, not even modCount.
          if (!isEmpty())
          {
             LinkedList.LinkedListElement aNextElement;
	     LinkedList.LinkedListElement aCurrentElement;
	
	     aCurrentElement = null;
	     aNextElement = mFirstElement;

	     do
             {
		// Breaks both links of every node in turn before the head and tail are dropped.
		aCurrentElement = aNextElement;

		if (aCurrentElement != null)
		{	
		   aNextElement = aCurrentElement.getSuccessor();
		   aCurrentElement.setPredecessor(null);
		   aCurrentElement.setSuccessor(null);
		}
	     } while (aNextElement != null);
	
	     mFirstElement = null;
	     mLastElement = null;
	     mSize=0;
	     modCount ++;
	  }
	}

        [IKVM.Attributes.NameSig("clone", "()Ljava.lang.Object;")]
	[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public)]
        public object Clone ()
        { 
           // Builds a new chain of nodes through the collection constructor; the element objects
           // themselves are shared.
           return new LinkedList((Collection) this); 
        }

	
	public override bool contains (object o)
	{
	  // Found by a linear Equals scan, so the cost grows with the list's length.
	  return (indexOf(o) == -1 ? false : true);
	}

	public override object get (int index)
	{
	   return getElement(index).getElementData();
	}
	
	public virtual object getFirst ()
	{
	  if (isEmpty())
	  throw new NoSuchElementException("This list is empty!");
	  
	  return mFirstElement.getElementData();
	}
	
	public virtual object getLast ()
	{
	   if (isEmpty())
	   throw new NoSuchElementException("This list is empty!");
	  
	   return mLastElement.getElementData();	  
	}
	
	public override int indexOf (object o)
	{

	  // Scans from the head, comparing with Equals and matching null only to null.
	  int aResult = -1;
	  bool aFindFlag = false;

	  int aCurrentIndex = 0;
	  
	  if (mSize>0)
	  {
             LinkedList.LinkedListElement aCurrentElement = mFirstElement;
	  
	     do
	     {
	        if (aCurrentElement != null)
		{
		   object aData = aCurrentElement.getElementData();

		   if (aData==null)
		      aFindFlag = (o==null);
		   else 
		      aFindFlag = aData.Equals(o);

                   aCurrentElement =  aCurrentElement.getSuccessor();
		   aCurrentIndex++;		   
		}
	     } while ((aFindFlag==false) && (aCurrentElement!=null));
	  }

	   // The index was advanced past the matching node before the loop stopped, hence the minus
	   // one: a match at the third node leaves aCurrentIndex at 3 and returns 2.
	   if (aFindFlag==true)
	   aResult = aCurrentIndex - 1;	  

	   return aResult;
	}
	
	public override int lastIndexOf (object o)
	{
	  int aResult = -1;
	  bool aFindFlag = false;
	  
	  // Starts one past the end and is decremented after each test, so a match at the last node of
	  // a 5-element list returns 4.
	  int aCurrentIndex = mSize;
	  
	  if (mSize>0)
	  {
	     LinkedList.LinkedListElement aCurrentElement = mLastElement;
	  
	     do
	     {
	        if (aCurrentElement!=null)
		{
		   object aData = aCurrentElement.getElementData();
		    
		   if (aData==null)
		      aFindFlag = (o==null);
		   else 
		      aFindFlag = aData.Equals(o);
		   
		   aCurrentElement =  aCurrentElement.getPredecessor();
		   aCurrentIndex--;
		}
	     } while ((aFindFlag==false) && (aCurrentElement!=null));
	  }

	  if (aFindFlag==true)
	     aResult = aCurrentIndex;	  
	   
	  return aResult;
	}

	public override ListIterator listIterator (int index)
	{
	  ListIterator aResult = null;
	  
	  // index == mSize gives an iterator past the last element with no current node; other indices
	  // are range-checked by getElement.
	  if (mSize==index)
	     aResult = new LinkedList.LinkedListListIterator(this, null, index);
	  else
	     aResult = new LinkedList.LinkedListListIterator(this, getElement(index), index);
	     
          return aResult;
	}
	
	public override object remove (int index)
	{
	  LinkedList.LinkedListElement aElement;
	  object aOldElementData;
	  
	  aElement = getElement(index);
	  aOldElementData = aElement.getElementData();
		  
	  // Head and tail are patched first; the node's own remove then joins its neighbours, so
	  // removing b from a-b-c links a to c.
	  if (aElement==mLastElement)
	  {
	     mLastElement = aElement.getPredecessor();
	  
	     if (mLastElement!=null)
	        mLastElement.setSuccessor(null);
	  }

	  if (aElement==mFirstElement)
	  {
	     mFirstElement = aElement.getSuccessor();
	  
	     if (mFirstElement!=null)
	        mFirstElement.setPredecessor(null);
	  }
	  
	  aElement.remove();

	  mSize--;
	  modCount++;
	     
          return aOldElementData;
	}

	public override bool remove (object o)
	{
	  bool aResult = false;
	  
	  // Removes only the first Equals match; finding it and then fetching it by index walk the
	  // list twice.
	  int aIndex = indexOf(o);

	  if (aIndex!=-1)
	  {
	     remove(aIndex);
	     aResult = true;
	  }
	  
	  return aResult;
	}	

	public virtual object removeFirst ()
	{
	  if (isEmpty())
	  throw new NoSuchElementException("This list is empty!");
	  
	  LinkedList.LinkedListElement aTmpElement = mFirstElement;
	  mFirstElement =  mFirstElement.getSuccessor();

	  // When the only element goes, both ends become null.
	  if (mFirstElement != null)
	     mFirstElement.setPredecessor(null);
	  else
	     mLastElement = null;

	  mSize--;
	  modCount++;

	  return aTmpElement.getElementData();
	}

	public virtual object removeLast ()
	{
	  if (isEmpty())
	  throw new NoSuchElementException("This list is empty!");

	  LinkedList.LinkedListElement aTmpElement = mLastElement;
	  mLastElement = mLastElement.getPredecessor();
	  
	  // When the only element goes, both ends become null.
	  if (mLastElement != null)
	     mLastElement.setSuccessor(null);
	  else
	     mFirstElement = null;
	  
	  mSize--;
	  modCount++;

	  return aTmpElement.getElementData();
	}
	
	// Replaces the data in the existing node; not a structural change, so modCount stays and open
	// iterators keep working.
	public override object set (int index, object element)
	{
	   return getElement(index).setElementData(element);
	}
	
	public override int size ()
	{
		return mSize;
	}
	
	public override object[] toArray ()
	{
	  object[] aResult;
	  
	  aResult = new object[mSize];

	  if (mSize>0)
	  {
	     LinkedList.LinkedListElement aCurrentElement = mFirstElement;

	     for (int i=0; i<mSize; i++)
	     {
	        aResult[i] = aCurrentElement.getElementData();
	        aCurrentElement = aCurrentElement.getSuccessor();
	     }
	  }
	  
	  return aResult;
	}
	
	public override object[] toArray (object[] a)
	{
	  if (a==null)
	     throw new NullPointerException("The specified array is null!");

	  object[] aResult = null;
	    
	  try
	  {
	    // Reuses a when it is long enough; otherwise a new array of a's element type and the
	    // list's length is built.
	    if (a.Length>=size())
	    {
	       if (size()>0)
	       {
	          LinkedList.LinkedListElement aCurrentElement = mFirstElement;

	          for (int i=0; i<mSize; i++)
	          {
	             a[i] = aCurrentElement.getElementData();
	             aCurrentElement = aCurrentElement.getSuccessor();
	          }
	       }
	    
	       // A null after the last element marks the end: a 5-slot array holding 3 elements gets
	       // null at index 3.
	       if (a.Length>size())
	          a[size()] = null;

	       aResult = a;
	    }
	    else
	    {
	       System.Array anArray;
	       anArray = System.Array.CreateInstance(a.GetType().GetElementType(), size());

	       if (size()>0)
	       {
	          LinkedList.LinkedListElement aCurrentElement = mFirstElement;

	          for (int i=0; i<mSize; i++)
	          {
	             anArray.SetValue(aCurrentElement.getElementData(), i);
	             aCurrentElement = aCurrentElement.getSuccessor();
	          }
	       }
               return (object[]) anArray;
	    }

          }catch (System.InvalidCastException){
	    // Array.SetValue signals an element that does not fit the new array's type with
	    // InvalidCastException, reported here as Java's ArrayStoreException.
	    throw new ArrayStoreException("The runtime type of a is not a supertype of the runtime type of every element in this list. ");
	  }
	  
	  return aResult;
	}
	
	// Cursor between elements: mCurrentElement is the node next would return, null at the end, and
	// mIndex counts the elements before the cursor. mLastReturnedElement is the node from the
	// latest next or previous, the one remove and set act on.
	private class LinkedListListIterator : ListIterator , Iterator
	{
	   private java.util.LinkedList mLinkedList;
  	   private java.util.LinkedList.LinkedListElement mCurrentElement;
	   private java.util.LinkedList.LinkedListElement mLastReturnedElement;
	   private int mIndex;
	   private int mExpectedModCount;
	   /// <summary>
	   /// Cleared by add and remove, so a further remove or set needs a new next or previous first.
	   /// </summary>
	   private bool mWasNextPreviousCalled = true;
  
	   public LinkedListListIterator (LinkedList iLinkedList, LinkedList.LinkedListElement iCurrentElement, int iIndex)
	   {
	      mLinkedList = iLinkedList;
              mCurrentElement = iCurrentElement;
              mIndex = iIndex;
             
              // Counter snapshot; it is refreshed after this iterator's own add and remove.
              mExpectedModCount = mLinkedList.modCount;
           }
  
      /*specified by: add(E) in ListIterator
      */

            public void add (object o)
            {
	       checkForModification();
	     
	       LinkedList.LinkedListElement aNewElement = null;
 
	       // At the end of the list the new node becomes the tail, and also the head when the list
	       // was empty.
	       if (mIndex == mLinkedList.size())
               {
	          mCurrentElement = null;
	          aNewElement = new LinkedList.LinkedListElement (o, mLinkedList.mLastElement, null);
	          mLinkedList.mLastElement = aNewElement;

	          if (mIndex == 0)
	             mLinkedList.mFirstElement = aNewElement;
	       }
               else
	       {
	          if (mIndex == 0)
	          {
	             // At the front the new node becomes the head and the cursor stays on the old
	             // head.
	             mCurrentElement = mLinkedList.mFirstElement;
	             aNewElement = new LinkedList.LinkedListElement (o, null, mLinkedList.mFirstElement);
	             mLinkedList.mFirstElement = aNewElement;
	          }
	          else
                  {
	             // In the middle the node constructor links the new node just before the cursor's
	             // node.
	             aNewElement = new LinkedList.LinkedListElement (o, mCurrentElement.getPredecessor(), mCurrentElement);
	          }
	       } 

	       mWasNextPreviousCalled = false;
	       mLinkedList.mSize++;
	       // The cursor moves past the new element, so a following next returns the same element
	       // it would have returned before the add.
	       mIndex++;
	       mLinkedList.modCount++;
	
	       // Taking the new counter keeps this iterator valid while other iterators of the list
	       // fail.
	       mExpectedModCount = mLinkedList.modCount;
	     }
  

            public bool hasNext ()
	    {
	       checkForModification();
               bool aResult = false;

               if (mIndex < mLinkedList.size()) aResult = true;

               return aResult;
  	     }
  
  

             public bool hasPrevious ()
  	     {
  	       checkForModification();
  	       bool aResult = false;

               if (mIndex > 0) aResult = true;

               return aResult;
  	     }
     


             public object next ()
  	     {
  	       checkForModification();
     
               if (mIndex >= mLinkedList.size())
               {
	           throw new NoSuchElementException("The iteration has no next element.");
               }
	       else
	       {
		     // The size check above means mCurrentElement is a real node here; it is returned and
		     // the cursor steps to its successor.
		     mLastReturnedElement = mCurrentElement;
                     mCurrentElement = mCurrentElement.getSuccessor();
	             mIndex++;

	             mWasNextPreviousCalled = true;
               }
	      
	       return mLastReturnedElement.getElementData();
  	     }



             public int nextIndex ()
  	     {
  	        checkForModification();
                
  	        return mIndex;
             }
	     


             public object previous ()
  	     {
  	        checkForModification();
  
                if (mIndex == 0)
                throw new NoSuchElementException("The iteration has no next element.");
  	        else
                {
	           // At the end mCurrentElement is null, so the step back starts from the tail.
	           if (mIndex == mLinkedList.size())
	              mCurrentElement = mLinkedList.mLastElement;
	           else
	              mCurrentElement = mCurrentElement.getPredecessor();
		
		   // After previous the returned node is also the cursor's node, which remove uses to tell
		   // which direction came last.
		   mLastReturnedElement = mCurrentElement;
                   mIndex--;

	           mWasNextPreviousCalled = true;
	        }

                return mLastReturnedElement.getElementData();
  	     }
                 


             public int previousIndex ()
  	     {
  	        checkForModification();
  
                return mIndex - 1;
  	     }
  


             public void remove ()
	     {
	        checkForModification();
	        checkState();
	
	        // Unlinks the last returned node, moving the list's head or tail when that node had no
	        // neighbour on that side.
	        LinkedList.LinkedListElement aNextElement = mLastReturnedElement.getSuccessor();
		LinkedList.LinkedListElement aPredecessorElement = mLastReturnedElement.getPredecessor();
		
		if (aPredecessorElement != null)
		    aPredecessorElement.setSuccessor(aNextElement);
		else
		    mLinkedList.mFirstElement = aNextElement;

                if (aNextElement != null)
		    aNextElement.setPredecessor(aPredecessorElement);
		else
		    mLinkedList.mLastElement = aPredecessorElement;
			
		mLastReturnedElement.setPredecessor(null);
		mLastReturnedElement.setSuccessor(null);
		
                // Lowers mIndex by one only when the removed element was before the cursor, as
                // returned by next.
                if (mCurrentElement != mLastReturnedElement)
                    mIndex--;

		// In both directions the cursor ends on the removed node's successor, which after next it
		// already was.
		mCurrentElement = aNextElement;

	        mWasNextPreviousCalled = false;
		
		mLinkedList.mSize--;
	        mLinkedList.modCount ++;
	
	        mExpectedModCount = mLinkedList.modCount;	     
  	     }



	     /// <summary>
	     /// Writes into the last returned node; this is not structural, so modCount stays the same.
	     /// </summary>
	     public  void set (object o)
  	     {
  	        checkForModification();
  	        checkState();
  	     
                if (mLastReturnedElement != null)
		   mLastReturnedElement.setElementData(o);
  	     }
  
  

             private void checkForModification ()
	     {
	        // Any change to the list not made through this iterator makes every later call throw.
	        if (mExpectedModCount != mLinkedList.modCount)
	        throw new ConcurrentModificationException("");
	     }



             private void checkState ()
  	     {
  	        // Guards remove and set, which need a node returned by next or previous with no add or
  	        // remove since.
  	        if (!mWasNextPreviousCalled)
		throw new IllegalStateException("Neither next nor previous have been called, or remove or add have been called after the last call to next or previous!");
  	     }
	  
	}
  
  
        // Node holding one element and links to both neighbours; the three-argument constructor
        // also points those neighbours back at the new node, which is how every insertion in the
        // list is wired.
        private class LinkedListElement
        {
           private java.util.LinkedList.LinkedListElement mPredecessor;
           private java.util.LinkedList.LinkedListElement mSuccessor;
           private object mElementData;
  
	   public LinkedListElement (object iElementData) : this(iElementData, null, null)
	   {
	   }

	   public LinkedListElement (object iElementData, LinkedList.LinkedListElement iPredecessor, LinkedList.LinkedListElement iSuccessor)
           {
               mElementData = iElementData;
	       mPredecessor = iPredecessor;
               mSuccessor = iSuccessor;
	  
	       if (mPredecessor != null)
		   mPredecessor.setSuccessor(this);
			
               if (mSuccessor != null)
		   mSuccessor.setPredecessor(this);
           }            
     
     
           public LinkedList.LinkedListElement getPredecessor ()
           {  
		return mPredecessor;
	   }
     
     
           /// <summary>
           /// Changes only this node's side of the link and returns the old neighbour; the
           /// neighbour's own link is left to the caller.
           /// </summary>
           public LinkedList.LinkedListElement setPredecessor (LinkedList.LinkedListElement iPredecessor)
           {
	        LinkedList.LinkedListElement aTmp;
		
	        aTmp = mPredecessor;		
	        mPredecessor = iPredecessor;
		
		return aTmp;
	   }


           public LinkedList.LinkedListElement getSuccessor ()
           {  
		return mSuccessor;
	   }
     
     
           public LinkedList.LinkedListElement setSuccessor (LinkedList.LinkedListElement iSuccessor)
           {
   	        LinkedList.LinkedListElement aTmp;
		
	        aTmp = mSuccessor;		
	        mSuccessor = iSuccessor;
		
		return aTmp;
	   }

   
	   /// <summary>
	   /// Returns the replaced data so set can report the old element.
	   /// </summary>
	   public object setElementData (object iElementData)
           {
	        object aTmp;
		
	        aTmp = mElementData;
	        mElementData = iElementData;
		
		return aTmp;
	   }

	   public object getElementData ()
           {  
		return mElementData;
	   }           
	   
	   /// <summary>
	   /// Joins the neighbours to each other and detaches this node; the list's head, tail and
	   /// count are left for the caller to update.
	   /// </summary>
	   public void remove ()
           {  
	        if (mPredecessor != null)
			mPredecessor.setSuccessor(mSuccessor);
			
                if (mSuccessor != null)
			mSuccessor.setPredecessor(mPredecessor);

		mPredecessor = null;
		mSuccessor = null;
	
	   }	   
	}   
   }
  }
}

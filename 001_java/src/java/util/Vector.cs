using System;
using System.Collections;
using System.Text;

using java.lang;
using java.io;

using IKVM.Attributes;

namespace java.util
{
	/// <summary> 
	/// The Vector class implements a growable array of objects. Like an array, 
	/// it contains components that can be accessed using an integer index. 
	/// However, the size of a Vector can grow or shrink as needed to accommodate adding and removing 
	/// items after the Vector has been created. 
	/// 
	/// <p> Each vector tries to optimize storage management by maintaining a capacity 
	/// and a capacityIncrement. The capacity is always at least as large as the vector 
	/// size, it is usually larger because as components are added to the vector, 
	/// the vector's storage increases in chunks the size of capacityIncrement. 
	/// An application can increase the capacity of a vector before 
	/// inserting a large number of components; this reduces the amount of incremental reallocation.
	/// 
	/// <p> As of the Java 2 platform v1.2, this class has been retrofitted to 
	/// implement the {@link List} interface, making it a member of the 
	/// <a href="{@docRoot}/../technotes/guides/collections/index.html"> Java Collections Framework</a>.
	/// 
	/// @see Collection
	/// @see LinkedList
	/// </summary>
[Serializable]
[ImplementsAttribute(new System.String[]{"java.util.List","java.util.RandomAccess","java.lang.Cloneable","java.io.Serializable"}), 
 SignatureAttribute("<E:Ljava/lang/Object;>Ljava/util/AbstractList<TE;>;Ljava/util/List<TE;>;Ljava/util/RandomAccess;Ljava/lang/Cloneable;Ljava/io/Serializable;")]
public class Vector : AbstractList, List, Collection, java.lang.Iterable, IEnumerable, RandomAccess, java.lang.Cloneable.__Interface, java.io.Serializable
{

	/// <summary> 
	/// The amount by which the capacity of the vector is automatically 
	/// incremented when its size becomes greater than its capacity. If 
	/// the capacity increment is less than or equal to zero, the capacity 
	/// of the vector is doubled each time it needs to grow. 
	/// 
	/// @serial
	/// </summary>
	protected int capacityIncrement;
	
	/// <summary>
	/// The number of valid components in this <code>Vector</code> object. 
	/// Components <code>elementData[0]</code> through 
	/// <code>elementData[elementCount-1]</code> are the actual items. 
	/// 
	/// @serial
	/// </summary>
	protected int elementCount;
	
	/// <summary>
	/// The array buffer into which the components of the vector are 
	/// stored. The capacity of the vector is the length of this array buffer, 
	/// and is at least large enough to contain all the vector's elements. 
	/// 
	/// @serial
	/// </summary>
	protected object[] elementData;

    // The class handle is looked up by name on every access, from the runtime namespace prefix
    // plus ".util.Vector". Nothing is cached here.
    public static new java.lang.Class @class => java.lang.Class.forName(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".util.Vector");


	/// <summary> 
	/// Constructs an empty vector with an initial capacity of 10 and a capacity increment of zero.
	/// </summary>
	public Vector()
    : this(10, 0)
    {
	}

    /// <summary> 
    /// Constructs a vector whose elements are copies of the elements of the 
    /// specified collection.
    /// 
    /// @param c c the collection whose elements will be added to the vector
    /// @throws NullPointerException if c is null
    /// </summary>
    public Vector(Collection c)
    {
        // A null collection is rejected with the Java exception type before c.size() is called on
        // it.
        if (c == null)
        {
            throw new NullPointerException("The specified collection is null.");
        }

        // The buffer is sized exactly to c.size(), and capacityIncrement is 0, so the first add
        // doubles it. For example, 5 elements give capacity 5, and a sixth add makes it 10.
        elementData = new object[c.size()];

        Iterator tIt = c.iterator();
        int tCount = 0;
        while (tIt.hasNext())
        {
            elementData[tCount] = tIt.next();
            tCount = tCount + 1;
        }

        // elementCount comes from the number of elements actually iterated, not from c.size().
        elementCount = tCount;
        capacityIncrement = 0;
    }

    /// <summary> Constructs an empty vector with the specified initial capacity and with its capacity increment 
    /// equal to zero. 
    /// 
    /// @param   initialCapacity   the initial capacity of the vector 
    /// @throws IllegalArgumentException if the specified initial capacity 
    ///         is negative 
    /// </summary>
    public Vector(int initialCapacity)
    : this(initialCapacity, 0)
    {
    }

    /// <summary> Constructs an empty vector with the specified initial capacity and capacity increment.
    /// 
    /// @param initialCapacity     the initial capacity of the vector
    /// @param capacityIncrement   the amount by which the capacity is increased when the vector overflows
    /// @throws IllegalArgumentException if the specified initial capacity is negative.
    /// </summary>
    public Vector(int initialCapacity
    , int capacityIncrement)
    {
        // Only negative capacities are rejected. Zero is allowed: doubling a zero-length buffer
        // gives 0, so calculateRequiredCapacity falls back to the requested minimum.
        if (initialCapacity < 0)
        {
            throw new IllegalArgumentException(
            "The specified initial capacity is negative");
        }
        elementData = new object[initialCapacity];
        elementCount = 0;
        // An increment of zero or below selects doubling growth. A positive value grows the buffer
        // by that fixed step.
        this.capacityIncrement = capacityIncrement;
    }


    /// <summary>
    /// Inserts the specified element at the specified position in this Vector. 
    /// Shifts the element currently at that position (if any) and any subsequent elements to the right (adds one to their indices).
    /// 
    /// @param index index at which the specified element is to be inserted
    /// @param element element to be inserted
    /// @throws ArrayIndexOutOfBoundsException if the index is out of range (index &lt; 0 || index &gt; size())
    /// </summary>
    public override void add(int index, object element)
    {
        // index == size() is accepted and appends at the end.
        if ((index < 0) || (index > size()))
        {
            throw new ArrayIndexOutOfBoundsException(index);
        }

        // Capacity has to be secured before the shift, because the shift writes up to slot
        // elementCount. Array.Copy handles overlapping source and destination in the same array.
        // The count elementCount - index is zero when appending, so nothing moves.
        ensureCapacity(size() + 1);
        Array.Copy(elementData, index, elementData, index + 1, elementCount - index);
        elementData[index] = element;
        elementCount++;
        modCount++;
    }

    /// <summary>
    /// Appends the specified element to the end of this Vector.
    /// 
    /// @param o element to be appended to this Vector.
    /// @return true (as per the general contract of the Collection.add method).
    /// </summary>
    public override bool add(object o)
    {
        // Growth comes before the store, so elementData[elementCount] is always inside the buffer.
        ensureCapacity(size() + 1);
        elementData[elementCount] = o;
        elementCount++;
        modCount++;
        return true;
    }

    /// <summary>
    ///  Appends all of the elements in the specified Collection to the end of this Vector, in the order that they are returned
    ///  by the specified Collection's Iterator.
    /// 
    /// @param c c elements to be inserted into this Vector.
    /// @throws NullPointerException if the specified collection is null.
    /// </summary>
    public override bool addAll(Collection c)
    {
        if (c == null)
        {
            throw new NullPointerException("The specified collection is null.");
        }

        // Room for the whole collection is reserved once, so the loop below never reallocates.
        ensureCapacity(size() + c.size());

        Iterator tIt = c.iterator();
        // The result only records whether the collection yielded any element, which is whether the
        // vector changed.
        bool tDidAdd = tIt.hasNext();
        while (tIt.hasNext())
        {
            elementData[elementCount] = tIt.next();
            elementCount++;
            // modCount rises once per appended element. Any SubList open before this call fails
            // its next check.
            modCount++;
        }
        return tDidAdd;
    }

    /// <summary>
    /// Inserts all of the elements in the specified Collection into this Vector at the specified position.
    /// 
    /// @param index index at which to insert first element from the specified collection
    /// @param c elements to be inserted into this Vector.
    /// @throws ArrayIndexOutOfBoundsException if index out of range (index &lt; 0 || index &gt; size()).
    /// @throws NullPointerException if the specified collection is null.
    /// </summary>
    public override bool addAll(int index, Collection c)
    {
        if ((index < 0) || (index > size()))
        {
            throw new ArrayIndexOutOfBoundsException(index);
        }

        if (c == null)
        {
            throw new NullPointerException("The specified collection is null.");
        }

        // The gap and the final elementCount both use this single c.size() reading, not the number
        // of elements the iterator yields.
        int tForNumNew = c.size();
        int tInsertAt = index;

        ensureCapacity(size() + tForNumNew);

        // Make room for new elements
        Array.Copy(elementData, index, elementData, index + tForNumNew,
                         elementCount - index);

        // Insert new elements
        Iterator tCollIt = c.iterator();
        bool tDidAdd = tCollIt.hasNext();
        while (tCollIt.hasNext())
        {
            elementData[tInsertAt] = tCollIt.next();
            tInsertAt++;
        }
        elementCount += tForNumNew;
        // Unlike addAll(Collection), modCount rises once for the whole insertion.
        modCount++;

        return tDidAdd;

    }

    /// <summary>
    /// Adds the specified component to the end of this vector, increasing its size by one.
    /// The capacity of this vector is increased if its size becomes greater than its capacity.
    /// 
    /// <p>This method is identical in functionality to the  <see href="add(Object)"/> method
    /// (which is part of the <see href="List"/> interface).
    /// 
    /// @param obj the component to be added
    /// </summary>
    [NameSigAttribute("addElement", "(Ljava.lang.Object;)V")]
    [ModifiersAttribute(Modifiers.Public)]
    virtual public void addElement(System.Object obj)
    {
        add(obj);
    }

    /// <summary>
    /// Returns the current capacity of this vector.
    /// 
    /// @return the current capacity of this vector
    /// </summary>
    public virtual int capacity()
    {
        return elementData.Length;
    }

    /// <summary>
    /// Removes all of the elements from this Vector. The Vector will be empty after this call returns.
    /// </summary>
    public override void clear()
    {
        // The whole buffer is cleared, not just the used slots, so no references are held past the
        // size. The capacity is kept.
        Array.Clear(elementData, 0, elementData.Length);
        elementCount = 0;
        modCount++;
    }

    /// <summary>
    /// Returns a clone of this vector. The copy will contain a reference to a clone of
    /// the internal data array, not a reference to the original internal data array of
    /// this Vector object.
    /// 
    /// @return a clone of this vector
    /// </summary>
    [NameSigAttribute("clone", "()Ljava.lang.Object;")]
    [ModifiersAttribute(Modifiers.Public)]
    virtual public object Clone()
    {
        // The clone gets its own buffer of the same length, so the two vectors never share
        // storage. The element objects themselves are the same references in both.
        Vector tClone = (Vector)java.lang.Object.instancehelper_clone(this);
        tClone.elementCount = elementCount;
        tClone.capacityIncrement = capacityIncrement;
        tClone.elementData = new object[elementData.Length];
        Array.Copy(elementData, tClone.elementData, elementData.Length);
        return tClone;
    }

    /// <summary>
    /// Tests if the specified object is a component in this vector.
    /// </summary>
    /// <param name="o">the object to be tested</param>
    /// <returns>true if and only if the specified object is the same as a component in this vector</returns>
    public override bool contains(object o)
    {
        // Array.IndexOf scans the entire buffer. A hit at or beyond elementCount is treated as not
        // found.
        int tIndexOfCheck = Array.IndexOf(elementData, o);
        return (tIndexOfCheck < elementCount && !(tIndexOfCheck < 0));
    }

    /// <summary>
    /// Returns true if this Vector contains all of the elements in the specified Collection.
    /// 
    /// @param c a collection whose elements will be tested for containment in this Vector
    /// @return true if this Vector contains all of the elements in the specified collection
    /// @throws NullPointerException if the specified collection is null
    /// </summary>
    public override bool containsAll(Collection c)
    {
        if (c == null)
        {
            throw new NullPointerException("The specified collection is null.");
        }

        bool tContainsAll = true;
        Iterator tCollIt = c.iterator();
        while (tContainsAll && tCollIt.hasNext())
        {
            // The search is limited to the first elementCount slots. The loop stops at the first
            // element not found, and an empty collection gives true.
            tContainsAll = (Array.IndexOf(elementData, tCollIt.next(), 0, elementCount) >= 0) && tContainsAll;
        }
        return tContainsAll;
    }

    /// <summary> Copies the components of this vector into the specified array.
    /// The item at index k in this vector is copied into component k of anArray.
    /// 
    /// @param anArray the array into which the components get copied
    /// @throws NullPointerException if the given array is null
    /// @throws IndexOutOfBoundsException if the specified array is not large enough
    /// 		to hold all the components of this vector
    /// @throws ArrayStoreException if a component of this vector is not of a runtime type
    /// 		that is a subclass of the runtime type of anArray.
    /// </summary>
    public virtual void copyInto(System.Object[] anArray)
    {
        if (anArray == null)
        {
            throw new NullPointerException("The specified array is null.");
        }

        // Only a shorter array is rejected. Slots of a longer array past size() are left
        // untouched.
        if (anArray.Length < size())
        {
            throw new IndexOutOfBoundsException("The specified array is not big enough.");
        }

        Array.Copy(elementData, anArray, size());
    }

    /// <summary>
    /// Returns the element at the specified index in this vector.
    /// 
    /// <p>This method is identical in functionality to the <see href="get(int)"/>
    /// method - which is part of the <see href="List"/> interface.
    /// 
    /// @param   index   the index of the element into the vector
    /// @return  the object at position index in this vector
    /// @throws  ArrayIndexOutOfBoundsException if the index is out of range
    /// 		   (index &lt; 0 || index &gt;= size())
    /// </summary>
    public virtual System.Object elementAt(int index)
    {
        return get(index);
    }

    /// <summary> 
    /// Returns an enumeration of the components of this vector. The returned enumeration object will generate all items in this vector.
    /// The first item generated is the item at index 0, then the item at index 1, and so on. 
    /// 
    /// @return  an enumeration of the components of this vector
    /// @see Enumeration
    /// @see Iterator
    /// </summary>
    public virtual Enumeration elements()
    {
        return new Enum(this);
    }

    /// <summary> 
    /// Increases the capacity of this vector, if necessary, to ensure that 
    /// it can hold at least the number of components specified by the 
    /// minimum capacity argument. 
    /// 
    /// @param   minCapacity   the desired minimum capacity 
    /// </summary>
    public virtual void ensureCapacity(int minCapacity)
    {
        int tCurLength = elementData.Length;
        // When the buffer is already long enough, calculateRequiredCapacity returns its current
        // length, so this method never shrinks the vector.
        int tAdjustTo = calculateRequiredCapacity(minCapacity);

        if (tCurLength < tAdjustTo)
        {
            adjustCapacity(tAdjustTo);
        }
    }

    /// <summary>  
    /// Compares the specified Object with this Vector for equality.  Returns true if and only if the specified Object is also a List, both have the same size, 
    /// and all corresponding pairs of elements in the two are equal. (Two elements e1 and e2 are equal if (e1==null ? e2==null : e1.equals(e2)).) 
    /// In other words, two Vectors are defined to be equal if they contain the same elements in the same order.
    /// </summary>
    /// <param name="o">the Object to be compared for equality with this Vector.</param>
    /// <returns>true if the specified Object is equal to this Vector.</returns>
    [NameSigAttribute("equals", "(Ljava.lang.Object;)Z")]
    [ModifiersAttribute(Modifiers.Public)]
    public override bool Equals(System.Object o)
    {
        bool tEquals = false;
        if (o != null && o is List)
        {
            List tList = (List)o;

            // Sizes are compared first, so the loop below can index elementData by position
            // without passing elementCount.
            if (tList.size() == size())
            {
                int tCount = 0;
                tEquals = true;

                ListIterator tIt = tList.listIterator();
                while (tEquals && tIt.hasNext())
                {
                    System.Object tNext = tIt.next();
                    // A null in the other list matches only a null here. For a non-null element,
                    // that element's Equals decides, with this vector's element as the argument.
                    if (tNext == null)
                    {
                        tEquals = tEquals && (elementData[tCount] == null);
                    }
                    else
                    {
                        tEquals = tEquals && (tNext.Equals(elementData[tCount]));
                    }
                    tCount = tCount + 1;
                }

            }
        }
        return tEquals;
    }

    /// <summary>
    /// Returns the first component (the item at index 0) of this vector.
    /// 
    /// @return     the first component of this vector
    /// @throws NoSuchElementException if this vector has no components 
    /// </summary>
    public virtual System.Object firstElement()
    {
        // The check uses the size, not the capacity, so a vector with spare buffer but no elements
        // still throws.
        if (size() <= 0)
        {
            throw new NoSuchElementException("This vector has no components.");
        }

        return elementData[0];
    }

    /// <summary>
    /// Returns the element at the specified position in this Vector.
    /// @param index index of element to return
    /// 
    /// @return object at the specified index
    /// @throws ArrayIndexOutOfBoundsException if the index is out of range (index &lt; 0 || index &gt;= size())
    /// </summary>
    public override object get(int index)
    {
        if (index >= size() || index < 0)
        {
            throw new ArrayIndexOutOfBoundsException(index);
        }
        return elementData[index];
    }


    /// <summary>  
    /// Returns the hash code value for this Vector.
    /// 
    /// <p>This implementation uses the well documented algorithm found in Effective Java 2nd Ed. to calculate the hashCode
    ///      for this Vector.  It returns:
    ///          
    ///       hashCode = 1;
    ///       Iterator i = iterator();
    ///       while (i.hasNext()) { 
    ///           Object obj = i.next(); 
    ///           hashCode = 31*hashCode + (obj==null ? 0 : obj.hashCode());
    ///       }
    /// @return  the hash code for this vector
    /// </summary>
    [NameSigAttribute("hashCode", "()I")]
    [ModifiersAttribute(Modifiers.Public)]
    public override int GetHashCode()
    {
        // The fold is order-sensitive and wraps on int overflow in the default unchecked context.
        // For example, elements hashing 97 then null give 31*1+97 = 128, then 31*128+0 = 3968.
        int tHashCode = 1;
        Iterator tIt = iterator();
        while (tIt.hasNext())
        {
            System.Object tObj = tIt.next();
            int tNextHC = 0;
            if (tObj != null)
            {
                tNextHC = tObj.GetHashCode();
            }

            tHashCode = (31 * tHashCode) + tNextHC;
        }

        return tHashCode;
    }

    /// <summary>
    /// Returns the index of the specified element, or -1 if the specified element is not contained in this Vector.
    /// 
    /// This method uses the Object.Equals(...) method to find the index to the passed element.
    /// 
    /// @param elem the element to search for.
    /// @return the index of the first occurrence of the argument in this vector; returns -1 if the argument is not found.
    /// </summary>
    public override int indexOf(System.Object elem)
    {
        // Equality comes from Object.Equals through Array.IndexOf, confined to the used slots. A
        // null elem finds the first null.
        return Array.IndexOf(elementData, elem, 0, elementCount);
    }

    /// <summary>
    /// Returns the index of the specified element, searching forwards from index, or -1 if the element is not found.
    /// 
    /// This method uses equality to check for the item.
    /// 
    /// @param elem the element to search for.
    /// @param index the index to start searching from.
    /// @return the index of the first occurrence of the object argument in this vector at position index or later
    /// in the vector; returns -1 if the object is not found.
    /// @throws IndexOutOfBoundsException if index is negative.
    /// </summary>
    public virtual int indexOf(object elem, int index)
    {
        if (index < 0)
        {
            throw new IndexOutOfBoundsException("index < 0: " + index);
        }

        // A start at or past the size returns -1 instead of throwing. Only a negative start
        // throws.
        if (index >= size())
        {
            return -1;
        }

        // The count elementCount - index keeps the search inside the used slots.
        return Array.IndexOf(elementData, elem, index, elementCount - index);
    }

    /// <summary>
    /// Inserts the specified object as a component in this vector at the specified index.
    /// Each component in this vector with an index greater or equal to the
    /// specified index is shifted upward to have an index one greater than the value it had previously. 
    ///
    /// <p>The index must be a value greater than or equal to 0 and less than or equal to the current size of the vector.
    /// 
    /// <p>This method is identical in functionality to the <see href="add(int, Object)"/> method
    /// (which is part of the List interface).  
    /// 
    /// @param obj the component to insert
    /// @param index where to insert the new component
    /// 
    /// @throws ArrayIndexOutOfBoundsException if the index was invalid.
    /// </summary>
    public virtual void insertElementAt(System.Object obj, int index)
    {
        add(index, obj);
    }

    /// <summary>
    /// Returns true if this vector has no components.
    /// 
    /// @return     true if this vector has no components, false otherwise
    /// </summary>
    public override bool isEmpty()
    {
        return size() == 0;
    }

    /// <summary>
    /// Returns the last component of the vector.
    /// 
    /// @return   the last component of the vector, i.e., the component
    /// 		 at index size() - 1 (the last index).
    /// 
    /// @throws   NoSuchElementException if this vector is empty
    /// </summary>
    public virtual object lastElement()
    {
        if (size() <= 0)
        {
            throw new NoSuchElementException();
        }

        return elementData[size() - 1];
    }

    /// <summary>
    /// Returns the index of the last occurrence of the specified object in this vector.
    /// 
    /// @param elem the element to search by
    /// @return the index of the last occurence of the argument in this vector; returns -1 if the argument is not found.
    /// </summary>
    public override int lastIndexOf(System.Object elem)
    {
        // On an empty vector this passes -1, which the overload returns as -1 without searching.
        return lastIndexOf(elem, size() - 1);
    }

    /// <summary>
    /// Returns the index of the last occurrence of the specified object in this vector, 
    /// searching backwards from index, or returns -1 if the object is not found.
    /// 
    /// @param elem the element to compare against
    /// @param index where to start this reverse search
    /// @return the index of the last occurrence of the argument
    /// at position index or earlier in the vector; -1 if the object is not found.
    /// </summary>
    public virtual int lastIndexOf(object elem, int index)
    {
        // The upper bound is checked first. On an empty vector, index 0 throws, while -1 returns
        // -1.
        if (index >= size())
        {
            throw new IndexOutOfBoundsException("index: " + index + " >= current size of this vector.");
        }

        int tRetVal = -1;
        if (index >= 0)
        {
            // Array.LastIndexOf searches backwards from index and covers slots 0..index, all of
            // which are below elementCount after the check above.
            tRetVal = Array.LastIndexOf(elementData, elem, index);
        }

        return tRetVal;
    }

    /// <summary>
    /// Removes the element at position index. The element that was
    /// at index + 1 becomes the element at index and so forth.
    /// 
    /// @param index index of element to remove
    /// @return the element that was removed
    /// @throws ArrayIndexOutOfBoundsException if index out of range (index &lt; 0 || index &gt;= size())
    /// </summary>
    public override System.Object remove(int index)
    {
        if (index >= size() || index < 0)
        {
            throw new ArrayIndexOutOfBoundsException(index);
        }

        // The old value is read before the shift overwrites its slot.
        object tOldVal = elementData[index];

        // The count is zero when the last element is removed, so no elements move.
        Array.Copy(elementData, index + 1, elementData, index,
                         elementCount - (index + 1));
        elementCount--;
        modCount++;

        return tOldVal;
    }

    /// <summary>
    /// Removes a single instance of the specified object from this Vector if present. After this call returns, the vector will no longer contain the specified object.
    /// If called and the object is not present, the Vector will remain unchanged. 
    ///         
    /// @param o object to remove from this vector.
    /// @return true if the specified object was contained in this vector.
    /// </summary>
    public override bool remove(System.Object o)
    {
        // Only the first equal element found by indexOf is removed.
        int tIdxToRemove = indexOf(o);
        // modCount rises even when nothing is removed, so an open SubList becomes invalid after a
        // miss too.
        modCount++;
        if (tIdxToRemove >= 0 && tIdxToRemove < elementCount)
        {
            remove(tIdxToRemove);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Removes from this vector all of its elements that are contained in the specified vector.
    /// </summary>
    /// <param name="c">
    /// elements to be removed from this Vector.
    /// </param>
    /// <returns>
    /// true if this vector changed as a result of the call.
    /// </returns>
    /// <throws>  NullPointerException if the specified collection is null. throws>
    public override bool removeAll(Collection c)
    {
        if (c == null)
        {
            throw new NullPointerException("The specified collection is null.");
        }
        bool tDidRemove = false;
        Iterator tCollIt = c.iterator();
        while (tCollIt.hasNext())
        {
            // remove is called before the ||, so it runs for every element of c. Each element of c
            // removes at most one matching occurrence from this vector.
            tDidRemove = remove(tCollIt.next()) || tDidRemove;
        }
        modCount++;
        return tDidRemove;
    }

    /// <summary>
    /// Removes all components from this vector and sets its size to zero.
    /// 
    /// <p>This method is identical in functionality to the <see href="clear"/> method
    /// (which is part of the List interface). 
    /// </summary>
    public virtual void removeAllElements()
    {
        clear();
    }

    /// <summary>
    /// Removes the first (lowest-indexed) occurrence of the argument from this
    /// vector. If the Object is found in this vector, each component in
    /// the vector with an index greater or equal to the Object's index is
    /// shifted downward to have an index one smaller than the value it
    /// had previously.
    /// 
    /// <p>This method is identical in functionality to the remove method (which is part of the List interface).
    /// 
    /// @param obj the component to be removed
    /// 
    /// @return true if the argument was a component of this vector; false otherwise.
    /// </summary>
    public virtual bool removeElement(System.Object obj)
    {
        return remove(obj);
    }

    /// <summary> 
    /// Deletes the component at the specified index. Each component in
    /// this vector with an index greater or equal to the specified
    /// index is shifted downward to have an index one smaller than
    /// the value it had previously. 
    /// 
    /// <p>This method is identical in functionality to the remove(int) method (which is part of the List interface).
    /// Note that the remove(int) method returns the old value that was stored at the specified position. 
    /// 
    /// @param index index of element to remove
    /// @throws ArrayIndexOutOfBoundsException if index out of range (index &lt; 0 || index &gt;= size())
    /// </summary>
    public virtual void removeElementAt(int index)
    {
        remove(index);
    }

    protected override void removeRange(int fromIndex, int toIndex)
    {
        // fromIndex == toIndex passes the check and removes nothing, yet it still counts as a
        // modification.
        if (fromIndex < 0 || toIndex < 0 || fromIndex > toIndex
        || toIndex > size())
        {
            throw new IndexOutOfBoundsException();
        }

        modCount++;

        if (toIndex != fromIndex)
        {
            // For example, with size 6, removeRange(1,3) moves slots 3..5 down to 1..3 and the
            // size becomes 4.
            Array.Copy(elementData, toIndex,
             elementData, fromIndex,
             elementCount - toIndex);
            elementCount -= (toIndex - fromIndex);
        }
    }

    /// <summary>
    /// Retains in this Vector only the elements that are contained in the specified Collection.
    /// In other words, removes from this Vector all of its elements that are not contained in the specified Collection.
    /// 
    /// @param c elements to be retained in this Vector.
    /// @return true if this Vector changed as a result of the call.
    /// @throws NullPointerException if the specified collection is null.
    /// </summary>
    public override bool retainAll(Collection c)
    {
        if (c == null)
        {
            throw new NullPointerException("The specified collection is null.");
        }
        bool tDidRemove = false;

        int tCurIdx = 0;
        // size() is re-read each pass because removals shrink the vector.
        while (tCurIdx < size())
        {

            System.Object tCurVal = elementData[tCurIdx];
            // Any earlier element equal to this one would already have been removed, so
            // remove(tCurVal) takes the element at tCurIdx. The index then stays put because the
            // next element has shifted into it.
            if (!(c.contains(tCurVal)))
            {

                // Remove the current element since it is not a match. Try the next index
                tDidRemove = remove(tCurVal) | tDidRemove;
            }
            else
            {
                // Don't remove the object - just in case there are multiple instances of the object in the Vector - we don't want to removed all instances - just current one that is currently being checked
                tCurIdx = tCurIdx + 1;
            }
        }
        return tDidRemove;
    }

    /// <summary>
    /// Replaces the element at the specified position in this Vector with the specified element.
    /// </summary>
    /// <param name="index">
    /// index of element to replace.
    /// </param>
    /// <param name="element">
    /// element to be stored at the specified position.
    /// </param>
    /// <returns>
    /// the element previously at the specified position.
    /// </returns>
    /// <throws>  ArrayIndexOutOfBoundsException if the index is out of range (index &lt; 0 || index &gt;= size()). throws>
    public override object set(int index, System.Object element)
    {
        if (index >= size() || index < 0)
        {
            throw new ArrayIndexOutOfBoundsException(index);
        }

        // set leaves modCount unchanged, so open SubLists stay valid after replacements.
        object tOldVal = elementData[index];
        elementData[index] = element;

        return tOldVal;
    }

    /// <summary>
    /// Sets the component at the specified index of this vector to be the specified object.
    /// 
    /// <p>This method is identical in functionality to the 
    /// <see href="set(int, Object)"/>
    /// method (which is part of the List interface).
    /// </summary>
    /// <param name="obj">
    /// object to set this component to.
    /// </param>
    /// <param name="index">
    /// index to change, index &lt; Vector.size()
    /// </param>
    /// <throws>  ArrayIndexOutOfBoundsException if the specified index was invalid. throws>
    public virtual void setElementAt(System.Object obj, int index)
    {
        set(index, obj);
    }

    /// <summary>
    /// Sets the size of this vector. If the new size is greater than the current size, new null items are added to the end of the vector.
    /// If the new size is less than the current size, all components at index newSize and greater are discarded.
    /// 
    /// @param newSize the new size of the vector.
    /// @throws ArrayIndexOutOfBoundsException if new size is negative.
    /// </summary>
    public virtual void setSize(int newSize)
    {
        if (newSize < 0)
        {
            throw new ArrayIndexOutOfBoundsException(newSize);
        }

        int tOldSize, tNewSize;

        // The bounds are swapped so that the loop nulls the slots that differ. When shrinking,
        // slots newSize..elementCount-1 are cleared. When growing, the new slots start as null.
        if (newSize < elementCount)
        {
            tOldSize = newSize;
            tNewSize = elementCount;
        }
        else
        {
            tOldSize = elementCount;
            tNewSize = newSize;
        }

        // This grows the buffer before the loop writes up to slot newSize-1. When shrinking it
        // changes nothing.
        ensureCapacity(newSize);
        for (int tStep = tOldSize; tStep < tNewSize; tStep++)
        {
            elementData[tStep] = null;
        }

        elementCount = newSize;
        modCount++;
    }

    /// <summary>
    /// Returns the number of components in this vector.
    /// 
    /// @return the number of components in this vector
    /// </summary>
    public override int size()
    {
        return elementCount;
    }

    /// <summary>
    /// Returns a view of the portion of this list between fromIndex (inclusive) and toIndex (exclusive).
    /// Throws IndexOutOfBoundsException if an endpoint index value is out of range 
    ///      (fromIndex &lt; 0 || toIndex &gt; size)
    /// Throws IllegalArgumentException if the endpoint indices are out of order (fromIndex &gt; toIndex)
    /// </summary>
    /// <throws>  IndexOutOfBoundsException if an endpoint index value is out of range  (fromIndex &lt; 0 || toIndex &gt; size) throws>
    /// <throws>  IllegalArgumentException if the endpoint indices are out of order (fromIndex &gt; toIndex) throws>
    public override List subList(int fromIndex, int toIndex)
    {
        // The range check runs before the order check. On size 4, (2,9) gives
        // IndexOutOfBoundsException and (5,3) gives IllegalArgumentException.
        if (fromIndex < 0 || toIndex > size())
        {
            throw new IndexOutOfBoundsException("Endpoint index value is out of range (fromIndex < 0 || toIndex > size).");
        }
        if (fromIndex > toIndex)
        {
            throw new IllegalArgumentException("fromIndex > toIndex");
        }

        // The view shares this vector's storage and records the current modCount. Any later
        // structural change made outside the view makes the view throw.
        return new SubList(this, fromIndex, toIndex);
    }

    /// <summary>
    /// Returns an array containing all of the elements in this Vector.
    /// 
    /// </summary>
    /// <returns>
    /// an array containing all of the elements in this Vector.
    /// </returns>
    public override object[] toArray()
    {
        // The result is exactly elementCount long, and spare capacity is not copied.
        object[] tRetVal = new object[elementCount];
        Array.Copy(elementData, tRetVal, elementCount);
        return tRetVal;
    }

    /// <summary>
    /// Returns an array containing all of the elements in this Vector; the runtime type of the returned array is that of the specified array.
    /// 
    /// @param a the array into which the elements of this Vector are to be stored if it is big enough.
    /// @return an array containing the elements of this Vector.
    /// @throws ArrayStoreException the runtime type of a is not a supertype of the runtime type of every element in this Vector.
    /// @throws NullPointerException if the specified array is null.
    /// </summary>
    public override object[] toArray(object[] a)
    {
        if (a == null)
        {
            throw new NullPointerException("The specified array is null.");
        }

        // When a is too short, its element type decides the type of the new array.
        Type tElementType = a.GetType().GetElementType();
        if (a.Length < elementCount)
        {
            a = (object[])Array.CreateInstance(tElementType, elementCount);
        }

        for (int tCont = 0; tCont < elementCount; tCont++)
        {
            object tThisVal = elementData[tCont];
            // Each non-null element must be an instance of the element type.
            if (tThisVal != null && !(tElementType.IsInstanceOfType(tThisVal)))
            {
                throw new ArrayStoreException();
            }

            if (tThisVal == null && tElementType.IsPrimitive)
            {
                throw new ArrayStoreException();
            }

            a[tCont] = tThisVal;
        }
        // When a is longer, only the slot right after the last element is set to null, marking the
        // end. Later slots are untouched.
        if (a.Length > elementCount)
        {
            a[elementCount] = null;
        }

        return a;
    }

    /// <summary>
    /// Returns a string representation of this Vector.
    /// </summary>
    /// <returns>
    /// a string representation of this Vector.
    /// </returns>
    [NameSigAttribute("toString", "()Ljavalang.String;")]
    [ModifiersAttribute(Modifiers.Public)]
    public override System.String ToString()
    {
        // For example, elements 1, null and "x" give "[1, null, x]". An empty vector gives "[]".
        System.Text.StringBuilder tBldr = new System.Text.StringBuilder("[");

        bool tFirst = true;
        for (int tCount = 0; tCount < elementCount; tCount++)
        {
            if (!tFirst)
            {
                tBldr.Append(", ");
            }
            else
            {
                tFirst = false;
            }

            object tVal = elementData[tCount];
            if (tVal != null)
            {
                tBldr.Append(tVal.ToString());
            }
            else
            {
                tBldr.Append("null");
            }

        }

        tBldr.Append("]");
        return tBldr.ToString();
    }

    /// <summary>         
    /// Adjusts the capacity, if needed, of this Vector so that the  Vector's capacity is equal to its current size.
    /// </summary>
    public virtual void trimToSize()
    {
        // This calls adjustCapacity directly because ensureCapacity never shrinks. The capacity
        // becomes exactly size().
        adjustCapacity(size());
    }

    /// <summary>
    /// Retrieves a number greater than or equal to the number passed in to this method.
    /// 
    /// @param iMinCapacity the base number to ensure capacity meets at least.
    /// @return a number greater than or equal to the number passed into this method.
    /// </summary>
    private int calculateRequiredCapacity(int iMinCapacity)
    {
        // With length 10 and increment 0, a minimum of 11 gives 20 and a minimum of 25 gives 25.
        // With increment 4, a minimum of 11 gives 14.
        int tCurLength = elementData.Length;
        int tAdjustTo = tCurLength;
        if (tCurLength < iMinCapacity)
        {
            if (capacityIncrement > 0)
            {
                tAdjustTo = tCurLength + capacityIncrement;
            }
            else
            {
                // Doubling a zero-length buffer, or a doubling that overflows to a negative value,
                // falls below iMinCapacity and is replaced by it below.
                tAdjustTo = tCurLength * 2;
            }

            if (tAdjustTo < iMinCapacity)
            {
                tAdjustTo = iMinCapacity;
            }
        }
        return tAdjustTo;
    }

    /// <summary>
    /// Adjusts the capacity of this Vector (does the actual adjusting of the Vector, unlike ensureCapacity(int)
    /// </summary>
    /// <param name="iNewCapacity">
    /// the capacity to expand / shrink to.
    /// </param>
    private void adjustCapacity(int iNewCapacity)
    {
        object[] tNewData = new object[iNewCapacity];

        // At most iNewCapacity elements are copied, so shrinking below elementCount drops the
        // tail. elementCount itself is not changed here.
        int tMaxCopied = elementCount;
        if (tMaxCopied > iNewCapacity)
        {
            tMaxCopied = iNewCapacity;
        }

        Array.Copy(elementData, tNewData, tMaxCopied);

        elementData = tNewData;
    }
    #region "IEnumerable Members"
    IEnumerator IEnumerable.GetEnumerator()
    {
        // Non-generic .NET enumeration of this vector goes through IterableEnumerator.
        return new IterableEnumerator(this);
    }
#endregion
    // Enum reads through get() and never checks modCount, so it sees changes made while
    // enumerating. nextElement past the end throws ArrayIndexOutOfBoundsException from get.
    private class Enum : Enumeration
    {
        private Vector mVector;
        private int mPosition;

        public Enum(Vector iVector)
        {
            mVector = iVector;
            mPosition = 0;
        }

        public bool hasMoreElements()
        {
            return mPosition < mVector.size();
        }

        public System.Object nextElement()
        {
            object tRetVal = mVector.get(mPosition);
            mPosition++;

            return tRetVal;
        }
    }

    private class SubList : AbstractList
    {
        private Vector mVector;
        private int mStartPos;
        private int mSize;
        private int mExpectedVectorModCount;

        public SubList(Vector iVector, int iStartPos, int iEndPos)
        {
            mVector = iVector;
            mExpectedVectorModCount = iVector.modCount;
            mStartPos = iStartPos;
            // mSize is fixed at creation and changes only through the view's own removals.
            mSize = iEndPos - iStartPos;
        }

        public override object get(int index)
        {
            // Bounds against the view's size are checked before the modification check.
            if (index >= size() || index < 0)
            {
                throw new ArrayIndexOutOfBoundsException(index);
            }

            wasVectorModified();
            return mVector.get(mStartPos + index);
        }

        [NameSigAttribute("remove", "(I)Ljava.lang.Object;")]
        [ModifiersAttribute(Modifiers.Public)]
        public override System.Object remove(int index)
        {
            if (index >= size() || index < 0)
            {
                throw new ArrayIndexOutOfBoundsException(index);
            }

            wasVectorModified();
            // The parent's remove raises the parent's modCount. The expected count is refreshed
            // right after so the view stays usable.
            object tOldVal = mVector.remove(mStartPos + index);
            mSize--;

            mExpectedVectorModCount = mVector.modCount;
            // The view's own modCount also rises, so iterators over the view notice the removal.
            modCount++;

            return tOldVal;
        }

        protected override void removeRange(int fromIndex, int toIndex)
        {
            // No bounds check happens here. The indices are offset by mStartPos and validated by
            // the parent's removeRange.
            wasVectorModified();
            mVector.removeRange(mStartPos + fromIndex, mStartPos + toIndex);
            mSize -= (toIndex - fromIndex);
            mExpectedVectorModCount = mVector.modCount;
            modCount++;
        }

        public override object set(int index, System.Object element)
        {
            if (index >= size() || index < 0)
            {
                throw new ArrayIndexOutOfBoundsException(index);
            }

            wasVectorModified();
            // The parent's set leaves its modCount unchanged, so no resync is needed.
            return mVector.set(mStartPos + index, element);
        }

        public override int size()
        {
            // Even size() checks for outside modification, so every operation on a stale view
            // throws.
            wasVectorModified();
            return mSize;
        }

        private void wasVectorModified()
        {
            if (mExpectedVectorModCount != mVector.modCount)
            {
                throw new ConcurrentModificationException("Vector was modified");
            }
        }

    }
} // end of class Vector

}

/*
 * Stores strings under unique keys, where the first value put for a key wins. get returns the
 * values ordered by their sorting key, with ties broken by insertion order. The nested
 * PositionedValue records both numbers and supplies the ordering used by the sort.
 */
namespace dramevel.ip.bi.util {

using System;
using System.Runtime.CompilerServices;

using Comparable = java.lang.Comparable;
using ArrayList  = java.util.ArrayList;
using Collections = java.util.Collections;
using List       = java.util.List;
using Map        = java.util.Map;

//*!
//* !Program UniqueAndSortedStorage
//*
//* ! unique and sorted storage
//*!*/
public class UniqueAndSortedStorage : java.lang.Object
{
  [MethodImpl(MethodImplOptions.NoInlining)]
  public UniqueAndSortedStorage() 
  {
    this.map = null;
    this.map = new java.util.HashMap();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual void putDirect(string key, int sortingKey, string value)
  {
    // A duplicate key is ignored, so the first value and its sorting key are kept.
    if (!this.map.containsKey((object) key))
      this.map.put((object) key, (object) new UniqueAndSortedStorage.PositionedValue(this, sortingKey, this.map.size(), value));
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [Obsolete]
  public virtual void putWithOffset(string key, int offset, string value)
  {
    // The offset is used directly as the sorting key.
    putDirect(key, offset, value);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public virtual string[] get()
  {
    // Example: putDirect("a",5,"x"), ("b",2,"y"), ("c",5,"z") give ordinals 0, 1, 2, so the result
    // is y, x, z.
    var list = new ArrayList(this.map.values());
    Collections.sort((java.util.List) list);
    string[] array;
    int index = 0;

    for (array = new string[((java.util.List) list).size()]; index < array.Length; ++index)
      array[index] = ((UniqueAndSortedStorage.PositionedValue) ((java.util.List) list).get(index)).value;
    return array;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [Obsolete]
  public UniqueAndSortedStorage(int startingOffset, int delta) 
  :this()
  {
  }

private   Map map;

  internal sealed class PositionedValue : java.lang.Object, Comparable, System.IComparable
  {
  [MethodImpl(MethodImplOptions.NoInlining)]
    public PositionedValue(UniqueAndSortedStorage outer, int position, int ordinalNumber, string value) 
    {
      this.outer = outer;
      this.position = 0;
      this.ordinalNumber = 0;
      this.value = null;
      this.position = position;
      this.ordinalNumber = ordinalNumber;
      this.value = value;
    }

internal    UniqueAndSortedStorage outer = null;
    private int position;

    private int ordinalNumber;

    internal string value;

    /// <summary>
    /// Orders by position first and uses the ordinal only when positions are equal.
    /// </summary>
    public int compareTo(UniqueAndSortedStorage.PositionedValue o) 
    {
      return this.position != o.position ? this.position - o.position : this.ordinalNumber - o.ordinalNumber;
    }

  [MethodImpl(MethodImplOptions.NoInlining)]
    public int compareTo(object o) 
    {
      return compareTo((UniqueAndSortedStorage.PositionedValue) o);
    }

    /// <summary>
    /// Lets .NET code that sorts through IComparable use the same ordering.
    /// </summary>
    int IComparable.CompareTo(object o)
    {
      return compareTo(o);
    }
  }
} // UniqueAndSortedStorage

} // dramevel.ip.bi.util

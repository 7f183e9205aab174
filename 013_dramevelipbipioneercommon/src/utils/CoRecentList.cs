/*
 * Keeps a most-recent-first list of elements with no duplicates and no size limit. Add puts an
 * element at the front, moving it there if it is already present, and Remove takes it out; each
 * raises ListChanged with the element and the action. Every member that reads the list first
 * creates it if it is null.
 */
using System.Collections;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.exceptions;
using dramevel.ip.bi.pioneer.common.Logging;

namespace dramevel.ip.bi.pioneer.common.utils
{
  [System.Serializable]
  public class CoRecentList<T> : IEnumerable<T>
  {
    public enum Action
    {
      Added,
      Removed
    }

    public delegate void ListChangedEventHandler(T iElement, Action iAction);

    protected List<T> mRecentList;

    /// <summary>
    /// The event field is left out of serialization, so handlers are not saved with the list and a
    /// deserialized list starts with none.
    /// </summary>
    [field: System.NonSerialized]
    public event ListChangedEventHandler ListChanged;

    public void Add(T value)
    {
      InitList();

      // For value types this test is never true.
      if (value == null)
      {
        CoException e = new CoArgumentNullException(105012, "[value]");
        CoLogger.Write(e, CoLogger.Severity.Error);
        throw e;
      }

      // Equality is the element type's default, so an equal element replaces the old entry: with
      // [B, A], Add(A) gives [A, B] and raises Added for A.
      if (mRecentList.Contains(value))
      {
        mRecentList.Remove(value);
      }

      mRecentList.Insert(0, value);
      FireChangedEvent(value, Action.Added);
    }

    public bool Remove(T value)
    {
      InitList();
      bool removed = mRecentList.Remove(value);
      if (removed)
      {
        // No event is raised when nothing matched.
        FireChangedEvent(value, Action.Removed);
      }
      return removed;
    }

    protected void FireChangedEvent(T value, Action iAction)
    {
      if (ListChanged != null)
      {
        ListChanged(value, iAction);
      }
    }


    public int Count
    {
      get
      {
        InitList();
        return mRecentList.Count;
      }
    }

    public T this[int index]
    {
      get
      {
        InitList();
        return mRecentList[index];
      }
    }

    public bool Contains(T value)
    {
      InitList();
      return mRecentList.Contains(value);
    }

    private void InitList()
    {
      if (mRecentList == null)
      {
        mRecentList = new List<T>();
      }
    }

    public T[] ToArray()
    {
      InitList();
      return mRecentList.ToArray();
    }

    //###################################################################################
    //                          Interface IEnumerable
    //###################################################################################
    #region Interface IEnumerable

    public IEnumerator<T> GetEnumerator()
    {
      InitList();
      return mRecentList.GetEnumerator();
    }

    #region IEnumerable Members

    IEnumerator IEnumerable.GetEnumerator()
    {
      InitList();
      return mRecentList.GetEnumerator();
    }

    #endregion

    #endregion
  }
}

namespace DrameVel.Cof.Framework.Utils.Collections {
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Collections.Specialized;

  /// <summary>
  /// Provides an ordered list of key-value-pairs. Retrieval of and iteration over both values and
  /// keys is possible without any wrapper classes.
  /// </summary>
  /// <typeparam name="TKey">Type of keys</typeparam>
  /// <typeparam name="TValue">Type of values</typeparam>
  public class OrderedDictionary<TKey, TValue> : IEnumerable<KeyValuePair<TKey, TValue>> {
    #region Fields

    /// <summary>
    /// Two stores: the non-generic dictionary gives key lookup, the list gives order and index
    /// access. Every change must update both or they diverge.
    /// </summary>
    protected OrderedDictionary mDictionary = new OrderedDictionary();
    protected List<KeyValuePair<TKey, TValue>> mList = new List<KeyValuePair<TKey, TValue>>();

    #endregion

    #region Public Methods

    public int Count {
      get { return mList.Count; }
    }

    public void Clear() {
      mList.Clear();
      mDictionary.Clear();
    }

    /// <summary>
    /// Returns all registered keys in the dictionary.
    /// </summary>
    /// <returns>An array containing all registered keys.</returns>
    public TKey[] GetKeys() {
      // Keys come from the dictionary's insertion order, not the list, so keys placed with Insert
      // are not returned in list order.
      var vKeys = new TKey[mDictionary.Count];
      mDictionary.Keys.CopyTo(vKeys, 0);
      return vKeys;
    }

    /// <summary>
    /// Appends the specified key/value-pair to the end of the dictionary.
    /// </summary>
    /// <param name="key">The key to add.</param>
    /// <param name="value">The value to add.</param>
    /// <returns>
    /// The index in the list at which the key/value-pair has been added.
    /// This value is always equal to ListCount - 1.
    /// </returns>
    /// <exception cref="ArgumentNullException">If given key is <code>null</code>.</exception>
    /// <exception cref="ArgumentException">If given key is already contained.</exception>
    public int Add(TKey key, TValue value) {
      // The dictionary is updated first so a null or duplicate key throws before the list is
      // touched.
      this.mDictionary.Add(key, value);
      this.mList.Add(new KeyValuePair<TKey, TValue>(key, value));
      return this.mList.Count - 1;
    }

    /// <summary>
    /// Inserts the given key/value-pair at the specified index.
    /// </summary>
    /// <param name="index">
    /// The index at which the key/value-pair is to be inserted. This value must be specified such
    /// that it is in the range [0 - ListCount].
    /// </param>
    /// <param name="key">The key to add.</param>
    /// <param name="value">The value to add.</param>
    /// <exception cref="ArgumentOutOfRangeException">If the given index is out of range.</exception>
    /// <exception cref="ArgumentNullException">If given key is <code>null</code>.</exception>
    /// <exception cref="ArgumentException">If given key is already contained.</exception>
    public void Insert(int index, TKey key, TValue value) {
      // Index equal to Count is allowed and appends at the end.
      if ((index > this.mList.Count) || (index < 0)) {
        throw new ArgumentOutOfRangeException("index");
      }

      // A duplicate key throws here, before the list changes, so the two stores stay aligned.
      this.mDictionary.Add(key, value);
      this.mList.Insert(index, new KeyValuePair<TKey, TValue>(key, value));
    }

    /// <summary>
    /// Get/Sets the value at the specified index.
    /// </summary>
    /// <param name="index">The index to access. This value must be in the range [0 - ListCount).</param>
    /// <returns>The values at the specified index.</returns>
    /// <exception cref="ArgumentOutOfRangeException">If the given index is out of range.</exception>
    public TValue this[int index] {
      get { return this.mList[index].Value; }
      set {
        var vKey = this.mList[index].Key;
        this.mList[index] = new KeyValuePair<TKey, TValue>(vKey, value);
        // Only the value is replaced; the key and position stay the same.
        this.mDictionary[vKey] = value;
      }
    }

    /// <summary>
    /// Get/Sets the value that belongs to the specified key.
    /// </summary>
    /// <param name="key">The key of the value to get/set.</param>
    /// <returns>
    /// The value for the given key. If the given key is not in the list, there is no value that can
    /// be returned -> exception!
    /// </returns>
    /// <exception cref="ArgumentNullException">If given key is <code>null</code>.</exception>
    public TValue this[TKey key] {
      // A missing key returns null from the non-generic store, so the cast throws for value types
      // and gives null for reference types, rather than raising a key-not-found error.
      get { return (TValue) this.mDictionary[key]; }
      set {
        if (this.mDictionary.Contains(key)) {
          this.mDictionary[key] = value;
          // IndexOfKey is a linear scan, so setting by key costs O(n).
          this.mList[this.IndexOfKey(key)] = new KeyValuePair<TKey, TValue>(key, value);
        }
        else {
          // A new key is appended at the end, exactly as Add does.
          this.Add(key, value);
        }
      }
    }

    /// <summary>
    /// Returns whether the specified key is contained in the dictionary.
    /// </summary>
    /// <param name="key">The key to check for.</param>
    /// <returns><code>true</code> if the dictionary contains the specified key.</returns>
    /// <exception cref="ArgumentNullException">If given key is <code>null</code>.</exception>
    public bool ContainsKey(TKey key) {
      return this.mDictionary.Contains(key);
    }

    /// <summary>
    /// Safely returns the value for the given key.
    /// </summary>
    /// <param name="key">The key of the needed value.</param>
    /// <param name="value">The value found for the given key. Or the default value of the type if the key was not found.</param>
    /// <returns>True if the given key was found in the collection otherwise false.</returns>
    /// <exception cref="ArgumentNullException">If given key is <code>null</code>.</exception>
    public bool TryGetValue(TKey key, out TValue value) {
      var vResult = false;
      // Reading by key keeps a generic default for missing keys, unlike the indexer.
      if (this.mDictionary.Contains(key)) {
        value = (TValue) this.mDictionary[key];
        vResult = true;
      }
      else {
        value = default(TValue);
      }

      return vResult;
    }

    /// <summary>
    /// Removes the value at the specified index.
    /// </summary>
    /// <param name="index">
    /// The index at which the value is to be removed. This index must be between [0 - ListCount).
    /// </param>
    /// <exception cref="ArgumentOutOfRangeException">If the given index is out of range.</exception>
    public void RemoveAt(int index) {
      var vKey = this.mList[index].Key;
      // Removing from the list first is fine because the key was already read.
      this.mList.RemoveAt(index);
      this.mDictionary.Remove(vKey);
    }

    /// <summary>
    /// Removes the value that belongs to the specified key.
    /// </summary>
    /// <param name="key">The key of the value to be removed.</param>
    /// <exception cref="ArgumentNullException">When given key is <code>null</code>.</exception>
    public void Remove(TKey key) {
      var vIndex = this.IndexOfKey(key);
      // A missing key does nothing.
      if (vIndex >= 0) {
        this.mDictionary.Remove(key);
        this.mList.RemoveAt(vIndex);
      }
    }

    /// <summary>
    /// Returns the index of the specified key.
    /// </summary>
    /// <param name="key">The key to retrieve the belonging index for.</param>
    /// <returns>
    /// The index of the given key in the list. If the given key is not used, -1 is returned.
    /// </returns>
    /// <exception cref="ArgumentNullException">If given key is <code>null</code>.</exception>
    public int IndexOfKey(TKey key) {
      var vIndex = -1;
      for (var vIter = 0; vIter < this.mList.Count; vIter++) {
        // Uses Equals on each stored key, which may differ from the dictionary's own key matching.
        if (this.mList[vIter].Key.Equals(key)) {
          vIndex = vIter;
          break;
        }
      }

      return vIndex;
    }

    /// <summary>
    /// Returns an enumerator over all values in this dictionary. When the dictionary was modified
    /// the underlying enumerator fails.
    /// </summary>
    public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() {
      // Iterates over the list, so a change made while enumerating throws from the List
      // enumerator.
      foreach (var vKeyValuePair in this.mList) {
        yield return vKeyValuePair;
      }
    }

    /// <summary>
    /// Returns an enumerator over all values in this dictionary. When the dictionary was modified
    /// the underlying enumerator fails.
    /// </summary>
    IEnumerator IEnumerable.GetEnumerator() {
      foreach (var vKeyValuePair in this.mList) {
        yield return vKeyValuePair;
      }
    }

    #endregion
  }
}

namespace dramevel.ip.bi.util
{
  /**
   * The Class UniqueStringStorage.
   */
  public class UniqueStringStorage : java.lang.Object
  {
    /** The strings. */
    private readonly java.util.HashMap strings;

    /**
     * Instantiates a new unique string storage.
     */
    public UniqueStringStorage()
    {
      strings = new java.util.HashMap();
    }

    /**
     * Instantiates a new unique string storage.
     * @param initialSize the initial size
     */
    public UniqueStringStorage(int initialSize)
    {
      // The requested size is passed through CollectionUtils.calculateHashMapSize rather than used
      // directly as the map capacity.
      strings = new java.util.HashMap(CollectionUtils.calculateHashMapSize(initialSize));
    }

    /**
     * Gets the element.
     * @param key the key
     * @return the element
     */
    public virtual string getElement(object key)
    {
      return (string)strings.get(key);
    }

    /**
     * Checks if is empty.
     * @return true, if is empty
     */
    public virtual bool isEmpty()
    {
      return strings.isEmpty();
    }

    /**
     * Contains key.
     * @param key the key
     * @return true, if successful
     */
    public virtual bool containsKey(object key)
    {
      return strings.containsKey(key);
    }

    /**
     * Contains value.
     * @param string the string
     * @return true, if successful
     */
    public virtual bool containsValue(string @string)
    {
      return strings.containsValue(@string);
    }

    /**
     * String enumeration.
     * @return the string enumeration
     */
    public virtual StringEnumeration stringEnumeration()
    {
      StringEnumeration enumeration = new StringEnumeration(this);
      return enumeration;
    }

    /**
     * Keys.
     * @return the collection
     */
    public virtual java.util.Collection keys()
    {
      return strings.keySet();
    }

    /**
     * Elements.
     * @return the collection
     */
    public virtual java.util.Collection elements()
    {
      return strings.values();
    }

    /**
     * Put element.
     * @param key the key
     * @param string the string
     * @return the object
     */
    public virtual string putElement(object key, string @string)
    {
      // Null values are refused, so getElement returning null always means the key is absent,
      // never a stored null.
      if (@string != null) return (string)strings.put(key, @string);
      else throw new java.lang.NullPointerException("String to store is null.");
    }

    /**
     * Size.
     * @return the int
     */
    public virtual int size()
    {
      return strings.size();
    }

    /**
     * To array.
     * @return the string[]
     */
    public virtual string[] toArray()
    {
      int size = this.size();

      string[] stringArray = new string[size];
      return toArray(stringArray);
    }

    /**
     * To array.
     * @param strings the strings
     * @return the string[]
     */
    public virtual string[] toArray(string[] strings)
    {
      strings = (string[])this.strings.values().toArray(strings);

      // The result is a clone, so the caller never gets back the array it passed in, even when
      // that array was large enough to be filled.
      return (string[])strings.Clone();
    }

    /**
     * To key array.
     * @return the object[]
     */
    public virtual object[] toKeyArray()
    {
      int size = this.size();

      object[] keys = new object[size];
      return toKeyArray(keys);
    }

    /**
     * To key array.
     * @param keys the keys
     * @return the object[]
     */
    public virtual object[] toKeyArray(object[] keys)
    {
      // Unlike toArray, this returns whatever keySet().toArray gives back, which may be the
      // caller's own array.
      keys = strings.keySet().toArray(keys);
      return keys;
    }

    /**
     * Put storage.
     * @param stringStorage the string storage
     */
    public virtual void putStorage(UniqueStringStorage stringStorage)
    {
      // Entries from the other storage overwrite existing entries with the same key.
      strings.putAll(stringStorage.strings);
    }

    /**
     * Removes the elements.
     * @param string the string
     * @return true, if successful
     */
    public virtual bool removeElements(string @string)
    {
      bool dataDeleted = false;

      //Loop over all entries and remove matches
      object[] keys = new object[size()];
      keys = toKeyArray(keys);

      foreach (object key in keys)
      {
        string storedElement = getElement(key);

        // No stored value is null, so Equals is always called on a real string; a null argument
        // simply matches nothing.
        if (storedElement.Equals(@string))
        {
          removeKey(key);

          dataDeleted = true;
        }
      }

      return dataDeleted;
    }

    /**
     * Removes the key.
     * @param key the key
     * @return the string
     */
    public virtual string removeKey(object key)
    {
      return (string)strings.remove(key);
    }

    /**
     * Clear.
     */
    public virtual void clear()
    {
      strings.clear();
    }

    /**
     * To string.
     * @return the string
     */
    public override string ToString()
    {
      string lineBreak = java.lang.System2.getProperty("line.separator");

      string nameList = null;
      java.util.Iterator iterator = strings.keySet().iterator();
      while (iterator.hasNext())
      {
        object key = iterator.next();

        // The value comes from the live map; the output order follows the hash map's key order.
        string value = getElement(key).ToString();

        if (nameList == null)
        {
          nameList = key + ": " + value;
        }
        else
        {
          nameList = nameList + lineBreak + key + ": " + value;
        }
      }

      // An empty storage yields this marker text instead of an empty string.
      if (nameList == null) nameList = " # NO DATA FOUND #";

      return nameList;
    }
  }
}

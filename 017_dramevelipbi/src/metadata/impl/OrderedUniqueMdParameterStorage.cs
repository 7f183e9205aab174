/*
 * Keeps IMdParameter values under unique string keys in a caller-controlled order, using three
 * structures that must stay in step: keyList and values hold the pairs at matching indices, while
 * mdParameters gives direct lookup by key. Insertion goes through insertElementAt, which moves and
 * replaces an existing key or, after setStrictUnique, throws; addElement and addStorage are
 * appends built on it and insertStorageAt. sort reorders the keys and rebuilds values from the
 * map, and the removal methods drop an entry from all three structures.
 */
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.metadata;
using dramevel.ip.bi.util;
using dramevel.ip.bi.util.builder.bi;

namespace dramevel.ip.bi.metadata.impl
{
  public class OrderedUniqueMdParameterStorage : global::java.lang.Object
  {
    /// <summary>
    /// Set by setStrictUnique and never cleared; when true a duplicate key throws instead of being
    /// moved.
    /// </summary>
    private bool doNotReplace = false;
    private readonly global::java.util.ArrayList keyList;
    /// <summary>
    /// Not readonly because sort replaces it with a list rebuilt in key order.
    /// </summary>
    private global::java.util.ArrayList values;
    private readonly global::java.util.HashMap mdParameters;

    public OrderedUniqueMdParameterStorage()
    {
      keyList = new global::java.util.ArrayList();
      values = new global::java.util.ArrayList();
      mdParameters = new global::java.util.HashMap();
    }

    /// <summary>
    /// Appends by inserting at size(); an existing key moves to the end, e.g. keys [a,b,c] plus b:
    /// b leaves index 1, the target drops from 3 to 2, giving [a,c,b].
    /// </summary>
    public virtual IMdParameter addElement(string key, IMdParameter mdParameter)
    {
      int index = keyList.size();
      return insertElementAt(key, mdParameter, index);
    }

    /// <summary>
    /// Keys sort by String natural order and values is rebuilt from the map, restoring the index
    /// pairing; a list obtained earlier from elements() is the old one and is no longer updated.
    /// </summary>
    public virtual void sort()
    {
      global::java.util.Collections.sort(keyList);
      values = new global::java.util.ArrayList();
      global::java.util.Iterator iter = keyList.iterator();
      while (iter.hasNext())
      {
        string key = (string)iter.next();
        values.@add(mdParameters.@get(key));
      }
    }

    public virtual int size()
    {
      return keyList.size();
    }

    /// <summary>
    /// The list fills the given array if it is large enough, otherwise a new one; the result is a
    /// clone, a different array object from the one passed in.
    /// </summary>
    public virtual IMdParameter[] toArray(IMdParameter[] mdParameters)
    {
      mdParameters = (IMdParameter[])values.toArray(mdParameters);
      return (IMdParameter[])mdParameters.Clone();
    }

    public virtual object[] toKeyArray(object[] keys)
    {
      keys = keyList.toArray(keys);
      return (object[])keys.Clone();
    }

    /// <summary>
    /// Rejects a null key or value, removes any existing entry for the key, then inserts at index
    /// and returns the replaced parameter or null. Example: keys [a,b,c,d], insert b at 3: b leaves
    /// index 1, the target shifts to 2, giving [a,c,b,d]. index must lie in 0..size() after that
    /// removal, or ArrayList.add throws.
    /// </summary>
    public virtual IMdParameter insertElementAt(string key, IMdParameter mdParameter, int index)
    {
      if (key == null)
        throw new global::java.lang.NullPointerException("Key for inserting IMdParameter is null.");
      if (mdParameter == null)
        throw new global::java.lang.NullPointerException("IMdParameter for inserting is null.");
      IMdParameter oldMdParameter = getElement(key);
      int newIndex = index;
      if (oldMdParameter != null)
      {
        int oldIndex = keyList.indexOf(key);
        if (doNotReplace && oldIndex != -1)
        {
          BIBaseRuntimeException.ne();
          throw new BIBaseRuntimeException("Parameter: \n"
            + values.@get(oldIndex).ToString()
            + "\n already in array: \n"
            + mdParameter.ToString());
        }
        keyList.@remove(oldIndex);
        values.@remove(oldIndex);
        mdParameters.@remove(key);
        // Removing an entry before the target shifts every later position left by one, so the
        // target follows it.
        if (oldIndex < newIndex)
          newIndex--;
      }
      keyList.@add(newIndex, key);
      values.@add(newIndex, mdParameter);
      mdParameters.put(key, mdParameter);
      return oldMdParameter;
    }

    /// <summary>
    /// Counts source keys not yet present to pre-size both lists, then inserts the source entries
    /// in their order starting at index. Example: this [x,y], source [a,b], index 1 gives
    /// [x,a,b,y]; with this [a,x], source [a,b], index 2, a moves from 0 and the result is [x,a,b].
    /// </summary>
    public virtual void insertStorageAt(OrderedUniqueMdParameterStorage mdParameterStorage, int index)
    {
      int additionalEntries = 0;
      global::java.util.Iterator iter = mdParameterStorage.keyList.iterator();
      while (iter.hasNext())
      {
        string key = (string)iter.next();
        if (!containsKey(key))
          additionalEntries++;
      }

      int minCapacity = size() + additionalEntries;
      ensureCapacity(minCapacity);

      int newIndex = index;

      for (int i = 0, iCount = mdParameterStorage.size(); i < iCount; i++)
      {
        string key = (string)mdParameterStorage.keyList.@get(i);
        IMdParameter mdParameter = (IMdParameter)mdParameterStorage.values.@get(i);
        IMdParameter o = insertElementAt(key, mdParameter, newIndex);
        // The insert point moves to just after the entry that was inserted, so the next source entry
        // follows it whether the key was new or replaced.
        newIndex = indexOfKey(key) + 1;
      }
    }

    public virtual IMdParameter getElement(string key)
    {
      return (IMdParameter)mdParameters.@get(key);
    }

    public virtual bool containsKey(string key)
    {
      return keyList.contains(key);
    }

    public virtual void ensureCapacity(int minCapacity)
    {
      keyList.ensureCapacity(minCapacity);
      values.ensureCapacity(minCapacity);
    }

    public virtual IMdParameter elementAt(int index)
    {
      return (IMdParameter)values.@get(index);
    }

    public virtual IMdParameter removeElementAt(int index)
    {
      IMdParameter rv = (IMdParameter)values.@remove(index);
      if (rv != null)
      {
        string key = (string)keyList.@remove(index);
        mdParameters.@remove(key);
      }
      return rv;
    }

    /// <summary>
    /// The map decides presence: an absent key returns null and leaves both lists untouched.
    /// </summary>
    public virtual IMdParameter removeKey(string key)
    {
      IMdParameter rv = (IMdParameter)mdParameters.@remove(key);
      if (rv != null)
      {
        int index = keyList.indexOf(key);
        keyList.@remove(index);
        values.@remove(index);
      }
      return rv;
    }

    public virtual void setStrictUnique()
    {
      doNotReplace = true;
    }

    public OrderedUniqueMdParameterStorage(int initialSize)
    {
      keyList = new global::java.util.ArrayList(initialSize);
      values = new global::java.util.ArrayList(initialSize);
      mdParameters = new global::java.util.HashMap(CollectionUtils.calculateHashMapSize(initialSize));
    }

    public virtual bool isEmpty()
    {
      return keyList.isEmpty();
    }

    public virtual bool containsValue(IMdParameter mdParameter)
    {
      return values.contains(mdParameter);
    }

    public virtual int indexOfKey(string key)
    {
      return keyList.indexOf(key);
    }

    public virtual string keyAt(int index)
    {
      return (string)keyList.@get(index);
    }

    /// <summary>
    /// Returns the internal list itself, not a copy; changing it directly would leave the map and
    /// key list out of step.
    /// </summary>
    public virtual global::java.util.Collection elements()
    {
      return values;
    }

    public virtual global::java.util.Collection keys()
    {
      return keyList;
    }

    public virtual MdParameterEnumeration mdParameterEnumeration()
    {
      MdParameterEnumeration enm = new MdParameterEnumeration(this);
      return enm;
    }

    public virtual IMdParameter[] toArray()
    {
      int size = this.size();
      IMdParameter[] mdParameters = new IMdParameter[size];
      return toArray(mdParameters);
    }

    public virtual object[] toKeyArray()
    {
      int size = this.size();
      object[] keys = new object[size];
      return toKeyArray(keys);
    }

    public virtual void addElement(IMdParameter iMdParameter)
    {
      addElement(iMdParameter.getName(), iMdParameter);
    }

    public virtual void addStorage(OrderedUniqueMdParameterStorage mdParameterStorage)
    {
      int size = this.size();
      insertStorageAt(mdParameterStorage, size);
    }

    /// <summary>
    /// Walks from the end so a removal does not shift indices still to be visited; every equal
    /// entry is removed, and the result tells whether any was.
    /// </summary>
    public virtual bool removeElements(IMdParameter mdParameter)
    {
      bool rv = false;
      for (int i = size() - 1; i >= 0; i--)
      {
        IMdParameter mdParam = elementAt(i);
        if (mdParam.Equals(mdParameter))
        {
          removeElementAt(i);
          rv = true;
        }
      }
      return rv;
    }

    public virtual void clear()
    {
      keyList.clear();
      values.clear();
      mdParameters.clear();
    }

    /// <summary>
    /// One parameter per line, or "[empty]" when there are none; the pooled builder is released by
    /// resolveAndRelease.
    /// </summary>
    public override string ToString()
    {
      string newLine = global::java.lang.System2.getProperty("line.separator");
      BiStringBuilder sb = BiStringBuilderFactory.getNextAvailable(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(OrderedUniqueMdParameterStorage).TypeHandle));
      for (int i = 0, iCount = size(); i < iCount; i++)
      {
        string paraStr = elementAt(i).ToString();
        if (sb.length() > 0)
          sb.append(newLine);
        sb.append(paraStr);
      }
      if (sb.length() == 0)
        sb.append("[empty]");

      return sb.resolveAndRelease();
    }

    /// <summary>
    /// Collects names first and removes afterwards, because removing inside the index loop would
    /// shift later entries. Removal goes by getName(), so it relies on entries being stored under
    /// their own names, as addElement(IMdParameter) does.
    /// </summary>
    public virtual void cleanUpVersions(int maxDeliveryVersion)
    {
      global::java.util.ArrayList delParams = new global::java.util.ArrayList();
      for (int i = 0, iCount = size(); i < iCount; i++)
      {
        if (elementAt(i).isDelivered(maxDeliveryVersion))
        {
          elementAt(i).cleanUpVersions(maxDeliveryVersion);
        }
        else
        {
          delParams.@add(elementAt(i).getName());
        }
      }
      global::java.util.Iterator it = delParams.iterator();
      while (it.hasNext())
      {
        string paramId = (string)it.next();
        removeKey(paramId);
      }
    }
  }
}

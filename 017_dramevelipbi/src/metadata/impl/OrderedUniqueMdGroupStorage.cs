/*
 * Keeps metadata groups in a stable order while holding each key only once. Three collections are
 * kept in step: fnk holds the keys in order, values holds the group for each key at the same
 * index, and mdGroups maps each key to its group for lookup. Every method that changes the storage
 * updates all three together. Inserting a key that is already present removes the old entry first,
 * or throws if setStrictUnique has been called. sort reorders the keys and rebuilds values from
 * the map.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.metadata;
using dramevel.ip.bi.util;
using dramevel.ip.bi.util.builder.bi;

namespace dramevel.ip.bi.metadata.impl {
    public class OrderedUniqueMdGroupStorage : java.lang.Object {
        public OrderedUniqueMdGroupStorage() {
            this.fnk = new ArrayList();
            this.values = new ArrayList();
            this.mdGroups = new HashMap();
        }

        public virtual bool containsValue(IMdGroup mdGroup) {
            return this.values.contains(mdGroup);
        }

        public virtual IMdGroup addElement(string key, IMdGroup mdGroup) {
            // Appending inserts at the current size, so an existing key moves to the end.
            int index = this.fnk.size();
            return this.insertElementAt(key, mdGroup, index);
        }

        public virtual IMdGroup getElement(string key) {
            return (IMdGroup)this.mdGroups.get(key);
        }

        public virtual int size() {
            return this.fnk.size();
        }

        public virtual object[] toKeyArray(object[] keys) {
            // The list fills the given array if it is large enough and otherwise allocates one;
            // the caller receives a clone of that array.
            keys = this.fnk.toArray(keys);
            return (object[])keys.Clone();
        }

        public virtual IMdGroup[] toArray() {
            int size = this.size();
            IMdGroup[] mdGroups = new IMdGroup[size];
            return this.toArray(mdGroups);
        }

        public override string ToString() {
            string lsep = System2.getProperty("line.separator");
            BiStringBuilder sb = BiStringBuilderFactory.getNextAvailable(typeof (OrderedUniqueMdGroupStorage));
            // Entries are separated by the system line separator with none before the first, and
            // an empty storage prints "[empty]".
            for (int i = 0, n = this.size(); i < n; i++) {
                string mdGroupStr = this.elementAt(i).ToString();
                if (sb.length() > 0) {
                    sb.append(lsep);
                }
                sb.append(mdGroupStr);
            }
            if (sb.length() == 0) {
                sb.append("[empty]");
            }
            return sb.resolveAndRelease();
        }

        public virtual void cleanUpVersions(int maxDeliveryVersion) {
            // Keys are gathered first and removed afterwards, because removing by index inside the
            // loop would shift later entries and skip them.
            ArrayList keysToRemove = new ArrayList();
            for (int i = 0, n = this.size(); i < n; i++) {
                // Delivered groups stay and clean up their own versions; the others are queued for
                // removal under their getName.
                if (this.elementAt(i).isDelivered(maxDeliveryVersion)) {
                    this.elementAt(i).cleanUpVersions(maxDeliveryVersion);
                }
                else {
                    keysToRemove.add(this.elementAt(i).getName());
                }
            }
            for (Iterator it = keysToRemove.iterator(); it.hasNext();) {
                string key = (string)it.next();
                this.removeKey(key);
            }
        }

        public virtual void sort() {
            // Keys are sorted in their natural order and values is rebuilt from the map, so index
            // alignment holds again; the map itself is unchanged.
            Collections.sort(this.fnk);
            this.values = new ArrayList();
            for (Iterator keyIt = this.fnk.iterator(); keyIt.hasNext();) {
                string key = (string)keyIt.next();
                this.values.add((IMdGroup)this.mdGroups.get(key));
            }
        }

        public virtual IMdGroup[] toArray(IMdGroup[] mdGroups) {
            mdGroups = (IMdGroup[])this.values.toArray(mdGroups);
            return (IMdGroup[])mdGroups.Clone();
        }

        public virtual IMdGroup insertElementAt(string key, IMdGroup mdGroup, int index) {
            if (key == null) {
                throw new NullPointerException("Key for inserting IMdGroup is null.");
            }
            if (mdGroup == null) {
                throw new NullPointerException("IMdGroup for inserting is null.");
            }
            IMdGroup inserted = this.getElement(key);
            // For keys [A,B,C], inserting B at 3 removes B from index 1 leaving [A,C]; since 1 < 3
            // the target becomes 2, giving [A,C,B]. Inserting B at 0 gives [B,A,C].
            int insertAt = index;
            if (inserted != null) {
                int insertedIndex = this.fnk.indexOf(key);
                if (this.doNotReplace && insertedIndex != -1) {
                    throw new BIBaseRuntimeException("Group Already in Array");
                }
                this.fnk.remove(insertedIndex);
                this.values.remove(insertedIndex);
                this.mdGroups.remove(key);
                if (insertedIndex < insertAt) {
                    insertAt--;
                }
            }
            this.fnk.add(insertAt, key);
            this.values.add(insertAt, mdGroup);
            this.mdGroups.put(key, mdGroup);
            // Returns the group that was replaced, or null when the key was new.
            return inserted;
        }

        public virtual void insertStorageAt(OrderedUniqueMdGroupStorage mdGroupStorage, int index) {
            int newSize = 0;
            // Only keys not already present are counted, because existing keys are replaced in
            // place rather than added.
            for (Iterator keysIt = mdGroupStorage.fnk.iterator(); keysIt.hasNext();) {
                string key = (string)keysIt.next();
                if (!this.containsKey(key)) {
                    newSize++;
                }
            }
            newSize += this.size();
            this.ensureCapacity(newSize);
            int insertIndex = index;
            for (int i = 0, n = mdGroupStorage.size(); i < n; i++) {
                string key = (string)mdGroupStorage.fnk.get(i);
                IMdGroup val = (IMdGroup)mdGroupStorage.values.get(i);
                IMdGroup inserted = this.insertElementAt(key, val, insertIndex);
                // A replaced key was taken out of this storage before reinsertion, so the next
                // insert point follows wherever this group actually landed. This keeps incoming
                // groups in their source order.
                insertIndex = this.fnk.indexOf(key) + 1;
            }
        }

        public virtual bool containsKey(string key) {
            return this.fnk.contains(key);
        }

        public virtual void ensureCapacity(int minCapacity) {
            this.fnk.ensureCapacity(minCapacity);
            this.values.ensureCapacity(minCapacity);
        }

        public virtual IMdGroup elementAt(int index) {
            return (IMdGroup)this.values.get(index);
        }

        public virtual IMdGroup removeElementAt(int index) {
            // Removing by index from both lists and the map keeps all three in step.
            IMdGroup removedVal = (IMdGroup)this.values.remove(index);
            if (removedVal != null) {
                string key = (string)this.fnk.remove(index);
                this.mdGroups.remove(key);
            }
            return removedVal;
        }

        public virtual IMdGroup removeKey(string key) {
            // A missing key returns null and leaves both lists untouched.
            IMdGroup removedVal = (IMdGroup)this.mdGroups.remove(key);
            if (removedVal != null) {
                int index = this.fnk.indexOf(key);
                this.fnk.remove(index);
                this.values.remove(index);
            }
            return removedVal;
        }

        public virtual void setStrictUnique() {
            // After this call, insertElementAt throws for an existing key instead of replacing it.
            this.doNotReplace = true;
        }

        public OrderedUniqueMdGroupStorage(int initialSize) {
            this.fnk = new ArrayList(initialSize);
            this.values = new ArrayList(initialSize);
            this.mdGroups = new HashMap(CollectionUtils.calculateHashMapSize(initialSize));
        }

        public virtual bool isEmpty() {
            return this.fnk.isEmpty();
        }

        public virtual int indexOfKey(string key) {
            return this.fnk.indexOf(key);
        }

        public virtual string keyAt(int index) {
            return (string)this.fnk.get(index);
        }

        public virtual Collection elements() {
            // This returns the live list, so any change made through it bypasses fnk and mdGroups
            // and breaks their alignment.
            return this.values;
        }

        public virtual Collection keys() {
            // This returns the live key list, so it carries the same alignment risk as elements.
            return this.fnk;
        }

        public virtual MdGroupEnumeration mdGroupEnumeration() {
            MdGroupEnumeration result = new MdGroupEnumeration(this);
            return result;
        }

        public virtual object[] toKeyArray() {
            int size = this.size();
            object[] keys = new object[size];
            return this.toKeyArray(keys);
        }

        public virtual void addElement(IMdGroup iMdGroup) {
            this.addElement(iMdGroup.getName(), iMdGroup);
        }

        public virtual void addStorage(OrderedUniqueMdGroupStorage mdGroupStorage) {
            int index = this.size();
            this.insertStorageAt(mdGroupStorage, index);
        }

        public virtual bool removeElements(IMdGroup mdGroup) {
            bool result = false;
            // The loop walks backwards so that each removal does not shift entries not yet
            // visited; every entry equal to the group is removed, even under different keys.
            for (int i = this.size() - 1; i >= 0; i--) {
                IMdGroup currentEntry = this.elementAt(i);
                if (currentEntry.Equals(mdGroup)) {
                    this.removeElementAt(i);
                    result = true;
                }
            }
            return result;
        }

        public virtual void clear() {
            this.fnk.clear();
            this.values.clear();
            this.mdGroups.clear();
        }

        /// <summary>
        /// Keys in storage order, index-aligned with values.
        /// </summary>
        private ArrayList fnk;
        private ArrayList values;
        private HashMap mdGroups;
        /// <summary>
        /// Set only by setStrictUnique.
        /// </summary>
        private bool doNotReplace = false;
    }
}

/*
 * Holds table design operations grouped by their subtype's group in a sorted map of lists, with a
 * hash set beside it for fast membership tests. add files each operation under its group and
 * records it in the set. remove keeps both structures in step and drops groups that become empty.
 * size, toArray and the combined list walk the map in key order. isEmpty, contains and containsAll
 * consult only the set. copyInstance gives a copy whose map, lists and set are new containers that
 * still hold the same operation objects.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Collections.Generic;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using IKVM.Attributes;
using java;
namespace dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base
{
    [Implements(new string[] { "dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.base.ITdOperationCollectionBase" })]
    [Signature("<T::Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperation;>Ljava/lang/Object;Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/operations/base/ITdOperationCollectionBase<TT;>;")]
    public class TdOperationCollectionInternal : java.lang.Object, ITdOperationCollectionBase, java.util.Collection, java.lang.Iterable
    {
        // Group type to list of operations in insertion order. A group key exists only while its
        // list is non-empty, since add creates it on demand and remove deletes it once emptied.
        [Signature("Ljava/util/TreeMap<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdOperationGroupType;Ljava/util/List<TT;>;>;")]
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private java.util.TreeMap operations;

        // Distinct operations currently held. Each operation is added here by add and removed only
        // when no copy of it remains in any group list.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        [Signature("Ljava/util/HashSet<TT;>;")]
        private java.util.HashSet containSet;

        // Starts with an empty map and an empty set.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 165, 104, 107, 107 })]
        internal TdOperationCollectionInternal()
            : base()
        {
            this.operations = new java.util.TreeMap();
            containSet = new java.util.HashSet();
        }

        [Modifiers(Modifiers.Static | Modifiers.Synthetic)]
        [LineNumberTable(28)]
        internal static java.util.TreeMap accessOperations(TdOperationCollectionInternal collection)
        {
            return collection.operations;
        }

        // Adopts the given map and set as they are, without copying. copyInstance relies on this
        // after building fresh containers.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/TreeMap<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/TdOperationGroupType;Ljava/util/List<TT;>;>;Ljava/util/HashSet<TT;>;)V")]
        [LineNumberTable(new byte[] { 159, 160, 104, 103, 103 })]
        private TdOperationCollectionInternal(java.util.TreeMap treeMap, java.util.HashSet hashSet)
            : base()
        {
            this.operations = treeMap;
            containSet = hashSet;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<TT;>;")]
        [LineNumberTable(new byte[] { 81, 102, 108, 120, 40, 168 })]
        private java.util.List getCombinedList()
        {
            java.util.ArrayList arrayList = new java.util.ArrayList();
            java.util.Collection collection = this.operations.values();
            java.util.Iterator iterator = collection.iterator();
            while (iterator.hasNext())
            {
                java.util.List list = (java.util.List)iterator.next();
                arrayList.addAll(list);
            }
            return arrayList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(TT;)Z")]
        [LineNumberTable(new byte[] { 96, 108, 113, 178, 109 })]
        public virtual bool add(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation tdOp)
        {
            // The group is taken from the operation's subtype, so tdOp and its subtype must both
            // be non-null.
            dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdOperationGroupType group = tdOp.getSubType().getGroup();
            if (!this.operations.containsKey(group))
            {
                this.operations.put(group, new java.util.ArrayList());
            }
            containSet.add(tdOp);
            // Appends to the group's list, so an operation added twice appears twice in the list.
            // It appears only once in containSet.
            return ((java.util.List)this.operations.get(group)).add(tdOp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/operations/base/TdOperationCollectionInternal<TT;>;")]
        [LineNumberTable(35)]
        public virtual TdOperationCollectionInternal copyInstance()
        {
            // The cloned map still points at the original lists, so the loop replaces each entry
            // with a new ArrayList. Edits to the copy's lists then leave this instance untouched.
            java.util.TreeMap treeMap = (java.util.TreeMap)this.operations.Clone();
            java.util.Iterator iterator = this.operations.keySet().iterator();
            while (iterator.hasNext())
            {
                object key = iterator.next();
                treeMap.put(key, new java.util.ArrayList((java.util.Collection)this.operations.get(key)));
            }
            // The set is cloned too, so membership in the two instances changes independently.
            return new TdOperationCollectionInternal(treeMap, (java.util.HashSet)containSet.Clone());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 182, 118, 102, 130 })]
        public virtual bool hasNewlineOperations()
        {
            // A missing ADD_LINE group yields null here and means false. Otherwise the answer is
            // whether that group's list has any entries.
            java.util.List list = (java.util.List)this.operations.get(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdOperationGroupType.ADD_LINE);
            if (list == null)
            {
                return false;
            }
            int i;
            if (((java.util.Collection)list).isEmpty())
            {
                i = 0;
            }
            else
            {
                i = 1;
            }
            return i != 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 191, 114, 107, 134 })]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationSubList getSubList(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdOperationGroupType groupType)
        {
            // For an absent group a new empty list is wrapped, and it is not stored in the map.
            // Items added through such a sublist are not seen by this collection. For a present
            // group, the wrapper receives the stored list itself rather than a copy.
            object list = (java.util.List)this.operations.get((object)groupType);
            if ((object)(java.util.List)list == null)
            {
                list = new java.util.ArrayList();
            }
            object listObject = list;
            java.util.List subList = listObject as java.util.List;
            if (!(listObject is java.util.List) && listObject != null)
            {
                throw new java.lang.IncompatibleClassChangeError("java.util.List");
            }
            return new dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.sublist.TableDesignOperationSubList(subList);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 8, 124, 171 })]
        [Signature("()TT;")]
        public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation getLastElement()
        {
            // Takes the last entry of the highest-keyed group. An empty map makes lastKey throw
            // NoSuchElementException, so callers must ensure the collection is not empty.
            java.util.List list = (java.util.List)this.operations.get(this.operations.lastKey());
            return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation)list.get(list.size() - 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 17, 108, 98, 120, 41, 168 })]
        public virtual int size()
        {
            // Counts list entries, duplicates included. If one operation is added twice, size
            // gives 2, while the set behind isEmpty and contains holds it once.
            java.util.Collection values = this.operations.values();
            int total = 0;
            java.util.Iterator iterator = values.iterator();
            while (iterator.hasNext())
            {
                java.util.List list = (java.util.List)iterator.next();
                total += list.size();
            }
            return total;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(77)]
        public virtual bool isEmpty()
        {
            // Uses the set rather than the lists. The two agree because remove clears an operation
            // from the set once its last copy is gone.
            return containSet.isEmpty();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(82)]
        public virtual bool contains(object o)
        {
            return containSet.contains(o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(87)]
        [Signature("()Ljava/util/Iterator<TT;>;")]
        public virtual java.util.Iterator iterator()
        {
            // Each call returns a fresh iterator object that is given this collection.
            return new TdOperationCollectionInternal_Iterator(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(127)]
        public virtual object[] toArray()
        {
            // Array order follows getCombinedList: group key order, then insertion order.
            return getCombinedList().toArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("<T:Ljava/lang/Object;>([TT;)[TT;")]
        [LineNumberTable(141)]
        public virtual object[] toArray(object[] a)
        {
            return getCombinedList().toArray(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 107, 127, 3, 124, 123, 109, 141, 226, 58, 232, 73 })]
        public virtual bool remove(object o)
        {
            // Scans groups in key order and stops at the first list that held o. Only one
            // occurrence is removed per call.
            java.util.Iterator iterator = this.operations.keySet().iterator();
            while (iterator.hasNext())
            {
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdOperationGroupType tdOperationGroupType = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdOperationGroupType)iterator.next();
                if (((java.util.List)this.operations.get(tdOperationGroupType)).remove(o))
                {
                    // An emptied group is dropped from the map, which keeps lastKey in
                    // getLastElement pointing at a group with entries.
                    if (((java.util.List)this.operations.get(tdOperationGroupType)).isEmpty())
                    {
                        this.operations.remove(tdOperationGroupType);
                    }
                    // o may still be held by another group or as a duplicate. It leaves the set
                    // only when the combined list no longer contains it.
                    if (!getCombinedList().contains(o))
                    {
                        containSet.remove(o);
                    }
                    return true;
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 121, 102, 139, 107, 130, 103, 115, 113, 2, 232, 69 })]
        [Signature("(Ljava/util/Collection<*>;)Z")]
        public virtual bool containsAll(java.util.Collection opCollection)
        {
            if (opCollection == null)
            {
                // A null argument throws at once, before the empty check.
                throw java.lang.Throwable.__unmap(new java.lang.NullPointerException());
            }
            if (opCollection.isEmpty())
            {
                // An empty argument is trivially contained, even when this collection is empty.
                return true;
            }
            // Membership is tested against a snapshot copy of the argument, one element at a time.
            // The method returns false at the first element that is not in containSet.
            java.util.ArrayList arrayList = new java.util.ArrayList(opCollection);
            java.util.Iterator iterator = arrayList.iterator();
            while (iterator.hasNext())
            {
                object current = iterator.next();
                if (!containSet.contains(current))
                {
                    return false;
                }
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 74, 120, 108, 11, 232, 69, 107, 130 })]
        [Signature("(Ljava/util/Collection<+TT;>;)Z")]
        public virtual bool addAll(java.util.Collection opCollection)
        {
            java.util.Iterator iterator = opCollection.iterator();
            while (iterator.hasNext())
            {
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation tableDesignOperation = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation)iterator.next();
                // add returns the list's add result. If it is false, an IllegalStateException is
                // thrown and the elements already added stay in place.
                if (!this.add(tableDesignOperation))
                {
                    throw java.lang.Throwable.__unmap(new java.lang.IllegalStateException());
                }
            }
            // Reports a change exactly when the argument had elements, since each one was
            // appended.
            if (opCollection.isEmpty())
            {
                return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 87, 107, 107 })]
        public virtual void clear()
        {
            // Both structures are emptied together so that size and isEmpty stay consistent.
            this.operations.clear();
            containSet.clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 94, 98, 127, 3 })]
        public override int hashCode()
        {
            int hash = 1;
            // Only the map contributes. With a map hash of h the result is 31 * 1 + h, which is 31
            // + h, and a null map gives 31.
            hash = 31 * hash + ((this.operations != null) ? this.operations.GetHashCode() : 0);
            return hash;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
		{
			160,
			101,
			103,
			130,
			102,
			130,
			113,
			130,
			103,
			107,
			107,
			130,
			118,
			130
		})]
        public override bool equals(object obj)
        {
            if (this == obj)
            {
                return true;
            }
            if (obj == null)
            {
                return false;
            }
            // Requires the exact same runtime class, so a subclass instance never equals a base
            // instance.
            if (base.getClass() != java.lang.Object.instancehelper_getClass(obj))
            {
                return false;
            }
            TdOperationCollectionInternal tdOperationCollectionInternal = (TdOperationCollectionInternal)obj;
            if (this.operations == null)
            {
                if (tdOperationCollectionInternal.operations != null)
                {
                    return false;
                }
            }
            else
            {
                // Equality is decided by the grouped map alone. containSet is not compared.
                if (!this.operations.Equals(tdOperationCollectionInternal.operations))
                {
                    return false;
                }
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/Collection<*>;)Z")]
        [LineNumberTable(237)]
        public virtual bool removeAll(java.util.Collection c)
        {
            // Bulk removal is not supported and always throws.
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("(Ljava/util/Collection<*>;)Z")]
        [LineNumberTable(242)]
        public virtual bool retainAll(java.util.Collection c)
        {
            // Retaining a subset is not supported and always throws.
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(247)]
        [NameSig("toString", "()Ljava.lang.String;")]
        public override string ToString()
        {
            // Text is the map's own string form, showing each group with its list.
            return this.operations.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [LineNumberTable(1)]
        [NameSig("copyInstance", "()Ldramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.base.ITdOperationCollectionBase;")]
        [Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
        public virtual ITdOperationCollectionBase copyInstanceBridge()
        {
            // Returns the result of the typed copyInstance under the interface's return type.
            return copyInstance();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
        [LineNumberTable(1)]
        public virtual bool add(object o)
        {
            // Casts to ITableDesignOperation, so an element of any other type throws an invalid
            // cast before add is reached.
            return this.add((dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation)o);
        }

        [HideFromJava]
        ITdOperationCollectionBase ITdOperationCollectionBase.copyInstance()
        {
            // Interface calls to copyInstance pass through copyInstanceBridge to the typed copy.
            return copyInstanceBridge();
        }

        [HideFromJava]
        bool java.util.Collection.Equals(object a)
        {
            // Collection equality calls route to this object's Equals.
            return Equals(a);
        }

        [HideFromJava]
        int java.util.Collection.GetHashCode()
        {
            // Collection hash code calls route to this object's GetHashCode.
            return GetHashCode();
        }
    }
}

/*
 * Wraps another ITdOperationCollection and forwards Collection calls and operation-specific calls
 * to it, so callers hold this object while the wrapped chain supplies the behaviour. The
 * constructor is internal, so instances come from subclasses such as TdOperationCollection that
 * pass in the wrapped collection. Equality, hash code and text form are derived only from the
 * wrapped collection. Elements are table-design operations; the object-typed add overload casts
 * before delegating.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.ITdOperationCollection"
	})]
	[Signature("<T::Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperation;>Ljava/lang/Object;Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/operations/ITdOperationCollection<TT;>;")]
	public class AbstractTdOperationCollection : global::java.lang.Object, dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.ITdOperationCollection, dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base.ITdOperationCollectionBase, global::java.util.Collection, global::java.lang.Iterable
	{
		// Delegate set once in the constructor and never replaced; all element state lives there.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/operations/ITdOperationCollection<TT;>;")]
		private dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.ITdOperationCollection operationCollection;

		[LineNumberTable(108)]
		[Signature("(TT;)Z")]
		public virtual bool add(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation e)
		{
			// Whether duplicates are rejected or events fire is decided by the wrapped collection;
			// its return value is passed back unchanged.
			return ((global::java.util.Collection)operationCollection).add((object)e);
		}

		[Signature("(Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/operations/ITdOperationCollection<TT;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 157, 104, 103
		})]
		internal AbstractTdOperationCollection(dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.ITdOperationCollection a)
		{
			// Stores the reference, not a copy, so changes made through the wrapper and through
			// the original collection are visible to both.
			operationCollection = (dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.ITdOperationCollection)a;
		}

		[LineNumberTable(new byte[]
		{
			159, 164, 98, 127,
			3
		})]
		public override int hashCode()
		{
			int a = 1;
			// Applies 31 * 1 + h over the single field, so a wrapped hash of 7 gives 38 and a null
			// delegate gives 31.
			a = 31 * a + ((operationCollection != null) ? operationCollection.GetHashCode() : 0);
			return a;
		}

		[LineNumberTable(29)]
		public virtual bool hasNewlineOperations()
		{
			return ((dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base.ITdOperationCollectionBase)operationCollection).hasNewlineOperations();
		}

		[LineNumberTable(new byte[]
		{
			159, 176, 103, 130,
			102, 130, 107, 130,
			103, 107, 107, 130,
			118, 130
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
			// Any AbstractTdOperationCollection subclass passes this check, so instances of
			// different subclasses compare equal when their delegates are equal.
			if (!(obj is dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.AbstractTdOperationCollection))
			{
				return false;
			}
			dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.AbstractTdOperationCollection abstractTdOperationCollection = (dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.AbstractTdOperationCollection)obj;
			// Two wrappers with null delegates are equal; otherwise the delegate's own Equals
			// decides.
			if (operationCollection == null)
			{
				if (abstractTdOperationCollection.operationCollection != null)
				{
					return false;
				}
			}
			else if (((global::java.lang.Object)operationCollection).Equals((object)abstractTdOperationCollection.operationCollection) == false)
			{
				return false;
			}
			return true;
		}

		[Signature("()Ljava/util/Collection<TT;>;")]
		[LineNumberTable(58)]
		public virtual global::java.util.Collection getApplicableList()
		{
			return operationCollection.getApplicableList();
		}

		[LineNumberTable(63)]
		[Signature("()TT;")]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation getLastElement()
		{
			// Some calls cast the field to ITdOperationCollectionBase or java.util.Collection and
			// so rely on the delegate implementing those interfaces.
			return ((dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base.ITdOperationCollectionBase)operationCollection).getLastElement();
		}

		[LineNumberTable(68)]
		public virtual bool hasFullyChanged()
		{
			return operationCollection.hasFullyChanged();
		}

		[Signature("()Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/operations/base/ITdOperationCollectionBase<TT;>;")]
		[LineNumberTable(73)]
		public virtual dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base.ITdOperationCollectionBase copyInstance()
		{
			// The copy comes from the delegate and is returned as is, not wrapped in a new
			// AbstractTdOperationCollection.
			return ((dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base.ITdOperationCollectionBase)operationCollection).copyInstance();
		}

		[LineNumberTable(78)]
		public virtual int size()
		{
			return ((global::java.util.Collection)operationCollection).size();
		}

		[LineNumberTable(83)]
		public virtual bool isEmpty()
		{
			return ((global::java.util.Collection)operationCollection).isEmpty();
		}

		[LineNumberTable(88)]
		public virtual bool contains(object o)
		{
			return ((global::java.util.Collection)operationCollection).contains(o);
		}

		[Signature("()Ljava/util/Iterator<TT;>;")]
		[LineNumberTable(93)]
		public virtual global::java.util.Iterator iterator()
		{
			// The iterator comes straight from the delegate, so anything done through it bypasses
			// this wrapper.
			return ((global::java.util.Collection)operationCollection).iterator();
		}

		[LineNumberTable(98)]
		public virtual object[] toArray()
		{
			return ((global::java.util.Collection)operationCollection).toArray();
		}

		[LineNumberTable(103)]
		[Signature("<T:Ljava/lang/Object;>([TT;)[TT;")]
		public virtual object[] toArray(object[] a)
		{
			return ((global::java.util.Collection)operationCollection).toArray(a);
		}

		[LineNumberTable(113)]
		public virtual bool remove(object o)
		{
			return ((global::java.util.Collection)operationCollection).remove(o);
		}

		[Signature("(Ljava/util/Collection<*>;)Z")]
		[LineNumberTable(118)]
		public virtual bool containsAll(global::java.util.Collection c)
		{
			return ((global::java.util.Collection)operationCollection).containsAll(c);
		}

		[Signature("(Ljava/util/Collection<+TT;>;)Z")]
		[LineNumberTable(123)]
		public virtual bool addAll(global::java.util.Collection c)
		{
			return ((global::java.util.Collection)operationCollection).addAll(c);
		}

		[Signature("(Ljava/util/Collection<*>;)Z")]
		[LineNumberTable(128)]
		public virtual bool removeAll(global::java.util.Collection c)
		{
			return ((global::java.util.Collection)operationCollection).removeAll(c);
		}

		[Signature("(Ljava/util/Collection<*>;)Z")]
		[LineNumberTable(133)]
		public virtual bool retainAll(global::java.util.Collection c)
		{
			return ((global::java.util.Collection)operationCollection).retainAll(c);
		}

		[LineNumberTable(new byte[]
		{
			88, 107
		})]
		public virtual void clear()
		{
			((global::java.util.Collection)operationCollection).clear();
		}

		[LineNumberTable(new byte[]
		{
			93, 107
		})]
		public virtual void reset()
		{
			// reset is ITdOperationCollection's own operation, separate from clear, which removes
			// the elements; what reset restores is defined by the delegate.
			operationCollection.reset();
		}

		[LineNumberTable(148)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			// Text form is the delegate's, with nothing added for the wrapper.
			return operationCollection.ToString();
		}

		[LineNumberTable(153)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationSubList getSubList(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.TdOperationGroupType groupType)
		{
			return ((dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base.ITdOperationCollectionBase)operationCollection).getSubList(groupType);
		}

		// Routes Collection's Equals and GetHashCode to this object's own versions, so both views
		// give the same answer.
		[HideFromJava]
		bool global::java.util.Collection.Equals(object a)
		{
			return Equals(a);
		}

		[HideFromJava]
		int global::java.util.Collection.GetHashCode()
		{
			return GetHashCode();
		}

		[Modifiers(Modifiers.Volatile | Modifiers.Public | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		public virtual bool add(object o)
		{
			// Untyped add from Collection; the cast throws for an element that is not an
			// ITableDesignOperation, while null passes through to the typed add.
			return add((dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation)o);
		}
	}
}

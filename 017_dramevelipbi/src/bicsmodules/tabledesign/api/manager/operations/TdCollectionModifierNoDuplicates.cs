/*
 * Keeps table design operations without duplicates and removes each operation together with its
 * child operations. add stores an operation in operationCollection only when it is not there yet,
 * and addAll sends every item through add. remove first calls removeAll on the operation's
 * children, which calls remove on each child in turn, so a whole subtree goes, deepest operations
 * first, before the operation itself. retainAll is not supported and throws.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations
{
	[SignatureAttribute("<T::Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperation;>Lcom/sap/ip/bi/bicsmodules/tabledesign/api/manager/operations/base/AbstractTdOperationCollectionBase<TT;>;")]
	[ModifiersAttribute(Modifiers.Super)]
	internal sealed class TdCollectionModifierNoDuplicates : 
        dramevel.ip.bi.bicsmodules.tabledesign.api.manager.operations.@base.AbstractTdOperationCollectionBase
	{
		[MethodImpl(MethodImplOptions.NoInlining), SignatureAttribute("(Ljava/util/Collection<*>;)Z"), LineNumberTable(new byte[] { 12, 102, 139, 107, 130, 103, 98, 115, 108, 26, 232, 70 })
		]
		public override bool removeAll(java.util.Collection a)
		{
			// A null argument throws NullPointerException; an empty one returns false without
			// touching the collection.
			if (a == null)
			{
				throw java.lang.Throwable.__unmap(new java.lang.NullPointerException());
			}
			bool result;
			if (a.isEmpty())
			{
				result = false;
			}
			else
			{
				// Iterating over a copy keeps the loop valid when the argument is this collection
				// itself, whose contents shrink as remove runs.
				java.util.ArrayList arrayList = new java.util.ArrayList(a);
				int removed = 0;
				java.util.Iterator iterator = arrayList.iterator();
				while (iterator.hasNext())
				{
					object a2 = iterator.next();
					// The check matters because an earlier remove of a parent in the same call may
					// already have taken this item out as its child.
					if (this.contains(a2))
					{
						int updated;
						// Once any remove succeeds, removed stays 1: remove results false, true,
						// false give a result of true.
						if (!this.@remove(a2) && removed == 0)
						{
							updated = 0;
						}
						else
						{
							updated = 1;
						}
						removed = updated;
					}
				}
				result = (removed != 0);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 159, 191, 98, 140, 103, 103, 122, 159, 0 })]
		public override bool @remove(object a)
        {
            TdCollectionModifierNoDuplicates local = this;
            int removed = 0;
            // An object not in the collection gives false at once, and its children are not looked
            // at.
            if (local.contains(a))
            {
                // The cast relies on the collection holding only operations, as add and addAll put
                // them in.
                dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation tableDesignOperation = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation)((object)a);
                java.util.List childrenOperations = tableDesignOperation.getChildrenOperations();
                int afterChildren;
                // Children go first: for parent P with child C, remove(P) removes C and C's own
                // children, then P, and returns true if any of them was removed. A null list from
                // getChildrenOperations makes removeAll throw NullPointerException.
                if (!local.removeAll(childrenOperations) && removed == 0)
                {
                    afterChildren = 0;
                }
                else
                {
                    afterChildren = 1;
                }
                removed = afterChildren;
                int afterSelf;
                if (!local.operationCollection.@remove(tableDesignOperation) && removed == 0)
                {
                    afterSelf = 0;
                }
                else
                {
                    afterSelf = 1;
                }
                removed = afterSelf;
            }
            return removed != 0;
        }

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 159, 159, 102 })]
		public TdCollectionModifierNoDuplicates()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining), SignatureAttribute("(Ljava/util/Collection<TT;>;)V"), LineNumberTable(new byte[] { 159, 163, 103 })]
		public TdCollectionModifierNoDuplicates(java.util.Collection a) : base(a)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(26), NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			TdCollectionModifierNoDuplicates local = this;
			return local.operationCollection.ToString();
		}

		[SignatureAttribute("(TT;)Z"), LineNumberTable(new byte[] { 159, 173, 113, 143 }), MethodImpl(MethodImplOptions.NoInlining)]
		public override bool @add(dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation a)
		{
			TdCollectionModifierNoDuplicates local = this;
			// contains is checked first, so a duplicate returns false and is not stored, whatever
			// the underlying collection would accept.
			return !local.operationCollection.contains(a) && local.operationCollection.@add(a);
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 159, 181, 120, 113, 2, 232, 69 }), SignatureAttribute("(Ljava/util/Collection<+TT;>;)Z")]
		public override bool addAll(java.util.Collection a)
		{
			TdCollectionModifierNoDuplicates local = this;
			bool added = false;
			java.util.Iterator iterator = a.iterator();
			while (iterator.hasNext())
			{
				dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation item = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation)(object)iterator.next();
				// Each operation goes through add, so one already present, in the collection or
				// earlier in the argument, is skipped and the others are still added.
				added = local.@add(item) || added;
			}
			return added;
		}

		[LineNumberTable(82), SignatureAttribute("(Ljava/util/Collection<*>;)Z"), MethodImpl(MethodImplOptions.NoInlining)]
		public override bool retainAll(java.util.Collection a)
		{
			// Throws UnsupportedOperationException on every call, whatever the argument.
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
		}

		/// <summary>
		/// Equals and GetHashCode forward to the Java equals and hashCode, so .NET and Java callers
		/// get the same equality.
		/// </summary>
		[HideFromJava]
		public override bool Equals(object a)
		{
			return equals(a);
		}

		[HideFromJava]
		public override int GetHashCode()
		{
			return hashCode();
		}
	}
}

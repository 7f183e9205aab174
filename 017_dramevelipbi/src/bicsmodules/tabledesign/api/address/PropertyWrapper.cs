/*
 * Presents a table-design property as the list of operations applied to it, with the last entry
 * taken as the current one. isModified is true whenever the list has any entry. getOperation and
 * getValue return null for an empty list and otherwise read its last element. getAppliedValues
 * collects every operation's value in list order into a new list, while getAppliedOperations
 * returns the wrapped list itself, so changes made to that list show up in every other method.
 */
using System;
using System.ComponentModel;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using java;
using java.util;
using IKVM.Attributes;

namespace dramevel.ip.bi.bicsmodules.tabledesign.api.address
{
	[Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignProperty"})]
	[Signature("<T:Ljava/lang/Object;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignProperty<TT;Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperationPoint<TT;>;>;")]
	public class PropertyWrapper : global::java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignProperty, dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITdValue
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperationPoint<TT;>;>;")]
		private java.util.List appliedOperations;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperationPoint<TT;>;>;)V")]
		[LineNumberTable(new byte[]
		{
			159,
			155,
			104,
			103
		})]
		public PropertyWrapper(java.util.List appliedOperations)
		{
			// The list is kept as given, so later additions by its owner change what this wrapper
			// reports.
			this.appliedOperations = appliedOperations;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(27)]
		public virtual bool isModified()
		{
			int modified;
			if (appliedOperations.isEmpty())
			{
				modified = 0;
			}
			else
			{
				modified = 1;
			}
			return modified != 0;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Signature("()Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperationPoint<TT;>;")]
		[LineNumberTable(new byte[]
		{
			159,
			183,
			107,
			130
		})]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationPoint getOperation()
		{
			// For operations [a, b, c] this returns c; for an empty list it returns null instead
			// of indexing at -1.
			if (!isModified())
			{
				return null;
			}
			return (dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationPoint)appliedOperations.@get(appliedOperations.size() - 1);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Signature("()TT;")]
		[LineNumberTable(new byte[]
		{
			159,
			161,
			107,
			130
		})]
		public virtual object getValue()
		{
			if (!isModified())
			{
				return null;
			}
			// Applies the same last-entry rule, then reads that operation's value. For [a, b, c]
			// it is c.getValue(), which may itself be null, so a null result does not prove the
			// list is empty.
			return ((dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationPoint)appliedOperations.@get(appliedOperations.size() - 1)).getValue();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<+TT;>;")]
		[LineNumberTable(new byte[]
		{
			159,
			174,
			102,
			125,
			45,
			168
		})]
		public virtual java.util.List getAppliedValues()
		{
			// A fresh ArrayList, so callers can change the result without touching the applied
			// operations; for [a, b, c] it holds a.getValue(), b.getValue() and c.getValue() in
			// that order.
			java.util.ArrayList arrayList = new java.util.ArrayList();
			java.util.Iterator iterator = appliedOperations.iterator();
			while (iterator.hasNext())
			{
				global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationPoint tableDesignOperationPoint = (global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperationPoint)iterator.next();
				((java.util.List)arrayList).add(tableDesignOperationPoint.getValue());
			}
			return arrayList;
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/module/tabledesign/ITableDesignOperationPoint<TT;>;>;")]
		public virtual java.util.List getAppliedOperations()
		{
			return appliedOperations;
		}

		// Both this method and the explicit interface member below route the interface's
		// getOperation, typed as ITableDesignOperation, to the typed getOperation above, so the
		// same last-entry rule and null-on-empty result apply.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getOperation", "()Ldramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation;")]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[LineNumberTable(1)]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation getOperationBridge()
		{
			return getOperation();
		}

		[HideFromJava]
		dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignOperation dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.ITableDesignProperty.getOperation()
		{
			return getOperationBridge();
		}
	}
}

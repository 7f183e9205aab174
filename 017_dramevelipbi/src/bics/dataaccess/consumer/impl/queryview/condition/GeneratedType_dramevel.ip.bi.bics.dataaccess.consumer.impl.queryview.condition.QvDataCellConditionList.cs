/*
 * Holds the data cell conditions that belong to one QvCondition and rebuilds that list from a DOM
 * document through an IStateDomParser. When the DOM lists a new entry, createInstance builds it;
 * setStateFromDom updates existing entries by index or key; objectNotListedInDom decides whether
 * an entry missing from the DOM stays in the list. Every element is treated as an
 * IQvDataCellCondition, and objectNotListedInDom also needs it to be an
 * IQvDataCellConditionInternal, so the casts fail for any other element type. The explicit
 * java.util.List, Collection and IUnmodifiableList members only forward to the inherited list
 * implementation.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Diagnostics;
	
	
	[global::IKVM.Attributes.Signature(@"Lcom/sap/ip/bi/base/application/base/impl/ModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/condition/IQvDataCellCondition;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/base/IStateDomListExtension;")]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.impl.base.IStateDomListExtension" })]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super)]
	internal sealed class QvDataCellConditionList : dramevel.ip.bi.@base.application.@base.impl.ModifiableList, dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomListExtension, global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList, global::java.util.Collection, global::java.util.List
	{
		
		// Owning condition. New elements are created against it, and the constructor takes its
		// session anchor from it.
		internal global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition.QvCondition condition;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 164, 104, 109, 103 })]
		internal QvDataCellConditionList(dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition.QvCondition condition) 
		{
			// The session anchor comes from the owner, so condition must be non-null here; a null
			// owner fails on this call before the field is assigned.
			this.setup(condition.getSessionAnchor(), 0);
			this.condition = condition;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 134, 67, 108, 106, 104 })]
		public void createInstance(string key, dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser parser, dramevel.ip.bi.@base.service.xml.IDomReader reader, bool clearChangeFlags) 
		{
			int clearChangeFlagsInt = clearChangeFlags ? 1 : 0;
			// The element is fully parsed before it is added, so the list never holds a
			// half-populated condition from this path. The parser's boolean result is ignored
			// here, and the element is added either way.
			global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition.QvDataCellCondition qvCondition = new dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition.QvDataCellCondition(this.condition);
			parser.parseQvDataCellCondition(qvCondition, reader, clearChangeFlagsInt != 0);
			this.add(qvCondition);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 132, 131, 103, 135, 139, 134, 136, 101, 136 })]
		public void objectNotListedInDom(object item, bool clearChangeFlags) 
		{
			int clearChangeFlagsInt = clearChangeFlags ? 1 : 0;
			// The item must be an IQvDataCellConditionInternal, and its origin condition must be
			// non-null, or the next line fails.
			dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition.IQvDataCellConditionInternal cond = (dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition.IQvDataCellConditionInternal)item;
			dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.condition.IQvConditionInternal originalCondition = cond.getOriginCondition();
			// Entries whose origin condition is changeable are always dropped when absent from the
			// DOM. Entries whose origin is not changeable are dropped only when clearChangeFlags
			// is true. Example: origin not changeable and clearChangeFlags false leaves the item
			// in the list.
			if (!originalCondition.isChangeable()) 
			{
				if (clearChangeFlagsInt != 0) 
				{
					this.remove(item);
				}
			}
			else 
			{
				this.remove(item);
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(58)]
		public bool setStateFromDom(int index, dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser parser, dramevel.ip.bi.@base.service.xml.IDomReader reader, bool clearChangeFlags) 
		{
			int clearChangeFlagsInt = clearChangeFlags ? 1 : 0;
			// Parses into the element already at index, which must exist in the list, and returns
			// the parser's result unchanged.
			return parser.parseQvDataCellCondition((dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition.IQvDataCellCondition)this.get(index), reader, clearChangeFlagsInt != 0);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(63)]
		public bool setStateFromDom(string key, dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IStateDomParser parser, dramevel.ip.bi.@base.service.xml.IDomReader reader, bool clearChangeFlags) 
		{
			int clearChangeFlagsInt = clearChangeFlags ? 1 : 0;
			// Same as the index overload, but it finds the element by key through the inherited
			// get(string). What a missing key yields depends on that lookup.
			return parser.parseQvDataCellCondition((dramevel.ip.bi.bics.dataaccess.consumer.queryview.condition.IQvDataCellCondition)this.get(key), reader, clearChangeFlagsInt != 0);
		}
		
		// The following List members forward to the inherited implementation, with bulk operations
		// going through the AbstractCollection versions, so List callers see the same behavior as
		// direct callers.
		[global::IKVM.Attributes.HideFromJava]
		bool global::java.util.List.addAll(int index, global::java.util.Collection collection) 
		{
			return ((bool)this.addAll(index, collection));
		}
		
		[global::IKVM.Attributes.HideFromJava]
		bool global::java.util.List.containsAll(global::java.util.Collection collection) 
		{
			return ((bool)((global::java.util.AbstractCollection)this).containsAll(collection));
		}
		
		[global::IKVM.Attributes.HideFromJava]
		bool global::java.util.List.Equals(object obj) 
		{
			return Equals(obj);
		}
		
		[global::IKVM.Attributes.HideFromJava]
		int global::java.util.List.GetHashCode() 
		{
			return GetHashCode();
		}
		
		[global::IKVM.Attributes.HideFromJava]
		global::java.util.ListIterator global::java.util.List.listIterator(int index) 
		{
			return ((global::java.util.ListIterator)this.listIterator(index));
		}
		
		[global::IKVM.Attributes.HideFromJava]
		bool global::java.util.List.removeAll(global::java.util.Collection collection) 
		{
			return ((bool)((global::java.util.AbstractCollection)this).removeAll(collection));
		}
		
		[global::IKVM.Attributes.HideFromJava]
		bool global::java.util.List.retainAll(global::java.util.Collection collection) 
		{
			return ((bool)((global::java.util.AbstractCollection)this).retainAll(collection));
		}
		
		[global::IKVM.Attributes.HideFromJava]
		global::java.util.List global::java.util.List.subList(int fromIndex, int toIndex) 
		{
			return ((global::java.util.List)this.subList(fromIndex, toIndex));
		}
		
		[global::IKVM.Attributes.HideFromJava]
		object[] global::java.util.List.toArray(object[] array) 
		{
			return ((object[])((global::java.util.AbstractCollection)this).toArray(array));
		}
		
		// The Collection members repeat the same forwarding as the List members above, so both
		// interfaces give identical results.
		[global::IKVM.Attributes.HideFromJava]
		bool global::java.util.Collection.containsAll(global::java.util.Collection collection) 
		{
			return ((bool)((global::java.util.AbstractCollection)this).containsAll(collection));
		}
		
		[global::IKVM.Attributes.HideFromJava]
		bool global::java.util.Collection.Equals(object obj) 
		{
			return Equals(obj);
		}
		
		[global::IKVM.Attributes.HideFromJava]
		int global::java.util.Collection.GetHashCode() 
		{
			return GetHashCode();
		}
		
		[global::IKVM.Attributes.HideFromJava]
		bool global::java.util.Collection.removeAll(global::java.util.Collection collection) 
		{
			return ((bool)((global::java.util.AbstractCollection)this).removeAll(collection));
		}
		
		[global::IKVM.Attributes.HideFromJava]
		bool global::java.util.Collection.retainAll(global::java.util.Collection collection) 
		{
			return ((bool)((global::java.util.AbstractCollection)this).retainAll(collection));
		}
		
		[global::IKVM.Attributes.HideFromJava]
		object[] global::java.util.Collection.toArray(object[] array) 
		{
			return ((object[])((global::java.util.AbstractCollection)this).toArray(array));
		}
		
		// The IUnmodifiableList members also forward to the AbstractCollection implementations, so
		// read-only views report the same contents.
		[global::IKVM.Attributes.HideFromJava]
		bool global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList.containsAll(global::java.util.Collection collection) 
		{
			return ((bool)((global::java.util.AbstractCollection)this).containsAll(collection));
		}
		
		[global::IKVM.Attributes.HideFromJava]
		object[] global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList.toArray(object[] array) 
		{
			return ((object[])((global::java.util.AbstractCollection)this).toArray(array));
		}
	}
}

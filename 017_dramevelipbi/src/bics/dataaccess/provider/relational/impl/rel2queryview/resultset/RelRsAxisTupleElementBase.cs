/*
 * Forms the base of one element in a relational result-set axis tuple. Each element links back to
 * the element before it, forward to a list of following elements and a single next result element,
 * and down to child elements. The previous element and the id are fixed when the element is
 * constructed. The owning tuple, the next result link and both lists are filled in afterwards by
 * the code that builds the axis. Hierarchy support is minimal: unless a subclass overrides them,
 * every element reports itself as a leaf at display level zero, not a result, and its ToString
 * shows the characteristic member the subclass supplies.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.runtime;
using IKVM.Attributes;
using cli = System.Reflection.Emit;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset
{
	[Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderRsAxisTupleElement", "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsAxisTupleElementHierarchySupport"})]
	abstract 
	public class RelRsAxisTupleElementBase : java.lang.Object, IProviderRsAxisTupleElement, IProviderRsAxisTupleElementHierarchySupport
	{
		// Neither the backward link nor the id has a setter, so both stay fixed for the element's
		// lifetime.
		[LineNumberTable(new byte[]{159, 176, 104, 103, 103})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RelRsAxisTupleElementBase(RelRsAxisTupleElementBase previousBaseCharacteristicMemberResultElementBase, int id)
			: base()
		{
			RelRsAxisTupleElementBase _ = this;
			previousObjectElement = previousBaseCharacteristicMemberResultElementBase;
			this.id = id;
		}
		public IProviderQvCharacteristicMemberBase getCharacteristicMember()
		{
			return __n5738ca5aa7f7c93cb380d1c3();
		}

		// Subclasses give the member with their own type through getCharacteristicMember and
		// implement this bridge with the base type.
		[HideFromReflection]
		public abstract IProviderQvCharacteristicMemberBase __n5738ca5aa7f7c93cb380d1c3();
		
		internal virtual int getId()
		{
			return id;
		}
		
		internal virtual RelRsAxisTuple getTuple()
		{
			return tuple;
		}
		
		internal virtual RelRsAxisTupleElementBase getPreviousObjectElement()
		{
			return previousObjectElement;
		}
		
		// Sets only the single forward result link. The list from getNextObjectElements is
		// separate and is filled by callers adding to it directly.
		internal virtual void setNextObjectResultElement(RelRsAxisTupleElementBase nextCharacteristicMemberResultElementBase)
		{
			nextObjectResultElement = nextCharacteristicMemberResultElementBase;
		}
		
		[LineNumberTable(new byte[]{6, 107, 139})]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/resultset/RelRsAxisTupleElementBase;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual java.util.List getNextObjectElements()
		{
			// Created on the first request, so this getter never returns null and callers add
			// elements to the returned list itself.
			if (nextObjectElements == null)
			{
				nextObjectElements = new java.util.ArrayList();
			}
			return nextObjectElements;
		}
		
		internal virtual RelRsAxisTupleElementBase getNextObjectResultElement()
		{
			return nextObjectResultElement;
		}
		
		internal virtual void setTuple(RelRsAxisTuple tuple)
		{
			this.tuple = tuple;
		}
		
		[LineNumberTable((ushort)72)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Hierarchy.DrillState getDrillState()
		{
			// Every element counts as a leaf unless a subclass overrides this.
			return Hierarchy.DrillState.LEAF;
		}
		
		public virtual int getDisplayLevel()
		{
			return 0;
		}
		
		[LineNumberTable(new byte[]{31, 107, 139, 109})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void addChildElement(RelRsAxisTupleElementBase childResultElementBase)
		{
			// Created when the first child is added. Until then getChildElements returns null,
			// unlike getNextObjectElements.
			if (childElements == null)
			{
				childElements = new java.util.ArrayList();
			}
			childElements.add(childResultElementBase);
		}
		
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/resultset/RelRsAxisTupleElementBase;>;")]
		internal virtual java.util.List getChildElements()
		{
			return childElements;
		}
		
		// Base elements are never result elements, so a subclass must override this to mark one.
		internal virtual bool isResult()
		{
			return false;
		}
		
		[NameSig("toString", "()Ljava.lang.String;")]
		[LineNumberTable((ushort)97)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// Requires getCharacteristicMember to return a member. If it returns null, this call
			// throws NullReferenceException.
			return ((java.lang.Object)getCharacteristicMember()).ToString();
		}
		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private RelRsAxisTupleElementBase previousObjectElement;
		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int id;
		
		// Null until setTuple is called by the code that builds the tuple.
		private RelRsAxisTuple tuple;
		
		private RelRsAxisTupleElementBase nextObjectResultElement;
		
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/resultset/RelRsAxisTupleElementBase;>;")]
		private java.util.List nextObjectElements;
		
		[Signature("Ljava/util/ArrayList<Lcom/sap/ip/bi/bics/dataaccess/provider/relational/impl/rel2queryview/resultset/RelRsAxisTupleElementBase;>;")]
		private java.util.ArrayList childElements;
	}
}

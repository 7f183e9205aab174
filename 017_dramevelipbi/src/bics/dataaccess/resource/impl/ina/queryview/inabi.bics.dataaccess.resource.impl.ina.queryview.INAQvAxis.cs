/*
 * Holds the characteristics placed on one axis of an INAQueryView. The axis is itself the list
 * that getCharacteristics returns, so changing that list changes the axis directly. add skips a
 * characteristic the list already contains, and the untyped add casts its argument and goes
 * through the same check. The axis also keeps a result alignment, which starts at BOTTOM, and
 * raises STATE_CHANGED only when the new alignment differs from the current one. The explicit
 * List, Collection and IUnmodifiableList members forward to the inherited list methods, so calls
 * through any of those interfaces behave alike.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview {
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using EventTypes = dramevel.ip.bi.bics.dataaccess.@base.constants.EventTypes;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using IKVM.Attributes;
using java.util;

public class INAQvAxis : ModifiableList, IProviderQvAxis, IProviderQvAxisResultAlignmentSupport, IProviderQvAxisAggregationSupport, Collection, IUnmodifiableList, List
{
	private INAQueryView queryView;
	
	private Axis axisName;
	
	private dramevel.ip.bi.bics.dataaccess.@base.constants.Alignment resultAlignment;
	
	public virtual Alignment getResultAlignment()
	{
		return resultAlignment;
	}

	public virtual ModifiableList getCharacteristics()
	{
		return this;
	}

	public virtual INAQueryView getQueryView()
	{
		return queryView;
	}

	[LineNumberTable(new byte[] { 159, 166, 104, 109, 103, 103, 107 })]
	internal INAQvAxis(INAQueryView queryView, Axis axisName)
	{
		// The list is set up against the query view's session anchor, so queryView must not be
		// null here.
		setup(queryView.getSessionAnchor(), 0);
		this.queryView = queryView;
		this.axisName = axisName;
		resultAlignment = Alignment.BOTTOM;
	}

	[LineNumberTable(new byte[] { 16, 108, 138 })]
	public virtual bool add(INAQvAbstractCharacteristic characteristic)
	{
		// contains uses the list's equality check, so an equal but separate characteristic is also
		// refused. In that case false is returned and the list is left unchanged.
		if (contains(characteristic))
		{
			return false;
		}
		return base.add(characteristic);
	}

	public virtual Axis getAxisName()
	{
		return axisName;
	}

	public virtual bool supportsResultAlignment()
	{
		return true;
	}

	public virtual bool supportsAggregation()
	{
		return true;
	}

	[LineNumberTable(new byte[] { 8, 108, 103, 139 })]
	public virtual void setResultAlignment(Alignment position)
	{
		// Setting the current alignment again does nothing. Listeners see STATE_CHANGED only for a
		// real change, for example BOTTOM to another value.
		if (resultAlignment != position)
		{
			resultAlignment = position;
			raiseEvent(EventTypes.STATE_CHANGED);
		}
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[LineNumberTable(1)]
	public virtual List getCharacteristicsAsList()
	{
		return getCharacteristics();
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[LineNumberTable(1)]
	public override bool add(Object element)
	{
		// An element that is not an INAQvAbstractCharacteristic fails the cast with an
		// InvalidCastException instead of being added.
		return add((INAQvAbstractCharacteristic)element);
	}

	[HideFromJava]
	List IProviderQvAxis.getCharacteristics()
	{
		// Callers using the interface get this same object as a List, not a copy, so changes they
		// make affect the axis.
		return getCharacteristicsAsList();
	}

	[HideFromJava]
	Boolean List.addAll(int index, Collection collection)
	{
		return addAll(index, collection);
	}

	[HideFromJava]
	Boolean List.containsAll(Collection collection)
	{
		// The call is forwarded to the AbstractCollection implementation, and the removeAll,
		// retainAll and toArray members below forward the same way.
		return ((AbstractCollection)this).containsAll(collection);
	}

	[HideFromJava]
	Boolean List.Equals(Object other)
	{
		return Equals(other);
	}

	[HideFromJava]
	Int32 List.GetHashCode()
	{
		return GetHashCode();
	}

	[HideFromJava]
	ListIterator List.listIterator(int index)
	{
		return listIterator(index);
	}

	[HideFromJava]
	Boolean List.removeAll(Collection collection)
	{
		return ((AbstractCollection)this).removeAll(collection);
	}

	[HideFromJava]
	Boolean List.retainAll(Collection collection)
	{
		return ((AbstractCollection)this).retainAll(collection);
	}

	[HideFromJava]
	List List.subList(int fromIndex, int toIndex)
	{
		return subList(fromIndex, toIndex);
	}

	[HideFromJava]
	Object[] List.toArray(Object[] array)
	{
		return ((AbstractCollection)this).toArray(array);
	}

	[HideFromJava]
	Boolean Collection.containsAll(Collection collection)
	{
		return ((AbstractCollection)this).containsAll(collection);
	}

	[HideFromJava]
	Boolean Collection.Equals(Object other)
	{
		return Equals(other);
	}

	[HideFromJava]
	Int32 Collection.GetHashCode()
	{
		return GetHashCode();
	}

	[HideFromJava]
	Boolean Collection.removeAll(Collection collection)
	{
		return ((AbstractCollection)this).removeAll(collection);
	}

	[HideFromJava]
	Boolean Collection.retainAll(Collection collection)
	{
		return ((AbstractCollection)this).retainAll(collection);
	}

	[HideFromJava]
	Object[] Collection.toArray(Object[] array)
	{
		return ((AbstractCollection)this).toArray(array);
	}

	[HideFromJava]
	Boolean IUnmodifiableList.containsAll(Collection collection)
	{
		return ((AbstractCollection)this).containsAll(collection);
	}

	[HideFromJava]
	Object[] IUnmodifiableList.toArray(Object[] array)
	{
		return ((AbstractCollection)this).toArray(array);
	}
}
}

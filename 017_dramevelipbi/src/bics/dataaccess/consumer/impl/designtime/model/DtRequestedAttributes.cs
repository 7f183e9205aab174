/*
 * Holds the requested attributes, a duplicate-free list drawn from a set of supported attributes,
 * and keeps a second list of the matching provider objects in step with it. The constructor
 * resolves each entry of the given provider list by name in the supported set, so both lists start
 * with the same members. Each typed mutator checks the element against the supported set, changes
 * this list through the unique-list base and adds or removes the element's provider object.
 * Because remove(int) is overridden, moves that the base performs by removal also drop provider
 * entries. New provider entries are appended at the end, so the provider list follows membership
 * rather than this list's indices.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.impl;
using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using dramevel.ip.bi.bics.exceptions;


#pragma warning disable 1591

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.base.application.base.IModifiableListBase",
		"dramevel.ip.bi.bics.dataaccess.base.IRestrictedModifiableListBase"
	})]
	[Modifiers(Modifiers.Super)]
	[Signature("Lcom/sap/ip/bi/bics/dataaccess/base/impl/UniqueModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtAttribute;>;Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtAttribute;>;Lcom/sap/ip/bi/bics/dataaccess/base/IRestrictedModifiableListBase<Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtAttribute;>;")]
	public sealed class DtRequestedAttributes : UniqueModifiableList, IModifiableListBase, IModifiableList, java.util.List, java.util.Collection, java.lang.Iterable, IUnmodifiableList, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.@base.@event.IEventSourceBase, dramevel.ip.bi.@base.@event.IEventListener, dramevel.ip.bi.@base.application.@base.impl.IDestructible, dramevel.ip.bi.@base.service.session.ISessionBoundObject, IRestrictedModifiableListBase, IRestrictedModifiableList
	{
		// The pool of attributes that may be requested; inserts, replacements and removals by
		// object are checked against it, and the constructor resolves names through it.
		[Signature("Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/model/DtAttribute;>;")]
		private IUnmodifiableList supportedAttributes;

		// The provider-side counterpart of this list; it is the very list passed to the
		// constructor, so whoever supplied it sees every change made here.
		[Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtAttribute;>;")]
		private java.util.List providerRequestedAttributes;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			27, 113, 139
		})]
		private void checkSupportedAttribute(object @object)
		{
			// Membership is tested with contains, so an attribute outside the supported set fails
			// with UnsupportedOperationException before either list is touched.
			if (!supportedAttributes.contains(@object))
			{
				throw Throwable.__unmap(new UnsupportedOperationException());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 189, 135, 113, 142, 102, 146, 141
		})]
		public DtAttribute @set(int index, IDtAttribute element)
		{
			checkSupportedAttribute(element);
			// The element must be a DtAttribute; its provider object is read before the base set,
			// so it can be appended once the base has finished.
			IProviderDtAttribute providerAttribute = (IProviderDtAttribute)((DtObject)(DtAttribute)element).getProviderObject();
			// The base set may move the element out of an earlier slot through the overridden
			// remove(int), which already drops that provider entry; the attribute it returns as
			// replaced has its own provider entry removed here.
			DtAttribute dtAttribute = (DtAttribute)base.@set(index, element);
			if (dtAttribute != null)
			{
				providerRequestedAttributes.remove(((DtObject)dtAttribute).getProviderObject());
			}
			providerRequestedAttributes.@add(providerAttribute);
			return dtAttribute;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			12, 103, 104, 113, 109
		})]
		public void @add(int index, IDtAttribute element)
		{
			checkSupportedAttribute(element);
			// The base insert may move an existing copy through remove(int) first; the provider
			// object is then appended at the end of the provider list, not at index.
			base.@add(index, element);
			IProviderDtAttribute providerAttribute = (IProviderDtAttribute)((DtObject)(DtAttribute)element).getProviderObject();
			providerRequestedAttributes.@add(providerAttribute);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			20, 103, 113, 109
		})]
		public bool @add(IDtAttribute element)
		{
			checkSupportedAttribute(element);
			IProviderDtAttribute providerAttribute = (IProviderDtAttribute)((DtObject)(DtAttribute)element).getProviderObject();
			// The provider entry is appended before the base add; the base add moves a duplicate
			// by remove(int) below, which also drops the earlier provider entry.
			providerRequestedAttributes.@add(providerAttribute);
			return base.@add(element);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			34, 109, 114
		})]
		public override object remove(int index)
		{
			// The base class also calls this when it moves an element, so every removal by
			// position, direct or internal, drops the removed attribute's provider object.
			DtAttribute dtAttribute = (DtAttribute)base.remove(index);
			providerRequestedAttributes.remove(((DtObject)dtAttribute).getProviderObject());
			return dtAttribute;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 167, 104, 109, 103, 167, 120, 114, 102, 149,
			232, 59, 232, 71
		})]
		[Signature("(Lcom/sap/ip/bi/base/service/session/ISessionAnchor;Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/model/DtAttribute;>;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtAttribute;>;)V")]
		internal DtRequestedAttributes(ISessionAnchor sessionAnchor, IUnmodifiableList supportedAttributes, java.util.List providerRequestedAttributes)
		{
			// Sized from the provider list; setup runs before the two fields are assigned.
			setup(sessionAnchor, providerRequestedAttributes.size());
			this.supportedAttributes = supportedAttributes;
			this.providerRequestedAttributes = providerRequestedAttributes;
			java.util.Iterator iterator = providerRequestedAttributes.iterator();
			while (iterator.hasNext())
			{
				IProviderDtAttribute providerDtAttribute = (IProviderDtAttribute)iterator.next();
				// Each provider attribute is matched by name in the supported set, and a name
				// without a match aborts construction with a BicsBaseRuntimeException.
				DtAttribute dtAttribute = (DtAttribute)supportedAttributes.@get(providerDtAttribute.getName());
				if (dtAttribute == null)
				{
					BicsBaseRuntimeException.dky();
					throw Throwable.__unmap(new BicsBaseRuntimeException("0001"));
				}
				// Calling base.add bypasses this class's add, so the provider list being iterated
				// is not appended to again and no support check runs.
				base.@add(dtAttribute);
			}
		}

		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/model/DtAttribute;>;")]
		public IUnmodifiableList getSupportedObjects()
		{
			// Returns the supported list itself, so callers get the same object this list checks
			// against.
			return supportedAttributes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			41, 103, 113, 109
		})]
		public override bool remove(object @object)
		{
			// Unlike a plain list remove, an object outside the supported set throws rather than
			// returning false.
			checkSupportedAttribute(@object);
			IProviderDtAttribute providerAttribute = (IProviderDtAttribute)((DtObject)(DtAttribute)@object).getProviderObject();
			providerRequestedAttributes.remove(providerAttribute);
			return base.remove(@object);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			49, 107, 102
		})]
		public override void clear()
		{
			// Both lists are emptied, the provider list first.
			providerRequestedAttributes.clear();
			base.clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			55, 102, 103, 103
		})]
		public override void destroy()
		{
			// Both references are set to null, so a later change that reaches the support check or
			// the provider list would hit a null field.
			base.destroy();
			supportedAttributes = null;
			providerRequestedAttributes = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		public override object @set(int index, object element)
		{
			return @set(index, (IDtAttribute)element);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		public override void @add(int index, object element)
		{
			@add(index, (IDtAttribute)element);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		public override bool @add(object element)
		{
			return @add((IDtAttribute)element);
		}

		// As in the base class, these explicit members route the Java list and collection
		// interfaces to the inherited members.
		[HideFromJava]
		bool java.util.List.addAll(int index, java.util.Collection c)
		{
			return addAll(index, c);
		}

		[HideFromJava]
		bool java.util.List.containsAll(java.util.Collection c)
		{
			return base.containsAll(c);
		}

		[HideFromJava]
		bool java.util.List.Equals(object obj)
		{
			return Equals(obj);
		}

		[HideFromJava]
		int java.util.List.GetHashCode()
		{
			return GetHashCode();
		}

		[HideFromJava]
		java.util.ListIterator java.util.List.listIterator(int index)
		{
			return listIterator(index);
		}

		[HideFromJava]
		bool java.util.List.removeAll(java.util.Collection c)
		{
			return base.removeAll(c);
		}

		[HideFromJava]
		bool java.util.List.retainAll(java.util.Collection c)
		{
			return base.retainAll(c);
		}

		[HideFromJava]
		java.util.List java.util.List.subList(int fromIndex, int toIndex)
		{
			return subList(fromIndex, toIndex);
		}

		[HideFromJava]
		object[] java.util.List.toArray(object[] a)
		{
			return base.toArray(a);
		}

		[HideFromJava]
		bool java.util.Collection.containsAll(java.util.Collection c)
		{
			return base.containsAll(c);
		}

		[HideFromJava]
		bool java.util.Collection.Equals(object obj)
		{
			return Equals(obj);
		}

		[HideFromJava]
		int java.util.Collection.GetHashCode()
		{
			return GetHashCode();
		}

		[HideFromJava]
		bool java.util.Collection.removeAll(java.util.Collection c)
		{
			return base.removeAll(c);
		}

		[HideFromJava]
		bool java.util.Collection.retainAll(java.util.Collection c)
		{
			return base.retainAll(c);
		}

		[HideFromJava]
		object[] java.util.Collection.toArray(object[] a)
		{
			return base.toArray(a);
		}

		[HideFromJava]
		bool dramevel.ip.bi.@base.application.@base.IUnmodifiableList.containsAll(java.util.Collection c)
		{
			return base.containsAll(c);
		}

		[HideFromJava]
		object[] dramevel.ip.bi.@base.application.@base.IUnmodifiableList.toArray(object[] a)
		{
			return base.toArray(a);
		}
	}
}

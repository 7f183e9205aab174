/*
 * Keeps a list of requested elements that must come from a separate list of supported objects, and
 * passes every change on to an optional synchronizer. An instance is built in one of two ways. A
 * constructor can set up the base list from the application's session anchor. Or
 * createRequestedObjects gets an instance from the object factory and fills it through
 * setupRequestedObjects, which also checks the starting contents. set and both add methods refuse
 * any element the supported list lacks; set, add, remove and clear then call externalToInternal
 * when a synchronizer is attached, while setSynchronizer calls internalToExternal once, at attach
 * time.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.@base
{
	[global::IKVM.Attributes.Signature("<E:Ljava/lang/Object;>Lcom/sap/ip/bi/bics/dataaccess/base/impl/UniqueModifiableList<TE;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/base/IRequestedObjectsBase<TE;>;"), global::IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.consumer.impl.base.IRequestedObjectsBase"})]
	public class RequestedObjects : dramevel.ip.bi.bics.dataaccess.@base.impl.UniqueModifiableList, dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IRequestedObjectsBase, dramevel.ip.bi.@base.application.@base.IModifiableListBase, dramevel.ip.bi.@base.application.@base.IModifiableList, java.util.List, java.util.Collection, java.lang.Iterable, dramevel.ip.bi.@base.application.@base.IUnmodifiableList, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.@base.@event.IEventSourceBase, dramevel.ip.bi.@base.@event.IEventListener, dramevel.ip.bi.@base.application.@base.impl.IDestructible, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableListBase, dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList
	{
		// The pool that set and both add methods check elements against. It is null after the
		// parameterless constructor until setup, and null again after destroy.
		protected internal dramevel.ip.bi.@base.application.@base.IUnmodifiableList supportedObjects;
		// Only stored and returned by isResultSetChanging; no method in this class branches on it.
		private bool resultSetChanging;
		// Optional. Each overridden mutator checks it for null before calling externalToInternal,
		// and destroy leaves it attached.
		protected internal dramevel.ip.bi.bics.dataaccess.consumer.@base.ISynchronizer synchronizer;
		
		
		// application must also be an ISessionBoundObject or the cast throws. The factory is asked
		// for an instance of the RequestedObjects class under that session anchor, and the
		// instance is initialized through setupRequestedObjects before it is returned, so the
		// caller never gets an instance without setup. Any validation error from that setup
		// reaches the caller.
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("<E:Ljava/lang/Object;>(Lcom/sap/ip/bi/base/application/IApplication;Lcom/sap/ip/bi/base/application/base/IUnmodifiableList;ZLjava/util/List<TE;>;)Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/base/IRequestedObjectsBase<TE;>;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 134, 163, 135, 123, 138 })]
		public static dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IRequestedObjectsBase createRequestedObjects(dramevel.ip.bi.@base.application.IApplication application, dramevel.ip.bi.@base.application.@base.IUnmodifiableList supportedObjects, bool isResultSetChanging, java.util.List list)
		{
			int IsResultSetChanging = isResultSetChanging?1:0;
			dramevel.ip.bi.@base.service.session.ISessionAnchor SessionAnchor = ((dramevel.ip.bi.@base.service.session.ISessionBoundObject) application).getSessionAnchor();
			dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IRequestedObjectsBase IRequestedObjectsBase = (dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.IRequestedObjectsBase) dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance().instantiateObject(SessionAnchor, ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.@base.RequestedObjects).TypeHandle));
			IRequestedObjectsBase.setupRequestedObjects(application, supportedObjects, IsResultSetChanging != 0, list);
			return IRequestedObjectsBase;
		}
		
		// Sets up the base list on the application's session anchor with an initial size of 0,
		// then stores the supported list and flag. No starting contents are passed, so there is no
		// supported-objects check here.
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 121, 67, 104, 109, 103, 103 })]
		public RequestedObjects(dramevel.ip.bi.@base.application.IApplication application, dramevel.ip.bi.@base.application.@base.IUnmodifiableList supportedObjects, bool isResultSetChanging)
		{
			int IsResultSetChanging = isResultSetChanging?1:0;
			setup(((dramevel.ip.bi.@base.service.session.ISessionBoundObject) application).getSessionAnchor(), 0);
			this.supportedObjects = supportedObjects;
			this.resultSetChanging = IsResultSetChanging != 0;
		}
		
		// Leaves supportedObjects null and resultSetChanging false. setupRequestedObjects has to
		// run before set or add is used, because both read supportedObjects.
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 12, 102 })]
		public RequestedObjects()
		{
		}
		
		// Same as the three-argument constructor, except that initialSize goes to the base setup
		// in place of 0.
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 124, 67, 104, 110, 103, 103 })]
		public RequestedObjects(dramevel.ip.bi.@base.application.IApplication application, dramevel.ip.bi.@base.application.@base.IUnmodifiableList supportedObjects, bool isResultSetChanging, int initialSize)
		{
			int IsResultSetChanging = isResultSetChanging?1:0;
			setup(((dramevel.ip.bi.@base.service.session.ISessionBoundObject) application).getSessionAnchor(), initialSize);
			this.supportedObjects = supportedObjects;
			this.resultSetChanging = IsResultSetChanging != 0;
		}
		
		// The base list is built from the session anchor and the given list first, then the fields
		// are stored, and only then are the contents checked against supportedObjects.
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/base/application/IApplication;Lcom/sap/ip/bi/base/application/base/IUnmodifiableList;ZLjava/util/List<TE;>;)V")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 130, 163, 110, 103, 199, 127, 21, 149 })]
		public virtual void setupRequestedObjects(dramevel.ip.bi.@base.application.IApplication application, dramevel.ip.bi.@base.application.@base.IUnmodifiableList supportedObjects, bool isResultSetChanging, java.util.List list)
		{
			int IsResultSetChanging = isResultSetChanging?1:0;
			((dramevel.ip.bi.bics.dataaccess.@base.impl.UniqueModifiableList) this).setup(((dramevel.ip.bi.@base.service.session.ISessionBoundObject) application).getSessionAnchor(), list);
			this.supportedObjects = supportedObjects;
			this.resultSetChanging = IsResultSetChanging != 0;
			// Throws when list holds an element outside supportedObjects, or when there is no
			// supported list but list is not empty. Example: supported [A, B] with list [A, C]
			// fails containsAll and throws. Supported null with list null or empty passes, and so
			// does any supported list with list null.
			if (supportedObjects != null && list != null && !supportedObjects.containsAll(list) || supportedObjects == null && list != null && list.size() > 0)
			{
				dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException.dky();
				throw new dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException("0001");
			}
		}
		
		public virtual dramevel.ip.bi.@base.application.@base.IUnmodifiableList getSupportedObjects()
		{
			return this.supportedObjects;
		}
		
		public virtual bool isResultSetChanging()
		{
			return this.resultSetChanging;
		}
		
		// synchronizer must be non-null, because internalToExternal is called on it right away.
		// Later list changes call externalToInternal instead.
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 60, 103, 102 })]
		public virtual void setSynchronizer(dramevel.ip.bi.bics.dataaccess.consumer.@base.ISynchronizer synchronizer)
		{
			this.synchronizer = synchronizer;
			synchronizer.internalToExternal();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(ITE;)TE;")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 66, 113, 171, 169, 107, 171 })]
		public override object @set(int index, object element)
		{
			// Membership is checked before the base list is touched, so a rejected element leaves
			// the list unchanged.
			if (!this.supportedObjects.contains(element))
			{
				throw new java.lang.UnsupportedOperationException();
			}
			object result = base.@set(index, element);
			// The synchronizer is notified only after the base change returns; if the base call
			// throws, it is not called.
			if (this.synchronizer != null)
			{
				synchronizer.externalToInternal();
			}
			return result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(ITE;)V")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 82, 113, 139, 168, 107, 139 })]
		public override void @add(int index, object element)
		{
			// Same membership rule as set. The index goes to the base list without a check of its
			// own here.
			if (!this.supportedObjects.contains(element))
			{
				throw new java.lang.UnsupportedOperationException();
			}
			base.@add(index, element);
			if (this.synchronizer != null)
			{
				synchronizer.externalToInternal();
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(TE;)Z")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 95, 113, 139, 168, 107, 171 })]
		public override bool add(object element)
		{
			// Appending uses the same rule. The synchronizer is called even when the base result
			// is false, and that result is returned unchanged.
			if (!this.supportedObjects.contains(element))
			{
				throw new java.lang.UnsupportedOperationException();
			}
			bool result = base.add(element);
			if (this.synchronizer != null)
			{
				synchronizer.externalToInternal();
			}
			return result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 110, 102, 103 })]
		public override void destroy()
		{
			// The base teardown runs first, then the supported list is dropped; the synchronizer
			// field is not cleared.
			base.destroy();
			this.supportedObjects = null;
		}
		
		[IKVM.Attributes.Signature("(I)TE;")]
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 116, 136, 107, 139 })]
		public override object remove(int index)
		{
			// Removal has no supported-objects check; the only thing added to the base behaviour
			// is the synchronizer call.
			object result = base.@remove(index);
			if (this.synchronizer != null)
			{
				synchronizer.externalToInternal();
			}
			return result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 126, 136, 107, 139 })]
		public override bool remove(object o)
		{
			// As with the index form, the synchronizer is called whether or not anything was
			// removed.
			bool result = base.remove(o);
			if (this.synchronizer != null)
			{
				synchronizer.externalToInternal();
			}
			return result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 72, 134, 107, 139 })]
		public override void clear()
		{
			// externalToInternal is called even when the list was already empty.
			base.clear();
			if (this.synchronizer != null)
			{
				synchronizer.externalToInternal();
			}
		}
		
		// The explicit interface members from here on only forward to this object's own members or
		// to inherited AbstractCollection members, so calls made through an interface reach the
		// same code as direct calls.
		[HideFromJava]
		global::java.util.ListIterator java.util.List.listIterator(int index)
		{
			return listIterator(index);
		}
		
		[HideFromJava]
		global::java.util.List java.util.List.subList(int fromIndex, int toIndex)
		{
			return subList(fromIndex, toIndex);
		}
		
		[HideFromJava]
		bool java.util.List.addAll(int index, java.util.Collection collection)
		{
			return addAll(index, collection);
		}
		
		[HideFromJava]
		bool java.util.List.containsAll(java.util.Collection collection)
		{
			// The AbstractCollection cast names the inherited member. containsAll, removeAll,
			// retainAll and toArray repeat this pattern for each interface below.
			return  ((java.util.AbstractCollection) this).containsAll(collection);
		}
		
		// Equals and GetHashCode forward to the object's own members, so the List, Collection and
		// direct views give the same answers.
		[HideFromJava]
		bool java.util.List.Equals(object o)
		{
			return Equals(o);
		}
		
		[HideFromJava]
		int java.util.List.GetHashCode()
		{
			return GetHashCode();
		}
		
		[HideFromJava]
		bool java.util.List.removeAll(java.util.Collection collection)
		{
			return  ((java.util.AbstractCollection) this).removeAll(collection);
		}
		
		[HideFromJava]
		bool java.util.List.retainAll(java.util.Collection collection)
		{
			return  ((java.util.AbstractCollection) this).retainAll(collection);
		}
		
		[HideFromJava]
		object[] java.util.List.toArray(object[] array)
		{
			return  ((java.util.AbstractCollection) this).toArray(array);
		}
		
		[HideFromJava]
		bool java.util.Collection.containsAll(java.util.Collection collection)
		{
			return  ((java.util.AbstractCollection) this).containsAll(collection);
		}
		
		[HideFromJava]
		bool java.util.Collection.Equals(object o)
		{
			return Equals(o);
		}
		
		[HideFromJava]
		int java.util.Collection.GetHashCode()
		{
			return GetHashCode();
		}
		
		[HideFromJava]
		bool java.util.Collection.removeAll(java.util.Collection collection)
		{
			return  ((java.util.AbstractCollection) this).removeAll(collection);
		}
		
		[HideFromJava]
		bool java.util.Collection.retainAll(java.util.Collection collection)
		{
			return  ((java.util.AbstractCollection) this).retainAll(collection);
		}
		
		[HideFromJava]
		object[] java.util.Collection.toArray(object[] array)
		{
			return  ((java.util.AbstractCollection) this).toArray(array);
		}
		
		// The IUnmodifiableList view gets the same forwarding for containsAll and toArray.
		[HideFromJava]
		bool dramevel.ip.bi.@base.application.@base.IUnmodifiableList.containsAll(java.util.Collection collection)
		{
			return  ((java.util.AbstractCollection) this).containsAll(collection);
		}
		
		[HideFromJava]
		object[] dramevel.ip.bi.@base.application.@base.IUnmodifiableList.toArray(object[] array)
		{
			return  ((java.util.AbstractCollection) this).toArray(array);
		}
		
		
	}
}

/*
 * Sorts lists of IObject according to a sorting type that can be changed at any time. In DEFAULT
 * mode a list keeps its order. In OBJECT_LIST mode, objects are ordered by where their names sit
 * in a sort list that is created on first use. In every other mode, objects are ordered by text,
 * ignoring case. The sorter listens to its sort list and raises STATE_CHANGED when that list
 * changes in OBJECT_LIST mode. It also raises STATE_CHANGED when the type changes, and then clears
 * the sort list.
 */
namespace dramevel.ip.bi.@base.application.@base.impl {
	using ObjectSortingType = dramevel.ip.bi.@base.application.@base.ObjectSortingType;
	using EventSource = dramevel.ip.bi.@base.@event.EventSource;
	using IEvent = dramevel.ip.bi.@base.@event.IEvent;
	using IEventListener = dramevel.ip.bi.@base.@event.IEventListener;
	using IEventSource = dramevel.ip.bi.@base.@event.IEventSource;
	using ISessionAnchor = dramevel.ip.bi.@base.service.session.ISessionAnchor;
	using AbstractMethodError = java.lang.AbstractMethodError;
	using String = java.lang.String;
	using Throwable = java.lang.Throwable;
	using UnsupportedOperationException = java.lang.UnsupportedOperationException;
	using Collections = java.util.Collections;
	using Comparator = java.util.Comparator;
	using List = java.util.List;
	using System;
	using System.Runtime.CompilerServices;
	using EditorBrowsableAttribute = System.ComponentModel.EditorBrowsableAttribute;
	using EditorBrowsableState = System.ComponentModel.EditorBrowsableState;
	using HideFromJavaAttribute = IKVM.Attributes.HideFromJavaAttribute;
	using ImplementsAttribute = IKVM.Attributes.ImplementsAttribute;
	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;
	using ModifiersAttribute = IKVM.Attributes.ModifiersAttribute;
	using Modifiers = IKVM.Attributes.Modifiers;
	using SignatureAttribute = IKVM.Attributes.SignatureAttribute;
	[Implements(new string[]{"dramevel.ip.bi.base.event.IEventListener", "dramevel.ip.bi.base.application.base.IObjectSorting", "java.util.Comparator"}), Signature("Lcom/sap/ip/bi/base/event/EventSource;" + "Lcom/sap/ip/bi/base/event/IEventListener;" + "Lcom/sap/ip/bi/base/application/base/IObjectSorting;" + "Ljava/util/Comparator<" + "Lcom/sap/ip/bi/base/application/base/IObject;" + ">;")]
	public class ObjectSorter : EventSource, IEventListener, IObjectSorting, Comparator {
		// Called from the constructor after m_application is set, so every new sorter starts in
		// DEFAULT mode, where sort leaves lists as they are.
		private void InitBlock() {
			sortingType = ObjectSortingType.DEFAULT;
		}
		// DEFAULT skips sorting entirely and keeps the list's existing order; every other type
		// sorts in place with compare as the comparator, so the list passed in must be modifiable.
		[LineNumberTable(new byte[]{102, 112, 135}), MethodImpl(MethodImplOptions.NoInlining), Signature("(Ljava/util/List<Lcom/sap/ip/bi/base/application/base/IObject;>;)V")]
		public virtual void sort(List listToBeSorted) {
			if (sortingType != ObjectSortingType.DEFAULT) {
				Collections.sort(listToBeSorted, (Comparator) this);
			}
		}
		public virtual ObjectSortingType getSortingType() {
			return sortingType;
		}
		public override ISessionAnchor getSessionAnchor() {
			return m_application;
		}
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ISessionAnchor m_application;
		// Not null after construction, because InitBlock sets DEFAULT and setSortingType ignores
		// null.
		private ObjectSortingType sortingType;
		// Read only when the sort list is first created, where its size sets that list's initial
		// capacity.
		[Modifiers(Modifiers.Private | Modifiers.Final), Signature("Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/base/application/base/IObject;>;")]
		private IUnmodifiableList availableObjects;
		// Created lazily by getSortList and then kept; setSortingType only clears its contents, so
		// the listener registered on it stays in place.
		[Signature("Lcom/sap/ip/bi/base/application/base/IModifiableListBase<Lcom/sap/ip/bi/base/application/base/IObject;>;")]
		private IModifiableListBase sortList;
		[LineNumberTable(new byte[]{11, 112, 144, 107, 124, 145}), MethodImpl(MethodImplOptions.NoInlining), Signature("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/base/application/base/IObject;>;")]
		public virtual IModifiableList getSortList() {
			// Only OBJECT_LIST has a sort list; asking for it in any other mode throws instead of
			// creating one.
			if (getSortingType() != ObjectSortingType.OBJECT_LIST) {
				throw Throwable.__unmap(new UnsupportedOperationException("Sorting type does not support sort list"));
			}
			// On first access the list is created with room for every available object, and this
			// sorter subscribes to its LIST_CHANGED events, which onEvent turns into
			// STATE_CHANGED.
			if (sortList == null) {
				ISessionAnchor sessionAnchor = getSessionAnchor();
				int size = availableObjects.size();
				sortList = ModifiableList.createModifiableList(sessionAnchor, size);
				((IEventSource) sortList).registerEventListener(IUnmodifiableList.LIST_CHANGED, this);
			}
			return (IModifiableList) sortList;
		}
		[LineNumberTable(new byte[]{48, 103, 103, 130, 102, 107, 130, 130, 102, 194, 98, 98, 107, 114, 115, 143, 102, 101, 103, 130, 104, 130, 229, 69}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int compare(IObject arg0, IObject arg1) {
			// Read once into a local so that a single comparison uses one mode throughout.
			ObjectSortingType sortingType = this.sortingType;
			if (arg0 == arg1) {
				return 0;
			}
			// A null sorts last under OBJECT_LIST and first otherwise. A null second argument
			// gives the opposite result, so the two directions agree.
			if (arg0 == null) {
				if (sortingType == ObjectSortingType.OBJECT_LIST) {
					return 1;
				}
				return -1;
			}
			if (arg1 == null) {
				if (sortingType == ObjectSortingType.OBJECT_LIST) {
					return -1;
				}
				return 1;
			}
			IObject first;
			IObject second;
			first = arg0;
			second = arg1;
			// Sort-list positions decide first: a listed object comes before an unlisted one, and
			// two listed objects order by index, so indexes 2 and 5 give -3. Because getSortList
			// is called here, comparing in this mode creates the list if it does not exist yet.
			if (sortingType == ObjectSortingType.OBJECT_LIST) {
				int i = ((IUnmodifiableList) getSortList()).indexOf(first.getName());
				int j = ((IUnmodifiableList) getSortList()).indexOf(second.getName());
				if (i >= 0 || j >= 0) {
					if (i < 0) {
						return 1;
					}
					if (j < 0) {
						return -1;
					}
					return i - j;
				}
			}
			// Reached when neither object is listed in OBJECT_LIST mode, or in any other
			// non-DEFAULT mode; texts are compared ignoring case, so "abc" and "ABC" tie.
			return String.instancehelper_compareToIgnoreCase(first.getText(), second.getText());
		}
		[LineNumberTable(new byte[]{159, 179, 104, 103, 107, 103}), MethodImpl(MethodImplOptions.NoInlining), Signature("(Lcom/sap/ip/bi/base/service/session/ISessionAnchor;" + "Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/base/application/base/IObject;>;)V")]
		public ObjectSorter(ISessionAnchor application, IUnmodifiableList availableObjects) : base() {
			m_application = application;
			InitBlock();
			this.availableObjects = availableObjects;
		}
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/base/application/base/IObject;>;")]
		public virtual IUnmodifiableList getAvailableSortObjects() {
			return availableObjects;
		}
		[LineNumberTable(new byte[]{34, 114, 103, 107, 139, 139}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setSortingType(ObjectSortingType sortingType) {
			// A null or unchanged type is ignored and raises no event.
			if (sortingType != null && sortingType != this.sortingType) {
				this.sortingType = sortingType;
				// The new type is stored before clearing, so any callback fired during the clear
				// already sees it; the old ordering is dropped.
				if (sortList != null) {
					((IModifiableList) sortList).clear();
				}
				raiseEvent(EventTypes.STATE_CHANGED);
			}
		}
		[LineNumberTable(new byte[]{91, 112, 139}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void onEvent(IEvent @event) {
			// Sort-list changes only matter while OBJECT_LIST is active; in other modes they are
			// swallowed.
			if (getSortingType() == ObjectSortingType.OBJECT_LIST) {
				raiseEvent(EventTypes.STATE_CHANGED);
			}
		}
		// Untyped Comparator entry point used by Collections.sort; an argument that is not an
		// IObject makes the cast throw.
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic), LineNumberTable(1), MethodImpl(MethodImplOptions.NoInlining), EditorBrowsable(EditorBrowsableState.Never)]
		public virtual int compare(object o1, object o2) {
			return compare((IObject) o1, (IObject) o2);
		}
		// Comparator equality falls back to ordinary object equality.
		[HideFromJava]
		bool Comparator.Equals(object a) {
			return Equals(a);
		}
	}
}

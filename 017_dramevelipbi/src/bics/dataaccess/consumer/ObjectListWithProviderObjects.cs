/*
 * Keeps a list of consumer-side objects in step with a parallel provider list, so that position i
 * here and position i in providerList hold the same item. Each add, set, remove and clear changes
 * providerList first and then the base list. Every element goes through getProviderObject(), which
 * is why the constructor insists that the element class implements IObjectProviderAccess.
 * Restrictions, formulas and structure member candidates also carry a member id. Adding or setting
 * one draws a fresh id from its characteristic, and removing one from a QvStructure renumbers that
 * structure's ids. addAll mutes the provider list's events for the bulk add and then raises one
 * LIST_CHANGED.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer
{
	[global::IKVM.Attributes.SignatureAttribute("<T:Ljava/lang/Object;>Lcom/sap/ip/bi/base/application/base/impl/ModifiableList<TT;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/base/IObjectListWithProviderObjects<TT;>;")]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.base.IObjectListWithProviderObjects" })]
	public class ObjectListWithProviderObjects : global::dramevel.ip.bi.@base.application.@base.impl.ModifiableList, global::dramevel.ip.bi.bics.dataaccess.consumer.@base.IObjectListWithProviderObjects, global::dramevel.ip.bi.@base.application.@base.IModifiableList, global::java.util.List, global::java.util.Collection, global::java.lang.Iterable, global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList, global::dramevel.ip.bi.@base.@event.IEventSource
	{
		// The provider list that must stay index-aligned with this list. The constructor stores
		// the caller's reference, so its changes are visible to whoever else holds that list.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::java.util.List providerList;
		
		// The class that add(int, Object), set and the main branch of add(Object) test each
		// element against with isInstance.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private global::java.lang.Class objectClass;
		
		[global::IKVM.Attributes.SignatureAttribute("(I)TT;")]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override object @remove(int index)
		{
			// The element is fetched before anything changes, so its kind can decide whether
			// member ids need updating.
			object objectToRemove = this.@get(index);
			// These are the same three kinds that receive a new member id in add(Object) and set,
			// so removing one is where the id bookkeeping is undone.
			if (objectToRemove is global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction || objectToRemove is global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula || objectToRemove is global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMemberCandidate)
			{
				// The cast requires each of these three kinds to also be an
				// IQvCharacteristicMember.
				global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember qvCharacteristicMember = ((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember)objectToRemove);
				// The internal id is read from the concrete CharacteristicMember and passed to the
				// structure, so that it can renumber the remaining members relative to this one.
				int internalId = ((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.CharacteristicMember)qvCharacteristicMember).getInternalId();
				// Only members of a QvStructure get their ids recalculated and a member id
				// removed. Members of any other characteristic just leave the lists.
				if (qvCharacteristicMember.getCharacteristic() is global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.QvStructure)
				{
					((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.QvStructure)qvCharacteristicMember.getCharacteristic()).recalculateMemberIds(internalId);
					((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.QvStructure)qvCharacteristicMember.getCharacteristic()).removeMemberId();
				}
			}
			// The provider object is removed at the same index before the base removal, so both
			// lists shrink together. The consumer object comes back from the base list.
			this.providerList.@remove(index);
			return base.@remove(index);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void clear()
		{
			// Both lists are emptied, so their lengths stay equal at zero.
			this.providerList.clear();
			base.clear();
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ObjectListWithProviderObjects(global::dramevel.ip.bi.@base.service.session.ISessionAnchor sessionAnchor, global::java.util.List providerList, global::java.lang.Class objectsClass)
		{
			// The base list is set up with the session anchor and 0 before the type check, so
			// setup has already run even when the check below throws.
			this.setup(sessionAnchor, 0);
			// The element class must be assignable to IObjectProviderAccess, because add and set
			// cast every accepted element to that interface. A class that fails here is rejected
			// at construction rather than at its first add.
			if (!global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess).TypeHandle).isAssignableFrom(objectsClass))
			{
				global::dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException.dky();
				// The message key InvalidObjectType is given the rejected class name and the
				// required interface name as its parameters.
				throw new global::dramevel.ip.bi.bics.exceptions.BicsBaseRuntimeException("InvalidObjectType", new object[]{objectsClass.getName(), global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess).TypeHandle).getName()});
			}
			// Both values are stored as given. providerList is not copied, and objectClass is not
			// checked for null.
			this.providerList = providerList;
			this.objectClass = objectsClass;
		}
		
		// Asks the member's characteristic, cast to IInfoObjectBase, for a new id with
		// getNewMemberId and writes it onto the member, cast to QvCharacteristicMember. Each call
		// consumes one id from the characteristic.
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void increaseMemberCounterId(global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember qvCharacteristicMember)
		{
			int id = ((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.IInfoObjectBase)qvCharacteristicMember.getCharacteristic()).getNewMemberId();
			((global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.QvCharacteristicMember)qvCharacteristicMember).setMemberId(id);
		}
		
		[global::IKVM.Attributes.SignatureAttribute("(ITT;)V")]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void @add(int index, object element)
		{
			// An element of any other class is refused with UnsupportedOperationException, and
			// neither list changes.
			if (this.objectClass.isInstance(element))
			{
				global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess newElement = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess) element;
				// The provider object goes in at the same index first. For example, inserting at 2
				// shifts the items at 2 and above up by one in both lists.
				this.providerList.@add(index, newElement.getProviderObject());
				base.@add(index, element);
			}
			else
				throw new global::java.lang.UnsupportedOperationException();
		}
		
		[global::IKVM.Attributes.SignatureAttribute("(TT;)Z")]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool @add(object o)
		{
			// The new id is drawn before the class check below. An element rejected by that check
			// has therefore already taken an id from its characteristic.
			if (o is global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction || o is global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula || o is global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMemberCandidate)
			{
				this.increaseMemberCounterId((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember) o);
			}

			// The provider object is appended first and then the element, so both lists grow by
			// one at the end.
			if (this.objectClass.isInstance(o))
			{
				global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess newElement = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess) o;
				this.providerList.@add(newElement.getProviderObject());
				return base.@add(o);
			}
			else
			if (o is global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IQvStructureMemberInternal)
			{
				// IQvStructureMemberInternal elements are accepted here even when they are not
				// instances of objectClass. The cast requires them to implement
				// IObjectProviderAccess.
				global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess newElement = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess) o;
				this.providerList.@add(newElement.getProviderObject());
				return base.@add(o);
			}
			else
				throw new global::java.lang.UnsupportedOperationException();
		}
		
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/Collection<+TT;>;)Z")]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool addAll(global::java.util.Collection c)
		{
			// The muted path is taken only when the provider list can switch its events on and
			// off. Otherwise the plain base addAll runs.
			if (this.providerList is global::dramevel.ip.bi.@base.application.@base.IModifiableListBase)
			{
				global::dramevel.ip.bi.@base.application.@base.IModifiableListBase refType = (global::dramevel.ip.bi.@base.application.@base.IModifiableListBase) this.providerList;
				// The previous flag is saved, so that a caller that had already turned events off
				// still finds them off afterwards.
				bool raiseEvents = refType.getRaiseEvents();
				refType.setRaiseEvents(false);
				bool changed = base.addAll(c);
				// After the flag is restored, one LIST_CHANGED is raised on the provider list with
				// that list as its payload. It is raised even when changed is false.
				refType.setRaiseEvents(raiseEvents);
				((global::dramevel.ip.bi.@base.@event.IEventSourceBase) refType).raiseEvent(global::dramevel.ip.bi.@base.application.@base.EventTypes.LIST_CHANGED, refType);
				return changed;
			}
			return base.addAll(c);
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool @remove(object o)
		{
			// The element is resolved to its first matching index and the work is delegated to
			// remove(int), so the provider removal and id handling stay in one place. If there is
			// no match, it returns false and nothing changes.
			int i = this.indexOf(o);
			if (i >= 0)
			{
				this.@remove(i);
				return true;
			}
			return false;
		}
		
		[global::IKVM.Attributes.SignatureAttribute("(ITT;)TT;")]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override object @set(int index, object element)
		{
			// As in add(Object), the new id is drawn before the class check.
			if (element is global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction || element is global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula || element is global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvStructureMemberCandidate)
			{
				this.increaseMemberCounterId((global::dramevel.ip.bi.bics.dataaccess.consumer.queryview.IQvCharacteristicMember) element);
			}

			// Unlike add(Object), there is no IQvStructureMemberInternal exception here. Anything
			// that is not an instance of objectClass is refused.
			if (this.objectClass.isInstance(element))
			{
				global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess newElement = (global::dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess) element;
				// The provider object is replaced at the same index first, so the alignment holds,
				// and the base set returns the previous consumer object.
				this.providerList.@set(index, newElement.getProviderObject());
				return base.@set(index, element);
			}
			else
				throw new global::java.lang.UnsupportedOperationException();
		}
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void setSize(int size)
		{
			// Resizing is refused outright. Size changes only through add, remove, clear and
			// addAll.
			throw new global::java.lang.UnsupportedOperationException();
		}
		
		// These explicit interface members forward calls made through java.util.List, Collection
		// or IUnmodifiableList to this object's own methods or to the AbstractCollection ones.
		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::java.util.List.addAll(int a, global::java.util.Collection b)
		{
			// Index-based addAll runs the inherited version, because only addAll(Collection) is
			// overridden here, so the event muting above does not apply to it.
			return this.addAll(a, b);
		}
		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::java.util.List.containsAll(global::java.util.Collection a)
		{
			// containsAll reads only this list and never consults providerList.
			return ((global::java.util.AbstractCollection) this).containsAll(a);
		}
		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::java.util.List.Equals(object a)
		{
			return Equals(a);
		}
		[global::IKVM.Attributes.HideFromJavaAttribute]
		int global::java.util.List.GetHashCode()
		{
			return GetHashCode();
		}
		[global::IKVM.Attributes.HideFromJavaAttribute]
		global::java.util.ListIterator global::java.util.List.listIterator(int a)
		{
			return this.listIterator(a);
		}
		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::java.util.List.removeAll(global::java.util.Collection a)
		{
			// removeAll goes through the AbstractCollection implementation rather than a method of
			// this class.
			return ((global::java.util.AbstractCollection) this).removeAll(a);
		}
		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::java.util.List.retainAll(global::java.util.Collection a)
		{
			return ((global::java.util.AbstractCollection) this).retainAll(a);
		}
		[global::IKVM.Attributes.HideFromJavaAttribute]
		global::java.util.List global::java.util.List.subList(int a, int b)
		{
			return this.subList(a, b);
		}
		[global::IKVM.Attributes.HideFromJavaAttribute]
		object[] global::java.util.List.toArray(object[] a)
		{
			return ((global::java.util.AbstractCollection) this).toArray(a);
		}
		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::java.util.Collection.containsAll(global::java.util.Collection a)
		{
			return ((global::java.util.AbstractCollection) this).containsAll(a);
		}
		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::java.util.Collection.Equals(object a)
		{
			return Equals(a);
		}
		[global::IKVM.Attributes.HideFromJavaAttribute]
		int global::java.util.Collection.GetHashCode()
		{
			return GetHashCode();
		}
		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::java.util.Collection.removeAll(global::java.util.Collection a)
		{
			return ((global::java.util.AbstractCollection) this).removeAll(a);
		}
		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::java.util.Collection.retainAll(global::java.util.Collection a)
		{
			return ((global::java.util.AbstractCollection) this).retainAll(a);
		}
		[global::IKVM.Attributes.HideFromJavaAttribute]
		object[] global::java.util.Collection.toArray(object[] a)
		{
			return ((global::java.util.AbstractCollection) this).toArray(a);
		}
		[global::IKVM.Attributes.HideFromJavaAttribute]
		bool global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList.containsAll(global::java.util.Collection a)
		{
			return ((global::java.util.AbstractCollection) this).containsAll(a);
		}
		[global::IKVM.Attributes.HideFromJavaAttribute]
		object[] global::dramevel.ip.bi.@base.application.@base.IUnmodifiableList.toArray(object[] a)
		{
			return ((global::java.util.AbstractCollection) this).toArray(a);
		}
	}

}

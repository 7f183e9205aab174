/*
 * Keeps the restriction members of one query-view structure in a list whose removals and
 * DOM-driven changes are mirrored into that structure. Removing a restriction first strips it from
 * its characteristic's selection state and resets any data-cell sorting that points at it, then
 * drops it from this list. removeRestriction goes further: it finds formulas and restrictions that
 * depend on the restriction through getDependentMembers and either refuses or cascades the
 * removal, then updates the structure's member list and consumer map and notifies the query view.
 * The state-DOM callbacks create, reparse or drop restrictions and keep the consumer map and query
 * view in step after each change.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using java.util;
using dramevel.ip.bi;
using dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.@base;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.@base.service.xml;
using IKVM.Attributes;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.restriction
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.impl.base.IStateDomListExtension" }), Signature("Lcom/sap/ip/bi/bics/dataaccess/consumer/ObjectListWithProviderObjects<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/restriction/IQvRestriction;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/base/IStateDomListExtension;")]
	public class ModifiableRestrictionsList : ObjectListWithProviderObjects, IStateDomListExtension, Collection, List, dramevel.ip.bi.@base.application.@base.IUnmodifiableList

	{
		// Owning structure, set once in the constructor; it supplies the query view, the member
		// list, the consumer map and the restriction factory used by the mutating methods.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private QvStructure structure;

		// Looks the object up with indexOf and, when it is found, casts it to IQvRestriction, so a
		// non-restriction in the list would fail the cast here. The selection-state cleanup runs
		// before the entry is removed by index. Returns false and changes nothing when the object
		// is not in the list.
		[LineNumberTable(new byte[] { 23, 104, 103, 108, 104, 130 }), MethodImpl(MethodImplOptions.NoInlining)]
		public override bool remove(object o)
		{
			int index = indexOf(o);
			if (0 <= index)
			{
				removeRestrictionFromSelectionState((dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction)o);
				base.remove(index);
				return true;
			}
			return false;
		}

		// Clears references to a restriction that are held outside this list: its characteristic's
		// selection state and the result-set sorting of the query view's characteristics.
		[LineNumberTable(new byte[] { 106, 108, 98, 98, 125, 99, 109, 98, 229, 60, 232, 72, 102, 167, 127, 9, 159, 20, 120, 108, 229, 59, 232, 74 }), MethodImpl(MethodImplOptions.NoInlining)]
		private void removeRestrictionFromSelectionState(dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction iQvRestriction)
		{
			dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList selectionState = iQvRestriction.getCharacteristic().getSelectionState();
			// Set to 1 once any component of the selection state contains the restriction, so
			// removeMember is called at most once and only when a component holds it.
			int found = 0;
			Iterator iterator = ((List)selectionState.getComponents()).iterator();
			while (iterator.hasNext())
			{
				dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent iComponent = (dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent)iterator.next();
				if (iComponent.containsMember((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)iQvRestriction))
				{
					found = 1;
					break;
				}
			}
			if (found != 0)
			{
				selectionState.removeMember(iQvRestriction);
			}
			// The loop stops at the first characteristic whose data-cell-value sorting uses this
			// restriction as structure member 0 and resets only that one to default sorting.
			iterator = structure.getQueryView().getCharacteristicsExt().iterator();
			while (iterator.hasNext())
			{
				IQvCharacteristic iQvCharacteristic = (IQvCharacteristic)iterator.next();
				// The checks run in order, so a null sorting or a null data cell ends the test
				// before either is dereferenced, and the restriction is matched by reference.
				if (iQvCharacteristic.getResultSetSorting() != null && object.ReferenceEquals(iQvCharacteristic.getResultSetSorting().getType(), Sorting.Type.DATA_CELL_VALUE) && iQvCharacteristic.getResultSetSorting().getDataCell() != null && object.ReferenceEquals(iQvCharacteristic.getResultSetSorting().getDataCell().getStructureMember(0), iQvRestriction))
				{
					iQvCharacteristic.getResultSetSorting().setSortByDefault();
					break;
				}
			}
		}

		// Collects, depth first, every formula and restriction of the structure that refers to
		// memberToCheck, plus whatever depends on those in turn. Matching compares names with
		// string equality, not references. Example: if formula F uses member M and restriction R
		// restricts F, checking M adds F and then R, which the recursive call on F finds, giving
		// [F, R].
		[LineNumberTable(new byte[] { 71, 108, 102, 120, 112, 104, 105, 104, 112, 119, 137, 111, 229, 58, 241, 73, 117, 104, 137, 119, 137, 106, 103, 137, 229, 40, 235, 93 }), MethodImpl(MethodImplOptions.NoInlining), Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>;")]
		public virtual List getDependentMembers(IQvCharacteristicMember memberToCheck)
		{
			List members = structure.getMembers();
			ArrayList arrayList = new ArrayList();
			Iterator iterator = members.iterator();
			while (iterator.hasNext())
			{
				dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember iInfoObjectMember = (dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)iterator.next();
				if (object.ReferenceEquals(iInfoObjectMember.getType(), MemberType.FORMULA))
				{
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula iQvFormula = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula)iInfoObjectMember;
					dramevel.ip.bi.@base.application.@base.IUnmodifiableList usedCharacteristicMembers = iQvFormula.getUsedCharacteristicMembers();
					// A formula is added only once even if it uses memberToCheck several times,
					// because the loop breaks after the first name match.
					for (int i = 0; i < usedCharacteristicMembers.size(); i++)
					{
						IQvCharacteristicMember usedMember = (IQvCharacteristicMember)usedCharacteristicMembers.get(i);
						if (java.lang.String.instancehelper_equals(usedMember.getName(), memberToCheck.getName()))
						{
							arrayList.add(iQvFormula);
							arrayList.addAll(getDependentMembers(iQvFormula));
							break;
						}
					}
				}
				else if (object.ReferenceEquals(iInfoObjectMember.getType(), MemberType.RESTRICTION))
				{
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction iQvRestriction = (dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction)iInfoObjectMember;
					// A restriction depends on memberToCheck when the member it restricts has the
					// same name.
					IQvCharacteristicMember restrictedMember = iQvRestriction.getRestrictedMember();
					if (java.lang.String.instancehelper_equals(restrictedMember.getName(), memberToCheck.getName()))
					{
						arrayList.add(iQvRestriction);
						List dependentMembers = getDependentMembers(iQvRestriction);
						if (dependentMembers != null)
						{
							arrayList.addAll(dependentMembers);
						}
						// The member scan continues, so every dependent restriction is collected
						// at each level.
						continue;
					}
				}
			}
			return arrayList;
		}

		// When dependents exist and forceRemoval is false, the method returns false at the first
		// dependent and changes nothing. When forceRemoval is true, each dependent formula is
		// removed through its characteristic's formula capabilities and each dependent restriction
		// through a recursive forced call. After that the restriction itself is removed and the
		// query view is notified. With no dependents the flag has no effect.
		[LineNumberTable(new byte[] { 159, 119, 99, 104, 107, 120, 102, 112, 120, 117, 142, 101, 226, 56, 232, 76, 104, 114, 108, 112 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool removeRestriction(dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction restriction, bool forceRemoval)
		{
			int force = forceRemoval ? 1 : 0;
			List dependentMembers = getDependentMembers(restriction);
			if (!dependentMembers.isEmpty())
			{
				Iterator iterator = dependentMembers.iterator();
				while (iterator.hasNext())
				{
					// Elements come from getDependentMembers, so each one is a formula or a
					// restriction; any other type is skipped by both branches.
					IQvCharacteristicMember iQvCharacteristicMember = (IQvCharacteristicMember)iterator.next();
					if (force != 0)
					{
						if (object.ReferenceEquals(iQvCharacteristicMember.getType(), MemberType.FORMULA))
						{
							iQvCharacteristicMember.getCharacteristic().getFormulaCapabilities().removeFormula((dramevel.ip.bi.bics.dataaccess.consumer.queryview.formula.IQvFormula)iQvCharacteristicMember, true);
						}
						else if (object.ReferenceEquals(iQvCharacteristicMember.getType(), MemberType.RESTRICTION))
						{
							removeRestriction((dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction)iQvCharacteristicMember, true);
						}
						continue;
					}
					return false;
				}
			}
			// remove runs the selection-state and sorting cleanup. The structure keeps its own
			// member list and consumer map, so each of those is updated separately.
			remove(restriction);
			structure.getMembers().remove(restriction);
			structure.removeFromConsumerMap(restriction);
			// Notification comes last, once this list, the member list and the consumer map all no
			// longer hold the restriction.
			structure.getQueryView().notifyStructureMemberSetupChanged();
			return true;
		}

		// Hands the structure's session anchor, the provider restrictions and QvRestriction as the
		// element class to the base list.
		[LineNumberTable(new byte[] { 159, 182, 121, 103 }), MethodImpl(MethodImplOptions.NoInlining), Signature("(Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/queryview/QvStructure;Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/restriction/IProviderQvRestriction;>;)V")]
		public ModifiableRestrictionsList(QvStructure structure, List providerList)
			: base(structure.getSessionAnchor(), providerList, ikvm.runtime.Util.getClassFromTypeHandle(typeof(QvRestriction).TypeHandle))
		{

			this.structure = structure;
		}

		// Builds an empty restriction from the structure's restriction capabilities and fills it
		// from the DOM reader, passing this list to the parser. It then adds the restriction,
		// registers it in the consumer map and notifies the query view.
		[LineNumberTable(new byte[] { 159, 130, 131, 113, 107, 104, 108, 112 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void createInstance(string name, IStateDomParser parser, IDomReader domReader, bool defaultState)
		{
			int isDefaultState = defaultState ? 1 : 0;
			QvRestriction qvRestriction = structure.getRestrictionCapabilities().createRestriction();
			parser.parseQvRestriction(qvRestriction, domReader, isDefaultState != 0, this);
			add(qvRestriction);
			structure.updateConsumerMap(qvRestriction);
			structure.getQueryView().notifyStructureMemberSetupChanged();
		}

		// Handles an object that the DOM no longer lists. Only an IQvRestriction goes through
		// remove and its cleanup, but the consumer-map removal sits outside that type check.
		[LineNumberTable(new byte[] { 12, 113, 136, 113 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void objectNotListedInDom(object @object, bool defaultState)
		{
			if (@object != null && @object is dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction)
			{
				remove(@object);
			}
			structure.removeFromConsumerMap((dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction)@object);
		}

		// Reparses the element at index in place when it is a QvRestriction, passing null rather
		// than this list to the parser. It then refreshes the element, updates the consumer map,
		// notifies the query view and returns the parser's result. Any other element type is left
		// untouched and gives false.
		[LineNumberTable(new byte[] { 159, 96, 99, 109, 107, 112, 139, 108, 112, 130 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool setStateFromDom(int index, IStateDomParser parser, IDomReader domReader, bool defaultState)
		{
			int isDefault = defaultState ? 1 : 0;
			IQvCharacteristicMember iQvCharacteristicMember = (IQvCharacteristicMember)get(index);
			if (iQvCharacteristicMember is QvRestriction)
			{
				bool result = parser.parseQvRestriction((QvRestriction)iQvCharacteristicMember, domReader, isDefault != 0, null);
				((dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction)iQvCharacteristicMember).refresh();
				structure.updateConsumerMap(iQvCharacteristicMember);
				structure.getQueryView().notifyStructureMemberSetupChanged();
				return result;
			}
			return false;
		}

		// Looks the element up by name and reparses it like the index overload, but without the
		// refresh, consumer-map update or notification. The result is false when the element found
		// is not a QvRestriction, and a null lookup result also gives false.
		[LineNumberTable(new byte[] { 159, 93, 163, 109, 107, 146 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool setStateFromDom(string name, IStateDomParser parser, IDomReader domReader, bool defaultState)
		{
			int isDefault = defaultState ? 1 : 0;
			IQvCharacteristicMember iQvCharacteristicMember = (IQvCharacteristicMember)get(name);
			return iQvCharacteristicMember is QvRestriction && parser.parseQvRestriction((QvRestriction)iQvCharacteristicMember, domReader, isDefault != 0, null);
		}

		// These explicit interface members route the List, Collection and IUnmodifiableList
		// contracts to the implementations inherited from the base list and AbstractCollection.
		[HideFromJava]
		bool List.addAll(int index, Collection collection)
		{
			return addAll(index, collection);
		}

		[HideFromJava]
		bool List.containsAll(Collection collection)
		{
			return ((AbstractCollection)this).containsAll(collection);
		}

		[HideFromJava]
		bool List.Equals(object other)
		{
			return Equals(other);
		}

		[HideFromJava]
		int List.GetHashCode()
		{
			return GetHashCode();
		}

		[HideFromJava]
		ListIterator List.listIterator(int index)
		{
			return listIterator(index);
		}

		[HideFromJava]
		bool List.removeAll(Collection collection)
		{
			return ((AbstractCollection)this).removeAll(collection);
		}

		[HideFromJava]
		bool List.retainAll(Collection collection)
		{
			return ((AbstractCollection)this).retainAll(collection);
		}

		[HideFromJava]
		List List.subList(int fromIndex, int toIndex)
		{
			return subList(fromIndex, toIndex);
		}

		[HideFromJava]
		object[] List.toArray(object[] array)
		{
			return ((AbstractCollection)this).toArray(array);
		}

		[HideFromJava]
		bool Collection.containsAll(Collection collection)
		{
			return ((AbstractCollection)this).containsAll(collection);
		}

		[HideFromJava]
		bool Collection.Equals(object other)
		{
			return Equals(other);
		}

		[HideFromJava]
		int Collection.GetHashCode()
		{
			return GetHashCode();
		}

		[HideFromJava]
		bool Collection.removeAll(Collection collection)
		{
			return ((AbstractCollection)this).removeAll(collection);
		}

		[HideFromJava]
		bool Collection.retainAll(Collection collection)
		{
			return ((AbstractCollection)this).retainAll(collection);
		}

		[HideFromJava]
		object[] Collection.toArray(object[] array)
		{
			return ((AbstractCollection)this).toArray(array);
		}

		[HideFromJava]
		bool dramevel.ip.bi.@base.application.@base.IUnmodifiableList.containsAll(Collection collection)
		{
			return ((AbstractCollection)this).containsAll(collection);
		}

		[HideFromJava]
		object[] dramevel.ip.bi.@base.application.@base.IUnmodifiableList.toArray(object[] array)
		{
			return ((AbstractCollection)this).toArray(array);
		}
	}
}

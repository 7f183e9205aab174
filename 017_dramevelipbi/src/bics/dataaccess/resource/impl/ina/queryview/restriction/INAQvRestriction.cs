/*
 * Models a restriction as a member of a query-view structure. It holds an INARestrictionSelection
 * whose cartesian product starts with one selection component list for each query-view
 * characteristic other than the owning structure. The selection's STATE_CHANGED events reach
 * onEvent, which forwards every event to the owning structure. Changes reach the model through
 * assignToSourceStructure, which acts only when isValid finds a restricted member and a selection
 * limited to members of that member's query view. getJSONObject writes the selection as an And
 * over the non-empty component lists plus a measure operand, while setName and setPreviousMember
 * keep the structure's member cache and order in step.
 */
using System;
using System.ComponentModel;
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.restriction
{
	using Iterator = java.util.Iterator;
	using List = java.util.List;
	using EventTypes = dramevel.ip.bi.@base.application.@base.EventTypes;
	using IModifiableList = dramevel.ip.bi.@base.application.@base.IModifiableList;
	using IModifiableListBase = dramevel.ip.bi.@base.application.@base.IModifiableListBase;
	using IUnmodifiableList = dramevel.ip.bi.@base.application.@base.IUnmodifiableList;
	using ModifiableList = dramevel.ip.bi.@base.application.@base.impl.ModifiableList;
	using CloneNotSupportedException = java.lang.CloneNotSupportedException;
	using MemberType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType;
	using IProviderQvStructureMember = dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvStructureMember;
	using IProviderInfoObjectMember = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;
	using INARuntimeException = dramevel.ip.bi.bics.dataaccess.resource.impl.ina.exceptions.INARuntimeException;
	using INAQvBlendedCharacteristic = dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.blending.INAQvBlendedCharacteristic;
	
	/// <summary> A restriction of a given characteristic/key figure/structure member.
	/// 
	/// </summary>
	public class INAQvRestriction : INAQvStructureMember, dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction.IProviderQvRestriction, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase, dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase, dramevel.ip.bi.@base.@event.IEventListener
	{
		/// <summary> Returns whether this restriction is valid in the sense of being eligible to be used as a selection in INA query view. </summary>
		public virtual bool isValid()
		{
			// Without a restricted member there is no structure to reach a query view from, so the
			// restriction is invalid.
			if (this.getRestrictedMember() != null)
			{
				INAQueryView queryView = this.getQueryView();
				return this.restriction.containsOnlyMembersFromQuery(queryView);
			}
			return false;
		}
		
		/// <summary> Assigns an new version of this restriction to the structure that is
		/// currently restricted by this restriction, i.e. {@link #getRestrictedMember()},
		/// via {@link INAQvAbstractCharacteristic#updateMemberRestriction(IProviderQvRestriction)}
		/// and - if{@link #getRestrictedMember()}  refers to a characteristic - via 
		/// {@link INAQueryViewStructure#updateOtherStructures(INAQvStructureMember)}.<br/>
		/// 
		/// This is the central method to give back changes in restrictions to the query view model.<br/>
		/// 
		/// If the restriction is not valid, see {@link #isValid()}, nothing is done.
		/// 
		/// </summary>
		public virtual void  assignToSourceStructure(bool validateOnly)
		{
			// An invalid restriction, also one without a restricted member and so without a target
			// structure, is not assigned.
			if (this.isValid())
			{
				// The target is the structure that owns the restricted member, which can differ
				// from the structure that holds this restriction.
				INAQvStructure structure = (INAQvStructure) this.getRestrictedMember().getInfoObject();
				if (validateOnly)
				{
					this.assignToNewStructureForValidation(structure);
				}
				else
				{
					this.assignToNewStructureAndUpdateCache(structure);
				}
			}
		}
		
		/// <summary>
		/// Turns each non-empty component list into one JSON subselection, in list order.
		/// </summary>
		private dramevel.ip.bi.bics.json.api.IJsonArray getSubselectionsJSON(List componentLists, bool useQualifiedNames)
		{
			dramevel.ip.bi.bics.json.api.IJsonArray subselections = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonArray();
			Iterator iter = componentLists.iterator();
			while (iter.hasNext())
			{
				dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList componentList = (dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INAComponentList) iter.next();
				
				// The specific hierarchy is set to null on every list before it is written, even
				// on lists that are then skipped as empty.
				componentList.useSpecificHierarchy(null);
				
				if (!((ModifiableList) componentList).isEmpty())
				{
					// For a blended characteristic, a clone bound to its source characteristic in
					// this query view is written in place of the list. Only the local variable is
					// replaced, and the list in the cartesian product stays unchanged.
					if (componentList.getInfoObject() is INAQvBlendedCharacteristic) {
						INAQvBlendedCharacteristic blendedChar = (INAQvBlendedCharacteristic)componentList.getInfoObject();
						INAQueryView queryView = getQueryView();
						try {
							componentList = componentList.cloneForCharacteristic(blendedChar.getSourceCharacteristic(queryView));
						} catch (CloneNotSupportedException e) {
							// The checked clone exception is rethrown unchecked, so this method
							// needs no throws clause.
							throw new INARuntimeException(e);
						}
					}
					subselections.put(componentList.getJSONObject(useQualifiedNames));
				}
			}
			return subselections;
		}
		
		private INAQueryView getQueryView()
		{
			// Needs a restricted member; with none, the dereference fails.
			INAQvStructure structure = (INAQvStructure) this.getRestrictedMember().getInfoObject();
			INAQueryView queryView = structure.getQueryView();
			return queryView;
		}
		
		/// <summary> Returns a member that is restricted by this restriction. </summary>
		public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember getRestrictedMember()
		{
			return this.member;
		}
		
		public virtual dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.selection.INASelection getSelection()
		{
			return this.restriction;
		}
		
		/// <summary> {@inheritDoc} </summary>
		public override MemberType getType()
		{
			return MemberType.RESTRICTION;
		}
		
		public override void  setName(string name)
		{
			// The member cache is updated only on a rename, so it is keyed under the old name. The
			// first assignment just stores the name.
			if (this.name != null)
			{
				this.structure.updateMemberCache(this.name, name, this);
			}
			this.name = name;
			// Listeners see every rename, including the first one.
			this.raiseEvent(EventTypes.STATE_CHANGED);
		}
		
		/// <summary> Set text (description) for query view member. </summary>
		public virtual void  setText(string text)
		{
			// Unlike setName, this raises no event and touches no cache.
			this.description = text;
		}

		public override dramevel.ip.bi.bics.json.api.IJsonObject getJSONObject(bool useQualifiedNames)
		{
			// Qualified-name output uses the inherited form, not the selection layout built below.
			if (useQualifiedNames)
			{
				return base.getJSONObject(useQualifiedNames);
			}
			
			dramevel.ip.bi.bics.json.api.IJsonObject root = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
			dramevel.ip.bi.bics.json.api.IJsonObject selectionObj = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
			dramevel.ip.bi.bics.json.api.IJsonObject @operator = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
			
			ModifiableList components = this.restriction.getCartesianProduct().getComponents();
			dramevel.ip.bi.bics.json.api.IJsonArray jsonArray = getSubselectionsJSON(components, useQualifiedNames);
			dramevel.ip.bi.bics.json.api.IJsonObject operand = dramevel.ip.bi.bics.service.connection.ina.impl.JsonService.newJsonObject();
			// When no member is restricted, an empty operand object is still appended to the
			// subselections.
			if (this.member != null)
			{
				operand.put("MeasureOperand", this.member.getName(useQualifiedNames));
			}
			// The measure operand always comes last. For two non-empty lists the array holds
			// [list1, list2, {MeasureOperand}], joined with Code "And".
			jsonArray.put(operand);
			@operator.put("SubSelections", jsonArray);
			@operator.put("Code", "And");
			selectionObj.put("Operator", @operator);
			root.put("Selection", selectionObj);
			root.put("Name", this.name);
			if (this.description != null)
				root.put("Description", this.description);
			return root;
		}

		/// <summary> {@inheritDoc} </summary>
		public virtual void  setRestrictedMember(dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember member)
		{
			// Any member that is not an INAQvStructureMember fails here with a cast error.
			this.member = (INAQvStructureMember) member;
		}
		
		public virtual IProviderInfoObjectMember getPreviousMember()
		{
			return this.previousMember;
		}
		
		public virtual void  setPreviousMember(IProviderInfoObjectMember previousMember)
		{
			this.previousMember = previousMember;
			// The order is only changed if this restriction is already in the structure; otherwise
			// just the field is stored.
			int idxOfRestrictionToMove = this.structure.getMembers().indexOf(this);
			if (idxOfRestrictionToMove >= 0)
			{
				// Removing first makes the index of the previous member correct for the shortened
				// list.
				this.structure.getMembers().remove(this);
				int idxOfPreviousMember = 0;
				if (previousMember != null)
				{
					// Example: with [A, B, R, C] and previous member C, removing R gives [A, B,
					// C], indexOf(C) is 2, and R is inserted at 3. A previous member that is not
					// in the list gives -1 + 1 = 0 and moves R to the front, the same as null.
					idxOfPreviousMember = this.structure.getMembers().indexOf(previousMember) + 1;
				}
				this.structure.addMember(idxOfPreviousMember, this);
			}
		}
		
		/// <summary> Returns the plain members and hierarchy nodes of the structure as a locked list.</summary>
		public virtual IUnmodifiableList getSupportedMembers()
		{
		    List members = structure.getMembers();
            // The capacity is the full member count, an upper bound, since restrictions and other
            // types are filtered out.
            IModifiableListBase supportedMembers = ModifiableList.createModifiableList(structure.getSessionAnchor(), members.size());

            Iterator iter = members.iterator();
            while (iter.hasNext()) {
                IProviderInfoObjectMember member = (IProviderInfoObjectMember) iter.next();
                // Only plain members and hierarchy nodes pass, so restrictions such as this one
                // are excluded.
                if (member.getType() == MemberType.MEMBER || member.getType() == MemberType.HIERARCHY_NODE) {
                    ((IModifiableList) supportedMembers).add((IProviderQvStructureMember) member);
                }
            }
            // Locking before returning keeps callers from changing the list.
            supportedMembers.setLocked(true);
            return supportedMembers;
		}
		
		public virtual void  onEvent(dramevel.ip.bi.@base.@event.IEvent @event)
		{
			// Selection changes arrive here through the listener registered in the constructor and
			// are handed on to the structure.
			this.structure.onEvent(@event);
		}
		
		public INAQvRestriction(INAQvStructure structure):base(structure)
		{
			// The selection is bound to the structure's session anchor and query view, which must
			// already be available.
			this.restriction = new INARestrictionSelection(structure.getSessionAnchor(), structure.getQueryView());
			ModifiableList components = this.restriction.getCartesianProduct().getComponents();
			List characteristics = structure.getQueryView().getCharacteristics();
			Iterator charIter = characteristics.iterator();
			while (charIter.hasNext())
			{
				INAInfoObject infoObj = (INAInfoObject) charIter.next();
				// The reference comparison leaves out the structure being restricted, so it gets
				// no component list of its own.
				if ((System.Object) infoObj != (System.Object) structure)
				{
					components.add(infoObj.createSelectionComponentList());
				}
			}
			
			// The listener is registered after the component lists are added.
			this.restriction.registerEventListener(EventTypes.STATE_CHANGED, this);
		}
		
		[EditorBrowsable(EditorBrowsableState.Never), IKVM.Attributes.NameSig("getSelection", "()Ldramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection;")]
		public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection __n97f5a3c606e18dc824bdada8()
		{
			return this.getSelection();
		}
		/// <summary>
		/// The interface's getSelection goes through the hidden method and so ends up at the same
		/// INARestrictionSelection.
		/// </summary>
		dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelection dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction.IProviderQvRestriction.getSelection()
		{
			return __n97f5a3c606e18dc824bdada8();
		}
		dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase.getInfoObject()
		{
			return getInfoObject();
		}
		/// <summary>
		/// Created once in the constructor and never replaced; only its contents change.
		/// </summary>
		private readonly INARestrictionSelection restriction;
		
		/// <summary>
		/// Null until setRestrictedMember is called, and while null the restriction is invalid.
		/// </summary>
		private INAQvStructureMember member;
		
		/// <summary>
		/// Stored by setPreviousMember and used there to place this restriction right after that
		/// member.
		/// </summary>
		private IProviderInfoObjectMember previousMember;
    }
}

using System;
using System.ComponentModel;
using java;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.runtime;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.application.message;
using dramevel.ip.bi.@base.application.rri;
using dramevel.ip.bi.@base.constants;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.@base.@event.impl;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.hierarchy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members;
using dramevel.ip.bi.bics.dataaccess.provider;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.util.builder.bi;
using Exception = System.Exception;
using IComponent = dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent;
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.restriction
{
	[Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.consumer.queryview.restriction.IQvRestriction", "dramevel.ip.bi.base.event.IEventSourceBase"})]
	public class QvRestriction : QvStructureMember, IQvRestriction, IQvCharacteristicMember, ICharacteristicMember, IObject, IInfoObjectMember, IDocumentsEnabled, ISender, IContext, IQvContext, IQvInfoObjectMember, IEventSourceBase, IEventSource
	{
		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private IProviderQvRestriction providerRestriction;
		[Modifiers(Modifiers.Final | Modifiers.Private)]
		private Selection selection;
		private string alternativeName;
		private IEventSourceHelper eventSourceHelper;
		private IInfoObjectMember previousMember;
		public const string RKF_NAME_PREFIX = "Restriction";

		/// <summary>
		/// <p>Raises a new event of the given event type. The sender of the event will be this object.
		/// </summary>
		/// <param name="eventType">the type of the event to be raised</param>
		[LineNumberTable(new byte[]{160, 143, 107, 129, 108})]
		public virtual void raiseEvent(EventType eventType)
		{
			// Listener support is created lazily. Until a listener registers, raising an event
			// does nothing and no helper is allocated.
			if (eventSourceHelper == null)
			{
				return;
			}
			eventSourceHelper.raiseEvent(eventType);
		}

		/// <summary>
		/// <p>Returns a unmodifiable list containing all supported query view characteristic members.
		/// </summary>
		/// <returns>a unmodifiable list containing all supported query view characteristic members</returns>
		[LineNumberTable(new byte[]{100, 108, 146, 120, 131, 127, 1, 110, 101, 114, 124, 109, 105, 111, 108, 229, 59, 233, 74, 103, 238, 46, 235, 85, 103})]
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataa" + "ccess/consumer/queryview/IQvCharacteristicMember;>;")]
		public virtual IUnmodifiableList getSupportedMembers()
		{
			// A provider member is resolved against this restriction's own characteristic when
			// their infoobject names match, ignoring case. Otherwise every other structure of the
			// query view is searched by member name, and the first structure that has the member
			// wins.
			IUnmodifiableList unmodifiableList = providerRestriction.getSupportedMembers();
			IModifiableListBase modifiableListBase = ModifiableList.createModifiableList(getSessionAnchor(), unmodifiableList.size());
			java.util.Iterator iterator = unmodifiableList.iterator();
			while (iterator.hasNext())
			{
				IProviderQvCharacteristicMember providerQvCharacteristicMember = (IProviderQvCharacteristicMember)(object)iterator.next();
				object member = null;
				if (java.lang.String.instancehelper_equalsIgnoreCase(providerQvCharacteristicMember.getInfoObject().getName(), getCharacteristic().getName()))
				{
					member = ((IInfoObjectBase)characteristic).getMember(providerQvCharacteristicMember);
				}
				else
				{
					IModifiableList structures = getQvCharacteristic().getQueryView().getStructures();
					java.util.Iterator iterator2 = ((java.util.List)structures).iterator();
					while (iterator2.hasNext())
					{
						ICharacteristic structureCharacteristic = (ICharacteristic)(object)iterator2.next();
						// The own structure is skipped here because its members were already
						// handled by the infoobject branch above.
						if ((object)structureCharacteristic != (object)this.characteristic)
						{
							QvStructure qvStructure = (QvStructure)(object)structureCharacteristic;
							member = qvStructure.getMember(providerQvCharacteristicMember.getName());
							if (member != null)
							{
								break;
							}
						}
					}
				}
				// Provider members that resolve in no structure are dropped, so the result can be
				// shorter than the provider's list, and it is empty if none resolve.
				if (member != null)
				{
					((IModifiableList)modifiableListBase).add((object)(IQvStructureMember)member);
				}
			}
			// The list is locked before it is returned so callers get it read-only. A new list is
			// built on every call, which matters for callers that call this repeatedly, such as
			// validate and setRestrictedMember.
			modifiableListBase.setLocked(true);
			return modifiableListBase;
		}

		[LineNumberTable(347)]
		public virtual bool hasRestrictionContraints()
		{
			// Several members branch on this check. Constrained providers get generated names,
			// filtered allowed characteristics, refresh support and a wider range of accepted
			// restricted members.
			return providerRestriction is IProviderQvRestrictionConstraints;
		}

		/// <summary>
		/// <p>Returns the restricted query view member which is the restricted key figure of this restriction.
		/// Returns <code>null</code> if no key figure is restricted.
		/// </summary>
		/// <returns>the restricted query view member, <code>null</code> if no key figure is restricted</returns>
		[LineNumberTable(new byte[]{160, 66, 108, 102, 146})]
		public virtual IQvCharacteristicMember getRestrictedMember()
		{
			IProviderQvCharacteristicMember restrictedMember = providerRestriction.getRestrictedMember();
			if (restrictedMember != null)
			{
				// The restricted member is mapped back through this restriction's own
				// characteristic only. It can be null if that characteristic has no counterpart
				// for the provider member.
				return (IQvCharacteristicMember)(object)((IInfoObjectBase)characteristic).getMember(restrictedMember);
			}
			return null;
		}

		/// <summary>
		/// <p>Returns the selection of this restriction.
		/// </summary>
		/// <returns>the selection of this restriction</returns>
		public override ISelection getSelection()
		{
			return selection;
		}

		ISelection IQvRestriction.getSelection()
		{
			return getSelection();
		}

		/// <summary>
		/// <p>Creates a new instance of this class.
		/// </p>
		/// <p>
		/// <em>Application developers may not use this method.</em>
		/// </p>
		/// <p>This method is for internal use only.</p>
		/// </summary>
		/// <param name="structure">structure</param>
		/// <param name="providerMember">
		/// provider restriction which must be of type
		/// IProviderQvRestriction
		/// </param>
		[LineNumberTable(new byte[]{21, 106, 103, 120, 209, 112, 108, 98, 112, 108, 104, 108, 109, 119, 101, 109, 108, 108, 104, 135, 103})]
		public QvRestriction(QvStructure structure, IProviderQvRestriction providerMember)
			: base(structure, (IProviderQvStructureMember)(object)providerMember)
		{
			providerRestriction = providerMember;
			// The selection wraps the provider's selection, and this restriction listens to its
			// state changes so that any edit to the selection reaches this restriction's own
			// listeners through onEvent.
			selection = new Selection(getQueryView(), providerMember.getSelection(), false);
			selection.registerEventListener((EventType)EventTypes.STATE_CHANGED, this);
			// The name is taken from the structure's restriction name count. With a count of 3 and
			// a structure named S1, the constrained branch passes "Restriction3_S1" to the
			// provider's generateName, and the other branch uses "S1_Restriction3" as it is.
			BiStringBuilder nextAvailable = BiStringBuilderFactory.getNextAvailable(Util.getClassFromTypeHandle(typeof(QvRestriction).TypeHandle));
			int nameCount = structure.getRestrictionCapabilities().getNameCount();
			string name;
			if (providerRestriction is IProviderQvRestrictionConstraints)
			{
				nextAvailable.append(RKF_NAME_PREFIX);
				nextAvailable.append(nameCount);
				nextAvailable.append("_");
				nextAvailable.append(structure.getName());
				name = ((IProviderQvRestrictionConstraints)(object)providerRestriction).generateName(nextAvailable.resolveAndRelease());
			}
			else
			{
				nextAvailable.append(structure.getName());
				nextAvailable.append("_");
				nextAvailable.append(RKF_NAME_PREFIX);
				nextAvailable.append(nameCount);
				name = nextAvailable.resolveAndRelease();
			}
			// The generated name is written straight to the provider member, so no state change
			// event is raised while the object is still being built.
			providerMember.setName(name);
		}

		public virtual void setName(string name)
		{
			if (getCharacteristic() != null && name != null && java.lang.String.instancehelper_startsWith(name, RKF_NAME_PREFIX))
			{
				try
				{
					int restrictionNumber = QvRestrictionCapabilities.getRestrictionNumber(name);
					do
					{
					}
					while (((QvStructure)(object)getCharacteristic()).getRestrictionCapabilities().getNameCount() < restrictionNumber);
				}
				catch (java.lang.NumberFormatException)
				{
				}
			}
			providerRestriction.setName(name);
		}

		/// <summary>
		/// <p>Returns the value of the fixed filter</p>
		/// </summary>
		/// <returns>the value of the fixed filter</returns>
		[LineNumberTable(123)]
		public override string getText()
		{
			return providerRestriction.getText();
		}

		/// <summary>
		/// <p>Defines if this restriction has an alternative name.</p>
		/// </summary>
		/// <returns><code>true</code> if this restriction has an alternative name and <code>false</code>
		/// otherwise</returns>
		[LineNumberTable(128)]
		public override bool hasAlternativeName()
		{
			// An empty string counts as having no alternative name, even though getAlternativeName
			// returns it as it is.
			if (alternativeName != null && java.lang.String.instancehelper_length(alternativeName) > 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// <p>Returns the alternative name of the object. 
		/// </summary>
		/// <returns>
		/// Alternative name of the object if it has one, or <code>null</code>
		/// if no alternative name exists.
		/// </returns>
		public override string getAlternativeName()
		{
			return alternativeName;
		}

		[LineNumberTable(new byte[]{88, 103, 107})]
		public virtual void setAlternativeName(string alternativeName)
		{
			// The value is stored locally and not passed to the provider restriction.
			this.alternativeName = alternativeName;
			raiseEvent((EventType)EventTypes.STATE_CHANGED);
		}

		/// <summary>
		/// <p>Sets the value of the fixed filter.
		/// </p>
		/// </summary>
		[LineNumberTable(new byte[]{94, 108, 107})]
		public virtual void setText(string text)
		{
			providerRestriction.setText(text);
			raiseEvent((EventType)EventTypes.STATE_CHANGED);
		}

		/// <summary>
		/// <p>This method sets the restricted member. The i. e. the query view characteristic member which should
		/// be filtered on the restricted key figure.</p>
		/// </summary>
		/// <param name="member">query view member which should be filtered on the restricted key figure, can be <code>null</code></param>
		[LineNumberTable(new byte[]{160, 75, 102, 108, 101, 109, 102, 123, 127, 22, 123, 101, 123, 191, 10})]
		public virtual void setRestrictedMember(IQvCharacteristicMember member)
		{
			// Null clears the restricted member without any check.
			if (member == null)
			{
				providerRestriction.setRestrictedMember(null);
			}
			else
			{
				if (getSupportedMembers().contains(member))
				{
					providerRestriction.setRestrictedMember((IProviderQvStructureMember)(object)((IInfoObjectMemberBase)(object)member).getProviderMember());
				}
				else
				{
					// A member outside the supported list is still accepted when the provider has
					// constraints and the structure's restrictions list contains an entry under
					// the member's name. In every other case a warning naming the member is issued
					// and the current restricted member is left unchanged.
					if (!(hasRestrictionContraints() && ((IUnmodifiableList)((IQvStructure)(object)getCharacteristic()).getRestrictionCapabilities().getRestrictions()).get(member.getName()) != null))
					{

						IMessageManagerBase messageManagerBase = (IMessageManagerBase)(object)characteristic.getSelector().getApplication().getMessageManager();
                        ((IMessageProducer) messageManagerBase).addMessage(Level.WARNING, Util.getClassFromTypeHandle(typeof (QvRestriction).TypeHandle),
                            "invalid_keyfigure", new object[]
						{
							member.getName()
						});
						return;
					}
					// None of the setRestrictedMember branches raise a state change event, unlike
					// setText and setAlternativeName.
					providerRestriction.setRestrictedMember((IProviderQvStructureMember)(object)((IInfoObjectMemberBase)(object)member).getProviderMember());
				}
			}
		}

		/// <summary>
		/// <p>Check that the query view restriction is valid.</p>
		/// </summary>
		/// <returns><code>true</code> if and only if the query view restriction is valid</returns>
		[LineNumberTable(new byte[]{160, 97, 145, 118, 130, 101, 140, 112, 104, 114, 151, 101, 247, 55, 232, 76, 112, 98, 124, 127, 11, 123, 98, 124, 159, 16, 110})]
		public virtual bool validate()
		{
			IQvRestrictionCapabilities restrictionCapabilities = ((IQvStructure)(object)characteristic).getRestrictionCapabilities();
			// Validity is accumulated with a bitwise AND instead of returning early. That way
			// every component, the key figure check and the provider check all run, and each one
			// gets the chance to add its own user messages.
			java.util.Iterator iterator = ((java.util.List)selection.getCartesianProduct().getComponents()).iterator();
			int valid = 1;
			while (iterator.hasNext())
			{
				IComponent component = (IComponent)(object)iterator.next();
				if ((object)component.getType() == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.CHARACTERISTIC_SELECTION)
				{
					IComponentList componentList = (IComponentList)(object)component;
					// A characteristic selection with no components is skipped, so an empty
					// characteristic filter does not make the restriction invalid. Other component
					// types are always validated.
					if (((java.util.List)componentList.getComponents()).size() > 0)
					{
						valid &= (component.validate(restrictionCapabilities.getSelectionCapabilities(component.getInfoObject()), true, false) ? 1 : 0);
					}
				}
				else
				{
					valid &= (component.validate(restrictionCapabilities.getSelectionCapabilities(component.getInfoObject()), true, false) ? 1 : 0);
				}
			}
			// A missing restricted member and an unsupported one are reported as separate errors.
			// Only one of the two can fire, because the second check dereferences the restricted
			// member.
			if (providerRestriction.getRestrictedMember() == null)
			{
				valid = 0;
				IMessageManagerBase messageManagerBase = (IMessageManagerBase)(object)characteristic.getSelector().getApplication().getMessageManager();
                ((IMessageProducer) messageManagerBase).addMessage(Level.ERROR, Util.getClassFromTypeHandle(typeof (QvRestriction).TypeHandle),
                    "missing_keyfigure", new object[]
				{
					getName()
				});
			}
			else if (!getSupportedMembers().contains(getRestrictedMember()))
			{
				valid = 0;
				IMessageManagerBase messageManagerBase = (IMessageManagerBase)(object)characteristic.getSelector().getApplication().getMessageManager();
                ((IMessageProducer) messageManagerBase).addMessage(Level.ERROR, Util.getClassFromTypeHandle(typeof (QvRestriction).TypeHandle),
                    "invalid_keyfigure", new object[]
				{
					getRestrictedMember().getName()
				});
			}
			// The provider's own verdict is combined last, so it can only turn a valid result into
			// an invalid one.
			valid &= (providerRestriction.isValid() ? 1 : 0);
			return valid != 0;
		}

		/// <summary>
		/// <p>Method to be called when an event gets recieved.</p>
		/// </summary>
		/// <param name="event">event</param>
		[LineNumberTable(new byte[]{160, 130, 107})]
		public override void onEvent(IEvent @event)
		{
			// Every incoming event, whatever its type, is forwarded as a state change of this
			// restriction.
			raiseEvent((EventType)EventTypes.STATE_CHANGED);
		}

		/// <summary>
		/// <p>Raises a new event of the given event type. The sender of the event will be this object.
		/// </summary>
		/// <param name="event">the event to be raised</param>
		[LineNumberTable(new byte[]{160, 135, 107, 129, 108})]
		public virtual void raiseEvent(IEvent @event)
		{
			if (eventSourceHelper == null)
			{
				return;
			}
			eventSourceHelper.raiseEvent(@event);
		}

		/// <summary>
		/// <p>Raises a new event of the given event type. The sender of the event will be this object.
		/// </summary>
		/// <param name="eventType">the type of the event to be raised</param>
		/// <param name="data">data</param>
		[LineNumberTable(new byte[]{160, 151, 107, 129, 109})]
		public virtual void raiseEvent(EventType eventType, object data)
		{
			if (eventSourceHelper == null)
			{
				return;
			}
			eventSourceHelper.raiseEvent(eventType, data);
		}

		/// <summary>
		/// <p>Registers a new event listener.</p>
		/// </summary>
		/// <param name="eventType">the type of the events which should be handled</param>
		/// <param name="listener">listener</param>
		[LineNumberTable(new byte[]{160, 159, 107, 146, 109})]
		public virtual void registerEventListener(EventType eventType, IEventListener listener)
		{
			if (eventSourceHelper == null)
			{
				// The helper is created on the first registration, with this object as the event
				// sender.
				eventSourceHelper = EventSourceHelperStandalone.createEventSourceHelper(getSessionAnchor(), this);
			}
			eventSourceHelper.registerEventListener(eventType, listener);
		}

		/// <summary>
		/// <p>Unregisters an event listener.</p>
		/// </summary>
		/// <param name="eventType">the type of the events which no longer should be handled</param>
		/// <param name="listener">listener</param>
		[LineNumberTable(new byte[]{160, 167, 107, 129, 109})]
		public virtual void unregisterEventListener(EventType eventType, IEventListener listener)
		{
			if (eventSourceHelper == null)
			{
				return;
			}
			eventSourceHelper.unregisterEventListener(eventType, listener);
		}

		/// <summary>
		/// <p>Returns the set of registered event listeners.</p>
		/// </summary>
		/// <returns>the set of registered event listeners</returns>
		[LineNumberTable(new byte[]{160, 175, 107, 134})]
		public virtual EventRegistrationEnumeration getEventRegistrations()
		{
			if (eventSourceHelper == null)
			{
				// Without any registration the shared empty enumeration is returned instead of a
				// new object.
				return EventSourceHelper.EMPTY;
			}
			return eventSourceHelper.getEventRegistrations();
		}

		/// <summary>
		/// <p>
		/// Retrieves the member which is located on the preceding key combination level.
		/// Will be <code>null</code> if this is not applicable.
		/// </p>
		/// </summary>
		/// <returns>the previous member, may be <code>null</code>, in which case no information is available</returns>
		public virtual IInfoObjectMember getPreviousMember()
		{
			return previousMember;
		}

		/// <summary>
		/// <p>
		/// Changes the member which is locate on the preceding key combination level.
		/// Will be <code>null</code> if this is not applicable.
		/// </p>
		/// </summary>
		/// <param name="previousMember">the previous member, may be <code>null</code></param>
		[LineNumberTable(new byte[]{160, 198, 103, 98, 102, 140, 108})]
		public virtual void setPreviousMember(IInfoObjectMember previousMember)
		{
			this.previousMember = previousMember;
			IProviderInfoObjectMember providerInfoObjectMember = null;
			// The previous member is kept on this side as given, while the provider receives its
			// provider member, or null. The cast assumes a non-null argument is an
			// InfoObjectMember.
			if (previousMember != null)
			{
				providerInfoObjectMember = ((InfoObjectMember)(object)previousMember).getProviderMember();
			}
			providerRestriction.setPreviousMember(providerInfoObjectMember);
		}

		/// <summary>
		/// <p>Will query if this object supports custom text names or not. A custom text is NOT a
		/// default (in most cases a language-dependent) but a user defined name for this specific object.
		/// </summary>
		/// <returns>boolean if custom texts are supported or not</returns>
		public override bool supportsCustomText()
		{
			return false;
		}

		/// <summary>
		/// <p>Method to set the value for custom texts.
		/// </summary>
		/// <param name="customText">the customtext value to be set</param>
		/// <exception cref="java.lang.UnsupportedOperationException">Will always be thrown, regardless of what value is input</exception>
		[LineNumberTable(327)]
		public override bool setCustomText(string customText)
		{
			// Restrictions keep their text in the provider through setText, so custom text is
			// always rejected.
			throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException("Custom text feature is not supported for restrictions. Use setText() instead"));
		}

		/// <summary>
		/// <p>Returns auto completed allowed characteristics list, routed from the provider's
		/// restriction constraints.
		/// </summary>
		/// <returns>restriction candidate characteristics</returns>
		[LineNumberTable(new byte[]{160, 218, 112, 102, 113, 120, 118, 24, 232, 69, 130})]
		[Signature("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataa" + "ccess/consumer/queryview/IQvCharacteristic;>;")]
		public virtual IUnmodifiableList getAllowedCharacteristicsForSelection()
		{
			// With constraints, only the allowed characteristics that exist in this query view are
			// returned, looked up by name. Without constraints, every characteristic of the query
			// view is allowed.
			if (providerRestriction is IProviderQvRestrictionConstraints)
			{
				ModifiableList modifiableList = new ModifiableList();
				IUnmodifiableList allowedCharacteristicsForSelection = ((IProviderQvRestrictionConstraints)(object)providerRestriction).getAllowedCharacteristicsForSelection();
				java.util.Iterator iterator = allowedCharacteristicsForSelection.iterator();
				while (iterator.hasNext())
				{
					IProviderQvCharacteristic providerQvCharacteristic = (IProviderQvCharacteristic)(object)iterator.next();
					if (getQueryView().getCharacteristic(providerQvCharacteristic.getName()) != null)
					{
						modifiableList.add((object)getQueryView().getCharacteristic(providerQvCharacteristic.getName()));
					}
				}
				return modifiableList;
			}
			return getQueryView().getCharacteristicsExt();
		}

		/// <summary>
		/// <p>
		/// Refreshes the provider restriction if it supports restriction constraints.
		/// </p>
		/// </summary>
		[LineNumberTable(new byte[]{160, 238, 112, 144})]
		public virtual void refresh()
		{
			// Providers without constraints have nothing to refresh, so the call does nothing for
			// them.
			if (providerRestriction is IProviderQvRestrictionConstraints)
			{
				((IProviderQvRestrictionConstraints)(object)providerRestriction).refresh();
			}
		}
	}
}

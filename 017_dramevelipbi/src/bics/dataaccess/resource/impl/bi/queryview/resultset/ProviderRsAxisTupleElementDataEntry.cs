/*
 * Represents one characteristic's slot in a data-entry tuple and checks whether the member entered
 * there can be accepted. setup binds the slot to its owning tuple and characteristic, and must run
 * before setCharacteristicMember or any validation, since those read the tuple. Setting a member
 * marks the owning tuple for a new-value check. hasInvalidValue judges the member against the
 * characteristic's planning options, and getInvalidValueMessages turns a failure into one error
 * message. Both setup and setCharacteristicMember clear the pending new-member key.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset
{

	using IProviderQvCharacteristic = dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic;
	using IProviderQvCharacteristicMember = dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMember;
	using IProviderCharacteristicMember = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember;
	using IProviderQvCharacteristicMemberPlanning = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderQvCharacteristicMemberPlanning;
	using MemberType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType;
	using IProviderRsAxisTupleElementDataEntrySupport = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsAxisTupleElementDataEntrySupport;
	using IMessage = dramevel.ip.bi.@base.application.message.IMessage;
	using IMessageProducer = dramevel.ip.bi.@base.application.message.IMessageProducer;
	using Level = dramevel.ip.bi.@base.application.message.Level;
	using BaseService = dramevel.ip.bi.@base.application.service.@base.BaseService;

	using List = java.util.List;
	using ArrayList = java.util.ArrayList;
	using Collections = java.util.Collections;

	public class ProviderRsAxisTupleElementDataEntry : ProviderRsAxisTupleElementBase, IProviderRsAxisTupleElementDataEntrySupport
	{
		/// <summary>
		/// Owning tuple; its hasNewValue gates validation and its axis leads to the message
		/// manager.
		/// </summary>
		private ProviderRsAxisTupleDataEntry dataEntryTuple;
		private IProviderQvCharacteristicMember characteristicMember = null;
		private IProviderQvCharacteristic characteristic = null;
		private string newCharacteristicMemberKey = null;

		public ProviderRsAxisTupleElementDataEntry() : base()
		{
		}

		/// <summary>
		/// Clearing the key here keeps a key left over from an earlier binding from carrying into
		/// the new one.
		/// </summary>
		internal virtual void setup(ProviderRsAxisTupleDataEntry owningAxisTuple, IProviderQvCharacteristic ch)
		{
			this.dataEntryTuple = owningAxisTuple;
			this.characteristic = ch;
			this.newCharacteristicMemberKey = null;
		}

		public virtual IProviderQvCharacteristic getCharacteristic()
		{
			return characteristic;
		}

		public virtual void setNewCharacteristicMemberKey(string internalMemberKey)
		{
			this.newCharacteristicMemberKey = internalMemberKey;
		}

		/// <summary>
		/// Nothing counts as invalid unless the owning tuple reports a new value. A node or MEMBER
		/// type is valid. A LITERAL_MEMBER is valid only on a planning characteristic that allows
		/// new members; any other member type falls through to true. With no member, a planning
		/// characteristic is invalid unless it allows undeclared members, and a non-planning one is
		/// invalid. For example, a LITERAL_MEMBER on a planning characteristic with new members
		/// disallowed returns true.
		/// </summary>
		public virtual bool hasInvalidValue()
		{
			if (dataEntryTuple.hasNewValue())
			{
				if (characteristicMember != null)
				{

					if (characteristicMember.getType().isNode() || (MemberType.MEMBER.Equals(characteristicMember.getType())))
					{
						return false;
					}
					else if (characteristic is IProviderQvCharacteristicMemberPlanning && (MemberType.LITERAL_MEMBER.Equals(characteristicMember.getType())) && ((IProviderQvCharacteristicMemberPlanning) characteristic).isNewMemberAllowed())
					{
						return false;
					}
				}
				else if (characteristic is IProviderQvCharacteristicMemberPlanning)
				{
					return ((IProviderQvCharacteristicMemberPlanning) characteristic).isUndeclaredMemberAllowed() ? false : true;
				}
				return true;
			}
			return false;
		}

		public new virtual IProviderQvCharacteristicMember getCharacteristicMember()
		{
			return characteristicMember;
		}

		/// <summary>
		/// Exposes the same member through the base-typed accessor by delegating to the typed
		/// getter.
		/// </summary>
		[IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Bridge | IKVM.Attributes.Modifiers.Synthetic)]
		[IKVM.Attributes.NameSig("getCharacteristicMember", "()Ldramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase;")]
		public override global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristicMemberBase __n5738ca5aa7f7c93cb380d1c3()
		{
			return this.getCharacteristicMember();
		}

		public override void destroy()
		{
			this.dataEntryTuple = null;
			this.characteristicMember = null;
			this.characteristic = null;
			this.newCharacteristicMemberKey = null;
			base.destroy();
		}
		public virtual void setCharacteristicMember(IProviderCharacteristicMember member)
		{
			// The cast requires the member to also implement IProviderQvCharacteristicMember.
			// Raising the tuple's flag makes it re-evaluate its new values, and any key from
			// setNewCharacteristicMemberKey is dropped.
			this.characteristicMember = (IProviderQvCharacteristicMember) member;
			this.dataEntryTuple.hasNewValueCheck = true;
			this.newCharacteristicMemberKey = null;
		}

		/// <summary>
		/// True as soon as any member has been set, whether or not the owning tuple reports a new
		/// value.
		/// </summary>
		public virtual bool hasNewValue()
		{
			if (characteristicMember != null)
			{
				return true;
			}
			return false;
		}

		public virtual void resetValueCheck()
		{
		}

		/// <summary>
		/// Returns a list with one ERROR message when invalid. The message uses code "0002" with
		/// the characteristic text if no member was set, otherwise "0003" with the member name and
		/// characteristic text. A valid entry returns the shared immutable empty list, so callers
		/// must not add to it.
		/// </summary>
		public virtual List getInvalidValueMessages()
		{
			if (hasInvalidValue())
			{
				List invalidValueMessages = new ArrayList(1);
				IMessage message = null;
				if (characteristicMember == null)
				{
	// we have no member name available
				message = ((IMessageProducer) ((BaseService) dataEntryTuple.axis.queryView).getMessageManagerBase()).createMessage(Level.ERROR, typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection.ProviderSelection), "0002", new object[]{characteristic.getText()});
				}
				else
				{
				message = ((IMessageProducer) ((BaseService) dataEntryTuple.axis.queryView).getMessageManagerBase()).createMessage(Level.ERROR, typeof(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection.ProviderSelection), "0003", new object[]{characteristicMember.getName(), characteristic.getText()});
				}

				invalidValueMessages.add(message);
				return invalidValueMessages;
			}

			return Collections.EMPTY_LIST;
		}

		public virtual bool isDataEntryEnabled()
		{
			return true;
		}

		/// <summary>
		/// Reflects only setNewCharacteristicMemberKey since the last setup or
		/// setCharacteristicMember call.
		/// </summary>
		public virtual bool hasNewCharacteristicMember()
		{
			if (newCharacteristicMemberKey != null)
			{
				return true;
			}
			return false;
		}

		public virtual string getNewCharacteristicMemberKey()
		{
			return newCharacteristicMemberKey;
		}
	}

}

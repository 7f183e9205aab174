using System;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview
{
	/// <summary>
	/// This class is the standard representation for a member shown in the result set of a query view but allows
	/// for special member keys in case of Null and Empty. Internally, it is use for representation of a fixed member list.
	/// </summary>
	public class QvAttributeMemberWithSpecialKey : QvAttributeMember
	{
	
		/// <summary>
		/// flag whether to use internal or special member keys
		/// </summary>
		private bool useInternalKeys;
	
		/// <summary>
		/// flag whether to use internal or special texts
		/// </summary>
		private bool useInternalText;
	
		/// <summary>
		/// place to store the type of key
		/// </summary>
		private dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType keyType;

		/// <summary>
		/// Text comes from the provider member only when the setting allows internal text and the
		/// provider has one; otherwise it is an empty string, never null.
		/// </summary>
		public override string getText() {
			if (this.useInternalText && getProviderMember().getText() != null) {
				return getProviderMember().getText();
			}
			return "";
		}
	
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="attribute"> the attribute this member belongs to </param>
		/// <param name="providerMember"> the corresponding member in the provider layer </param>
		/// <param name="keyType"> the type of the member key </param>
		public QvAttributeMemberWithSpecialKey(IQvAttributeInternal attribute, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeMember providerMember, dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType keyType) : base(attribute, providerMember) {
			// Both settings are read once here and default to true when the application sets no
			// value, so later changes to the properties do not affect members already built.
			this.useInternalKeys = attribute.getQueryView().getApplication().getProperties().getBooleanValue("SHOW_INTERNAL_KEYS_FOR_NULL_AND_EMPTY_MEMBERS", true);
			this.useInternalText = attribute.getQueryView().getApplication().getProperties().getBooleanValue("SHOW_INTERNAL_TEXT_FOR_NULL_AND_EMPTY_MEMBERS", true);
			// The key type drives the filter text used for member access when internal keys are
			// turned off.
			this.keyType = keyType;
		}

		/// <summary>
		/// For Qv members the member identifier is built from the member type name and the member name
		/// @see dramevel.ip.bi.bics.dataaccess.consumer.structure.IMember#getMemberIdentifier() }
		/// </summary>
		public override string getMemberIdentifier() {
			// The identifier combines only the type name and the member name, so two members with
			// the same name and type share one identifier.
			return dramevel.ip.bi.bics.dataaccess.@base.impl.ComponentSerializer.serialize(getType().getName(), getName());
		}
	
		/// <summary>
		/// For Qv members the global member identifier is built from the member type name, the info object name and the member name
		/// @see dramevel.ip.bi.bics.dataaccess.consumer.structure.IMember#getGlobalMemberIdentifier() }
		/// </summary>
		public override string getGlobalMemberIdentifier() {
			// The info object name is added so that members with equal names in different info
			// objects get distinct global identifiers.
			return dramevel.ip.bi.bics.dataaccess.@base.impl.ComponentSerializer.serialize(getType().getName(), getInfoObject().getName(), getName());
		}
	
		/// <summary>
		/// @see IMember#getKeyType()
		/// </summary>
		public override dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType getKeyType() {
			return this.keyType;
		}
	
		/// <summary>
		/// @see AbstractQvMember#getValue(Attribute.Presentation, Attribute.PresentationType) }
		/// </summary>
		public override string getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType) {
			// Key presentations follow the key setting; every other presentation falls through to
			// the text rules in getText.
			if (presentation.isKeyPresentation())
			{
				// With internal keys on, the member name is returned for every presentation type.
				if (this.useInternalKeys)
				{
					return this.getName();
				}
				else if (presentationType == dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.MEMBER_ACCESS)
				{
					// With internal keys off, only member access gets a value, taken from the key
					// type's filter text; all other key presentations show an empty string.
					return this.keyType.getFilterText();
				}
				else
				{
					return "";
				}
			}
			else
			{
				return this.getText();
			}
		}
	
	
		/// <summary>
		///{@inheritDoc}
		/// </summary>
		public override double getDouble() {
			// A null or empty member has no numeric, date or time span value, so each typed getter
			// throws instead of returning a default.
			throw new java.lang.UnsupportedOperationException();
		}
	
	
		/// <summary>
		///{@inheritDoc}
		/// </summary>
		public override int getInt() {
			throw new java.lang.UnsupportedOperationException();
		}
	
	
		/// <summary>
		///{@inheritDoc}
		/// </summary>
		public override java.util.Date getDate() {
			throw new java.lang.UnsupportedOperationException();
		}
	
	
		/// <summary>
		///{@inheritDoc}
		/// </summary>
		public override long getTimeSpan() {
			throw new java.lang.UnsupportedOperationException();
		}
	
	}
}

/*
 * Represents an attribute member in the selector, built either from a numeric SID or from the
 * characteristic member it belongs to. The constructor used decides identity: without a
 * characteristic member the id and hash come from the SID, with one the id is the attribute's id
 * and the hash prefers the name. Equality needs the same info object and, for distinct instances,
 * equal non-null names. Default text is blanked when an application property for attribute text
 * display is set, a setting read once and kept in static fields.
 */
using System;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector
{
	using List = java.util.List;
	using MemberType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType;
	using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;
	using IProviderInfoObjectMember = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;
	using IProviderAttributeMember = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeMember;
	using IBIProviderObject = dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base.IBIProviderObject;
	using IObject = dramevel.ip.bi.@base.application.@base.IObject;
	using IObjectExt = dramevel.ip.bi.@base.application.@base.IObjectExt;
	using Property = dramevel.ip.bi.bundle.conv.dac.res.bi.Registrator;

	public class ProviderAttributeMember : ProviderInfoObjectMember, IProviderAttributeMember
	{
		/// <summary>
		/// Static, so the value read by the first instance applies to every later instance.
		/// </summary>
		private static bool isAttributeTextDisplayAvailable = false;
		private ProviderCharacteristicMember characteristicMember;
		private static bool cached_isAttributeTextDisplay = false;

		private bool isAttributeTextDisplay()
		{
			if (cached_isAttributeTextDisplay)
			{
				return isAttributeTextDisplayAvailable;
			}

			try
			{
				// The cached flag is set before the read, so an empty or failing read is never
				// retried and false is kept.
				cached_isAttributeTextDisplay = true;
				string value = infoObject.getServiceBase().getApplication().getProperties().getStringValue(Property.PROPERTY_BICS_ATTRIBUTE_TEXT_DISPLAY);
				// Any non-empty value turns the display on, whatever its content.
				if (value != null && value.Length > 0)
				{
					isAttributeTextDisplayAvailable = true;
				}
				else
				{
					isAttributeTextDisplayAvailable = false;
				}
			}
			catch (Exception)
			{
				isAttributeTextDisplayAvailable = false;
			}
			return isAttributeTextDisplayAvailable;
		}

		public ProviderAttributeMember(int sid, ProviderAttribute attribute) : base(attribute)
		{
			this.sid = sid;
		}

		/// <summary>
		/// Set only by the SID constructor; stays 0 for members built from a characteristic member,
		/// whose id comes from the attribute.
		/// </summary>
		private int sid;

		public virtual List getValues(Presentation presentation)
		{
			return null;
		}

		public override int hashCode()
		{
			if (characteristicMember == null)
			{
				return getId();
			}
			if (getName() != null)
			{
				return getName().GetHashCode();
			}
			return getId();
		}

		public override bool equals(object obj)
		{
			// Rejects objects that are not info object members and members whose info object is a
			// different instance.
			IProviderInfoObjectMember member = obj as IProviderInfoObjectMember;
			if (member == null || object.ReferenceEquals(member.getInfoObject(), getInfoObject()) == false)
			{
				return false;
			}
			// A member without a name equals only itself.
			if (!object.ReferenceEquals(obj, this) && (getName() == null || member.getName() == null))
			{
				return false;
			}
			if (!object.ReferenceEquals(obj, this) && !getName().Equals(member.getName()))
			{
				return false;
			}
			return true;
		}

		public override MemberType getType()
		{
			return MemberType.MEMBER;
		}

		public override int getId()
		{
			if (characteristicMember == null)
			{
				return sid;
			}
			else
			{
				return ((ProviderAttribute)infoObject).getId();
			}
		}

		public virtual ProviderCharacteristicMember getCharacteristicMember()
		{
			return characteristicMember;
		}


		public ProviderAttributeMember(ProviderAttribute attribute, ProviderCharacteristicMember characteristicMember) : base(attribute)
		{
			this.characteristicMember = characteristicMember;
		}

		/// <summary>
		/// Returns an empty string instead of the inherited text whenever the attribute text
		/// display property is set.
		/// </summary>
		protected internal override string getDefaultText()
		{
			if (isAttributeTextDisplay())
			{
				return "";
			}
			return base.getDefaultText();
		}
	}

}

/*
 * Models one characteristic member with an integer id. It keeps its own presentation values in the
 * base class and holds a lazily created list of attribute members, one per attribute id. A nonzero
 * attributeId passed to setValue or hasPresentation routes the call to the matching attribute
 * member, which is created on demand. That member is then called with attributeId 0, so the value
 * lands in its own slots. Equality and hashing depend on the id alone.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime
{
	using MemberType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType;
	using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;
	using IProviderDtAttribute = dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtAttribute;
	using IProviderDtAttributeMember = dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtAttributeMember;
	using IProviderDtCharacteristicMember = dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtCharacteristicMember;
	
	/// <summary>
	/// An object for Characteristic MEMBER objects.
	/// </summary>
	public class ProviderDtCharacteristicMember : ProviderDtInfoObjectMember, IProviderDtCharacteristicMember
	{
	
		private readonly int id;
		/// <summary>
		/// Stays null until an attribute value is first stored or requested, so members without
		/// attributes allocate nothing.
		/// </summary>
		private global::java.util.List attributeMembers;
	
		public override int getId()
		{
			return this.id;
		}
	
		public ProviderDtCharacteristicMember(ProviderDtInfoObject infoObject, int id)
			: base(infoObject)
		{
			this.id = id;
		}
	
		public override MemberType getType()
		{
			return MemberType.MEMBER;
		}
	
		/// <summary>
		/// Linear scan that compares each member's getId with the key. Callers must create or
		/// null-check the list first, because a null list would throw here.
		/// </summary>
		private ProviderDtAttributeMember getAttributeMemberByAttributeId(int key)
		{
			global::java.util.Iterator it = attributeMembers.iterator();
			while (it.hasNext())
			{
				ProviderDtAttributeMember member = (ProviderDtAttributeMember)it.next();
				if (member.getId() == key)
				{
					return member;
				}
			}
			return null;
		}
		
		/// <summary>
		/// {@inheritDoc} </summary>
		public virtual ProviderDtAttributeMember getAttributeMember(IProviderDtAttribute attribute)
		{
			// This class's getType always returns MEMBER, so only a subclass that overrides
			// getType can reach the null return.
			if (getType() != MemberType.MEMBER && getType() != MemberType.HIERARCHY_NODE)
			{
				return null;
			}
	
			if (attributeMembers == null)
			{
				attributeMembers = new global::java.util.ArrayList(5);
			}
			int id = ((ProviderDtAttribute) attribute).getId();
			ProviderDtAttributeMember member = getAttributeMemberByAttributeId(id);
			// The member is created once and cached, so repeated calls for the same attribute
			// return the same instance.
			if (member == null)
			{
				member = new ProviderDtAttributeMember((ProviderDtAttribute) attribute, this);
				attributeMembers.add(member);
			}
			return member;
		}
	
		internal override void setValue(Presentation presentation, string value, int attributeId)
		{
			if (value == null)
			{
				return;
			}
			// An attributeId of 0 addresses the member's own presentations. Any other value
			// addresses an attribute member, which receives 0 so that it stores the value on
			// itself.
			if (attributeId == 0)
			{
				base.setValue(presentation, value, attributeId);
				return;
			}
			if (attributeMembers == null)
			{
				attributeMembers = new global::java.util.ArrayList(5);
			}
			ProviderDtAttributeMember member = getAttributeMemberByAttributeId(attributeId);
			if (member == null)
			{
				// The owning info object must implement the internal attribute-container
				// interface; otherwise this cast throws.
				ProviderDtAttribute attribute = ((IProviderDtAttributeContainerInternal) infoObject).getAttributeById(attributeId);
				member = new ProviderDtAttributeMember(attribute, this);
				attributeMembers.add(member);
			}
			member.setValue(presentation, value, 0);
	
		}
	
		internal override bool hasPresentation(Presentation presentation, int attributeId)
		{
			if (attributeId == 0)
			{
				return base.hasPresentation(presentation, attributeId);
			}
			// With no list yet, nothing was ever stored for any attribute, so the method answers
			// false without allocating.
			if (attributeMembers == null)
			{
				return false;
			}
			ProviderDtAttributeMember member = getAttributeMemberByAttributeId(attributeId);
			if (member == null)
			{
				return false;
			}
			return member.hasPresentation(presentation, 0);
		}
	
	
		/// <summary>
		/// Two members are equal when their ids match, even if they belong to different info
		/// objects. The hashCode override below returns the id so that it stays consistent with
		/// this method.
		/// </summary>
		public override bool equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (obj == this)
			{
				return true;
			}
			if (obj is ProviderDtCharacteristicMember)
			{
				if (((ProviderDtCharacteristicMember)obj).id == this.id)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}
	
		public override int hashCode()
		{
			return id;
		}
	
		/// <summary>
		/// Forwards to the public method, so interface callers get the same cached attribute
		/// member.
		/// </summary>
		IProviderDtAttributeMember IProviderDtCharacteristicMember.getAttributeMember(IProviderDtAttribute attribute)
		{
			return getAttributeMember(attribute);
		}
	}
	
}

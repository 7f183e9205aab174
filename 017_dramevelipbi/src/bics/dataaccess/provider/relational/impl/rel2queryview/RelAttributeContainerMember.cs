/*
 * Builds the relational member of an attribute container and the members of its attributes. Both
 * constructors pass the info object to the base member and keep it cast as a
 * RelAttributeContainer. When a record is applied, setRecordDetails first fills the base
 * presentations. It then creates one attribute member per attribute of the container on first use
 * and passes the same record to each. Attribute members are themselves container members, so the
 * record descends through nested attributes, and getAttributeMember later finds members by
 * attribute index.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview
{
	using Object = java.lang.Object;

	using IProviderInfoObjectMember = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;
	using IProviderAttribute = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute;
	using IProviderAttributeContainerMember = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeContainerMember;
	using IProviderAttributeMember = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeMember;
	using IRelationalMember = dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember;

	using List = java.util.List;
	using Iterator = java.util.Iterator;
	using Collections = java.util.Collections;

	using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;

	/// <summary>
	/// Relational provider attribute container member.
	/// </summary>
	public class RelAttributeContainerMember : RelInfoObjectMember, IProviderAttributeContainerMember, IProviderAttributeMember
	{

	  /// <summary>
	  /// Attribute container.
	  /// </summary>
	  private RelAttributeContainer attributeContainer = null;
	  /// <summary>
	  /// Attribute members.
	  /// </summary>
	  private RelAttributeMember[] attributeMembers = null;

	  /// <summary>
	  /// Constructor.
	  /// </summary>
	  /// <param name="infoObject">
	  ///            info object </param>
	  internal RelAttributeContainerMember(RelInfoObject infoObject, string name, object providerObjectKey) : base(infoObject, name, providerObjectKey)
	  {

		// The cast throws InvalidCastException if the info object is not a RelAttributeContainer,
		// so only container info objects can back this member.
		attributeContainer = (RelAttributeContainer) infoObject;

	  }

	  /// <summary>
	  /// Sets the presentations after retrieval.
	  /// </summary>
	  /// <param name="record">
	  ///            record </param>
	  protected internal override void setRecordDetails(IRecords record)
	  {
		base.setRecordDetails(record);

		List attributes = attributeContainer.getAttributes();

		// With no attributes the array stays null, and getAttributeMember keeps returning null.
		if (attributes.size() > 0)
		{
		  // The array is sized once, from the first record. Later calls reuse it and create
		  // members only for slots still empty, so members made earlier are kept.
		  if (attributeMembers == null)
		  {
			attributeMembers = new RelAttributeMember[attributes.size()];
		  }
		  for (int i = 0, l = attributeMembers.Length; i < l; i++)
		  {
			if (attributeMembers[i] == null)
			{
			  RelAttributeContainer attribute = (RelAttributeContainer)attributes.get(i);
			  // Name and key are read from the record's fields for this attribute, and the member
			  // goes into slot i, which is the index getAttributeMember reads it back from.
			  attributeMembers[i] = (RelAttributeMember)attribute.createMember(attribute.getNameFromRecord(record), attribute.getProviderObjectKeyFromRecord(record));
			}
			((RelAttributeContainerMember)attributeMembers[i]).setRecordDetails(record);
		  }
		}
	  }

	  /// <summary>
	  /// Constructor with underlying provider member.
	  /// </summary>
	  protected internal RelAttributeContainerMember(RelInfoObject infoObject, IRelationalMember providerMember) : base(infoObject, providerMember)
	  {

		attributeContainer = (RelAttributeContainer) infoObject;

	  }

	  /// <seealso cref= dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeContainerMember#getAttributeMember(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute) </seealso>
	  public virtual IProviderAttributeMember getAttributeMember(IProviderAttribute attribute)
	  {
		RelAttributeContainer relAttribute = (RelAttributeContainer) attribute;
		if (attributeMembers == null)
		{
			return null;
		}
		return attributeMembers[relAttribute.getAttributeIndex()];
	  }

	  /// <seealso cref= dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeContainerMember#getValues(dramevel.ip.bi.bics.dataaccess.base.constants.Presentation) </seealso>
	  public virtual List getValues(Presentation presentation)
	  {
		return Collections.EMPTY_LIST;
	  }

	}
}

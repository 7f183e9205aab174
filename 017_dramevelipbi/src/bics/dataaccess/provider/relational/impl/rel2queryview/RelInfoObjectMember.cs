/*
 * Represents one member of a relational info object and serves its key, its presentation strings
 * and its key as a typed value. Presentation strings live in a fixed array indexed by
 * Presentation.getIndex(), with the name placed in the KEY slot at construction. setRecordDetails
 * fills that array from a record, and getValue can also fetch a value from an underlying provider
 * member and keep it there. The display key is derived on demand from the key object and the info
 * object's formatter, and getText falls back through the text presentations to it. Typed getters
 * check the info object's member value type and then unbox the key object.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview
{


	using StringBuilder = java.lang.StringBuilder;

	using Object = java.lang.Object;
	using String = java.lang.String;
	using Boolean = java.lang.Boolean;
	using Number = java.lang.Number;
	using Integer = java.lang.Integer;
	using Long = java.lang.Long;
	using UnsupportedOperationException = java.lang.UnsupportedOperationException;
	using NumberFormatException = java.lang.NumberFormatException;

	using List = java.util.List;
	using Collections = java.util.Collections;
	using Date = java.util.Date;
	using Iterator = java.util.Iterator;

	using IFormatter = dramevel.ip.bi.@base.service.formatter.IFormatter;
	using Presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation;
	using MemberType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType;
	using PresentationType = dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType;
	using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;
	using IProviderInfoObject = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject;
	using IProviderInfoObjectMember = dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember;
	using IProviderPresentationMemberSupport = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport;
	using IProviderAttributeMember = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeMember;
	using IProviderAttributeContainerMember = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeContainerMember;
	using IProviderAttribute = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute;
	using IRelationalMember = dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember;

	/// <summary>
	/// Relational provider members.
	/// </summary>
	public class RelInfoObjectMember : Object, IProviderInfoObjectMember, IProviderPresentationMemberSupport, IRelInfoObjectMemberBase
	{

	  private string name = null;
	  private RelInfoObject infoObject = null;
	  private object providerObjectKey = null;
	  private IRelationalMember providerMember = null;
	  /// <summary>
	  /// Eleven slots, one per presentation index. A null slot means the value is not yet known,
	  /// which getValue takes as the cue to ask the provider member.
	  /// </summary>
	  protected internal string[] presentations = new string[11];

	  public virtual string getName()
	  {
		return name;
	  }

	  /// <summary>
	  /// Creates a member.
	  /// </summary>
	  /// <param name="name"> member name </param>
	  protected internal RelInfoObjectMember(RelInfoObject infoObject, string name, object providerObjectKey)
	  {
		this.name = name;
		// The KEY presentation is the member name itself, so getValue(KEY) returns it without any
		// record or provider lookup.
		presentations[Presentation.KEY.getIndex()] = name;
		this.infoObject = infoObject;
		this.providerObjectKey = providerObjectKey;
		this.providerMember = null;
	  }

	  /// <summary>
	  /// Sets the presentations after retrieval.
	  /// </summary>
	  /// <param name="record"> record </param>
	  protected internal virtual void setRecordDetails(IRecords record)
	  {
		Iterator iter = infoObject.relAttribute.getPresentations().iterator();
		while (iter.hasNext())
		{
		  Presentation presentation = (Presentation) iter.next();
		  IField field = infoObject.relAttribute.getPresentationField(presentation);
		  // Presentations mapped to the info object's key field are skipped, so their slots keep
		  // whatever the constructor set or stay empty.
		  if (field != infoObject.keyField)
		  {
			presentations[presentation.getIndex()] = record.getString(field);
		  }
		}
	  }

	  public virtual IProviderInfoObject getInfoObject()
	  {
		return infoObject;
	  }

	  public virtual int getInt()
	  {
		if (getInfoObject().getMemberValueType() != ValueType.INTEGER)
		{
			throw new UnsupportedOperationException();
		}
		return ((Integer) providerObjectKey).intValue();
	  }

	  public virtual string getValue(Presentation presentation)
	  {

		// DISPLAY_KEY is computed locally from the key object rather than read from a record or
		// the provider member.
		if (presentation == Presentation.DISPLAY_KEY)
		{
		  retrieveDisplayKey();
		}

		// Only presentations the info object declares are fetched from the provider member. The
		// result is written to the slot, so a non-null value is fetched once and then reused.
		if (presentations[presentation.getIndex()] == null && providerMember != null && infoObject.getPresentations().contains(presentation))
		{
		  presentations[presentation.getIndex()] = providerMember.getValue(presentation);
		}

		return presentations[presentation.getIndex()];
	  }

	  private void retrieveDisplayKey()
	  {
		if (presentations[Presentation.DISPLAY_KEY.getIndex()] == null)
		{
		  IFormatter formatter = infoObject.getMemberFormatter();
		  if (formatter != null)
		  {
			if (providerObjectKey == null)
			{
			  // A null key with a formatter still yields a formatted zero for date and time-span
			  // types. For example, a null CALENDAR_DAY key formats Date(0), the epoch, while
			  // other types get an empty string.
			  if (infoObject.getMemberValueType() == ValueType.CALENDAR_DAY || infoObject.getMemberValueType() == ValueType.DATE_TIME)
			  {
				presentations[Presentation.DISPLAY_KEY.getIndex()] = formatter.formatObject(new Date(0));
			  }
			  else if (infoObject.getMemberValueType() == ValueType.TIMESPAN)
			  {
				presentations[Presentation.DISPLAY_KEY.getIndex()] = formatter.formatObject(new Long(0));
			  }
			  else
			  {
				presentations[Presentation.DISPLAY_KEY.getIndex()] = "";
			  }
			}
			else
			{
			  presentations[Presentation.DISPLAY_KEY.getIndex()] = formatter.formatObject(providerObjectKey);
			}
		  }
		  else if (providerObjectKey != null && providerObjectKey is string)
		  {
			presentations[Presentation.DISPLAY_KEY.getIndex()] = (string) providerObjectKey;
		  }
		  else
		  {
			presentations[Presentation.DISPLAY_KEY.getIndex()] = name;
		  }
		}
	  }

	  /// <summary>
	  /// Returns the first non-null value of TEXT, LONG_TEXT, MIDDLE_TEXT and SHORT_TEXT, each of
	  /// which may be fetched from the provider member. Otherwise it returns the display key.
	  /// </summary>
	  public virtual string getText()
	  {
		string memberText = getValue(Presentation.TEXT);
		if (memberText != null)
		{
		  return memberText;
		}
		memberText = getValue(Presentation.LONG_TEXT);
		if (memberText != null)
		{
		  return memberText;
		}
		memberText = getValue(Presentation.MIDDLE_TEXT);
		if (memberText != null)
		{
		  return memberText;
		}
		memberText = getValue(Presentation.SHORT_TEXT);
		if (memberText != null)
		{
		  return memberText;
		}
		retrieveDisplayKey();
		return presentations[Presentation.DISPLAY_KEY.getIndex()];
	  }

	  /// <summary>
	  /// Creates a member.
	  /// </summary>
	  protected internal RelInfoObjectMember(RelInfoObject infoObject, IRelationalMember providerMember)
	  {
		// providerMember must not be null, because both name and key are read from it. KEY is
		// again set to the name.
		this.providerMember = providerMember;
		this.name = providerMember.getName();
		presentations[Presentation.KEY.getIndex()] = name;
		this.infoObject = infoObject;
		this.providerObjectKey = providerMember.getObjectKey();
	  }

	  public virtual object getProviderKeyObject()
	  {
		return providerObjectKey;
	  }

	  public virtual MemberType getType()
	  {
		return MemberType.MEMBER;
	  }

	  public virtual long getLong()
	  {
		if (getInfoObject().getMemberValueType() != ValueType.LONG)
		{
			throw new UnsupportedOperationException();
		}
		return ((Long) providerObjectKey).longValue();
	  }

	  public virtual bool getBoolean()
	  {
		if (getInfoObject().getMemberValueType() != ValueType.BOOLEAN)
		{
			throw new UnsupportedOperationException();
		}
		return ((Boolean) providerObjectKey).booleanValue();
	  }

	  /// <summary>
	  /// INTEGER keys are widened through getInt. DOUBLE and PERCENT keys are read through
	  /// Number.doubleValue().
	  /// </summary>
	  public virtual double getDouble()
	  {
		if (getInfoObject().getMemberValueType() == ValueType.INTEGER)
		{
			return getInt();
		}
		if (getInfoObject().getMemberValueType() != ValueType.DOUBLE && getInfoObject().getMemberValueType() != ValueType.PERCENT)
		{
			throw new UnsupportedOperationException();
		}
		return ((Number) providerObjectKey).doubleValue();
	  }

	  public virtual Date getDate()
	  {
		if (!infoObject.getMemberValueType().isDateBased())
		{
			throw new UnsupportedOperationException();
		}
		return (Date) providerObjectKey;
	  }

	  public virtual long getTimeSpan()
	  {
		if (infoObject.getMemberValueType() != ValueType.TIMESPAN)
		{
			throw new UnsupportedOperationException();
		}
		// If reading the key throws NumberFormatException, the time span is reported as 0.
		try
		{
		  return ((Long) providerObjectKey).longValue();
		}
		catch (NumberFormatException)
		{
		}
		return 0;
	  }

	  public virtual bool hasAlternativeName()
	  {
		return false;
	  }

	  public virtual string getAlternativeName()
	  {
		return null;
	  }

	  public virtual string getValue(Presentation presentation, PresentationType presentationType)
	  {
		return getValue(presentation);
	  }

	  public virtual IRelationalMember getProviderMember()
	  {
		return providerMember;
	  }

	  public virtual object getProviderObjectKey()
	  {
		return providerObjectKey;
	  }

	  public override string ToString()
	  {
		// Renders as the name followed by the text in parentheses; for example, a member named A1
		// with text North gives "A1 (North)". Calling getText here may fetch presentations from
		// the provider member.
		return (new StringBuilder(String.valueOf((object)getName()))).append(" (").append(getText()).append(")").ToString();
	  }
	}
}

/*
 * Wraps a provider-side single-member selection so it can be used as a consumer design-time
 * component of an info object. Reads call the provider's get and map the provider member back to a
 * consumer member through the info object. Writes unwrap the consumer member to its provider
 * object. getInputSelOptLine turns the current member into an including EQ or ND selection option
 * line, and setInput does the reverse: it resolves the line's low value to a hierarchy node, an
 * existing member or a new literal member, then stores it. Message collecting on the application's
 * message manager is switched off around these lookups and switched back on afterwards.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.selection
{
	using IKVM.Attributes;
	using dramevel.ip.bi.@base.application.@base;
	using dramevel.ip.bi.@base.application.@base.impl;
	using dramevel.ip.bi.@base.application.message;
	using dramevel.ip.bi.@base.service.session;
	using dramevel.ip.bi.bics.dataaccess.@base.constants;
	using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model;
	using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.hierarchy;
	using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.selection;
	using dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.variable;

	using dramevel.ip.bi.bics.dataaccess.consumer.selector.parser;
	using dramevel.ip.bi.bics.dataaccess.provider.designtime;
	using dramevel.ip.bi.bics.dataaccess.provider.designtime.selection;
	using java;
	using java.lang;
	using java.util;



	public class DtSingleMember : DtComponent, IDtSingleMember
	{
	  [LineNumberTable(new byte[] { 31, 102, 113, 101, 159, 1 })]
	  public virtual void @set(IDtInfoObjectMember member)
	  {
		// A null member clears the provider selection. Any other member must be a
		// DtInfoObjectMember, or the cast throws InvalidCastException.
		if (member == null)
		{
		  ((IProviderDtSingleMember)providerComponent).@set(null);
		}
		else
		{
		  ((IProviderDtSingleMember)providerComponent).@set((IProviderDtInfoObjectMember)((DtInfoObjectMember)member).getProviderObject());
		}
	  }

	  [LineNumberTable(new byte[] { 159, 182, 104 })]
	  public DtSingleMember(IDtInfoObjectInternal infoObject, IProviderDtSingleMember providerComponent)
		: base(infoObject, providerComponent)
	  {
	  }

	  [LineNumberTable(new byte[] { 8, 117, 130 })]
	  public virtual IDtInfoObjectMember @get()
	  {
		// No provider member means no selection, so null is returned without asking the info
		// object.
		if (((IProviderDtSingleMember)providerComponent).@get() == null)
		{
		  return null;
		}
		// Translates the provider member into the consumer member that the info object holds for
		// it.
		return infoObject.getMember(((IProviderDtSingleMember)providerComponent).@get());
	  }

	  [LineNumberTable(new byte[] { 159, 125, 163, 103, 102, 162 })]
	  public override bool isOnlySingleMembersSelection(bool allowNodes)
	  {
		// With nothing selected the result is false. A plain single member gives true. A node
		// gives true only when allowNodes is set, so allowNodes=false turns a node into false.
		IDtInfoObjectMember member = @get();
		if (member == null)
		{
		  return false;
		}
		if (!member.getType().isSingleMember())
		{
		  if (!allowNodes || !member.getType().isNode())
		  {
			return false;
		  }
		}
		return true;
	  }

	  [LineNumberTable(45)]
	  public override IDtInfoObjectMember getSingleMember()
	  {
		return @get();
	  }

	  [LineNumberTable(new byte[] { 0, 108, 151 })]
	  [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtInfoObjectMember;>;")]
	  public override List getSingleMembers()
	  {
		if (isOnlySingleMembersSelection(true))
		{
		  // The list always has exactly one element, the current member, which may be a node.
		  return java.util.Arrays.asList((object[])new IDtInfoObjectMember[1]
		  {
			getSingleMember()
		  });
		}
		// Thrown when nothing is selected or the member is neither a single member nor a node.
		throw new UnsupportedOperationException();
	  }

	  [LineNumberTable(66)]
	  public override bool isSingleMemberSelection(bool allowNode)
	  {
		return isSingleMember(@get(), allowNode);
	  }

	  [LineNumberTable(new byte[] { 159, 120, 131, 135, 102, 166 })]
	  public override string getDisplayString(bool omitAttributes)
	  {
		IDtInfoObjectMember member = @get();
		if (member == null)
		{
		  // An empty string stands for "nothing selected".
		  return "";
		}
		return member.getDisplayString(omitAttributes);
	  }

	  [LineNumberTable(new byte[] { 51, 154, 223, 1, 135, 255, 28, 91, 250, 38, 162, 166, 159, 33, 255, 54, 82, 250, 46, 99, 144, 255, 58, 79, 250, 49, 99, 144, 104, 137, 108, 255, 71, 72, 250, 56, 163, 255, 46, 69, 250, 59, 227, 69, 26, 98, 98, 122 })]
	  protected internal override ISelOptLine getInputSelOptLine()
	  {
		((IMessageProducer)infoObject.getApplication().getMessageManager()).deactivateMessageCollecting();
		// Message collecting is switched off before the try, and the finally block switches it
		// back on, so early returns also restore it.
		ISelOptLineBuilder builder = (ISelOptLineBuilder)ISelOptLineBuilder.FACTORY.instantiateObject(((ISessionBoundObject)infoObject.getApplication()).getSessionAnchor());
		try
		{
		  IDtInfoObjectMember member = @get();
		  if (member == null)
		  {
			return null;
		  }
		  Presentation presentation = Presentation.DISPLAY_KEY;
		  // Plain members, formulas, server-based formulas and restrictions become "including EQ
		  // <key display value>" with an empty fourth argument.
		  if (member.getType() == MemberType.MEMBER || member.getType() == MemberType.SERVER_BASED_FORMULA || member.getType() == MemberType.FORMULA || member.getType() == MemberType.RESTRICTION)
		  {
			return builder.createSelOptLine(SelOptSign.INCLUDING, SelOptOperator.EQ, member.getValue(presentation), "");
		  }
		  if (member.getType() == MemberType.LITERAL_MEMBER)
		  {
			// A literal member contributes its name rather than a presented value.
			return builder.createSelOptLine(SelOptSign.INCLUDING, SelOptOperator.EQ, ((IDtLiteralMember)member).getName(), "");
		  }
		  if (member.getType().isNode())
		  {
			IDtNode node = (IDtNode)member;
			IDtNodeType nodeType = node.getNodeType();
			// Nodes use operator ND with the node's key value. The fourth argument is the node
			// type's alternative name when it has one, otherwise its plain name.
			if (nodeType.hasAlternativeName())
			{
			  return builder.createSelOptLine(SelOptSign.INCLUDING, SelOptOperator.ND, node.getValue(Presentation.DISPLAY_KEY), nodeType.getAlternativeName());
			}
			return builder.createSelOptLine(SelOptSign.INCLUDING, SelOptOperator.ND, node.getValue(Presentation.DISPLAY_KEY), nodeType.getName());
		  }
		  // Any other member type cannot be expressed as a line.
		  return null;
		}
		finally
		{
		  ((IMessageProducer)infoObject.getApplication().getMessageManager()).activateMessageCollecting();
		}
	  }

	  [LineNumberTable(new byte[] { 93, 112, 102, 101, 166, 144, 108, 109, 135 })]
	  protected internal override void prepareSetInput(ISelOptLine selOptLine, IDtComponentList readAheadSelections)
	  {
		Presentation presentation;
		// Compound info objects use the non-compound key presentation, so the low value is read
		// without its compound prefix.
		if (infoObject.isCompound())
		{
		  presentation = Presentation.DISPLAY_KEY_NOT_COMPOUND;
		}
		else
		{
		  presentation = Presentation.DISPLAY_KEY;
		}
		// ND lines add nothing here. Every other line gets a literal member holding its low value,
		// appended to readAheadSelections.
		if (selOptLine.getOperator() != SelOptOperator.ND)
		{
		  IDtLiteralMember literalMember = getInfoObject().createPresentationLiteralMember();
		  literalMember.setValue(presentation, selOptLine.getLow());
		  readAheadSelections.addMember(literalMember);
		}
	  }

	  [LineNumberTable(new byte[] { 110, 127, 17, 162, 130, 144, 104, 165, 130, 112, 140, 139, 122, 104, 98, 122, 133, 107, 112, 122, 104, 98, 250, 69, 145, 122, 151, 219, 108, 113, 119, 136, 111, 109, 174, 107, 215, 186, 107, 108, 219, 102, 162, 127, 3 })]
	  protected internal override bool setInput(ISelOptLine selOptLine)
	  {
		// Only "including EQ" and "including ND" lines are accepted. Anything else returns false
		// and leaves the selection unchanged.
		if (selOptLine.getSign() != SelOptSign.INCLUDING || (selOptLine.getOperator() != SelOptOperator.EQ && selOptLine.getOperator() != SelOptOperator.ND))
		{
		  return false;
		}
		object candidate = null;
		bool lookUpMember;
		IDtCharacteristic characteristic;
		IDtLiteralMember literalMember;
		IDtComponentList selection;
		IUnmodifiableList members;
		if (selOptLine.getOperator() == SelOptOperator.ND)
		{
		  // For ND the only candidate is a hierarchy node. If none is found, the method returns
		  // false further down.
		  candidate = getHierarchyNodeForInput(selOptLine);
		}
		else
		{
		  lookUpMember = true;
		  // For EQ, a characteristic with an assigned hierarchy, or a variable characteristic that
		  // supports node selection, is resolved as a node. The member lookup is then skipped.
		  if (infoObject is IDtCharacteristic)
		  {
			characteristic = (IDtCharacteristic)infoObject;
			if (characteristic.isHierarchyAssigned())
			{
			  ((IMessageProducer)infoObject.getApplication().getMessageManager()).deactivateMessageCollecting();
			  candidate = getHierarchyNodeForInput(selOptLine);
			  lookUpMember = false;
			  ((IMessageProducer)infoObject.getApplication().getMessageManager()).activateMessageCollecting();
			}
			else if (characteristic is IDtVariableCharacteristic && characteristic.getSelectionStateCapabilities().supportsNodeSelection())
			{
			  ((IMessageProducer)infoObject.getApplication().getMessageManager()).deactivateMessageCollecting();
			  candidate = getHierarchyNodeForInput(selOptLine);
			  lookUpMember = false;
			  ((IMessageProducer)infoObject.getApplication().getMessageManager()).activateMessageCollecting();
			}
		  }
		  if (lookUpMember && candidate == null)
		  {
			((IMessageProducer)infoObject.getApplication().getMessageManager()).deactivateMessageCollecting();
			// Member lookup by key. For compound objects that find nothing, two fallbacks run in
			// order: first the first member matched by a characteristic selection holding a
			// non-compound literal, then a direct lookup by the non-compound key.
			candidate = ((IDtInfoObjectMemberAccessor)infoObject).getMember(selOptLine.getLow(), Presentation.DISPLAY_KEY);
			if (candidate == null && infoObject.isCompound())
			{
			  literalMember = getInfoObject().createPresentationLiteralMember();
			  literalMember.setValue(Presentation.DISPLAY_KEY_NOT_COMPOUND, selOptLine.getLow());
			  selection = (IDtComponentList)((IDtInfoObject)infoObject).createSelectionComponent(Selection.ComponentType.CHARACTERISTIC_SELECTION);
			  selection.addMember(literalMember);
			  members = ((IDtInfoObjectMemberAccessor)infoObject).getMembers((IDtComponent)selection);
			  if (members.size() > 0)
			  {
				candidate = (IDtInfoObjectMember)members.@get(0);
			  }
			  if (candidate == null)
			  {
				candidate = ((IDtInfoObjectMemberAccessor)infoObject).getMember(selOptLine.getLow(), Presentation.DISPLAY_KEY_NOT_COMPOUND);
			  }
			}
			((IMessageProducer)infoObject.getApplication().getMessageManager()).activateMessageCollecting();
		  }
		  // As a last resort the low value becomes a new literal member, so an EQ line always ends
		  // with a candidate and returns true.
		  if (candidate == null)
		  {
			candidate = infoObject.createPresentationLiteralMember();
			((IDtLiteralMember)candidate).setValue(Presentation.DISPLAY_KEY, selOptLine.getLow());
		  }
		}
		if (candidate == null)
		{
		  return false;
		}
		// candidate is typed as object; the checked cast turns a wrong type into
		// IncompatibleClassChangeError instead of a silent null.
		IDtInfoObjectMember member = candidate as IDtInfoObjectMember;
		if (member == null)
		{
		  throw new IncompatibleClassChangeError("dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.IDtInfoObjectMember");
		}
		@set(member);
		return true;
	  }

	  [HideFromJava]
	  IDtInfoObject IDtComponent.getInfoObject()
	  {
		// The explicit interface member forwards to the inherited getInfoObject.
		return getInfoObject();
	  }
	}

}

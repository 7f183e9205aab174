/*
 * Wraps an info object together with a provider-side literal member. Most reads (value, text,
 * name, presentation) go to the provider member, and setValue checks the presentation against the
 * info object before writing to it. Equality compares this member's text with the other member's
 * value, and uses a looser key match when the selector supports dark members. Report-to-report
 * calls go through a Sender that is built on first use and then reused. Date, numeric and boolean
 * accessors throw, and the member always acts as its own perma object.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.selector
{
	[IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember", "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess" })]
	public abstract class LiteralMember : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember, dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember, dramevel.ip.bi.bics.dataaccess.consumer.km.IDocumentsEnabled, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.@base.application.rri.ISender, dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.IObjectProviderAccess
	{
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private IInfoObjectBase infoObject;
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
		private dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember providerLiteralMember;
		// Null until the first RRI call that builds it, and reused after that.
		private dramevel.ip.bi.@base.application.rri.ISender rriSender;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 65, 113, 112, 180, 107, 174, 174 })]
		public virtual string getBaseValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			// Presentations are compared by reference, and a value comes back only for the
			// presentation the provider member holds. For example, asking for a text presentation
			// when the member holds KEY yields null.
			if ((object) providerLiteralMember.getPresentation() == (object) presentation)
			{
				// A provider that can give per-presentation values wins. Otherwise text
				// presentations map to the provider text and all other presentations to the
				// provider name.
				if ((object) providerLiteralMember is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport)
				{
					return ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberSupport) (object) providerLiteralMember).getValue(presentation);
				}
				if (presentation.isTextPresentation())
				{
					return providerLiteralMember.getText();
				}
				return providerLiteralMember.getName();
			}
			return null;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(98)]
		public virtual string getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation)
		{
			// Overridable entry point that the two-argument overload routes through. equals also
			// calls getValue on the other member.
			return getBaseValue(presentation);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(184)]
		public virtual string getText()
		{
			// Every display overload and getName end here, so all of them show the provider text.
			return providerLiteralMember.getText();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(208)]
		public virtual string getDisplayString(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType)
		{
			// Ignores the presentation type.
			return getText();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(200)]
		public virtual string getDisplayString()
		{
			// Uses MEMBER_ACCESS, which the overload above ignores anyway.
			return getDisplayString(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType.MEMBER_ACCESS);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(410)]
		public virtual bool hasInputStringForSelection()
		{
			// True only when a provider member exists and holds DISPLAY_KEY.
			// getInputStringForSelection relies on this check.
			if (providerLiteralMember != null && (object) providerLiteralMember.getPresentation() == (object) dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY)
			{
				return true;
			}
			return false;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(176)]
		public virtual string getName()
		{
			// Returns the text, not the provider name, so identifiers and the input string carry
			// the text.
			return getText();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(77)]
		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation getPresentation()
		{
			return providerLiteralMember.getPresentation();
		}
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject getInfoObject()
		{
			return infoObject;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(451)]
		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType containedInSelection(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent component, string memberPath)
		{
			// Returns NOT_CONTAINED for any component and path, so a literal member never reports
			// itself as inside a selection.
			return dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType.NOT_CONTAINED;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 186, 104, 103, 135 })]
		internal LiteralMember(IInfoObjectBase infoObject, dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderLiteralMember providerLiteralMember)
		{
			// Both references are stored as given, with no checks.
			this.infoObject = infoObject;
			this.providerLiteralMember = providerLiteralMember;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 0, 104, 103, 108, 113 })]
		internal LiteralMember(IInfoObjectBase infoObject)
		{
			this.infoObject = infoObject;
			// The provider object must be an IProviderInfoObject that also supports member access.
			// If it is not, one of the two casts throws InvalidCastException.
			dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject providerInfoObject = (dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject) infoObject.getProviderObject();
			providerLiteralMember = ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderMemberAccessSupport) (object) providerInfoObject).createPresentationLiteralMember();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 13, 107, 110, 127, 1, 171, 109 })]
		public virtual void setValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, string value)
		{
			// Key presentations are always accepted, and the info object's member-key casing is
			// applied before the write.
			if (presentation.isKeyPresentation())
			{
				value = infoObject.applyMemberKeyCasing(value);
			}
			else if (!infoObject.getMemberAccessSelectionCapabilities().getSupportedLiteralPresentations().contains(presentation))
			{
				// Any other presentation must be among the supported literal presentations, or
				// this throws before the provider member is changed.
				throw java.lang.Throwable.__unmap((System.Exception) new java.lang.UnsupportedOperationException());
			}
			providerLiteralMember.setValue(presentation, value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(85)]
		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType getType()
		{
			return dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(90)]
		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType getKeyType()
		{
			return dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.REGULAR_KEY;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(107)]
		public virtual string getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType)
		{
			// The presentation type is dropped, so this gives the same result as the one-argument
			// getValue.
			return getValue(presentation);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(136)]
		public virtual string getBaseValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation, dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType)
		{
			// The presentation type is dropped here too.
			return getBaseValue(presentation);
		}
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeMember getAttributeMember(dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttribute attribute)
		{
			// A literal member has no attribute members or documents, so these return null or
			// false.
			return null;
		}
		public virtual bool hasDocuments()
		{
			return false;
		}
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.km.IBIResourceList getDocuments()
		{
			return null;
		}
		public virtual object getProviderObject()
		{
			// Exposes the underlying provider literal member to provider-access callers.
			return providerLiteralMember;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(216)]
		public virtual string getDisplayString(bool omitAttributes)
		{
			return getDisplayString();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(225)]
		public virtual string getDisplayString(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType presentationType, bool omitAttributes)
		{
			return getDisplayString();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(231)]
		public override int hashCode()
		{
			return base.hashCode();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 125, 127, 1, 223, 16, 107, 103, 249, 69, 107, 135, 113, 162, 118, 162, 107, 162, 159, 0 })]
		public override bool equals(object other)
		{
			// Dark-member path. It applies when the selector supports dark members and either
			// dark-member creation is on or single-member literals are supported.
			if (infoObject != null && (object) infoObject.getSelector() is dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelectorDarkMembers)
			{
				if (((dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelectorDarkMembers) (object) infoObject.getSelector()).isDarkMemberCreation() || infoObject.getMemberAccessSelectionCapabilities().supportsSingleMemberLiterals())
				{
					// In that case any info object member matches if its KEY value equals this
					// member's text, whatever its info object or presentation.
					if (other is dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember)
					{
						dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember member = (dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember) other;
						return java.lang.String.instancehelper_equals(getText(), (object) member.getValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY));
					}
				}
			}
			// Otherwise the other member must share the same info object instance and the same
			// presentation object, and its value in that presentation must equal this text. For
			// example, text "A" with KEY equals another KEY literal on the same info object whose
			// value is "A", but not a TEXT literal whose value is "A".
			if (other is dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember)
			{
				dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember literalMember = (dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember) other;
				if ((object) infoObject != (object) literalMember.getInfoObject())
				{
					return false;
				}
				if ((object) providerLiteralMember.getPresentation() != (object) literalMember.getPresentation())
				{
					return false;
				}
				// Stops two members that have no text from counting as equal.
				if (getText() == null)
				{
					return false;
				}
				return java.lang.String.instancehelper_equals(getText(), (object) ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember) literalMember).getValue(providerLiteralMember.getPresentation()));
			}
			return false;
		}
		public virtual bool hasAlternativeName()
		{
			return false;
		}
		public virtual string getAlternativeName()
		{
			return null;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(292)]
		public virtual java.util.Date getDate()
		{
			// Literal members do not convert their value to a typed form. This accessor and the
			// five below all throw UnsupportedOperationException.
			throw java.lang.Throwable.__unmap((System.Exception) new java.lang.UnsupportedOperationException());
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(300)]
		public virtual long getTimeSpan()
		{
			throw java.lang.Throwable.__unmap((System.Exception) new java.lang.UnsupportedOperationException());
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(308)]
		public virtual double getDouble()
		{
			throw java.lang.Throwable.__unmap((System.Exception) new java.lang.UnsupportedOperationException());
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(316)]
		public virtual int getInt()
		{
			throw java.lang.Throwable.__unmap((System.Exception) new java.lang.UnsupportedOperationException());
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(324)]
		public virtual long getLong()
		{
			throw java.lang.Throwable.__unmap((System.Exception) new java.lang.UnsupportedOperationException());
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(332)]
		public virtual bool getBoolean()
		{
			throw java.lang.Throwable.__unmap((System.Exception) new java.lang.UnsupportedOperationException());
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 226, 118, 103 })]
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISingleMember createSelection()
		{
			// The stored info object is cast to IInfoObject to create a single-member component,
			// and this member is placed in it as the one member.
			dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISingleMember selection = (dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISingleMember) (object) ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject) infoObject).createSelectionComponent(dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER);
			selection.@set(this);
			return selection;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 236, 107, 177 })]
		public virtual bool isRRISender()
		{
			// Each RRI query builds the Sender over the provider literal member on its first call
			// and keeps it, so later calls share one instance.
			if (rriSender == null)
			{
				rriSender = new dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.rri.Sender(providerLiteralMember);
			}
			return rriSender.isRRISender();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 248, 107, 177 })]
		[IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/base/application/rri/IReceiver;>;")]
		public virtual java.util.List getRRIReceivers()
		{
			if (rriSender == null)
			{
				rriSender = new dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.rri.Sender(providerLiteralMember);
			}
			return rriSender.getRRIReceivers();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 161, 4, 107, 177 })]
		public virtual bool isGenericRRISender()
		{
			if (rriSender == null)
			{
				rriSender = new dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.rri.Sender(providerLiteralMember);
			}
			return rriSender.isGenericRRISender();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 161, 16, 107, 177 })]
		public virtual dramevel.ip.bi.@base.application.rri.IResult processGenericRRI()
		{
			if (rriSender == null)
			{
				rriSender = new dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.rri.Sender(providerLiteralMember);
			}
			return rriSender.processGenericRRI();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 161, 28, 107, 162 })]
		public virtual bool subComponentsHaveDifferentRRIReceivers()
		{
			// Does not build the Sender, so it reports false when no earlier RRI call has run.
			if (rriSender == null)
			{
				return false;
			}
			return rriSender.subComponentsHaveDifferentRRIReceivers();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(new byte[] { 161, 48, 107, 137 })]
		public virtual string getInputStringForSelection()
		{
			// Only DISPLAY_KEY members have an input string, which is their text. Any other member
			// throws UnsupportedOperationException.
			if (hasInputStringForSelection())
			{
				return getName();
			}
			throw java.lang.Throwable.__unmap((System.Exception) new java.lang.UnsupportedOperationException());
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(429)]
		public virtual string getMemberIdentifier()
		{
			// Serializes the literal type name, the presentation name (null when there is none)
			// and the text.
			return dramevel.ip.bi.bics.dataaccess.@base.impl.ComponentSerializer.serialize(dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER.getName(), (object) getPresentation() != null ? getPresentation().getName() : null, getName());
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(437)]
		public virtual string getGlobalMemberIdentifier()
		{
			// The global form adds the info object's name after the type, so equal texts under
			// different info objects get different identifiers.
			return dramevel.ip.bi.bics.dataaccess.@base.impl.ComponentSerializer.serialize(new string[]{dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER.getName(), getInfoObject().getName(), (object) getPresentation() != null ? getPresentation().getName() : null, getName()});
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTableAttribute(445)]
		public virtual dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.IntersectionType containedInSelection(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent component)
		{
			// Passes a null member path to the two-argument overload.
			return containedInSelection(component, (string) null);
		}
		public virtual bool isPermaObject()
		{
			// A literal member is its own perma object: both lookups return this instance.
			return true;
		}
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember retrievePermaObject()
		{
			return this;
		}
		public virtual dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getPermaObject()
		{
			return this;
		}
	}
}

/*
 * Holds the cached presentation strings of one member of a provider info object and fills them on
 * demand. Reads go through getValue, which simplifies the requested presentation, returns the
 * cached string from the presentations array, or else asks the owning info object to retrieve a
 * batch of presentations for this member and then reads the array again. Two bit masks track which
 * presentations have already been requested and which have been stored, so a presentation already
 * requested is not fetched again. Attribute values live in child attribute members that are
 * created lazily and keyed by attribute id. The typed getters parse the key returned by getName.
 */
using java.lang;
using java.util;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.service.session;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector
{
	/// <summary>
	/// Abstract base for info object members; subclasses supply getType and getId, and getType
	/// decides how presentations are simplified and retrieved.
	/// </summary>
	[global::IKVM.Attributes.Implements(new string[] {
		"dramevel.ip.bi.bics.dataaccess.resource.impl.bi.base.IBIProviderObject",
		"dramevel.ip.bi.base.application.base.IObject",
		"dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember",
		"dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationMemberCacheSupport",
		"dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeContainerMember"
	})]
	public abstract class ProviderInfoObjectMember : java.lang.Object, IBIProviderObject, IObjectExt, dramevel.ip.bi.@base.application.@base.IObject, IProviderInfoObjectMember, IProviderInfoObjectMemberBase, IProviderPresentationMemberCacheSupport, IProviderPresentationMemberSupport, IProviderAttributeContainerMember
	{
		// Cache of presentation strings indexed by Presentation.getIndex() of the simplified
		// presentation. A null slot means nothing is stored yet, while an empty string is a stored
		// empty value.
		protected internal global::System.String[] presentations;

		// Child attribute members keyed by attribute id. It stays null until setValue or
		// getAttributeMember first needs it, and is then created with capacity 5.
		[global::IKVM.Attributes.Signature("Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/base/IObjectListBase<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/IProviderAttributeMember;>;")]
		protected internal IObjectListBase attributeMembers;

		// Owning info object. It supplies presentation simplification, retrieval of missing
		// presentations, the value type for the typed getters and the session anchor.
		protected internal ProviderInfoObject infoObject;

		// Separate slot for the mixed compound display key when it is set with
		// PresentationType.RESULT_SET, so a result-set value does not overwrite the one in
		// presentations.
		protected internal global::System.String presentationMixedCompoundResultSet;

		// Bit i is set once presentations with index i have been passed to a retrieval, so
		// getValue does not ask the info object for them again. Indexes wrap at 32 because of the
		// & 0x1F.
		private int readPresentationMask;

		// Bit i is set when setValue stores a value at index i of presentations.
		// checkAvailabilityOfPresentations tests it against a mask built by getPresentationMask.
		private int availablePresentationMask;

		[global::IKVM.Attributes.HideFromReflection]
		public abstract MemberType getType();

		[global::IKVM.Attributes.HideFromReflection]
		public abstract int getId();

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 140, 127, 1, 107, 134, 134 })]
		protected internal virtual Presentation simplifyPresentation(Presentation presentation)
		{
			// Result and artificial members only tell text from key: any text presentation becomes
			// TEXT and everything else becomes KEY. Other members defer to the info object's
			// rules.
			if (getType().isResult() || getType().isArtificial())
			{
				if (presentation.isTextPresentation())
				{
					return Presentation.TEXT;
				}
				return Presentation.KEY;
			}
			return infoObject.simplifyPresentation(presentation);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(164)]
		private bool checkPresentationRead(Presentation presentation)
		{
			// Tests the bit for the presentation's index; for example, index 3 checks bit value 8.
			if ((readPresentationMask & (1 << (presentation.getIndex() & 0x1F))) > 0)
			{
				return true;
			}
			return false;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;)V")]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 118, 120, 50, 168 })]
		private void addPresentationsToReadPresentations(List presentationList)
		{
			// Marks every presentation in the list as read, including ones the retrieval left
			// empty, so they are not requested again.
			Iterator iterator = presentationList.iterator();
			while (iterator.hasNext())
			{
				Presentation presentation = (Presentation)iterator.next();
				readPresentationMask = addPresentationToPresentationMask(readPresentationMask, presentation);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 254, 191, 2, 112, 108, 101, 172 })]
		public virtual string getName()
		{
			// Attribute members get their key lazily. Reading a display key runs the retrieval in
			// getValue, which may fill the KEY slot as a side effect; that call's result is
			// discarded and only the KEY slot is returned, possibly null.
			if (this is ProviderAttributeMember && presentations[Presentation.KEY.getIndex()] == null)
			{
				// Compound info objects ask for the mixed compound display key instead of the
				// plain display key.
				if (infoObject.isCompound())
				{
					getValue(Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT);
				}
				else
				{
					getValue(Presentation.DISPLAY_KEY);
				}
			}
			return presentations[Presentation.KEY.getIndex()];
		}

		public virtual IProviderInfoObject getInfoObject()
		{
			return infoObject;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 65, 112, 166 })]
		protected internal virtual string getDefaultText()
		{
			// Used by getValue when a text presentation is empty. It returns an empty string when
			// the info object uses empty text display, and otherwise the display key.
			if (infoObject.isEmptyTextDisplay())
			{
				return "";
			}
			return getValue(Presentation.DISPLAY_KEY);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(212)]
		private static int addPresentationToPresentationMask(int mask, Presentation presentation)
		{
			// Sets the bit for the presentation's index, wrapped to 0–31; for example, mask 1 with
			// index 2 gives 5.
			return mask | (1 << (presentation.getIndex() & 0x1F));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(192)]
		public virtual string getValue(Presentation presentation)
		{
			// Defaults to member-access reads, so the separate result-set slot is never returned
			// through this overload.
			return getValue(presentation, PresentationType.MEMBER_ACCESS);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			27, 109, 199, 127, 7, 199, 153, 144, 177, 108,
			107, 140, 107, 236, 70, 123, 107, 140, 107, 204,
			115, 135, 197, 118, 103, 109, 206, 173, 118, 107,
			140, 107, 172, 107, 172, 114, 231, 71, 106, 127,
			10, 134, 126, 137, 131
		})]
		public virtual string getValue(Presentation presentation, PresentationType presentationType)
		{
			// A negative index from the simplified presentation means it has no slot, and the
			// method returns null.
			int index = simplifyPresentation(presentation).getIndex();
			if (index >= 0)
			{
				// Result-set reads of the mixed compound display key prefer the separately stored
				// result-set value.
				if (index == Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT.getIndex() && presentationType == PresentationType.RESULT_SET && presentationMixedCompoundResultSet != null)
				{
					return presentationMixedCompoundResultSet;
				}
				// Fetches only when the slot is empty and the presentation has not been requested
				// before. Otherwise the cached slot is used, even if it is null.
				if (presentations[index] == null && !checkPresentationRead(presentation))
				{
					// Node members retrieve their node type's presentations. The not-compound key
					// variants are dropped unless one of them is the presentation asked for.
					if (getType().isNode())
					{
						ProviderNodeType providerNodeType = (ProviderNodeType)((ProviderNode)this).getNodeType();
						ArrayList arrayList = new ArrayList(providerNodeType.getPresentations());
						if (presentation != Presentation.KEY_NOT_COMPOUND)
						{
							((List)arrayList).remove(Presentation.KEY_NOT_COMPOUND);
						}
						if (presentation != Presentation.DISPLAY_KEY_NOT_COMPOUND)
						{
							((List)arrayList).remove(Presentation.DISPLAY_KEY_NOT_COMPOUND);
						}
						// When the node type shares the info object's base info object, the mixed
						// compound and plain display keys are also dropped unless requested.
						if (providerNodeType.getBaseInfoObjectName().Equals(infoObject.getBaseInfoObjectName()))
						{
							if (presentation != Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT)
							{
								((List)arrayList).remove(Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT);
							}
							if (presentation != Presentation.DISPLAY_KEY)
							{
								((List)arrayList).remove(Presentation.DISPLAY_KEY);
							}
						}
						// Retrieves for a single-member set, with the node type passed along.
						// Afterwards every requested presentation is marked read, even those that
						// stay empty.
						infoObject.retrievePresentations(arrayList, Collections.singleton(this), (ProviderInfoObject)providerNodeType);
						addPresentationsToReadPresentations(arrayList);
					}
					else
					{
						// For selection reads of the mixed compound display key, the info object
						// is first asked for the member by name. That lookup may fill the slot and
						// make the general retrieval below unnecessary.
						if (presentationType == PresentationType.SELECTION && presentation == Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT)
						{
							ArrayList arrayList2 = new ArrayList(1);
							((List)arrayList2).add((object)getName());
							infoObject.getMembers(arrayList2, true);
						}
						// Checked again because the lookup above may already have filled the slot.
						if (presentations[index] == null)
						{
							// Applies the same pruning as for nodes, but uses the info object's
							// presentation list. When the mixed compound display key is requested,
							// the plain display key is left out.
							ArrayList arrayList3 = new ArrayList(((IProviderPresentationSupport)getInfoObject()).getPresentations());
							if (presentation != Presentation.KEY_NOT_COMPOUND)
							{
								((List)arrayList3).remove(Presentation.KEY_NOT_COMPOUND);
							}
							if (presentation != Presentation.DISPLAY_KEY_NOT_COMPOUND)
							{
								((List)arrayList3).remove(Presentation.DISPLAY_KEY_NOT_COMPOUND);
							}
							if (presentation == Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT)
							{
								((List)arrayList3).remove(Presentation.DISPLAY_KEY);
							}
							infoObject.retrievePresentations(arrayList3, Collections.singleton(this));
							addPresentationsToReadPresentations(arrayList3);
						}
					}
				}
				// An empty or missing display key comes back as "#", and an empty or missing text
				// falls back to getDefaultText. Other presentations return the slot as it is, null
				// included.
				string value = presentations[index];
				if (presentation.isKeyPresentation() && presentation.isDisplayPresentation() && (value == null || value.Length == 0))
				{
					return "#";
				}
				if (presentation.isTextPresentation() && (value == null || value.Length == 0))
				{
					return getDefaultText();
				}
				return value;
			}
			return null;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 150, 102, 109, 103, 145, 194, 107, 130, 114, 102, 130 })]
		internal virtual bool hasPresentation(Presentation presentation, int attributeId)
		{
			// attributeId 0 means this member's own presentations. Other ids are looked up among
			// the attribute members and checked there with id 0; an unknown id or an absent list
			// gives false.
			if (attributeId == 0)
			{
				int index = simplifyPresentation(presentation).getIndex();
				if (index >= 0)
				{
					if (presentations[index] != null)
					{
						return true;
					}
					return false;
				}
				return false;
			}
			if (attributeMembers == null)
			{
				return false;
			}
			ProviderAttributeMember providerAttributeMember = (ProviderAttributeMember)attributeMembers.getById(attributeId);
			if (providerAttributeMember == null)
			{
				return false;
			}
			return providerAttributeMember.hasPresentation(presentation, 0);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(200)]
		public virtual bool hasCachedPresentation(Presentation presentation)
		{
			// Checks only the cache and never triggers retrieval.
			return hasPresentation(presentation, 0);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(68)]
		public virtual ISessionAnchor getApplication()
		{
			return infoObject.getApplication();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			160, 178, 102, 161, 157, 137, 123, 167, 127, 9,
			161, 119, 103, 101, 110, 146, 133, 107, 146, 114,
			134, 108, 109, 109, 141, 139
		})]
		public virtual void setValue(Presentation presentation, string value, int attributeId, PresentationType presentationType)
		{
			// Null values are ignored, so a null never clears a cached slot.
			if (value == null)
			{
				return;
			}
			// The value belongs to this member when no attribute is given or when this is the
			// attribute member with that id. Otherwise it is routed to a child attribute member.
			if (attributeId == 0 || (this is ProviderAttributeMember && getId() == attributeId))
			{
				presentation = simplifyPresentation(presentation);
				// A KEY of "#" is stored as an empty string.
				if (presentation == Presentation.KEY && "#".Equals(value))
				{
					value = "";
				}
				// An empty text does not overwrite text already stored; for example, a stored TEXT
				// "Widget" stays when "" arrives later.
				if (presentation.isTextPresentation() && value.Length == 0 && presentations[presentation.getIndex()] != null)
				{
					return;
				}
				// Result-set mixed compound keys go to their own field and do not mark the
				// presentation as available.
				if (presentation == Presentation.DISPLAY_KEY_MIXED_COMPOUNDMENT && presentationType == PresentationType.RESULT_SET)
				{
					presentationMixedCompoundResultSet = value;
				}
				else
				{
					presentations[presentation.getIndex()] = value;
					availablePresentationMask = addPresentationToPresentationMask(availablePresentationMask, presentation);
				}
			}
			else
			{
				// For attribute values, the list is created on first use and the attribute member
				// for the id is created if missing. This path requires the info object to be a
				// characteristic and this member a characteristic member.
				if (attributeMembers == null)
				{
					attributeMembers = ObjectList.createObjectList(getApplication(), 5);
				}
				ProviderAttributeMember providerAttributeMember = (ProviderAttributeMember)attributeMembers.getById(attributeId);
				if (providerAttributeMember == null)
				{
					ProviderCharacteristic providerCharacteristic = (ProviderCharacteristic)infoObject;
					ProviderAttribute attribute = (ProviderAttribute)providerCharacteristic.getAttributeById(attributeId);
					providerAttributeMember = new ProviderAttributeMember(attribute, (ProviderCharacteristicMember)(object)this);
					((IModifiableList)attributeMembers).add(providerAttributeMember);
				}
				// Delegates with id 0 so that the child stores the value in its own slots.
				providerAttributeMember.setValue(presentation, value, 0, presentationType);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			161, 15, 118, 146, 118, 146, 118, 146, 118, 146,
			118, 146
		})]
		public virtual string getText()
		{
			// Returns the first stored value of TEXT, LONG_TEXT, MIDDLE_TEXT, SHORT_TEXT and
			// DISPLAY_KEY, reading only the cache. If none is stored it returns the name, which
			// for attribute members may trigger retrieval.
			if (presentations[Presentation.TEXT.getIndex()] != null)
			{
				return presentations[Presentation.TEXT.getIndex()];
			}
			if (presentations[Presentation.LONG_TEXT.getIndex()] != null)
			{
				return presentations[Presentation.LONG_TEXT.getIndex()];
			}
			if (presentations[Presentation.MIDDLE_TEXT.getIndex()] != null)
			{
				return presentations[Presentation.MIDDLE_TEXT.getIndex()];
			}
			if (presentations[Presentation.SHORT_TEXT.getIndex()] != null)
			{
				return presentations[Presentation.SHORT_TEXT.getIndex()];
			}
			if (presentations[Presentation.DISPLAY_KEY.getIndex()] != null)
			{
				return presentations[Presentation.DISPLAY_KEY.getIndex()];
			}
			return getName();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 120, 117, 139, 103 })]
		public virtual int getInt()
		{
			// Only INTEGER members parse here. The value is the trimmed key after its first space,
			// and a non-numeric value makes parseInt throw NumberFormatException.
			if (getInfoObject().getMemberValueType() != ValueType.INTEGER)
			{
				throw Throwable.__unmap(new UnsupportedOperationException());
			}
			string trimmed = getTrimmedValue();
			return global::java.lang.Integer.parseInt(trimmed);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 155, 140, 105, 103, 138 })]
		protected internal virtual string getTrimmedValue()
		{
			// Trims the name and drops everything up to and including the first space; for
			// example, " 12 345 " becomes "12 345" and then "345".
			string trimmed = global::java.lang.String.instancehelper_trim(getName());
			int spaceIndex = trimmed.IndexOf(' ');
			if (spaceIndex != -1)
			{
				trimmed = trimmed.Substring(spaceIndex + 1);
			}
			return trimmed;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 9, 232, 45, 237, 76, 231, 72, 103 })]
		public ProviderInfoObjectMember(ProviderInfoObject infoObject)
		{
			// One slot for each of the 11 presentation indexes; attribute members start
			// unallocated.
			this.presentations = new string[11];
			this.attributeMembers = null;
			this.infoObject = infoObject;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(208)]
		public virtual string getCachedValue(Presentation presentation)
		{
			// A cached presentation means getValue will not fetch, though it may still substitute
			// "#" or the default text for an empty cached string.
			if (!hasCachedPresentation(presentation))
			{
				return null;
			}
			return getValue(presentation);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 110, 98, 103, 101, 56, 168 })]
		[global::IKVM.Attributes.Signature("(Ljava/util/Collection<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;)I")]
		public static int getPresentationMask(Collection presentations)
		{
			// ORs one bit per presentation index; for example, indexes 0 and 2 give 5. The result
			// is meant as input to checkAvailabilityOfPresentations.
			int mask = 0;
			Iterator iterator = presentations.iterator();
			while (iterator.hasNext())
			{
				mask |= 1 << ((Presentation)iterator.next()).getIndex();
			}
			return mask;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 127, 112, 130 })]
		public virtual bool checkAvailabilityOfPresentations(int presentationMask)
		{
			// Result members always report every presentation as available. Other members need
			// every bit of the mask set by setValue, so an empty mask of 0 always passes.
			if (getType().isResult())
			{
				return true;
			}
			if ((availablePresentationMask & presentationMask) == presentationMask)
			{
				return true;
			}
			return false;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			160, 222, 127, 1, 162, 107, 146, 108, 114, 171,
			114, 146
		})]
		public virtual IProviderAttributeMember getAttributeMember(IProviderAttribute attribute)
		{
			// Only plain members and hierarchy nodes carry attribute members; other types return
			// null.
			if (getType() != MemberType.MEMBER && getType() != MemberType.HIERARCHY_NODE)
			{
				return null;
			}
			if (attributeMembers == null)
			{
				attributeMembers = ObjectList.createObjectList(getApplication(), 5);
			}
			// Looks up by attribute id, and on the first request creates and registers the child
			// member. Later setValue calls for this id then reach the same object.
			int id = ((ProviderAttribute)attribute).getId();
			object member = (IProviderAttributeMember)attributeMembers.getById(id);
			if ((IProviderAttributeMember)member == null)
			{
				member = new ProviderAttributeMember((ProviderAttribute)attribute, (ProviderCharacteristicMember)(object)this);
				((IModifiableList)attributeMembers).add((ProviderAttributeMember)member);
			}
			object castSource = member;
			IProviderAttributeMember providerAttributeMember = castSource as IProviderAttributeMember;
			// Raises IncompatibleClassChangeError if the stored object does not implement
			// IProviderAttributeMember.
			if (!(castSource is IProviderAttributeMember) && castSource != null)
			{
				throw new IncompatibleClassChangeError("dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeMember");
			}
			return providerAttributeMember;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
		[global::IKVM.Attributes.LineNumberTable(408)]
		public override string ToString()
		{
			// Formats the text followed by the same text in parentheses. getText may fall back to
			// getName and so trigger retrieval.
			return new StringBuilder(String.valueOf((object)getText())).append(" (").append(getText()).append(")")
				.ToString();
		}

		public virtual bool hasAlternativeName()
		{
			return false;
		}

		public virtual string getAlternativeName()
		{
			return null;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 62, 117, 139, 123, 162, 127, 25, 129 })]
		public virtual Date getDate()
		{
			// Date-based members parse the name as an integer and convert it with
			// RsbolConverter.intToDate. An empty name, or one that does not parse, gives null.
			if (!getInfoObject().getMemberValueType().isDateBased())
			{
				throw Throwable.__unmap(new UnsupportedOperationException());
			}
			if (getName() == null || getName().Length == 0)
			{
				return null;
			}
			try
			{
				return RsbolConverter.intToDate(global::java.lang.Integer.parseInt(getName()));
			}
			catch (NumberFormatException)
			{
				return null;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 81, 117, 139, 123, 163, 127, 25, 129 })]
		public virtual long getTimeSpan()
		{
			// Time spans are handled the same way through RsbolConverter.intToTimeSpan, with 0 for
			// an empty or unparsable name.
			if (getInfoObject().getMemberValueType() != ValueType.TIMESPAN)
			{
				throw Throwable.__unmap(new UnsupportedOperationException());
			}
			if (getName() == null || getName().Length == 0)
			{
				return 0L;
			}
			try
			{
				return RsbolConverter.intToTimeSpan(global::java.lang.Integer.parseInt(getName()));
			}
			catch (NumberFormatException)
			{
				return 0L;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			161, 100, 117, 136, 127, 11, 171, 103, 127, 15,
			129
		})]
		public virtual double getDouble()
		{
			// INTEGER members go through getInt, so a parse failure propagates from there. DOUBLE
			// and PERCENT values that fail to parse give 0.0 instead.
			if (getInfoObject().getMemberValueType() == ValueType.INTEGER)
			{
				return getInt();
			}
			if (getInfoObject().getMemberValueType() != ValueType.DOUBLE && getInfoObject().getMemberValueType() != ValueType.PERCENT)
			{
				throw Throwable.__unmap(new UnsupportedOperationException());
			}
			try
			{
				string trimmed = getTrimmedValue();
				return global::java.lang.Double.parseDouble(trimmed);
			}
			catch (NumberFormatException)
			{
				return 0.0;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 132, 117, 139, 103 })]
		public virtual long getLong()
		{
			// LONG members parse the trimmed tail as getInt does, and a value that does not parse
			// throws.
			if (getInfoObject().getMemberValueType() != ValueType.LONG)
			{
				throw Throwable.__unmap(new UnsupportedOperationException());
			}
			string trimmed = getTrimmedValue();
			return global::java.lang.Long.parseLong(trimmed);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 144, 117, 139, 108 })]
		public virtual bool getBoolean()
		{
			// BOOLEAN members parse the whole trimmed name, not the part after the first space.
			// parseBoolean yields true only for "true" in any letter case and false for anything
			// else.
			if (getInfoObject().getMemberValueType() != ValueType.BOOLEAN)
			{
				throw Throwable.__unmap(new UnsupportedOperationException());
			}
			string trimmed = global::java.lang.String.instancehelper_trim(getName());
			return global::java.lang.Boolean.parseBoolean(trimmed);
		}
	}
}

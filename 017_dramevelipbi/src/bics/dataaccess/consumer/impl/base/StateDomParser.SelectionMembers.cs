/*
 * Reads the selection part of a saved state from an XML DOM reader into the consumer's selection
 * objects. parseSelectionComponent dispatches on a component's type. For a cartesian product the
 * parse descends SELECTION, CHARACTERISTICS, CHARACTERISTIC, SELECTIONS and SELECTION, and
 * replaces each named characteristic's member selection with the components it builds.
 * getInfoObjectMember, getMember and getNode turn a MEMBER element's type, keyType, attribute and
 * name attributes into an existing member, a null or empty special member, a node member, an exit,
 * or a presentation literal member. All methods share one reader cursor, and each firstChild
 * descent is closed by childrenCompleted after its next() loop, so the caller finds the cursor
 * back on the parent element.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.@base
{
	public partial class StateDomParser : java.lang.Object
		, IStateDomParser
	{
		/// <summary>
		/// Parses a SELECTION element into a cartesian product; the element's type attribute must
		/// name CARTESIAN_PRODUCT, and any other or unknown type throws BicsProgrammErrorException.
		/// Returns false only when the current element is not SELECTION, and true as soon as the
		/// element has any children, even if none of them is CHARACTERISTICS.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 165, 78, 117, 194, 145, 134, 181, 
			139, 213, 130, 107, 98, 198, 117, 104, 133, 136, 166 })]
		public virtual bool parseCartesianProduct(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ICartesianProduct cartesianProduct, dramevel.ip.bi.@base.service.xml.IDomReader domReader, bool defaultState)
		{
			// The name check happens before any attribute is read or any child is entered, so on a
			// false result the reader has not moved.
			if (!java.lang.String.instancehelper_equals("SELECTION", (object)domReader.getName())) {
				return false;
			}
			// A missing or unrecognised type attribute makes get return null, which is reported as
			// an invalid selection type rather than as an unsupported one.
			var selectionType = dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.get(domReader.getAttributeString("type"));
			if ((object)selectionType == null) {
				dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
				throw java.lang.Throwable.__unmap((System.Exception)new dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException("Invalid selection type."));
			}
			if ((object)selectionType != (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.CARTESIAN_PRODUCT) {
				dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException.fly();
				throw java.lang.Throwable.__unmap((System.Exception)new dramevel.ip.bi.bics.exceptions.BicsProgrammErrorException("Invalid selection type, only cartesian products are supported."));
			}
			// Set to 1 before the children are scanned, so a SELECTION whose children are all
			// unrelated elements still counts as parsed.
			var parsed = 0;
			if (domReader.hasChildren()) {
				parsed = 1;
				domReader.firstChild();
				do {
					if (java.lang.String.instancehelper_equals("CHARACTERISTICS", (object)domReader.getName())) {
						parseCartesianProductCharacteristicsInformation(cartesianProduct, domReader);
						// Only the first CHARACTERISTICS child is read; the break skips its later
						// siblings, but childrenCompleted below still returns the cursor to
						// SELECTION.
						break;
					}
				}
				while (domReader.next());
				domReader.childrenCompleted();
			}
			return parsed != 0;
		}
		
		/// <summary>
		/// Routes variable characteristics to the overload that takes IVariableCharacteristic;
		/// every other info object goes to the four-argument overload with false as its last
		/// argument.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 176, 15, 107, 145 })]
		private dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponent createSelectionComponent(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject characteristicOrStructure, dramevel.ip.bi.@base.service.xml.IDomReader domReader, dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList freeComponentList)
		{
			if (characteristicOrStructure is dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor.IVariableCharacteristic) {
				return createSelectionComponent((dramevel.ip.bi.bics.dataaccess.consumer.selector.variableprocessor.IVariableCharacteristic)(object)characteristicOrStructure, domReader, freeComponentList);
			}
			return createSelectionComponent(characteristicOrStructure, domReader, freeComponentList, false);
		}
		
		/// <summary>
		/// Resolves the current MEMBER element against ownerInfoObject and returns null for an
		/// unknown type. In the default state, names that cannot be found become KEY literal
		/// members instead of null; with a free component list, the plain-name case skips lookup
		/// entirely and registers a new literal in that list.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 155, 61, 99, 145, 102, 162, 127, 13, 
			140, 107, 112, 98, 114, 108, 103, 113, 135, 108, 194, 104, 119, 195, 
			122, 114, 127, 0, 115, 104, 113, 120, 108, 118, 104, 103, 227, 72, 
			102, 210, 108, 194, 104, 119, 195, 104, 119, 104, 163, 107, 142, 103, 
			213, 162, 107, 180, 107, 180, 107, 172, 107, 204 })]
		private dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getInfoObjectMember(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject ownerInfoObject, dramevel.ip.bi.@base.service.xml.IDomReader domReader, dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList freeComponentList, bool defaultState)
		{
			// Java-style flag kept as an int; nonzero means the default state is being parsed.
			var isDefault = defaultState ? 1 : 0;
			var memberType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.get(domReader.getAttributeString("type"));
			if ((object)memberType == null) {
				return null;
			}
			// These four member types share one resolution path: an empty attribute attribute
			// resolves against the owner itself, otherwise against the named attribute of the
			// owner.
			if (dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER == (object)memberType || dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.SERVER_BASED_FORMULA == (object)memberType || dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.FORMULA == (object)memberType || dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.RESTRICTION == (object)memberType) {
				var attributeName = domReader.getAttributeString("attribute");
				if (java.lang.String.instancehelper_length(attributeName) == 0) {
					// An explicit keyType selects a special member. NULL_KEY and EMPTY_KEY map to
					// the owner's null and empty members, and any other key type leaves
					// specialMember null.
					if (domReader.hasAttribute("keyType")) {
						dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember specialMember = null;
						var keyType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.valueOf(domReader.getAttributeString("keyType"));
						if ((object)keyType == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.NULL_KEY) {
							specialMember = ownerInfoObject.getNullMember();
						}
						else if ((object)keyType == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.EMPTY_KEY) {
							specialMember = ownerInfoObject.getEmptyMember();
						}
						// Outside the default state a missing special member is returned as null.
						// In the default state it is replaced by a KEY literal built from the name
						// attribute, so the selection entry is kept.
						if (specialMember != null || isDefault == 0) {
							return specialMember;
						}
						var keyLiteral = ownerInfoObject.createPresentationLiteralMember();
						keyLiteral.setValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY, domReader.getAttributeString("name"));
						return keyLiteral;
					}
					// Only the literal name "#" gets this check, and only when the document's
					// major version is below 3.
					if (java.lang.String.instancehelper_equals(domReader.getAttributeString("name"), (object)"#")) {
						// documentVersion is split on dots and its first part parsed as the major
						// version; for example "2.5" gives 2 and the check runs, "3.0" gives 3 and
						// it is skipped, and an empty first part counts as 0.
						var versionParts = java.lang.String.instancehelper_split(documentVersion, "\\.");
						var majorVersion = !java.lang.String.instancehelper_isEmpty(versionParts[0]) ? java.lang.Integer.parseInt(versionParts[0]) : 0;
						if (majorVersion < 3 && ownerInfoObject is dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase) {
							var characteristic = (dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.ICharacteristicBase)(object)ownerInfoObject;
							// The null member is used only if the provider's own special "#"
							// member reports NULL_KEY and the owner has a null member; in every
							// other case the code falls through to the normal name lookup below.
							if (characteristic.getProviderObject() is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSpecialKeyMembersAccessor) {
								var providerMember = ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderSpecialKeyMembersAccessor)characteristic.getProviderObject()).getSpecialKeyMember("#");
								if (providerMember is dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderMemberKeyTypeSupport && (object)((dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.IProviderMemberKeyTypeSupport)(object)providerMember).getKeyType() == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.NULL_KEY) {
									var nullMember = ownerInfoObject.getNullMember();
									if (nullMember != null) {
										return nullMember;
									}
								}
							}
						}
					}
					// With no free list the name is looked up on the owner. A miss returns null
					// outside the default state and a KEY literal inside it; that literal is not
					// stored anywhere else.
					if (freeComponentList == null) {
						var member = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor)ownerInfoObject).getMember(domReader.getAttributeString("name"));
						if (member != null || isDefault == 0) {
							return member;
						}
						var fallbackMember = ownerInfoObject.createPresentationLiteralMember();
						fallbackMember.setValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY, domReader.getAttributeString("name"));
						return fallbackMember;
					}
					// With a free list no lookup is made; the name is always wrapped as a KEY
					// literal and added to the list, so repeated names give separate literal
					// entries.
					var freeMember = ownerInfoObject.createPresentationLiteralMember();
					freeMember.setValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY, domReader.getAttributeString("name"));
					freeComponentList.addMember(freeMember);
					return freeMember;
				}
				// Attribute members are looked up by name on the attribute; owners that are not
				// attribute containers, or that lack the attribute, give null.
				if (ownerInfoObject is dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer) {
					var attribute = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer)(object)ownerInfoObject).getAttribute(attributeName);
					if (attribute != null) {
						return ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor)attribute).getMember(domReader.getAttributeString("name"));
					}
				}
				return null;
			}
			// Exits are looked up by the name attribute on the owner; no fallback literal is
			// created for them.
			if (dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER_EXITS == (object)memberType) {
				return ownerInfoObject.getMembersExit(domReader.getAttributeString("name"));
			}
			if (dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.SINGLE_MEMBER_EXIT == (object)memberType) {
				return ownerInfoObject.getSingleMemberExit(domReader.getAttributeString("name"));
			}
			if (dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER == (object)memberType) {
				// Literal members and node types are parsed by getLiteralMember and getNode, which
				// read the element's children; any other member type gives null.
				return getLiteralMember(ownerInfoObject, domReader, freeComponentList);
			}
			if (memberType.isNode()) {
				return getNode(ownerInfoObject, domReader, freeComponentList);
			}
			return null;
		}
		
		/// <summary>
		/// Scans the MEMBER children of the current element and returns the first one that
		/// getMember resolves to a non-null member, or null when there are no children or none
		/// resolves.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 158, 73, 67, 98, 107, 134, 117, 107, 
			102, 165, 104, 134 })]
		private dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getMemberFromChildren(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IInterval interval, dramevel.ip.bi.@base.service.xml.IDomReader domReader, dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList freeComponentList, bool defaultState)
		{
			var isDefault = defaultState ? 1 : 0;
			dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember result = null;
			if (domReader.hasChildren()) {
				domReader.firstChild();
				do {
					if (java.lang.String.instancehelper_equals("MEMBER", (object)domReader.getName())) {
						// A MEMBER that resolves to null does not end the scan; the loop goes on
						// to the next sibling, and childrenCompleted is reached on both the break
						// and the exhausted paths.
						result = getMember(interval, domReader, freeComponentList, isDefault != 0);
						if (result != null) {
							break;
						}
					}
				}
				while (domReader.next());
				domReader.childrenCompleted();
			}
			return result;
		}
		
		/// <summary>
		/// Resolves a MEMBER element against the interval's info object. It mirrors
		/// getInfoObjectMember, but also reads LITERAL_MEMBER children inline and reports unknown
		/// names through the selector's message manager.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 158, 67, 163, 145, 102, 162, 135, 127, 
			13, 140, 107, 112, 99, 114, 108, 104, 113, 136, 109, 227, 69, 102, 
			109, 202, 103, 131, 102, 127, 16, 226, 69, 104, 119, 102, 136, 163, 
			110, 103, 181, 162, 107, 185, 107, 185, 107, 107, 102, 98, 163, 136, 
			113, 157, 103, 141, 118, 135, 136, 134, 109, 121, 131, 108, 102, 110, 
			101, 109, 106, 104, 132, 113, 102, 112, 101, 109, 106, 104, 196, 103, 
			109, 148, 102, 205, 222, 130, 107, 177 })]
		private dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getMember(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IInterval interval, dramevel.ip.bi.@base.service.xml.IDomReader domReader, dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList freeComponentList, bool defaultState)
		{
			var isDefault = defaultState ? 1 : 0;
			var memberType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.get(domReader.getAttributeString("type"));
			if ((object)memberType == null) {
				return null;
			}
			var infoObject = interval.getInfoObject();
			// For the four regular member types an empty attribute resolves against the info
			// object itself; a named attribute is looked up through the info object as an
			// attribute container.
			if (dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER == (object)memberType || dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.SERVER_BASED_FORMULA == (object)memberType || dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.FORMULA == (object)memberType || dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.RESTRICTION == (object)memberType) {
				var attributeName = domReader.getAttributeString("attribute");
				if (java.lang.String.instancehelper_length(attributeName) == 0) {
					if (domReader.hasAttribute("keyType")) {
						dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember specialMember = null;
						var keyType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.valueOf(domReader.getAttributeString("keyType"));
						if ((object)keyType == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.NULL_KEY) {
							specialMember = infoObject.getNullMember();
						}
						else if ((object)keyType == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.EMPTY_KEY) {
							specialMember = infoObject.getEmptyMember();
						}
						// Unlike getInfoObjectMember, an unresolved special key in the default
						// state does not return a literal here; it falls through to the name
						// lookup and literal creation below.
						if (specialMember != null || isDefault == 0) {
							return specialMember;
						}
					}
					// Without a free list the name is looked up first. A miss outside the default
					// state adds an invalid_member warning carrying the name and returns null; a
					// miss in the default state falls through to the literal below.
					if (freeComponentList == null) {
						var memberName = domReader.getAttributeString("name");
						var member = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor)infoObject).getMember(memberName);
						if (member != null) {
							return member;
						}
						if (isDefault == 0) {
							((dramevel.ip.bi.@base.application.message.IMessageProducer)infoObject.getSelector().getMessageManagerBase()).addMessage(dramevel.ip.bi.@base.application.message.Level.WARNING, ikvm.runtime.Util.getClassFromTypeHandle(typeof(StateDomParser).TypeHandle), "invalid_member", new object[]
								{
									memberName
								});
							return null;
						}
					}
					// Reached either with a free list, where no lookup was made, or in the default
					// state after a failed lookup; the literal is added to the list only when one
					// exists.
					var literalMember = infoObject.createPresentationLiteralMember();
					literalMember.setValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY, domReader.getAttributeString("name"));
					if (freeComponentList != null) {
						freeComponentList.addMember(literalMember);
					}
					return literalMember;
				}
				var attribute = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IAttributeContainer)(object)infoObject).getAttribute(attributeName);
				if (attribute != null) {
					return ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor)attribute).getMember(domReader.getAttributeString("name"));
				}
				return null;
			}
			if (dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.MEMBER_EXITS == (object)memberType) {
				return interval.getInfoObject().getMembersExit(domReader.getAttributeString("name"));
			}
			if (dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.SINGLE_MEMBER_EXIT == (object)memberType) {
				return interval.getInfoObject().getSingleMemberExit(domReader.getAttributeString("name"));
			}
			// A literal member needs both a PRESENTATION and a VALUE child. If either is missing,
			// or the element has no children, the result is null.
			if (dramevel.ip.bi.bics.dataaccess.@base.constants.MemberType.LITERAL_MEMBER == (object)memberType) {
				if (domReader.hasChildren()) {
					domReader.firstChild();
					string value = null;
					dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation presentation = null;
					do {
						var elementName = domReader.getName();
						if (java.lang.String.instancehelper_equals("PRESENTATION", (object)elementName)) {
							// The presentation text is first matched against the info object's own
							// presentations and then against the global Presentation constants; if
							// an element repeats, its last occurrence wins.
							presentation = (dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation)interval.getInfoObject().getPresentations().@get(domReader.getString());
							if ((object)presentation == null) {
								presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.get(domReader.getString());
							}
						}
						else if (java.lang.String.instancehelper_equals("VALUE", (object)elementName)) {
							value = domReader.getString();
						}
					}
					while (domReader.next());
					domReader.childrenCompleted();
					if (value != null && (object)presentation != null) {
						// The parsed presentation is replaced by the best match among the info
						// object's presentations, and that matched one decides the branches below.
						presentation = dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.searchForBestMatch(interval.getInfoObject().getPresentations().unmodifiableList(), presentation);
						object result = null;
						// KEY and DISPLAY_KEY values are looked up on the info object when there
						// is no free list, and the DISPLAY_KEY lookup passes the presentation
						// along. With a free list they become literals added to it.
						if ((object)presentation == dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY) {
							if (freeComponentList == null) {
								result = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor)interval.getInfoObject()).getMember(value);
							}
							else {
								var keyMember = interval.getInfoObject().createPresentationLiteralMember();
								keyMember.setValue(presentation, value);
								freeComponentList.addMember(keyMember);
								result = keyMember;
							}
						}
						else if ((object)presentation == dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY) {
							if (freeComponentList == null) {
								result = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor)interval.getInfoObject()).getMember(value, presentation);
							}
							else {
								var displayKeyMember = interval.getInfoObject().createPresentationLiteralMember();
								displayKeyMember.setValue(presentation, value);
								freeComponentList.addMember(displayKeyMember);
								result = displayKeyMember;
							}
						}
						// Any other presentation, or a failed lookup, yields a literal holding the
						// presentation and value. The KEY and DISPLAY_KEY free-list branches
						// already set result, so their literals are not added twice.
						if (result == null) {
							result = interval.getInfoObject().createPresentationLiteralMember();
							((dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember)result).setValue(presentation, value);
							if (freeComponentList != null) {
								freeComponentList.addMember((dramevel.ip.bi.bics.dataaccess.consumer.selector.ILiteralMember)result);
							}
						}
						// The result is held as object; a non-null value that is not an
						// IInfoObjectMember raises IncompatibleClassChangeError instead of being
						// returned.
						object resolved = result;
						var infoObjectMember = resolved as dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember;
						if (!(resolved is dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember) && resolved != null) {
							throw new java.lang.IncompatibleClassChangeError("dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember");
						}
						return infoObjectMember;
					}
				}
				return null;
			}
			// Node member types are resolved by getNode against the interval's info object.
			if (memberType.isNode()) {
				return getNode(interval.getInfoObject(), domReader, freeComponentList);
			}
			return null;
		}
		
		/// <summary>
		/// Resolves a node member for a characteristic; any other info object, or a member element
		/// without children, gives null. The first NODE_TYPE child picks the node type, and the
		/// name is then looked up on that node type. If no hierarchy is assigned, each metadata
		/// hierarchy is tried in turn, and the first hierarchy holding a matching member is left
		/// assigned.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 177, 58, 107, 102, 112, 145, 103, 107, 
			108, 98, 166, 117, 135, 142, 134, 134, 107, 105, 107, 137, 102, 202, 
			104, 109, 104, 163, 162, 139, 142, 103, 107, 106, 107, 138, 138, 103, 
			227, 69, 104, 130, 104, 112, 168, 142, 103, 165, 138, 103, 227, 50, 
			241, 83, 231, 69 })]
		private dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMember getNode(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject characteristicOrHierarchy, dramevel.ip.bi.@base.service.xml.IDomReader domReader, dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList freeComponentList)
		{
			if (characteristicOrHierarchy is dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic) {
				// keyType defaults to REGULAR_KEY, so without a keyType attribute neither special
				// member is chosen.
				var keyType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.REGULAR_KEY;
				if (domReader.hasAttribute("keyType")) {
					keyType = dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.valueOf(domReader.getAttributeString("keyType"));
				}
				var characteristic = (dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic)(object)characteristicOrHierarchy;
				if (domReader.hasChildren()) {
					// The name is read before firstChild, while the reader is still on the member
					// element; after the descent the reader points at child elements.
					var memberName = domReader.getAttributeString("name");
					string nodeTypeName = null;
					domReader.firstChild();
					do {
						if (java.lang.String.instancehelper_equals("NODE_TYPE", (object)domReader.getName())) {
							nodeTypeName = domReader.getString();
						}
					}
					while (domReader.next() && nodeTypeName == null);
					domReader.childrenCompleted();
					// Without a node type the element is treated as a plain member of the
					// characteristic: special key members first, then a lookup by name, or with a
					// free list a new KEY literal added to that list.
					if (nodeTypeName == null) {
						if ((object)keyType == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.NULL_KEY) {
							return characteristicOrHierarchy.getNullMember();
						}
						if ((object)keyType == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.EMPTY_KEY) {
							return characteristicOrHierarchy.getEmptyMember();
						}
						if (freeComponentList == null) {
							return ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor)characteristicOrHierarchy).getMember(memberName);
						}
						var literalMember = characteristicOrHierarchy.createPresentationLiteralMember();
						literalMember.setValue(dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.KEY, memberName);
						freeComponentList.addMember(literalMember);
						return literalMember;
					}
					// When a hierarchy is already assigned, only its node types are used. An
					// unknown node type or an unknown name gives null here, and no literal is
					// created.
					if (characteristic.isHierarchyAssigned()) {
						var nodeType = characteristic.getHierarchy().getNodeType(nodeTypeName);
						if (nodeType != null) {
							if ((object)keyType == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.NULL_KEY) {
								return nodeType.getNullMember();
							}
							if ((object)keyType == dramevel.ip.bi.bics.dataaccess.@base.constants.MemberKeyType.EMPTY_KEY) {
								return nodeType.getEmptyMember();
							}
							var member = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor)nodeType).getMember(memberName);
							if (member != null) {
								return member;
							}
						}
					}
					else {
						// With no hierarchy assigned, each metadata hierarchy is set on the
						// characteristic in list order and searched for the node type and then the
						// member. A hierarchy that has the node type but not the member is
						// skipped.
						var hierarchies = characteristic.getMdHierarchies();
						for (var index = 0; index < hierarchies.size(); index++) {
							var hierarchy = (dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy)hierarchies.@get(index);
							// setHierarchy is called so that getHierarchy returns the candidate;
							// on a match the method returns with that hierarchy still assigned to
							// the characteristic.
							characteristic.setHierarchy(hierarchy);
							var hierarchyNodeType = characteristic.getHierarchy().getNodeType(nodeTypeName);
							if (hierarchyNodeType == null) {
								continue;
							}
							var member = ((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObjectMemberAccessor)hierarchyNodeType).getMember(memberName);
							if (member != null) {
								return member;
							}
						}
						// When no hierarchy yields a member, the trial assignment is cleared so
						// the characteristic is left with no hierarchy. This branch does not look
						// at keyType.
						characteristic.setHierarchy((dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdHierarchy)null);
					}
				}
			}
			return null;
		}
		
		/// <summary>
		/// Dispatches a selection component to the parser for its type. Range, interval and
		/// single-member components are parsed with no free component list and false as the last
		/// argument; a characteristic selection goes to parseComponentList, and any other type
		/// returns false.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 158, 125, 99, 103, 107, 113, 107, 115, 
			107, 115, 107, 115, 107, 146 })]
		public virtual bool parseSelectionComponent(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ISelectionComponent component, dramevel.ip.bi.@base.service.xml.IDomReader domReader, bool defaultState)
		{
			var isDefault = defaultState ? 1 : 0;
			var componentType = component.getType();
			if ((object)componentType == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.CARTESIAN_PRODUCT) {
				return parseCartesianProduct((dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ICartesianProduct)(object)component, domReader, isDefault != 0);
			}
			if ((object)componentType == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.RANGE) {
				return parseRange((dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IRange)(object)component, domReader, isDefault != 0, null, false);
			}
			if ((object)componentType == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.INTERVAL) {
				return parseInterval((dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IInterval)(object)component, domReader, isDefault != 0, null, false);
			}
			if ((object)componentType == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.SINGLE_MEMBER) {
				return parseSingleMember((dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISingleMember)(object)component, domReader, isDefault != 0, null, false);
			}
			return (object)componentType == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType.CHARACTERISTIC_SELECTION && parseComponentList((dramevel.ip.bi.bics.dataaccess.consumer.impl.selector.selection.IComponentListBase)(object)component, domReader, isDefault != 0, null);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 165, 117, 139, 134, 127, 1, 136, 136, 
			134 })]
		private void parseCartesianProductCharacteristicsInformation(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ICartesianProduct cartesianProduct, dramevel.ip.bi.@base.service.xml.IDomReader domReader)
		{
			// Every CHARACTERISTIC child that has children is parsed in document order; childless
			// ones are skipped, since they carry no selections.
			if (domReader.hasChildren()) {
				domReader.firstChild();
				do {
					if (java.lang.String.instancehelper_equals("CHARACTERISTIC", (object)domReader.getName()) && domReader.hasChildren()) {
						parseCartesianProductCharacteristicInformation(cartesianProduct, domReader);
					}
				}
				while (domReader.next());
				domReader.childrenCompleted();
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 165, 131, 108, 141, 145, 136, 102, 166, 
			117, 139, 107, 98, 102, 131, 107, 200, 117, 140, 103, 102, 166, 169, 
			136, 134, 134, 106, 205, 139, 166 })]
		private void parseCartesianProductCharacteristicInformation(dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.ICartesianProduct cartesianProduct, dramevel.ip.bi.@base.service.xml.IDomReader domReader)
		{
			// The characteristic is found on the cartesian product's selector by its name
			// attribute. An unknown name, a childless element or a characteristic without a member
			// selection leaves the product unchanged.
			var characteristicName = domReader.getAttributeString("name");
			var characteristic = cartesianProduct.getSelector().getCharacteristic(characteristicName);
			if (characteristic != null && domReader.hasChildren()) {
				var memberSelection = cartesianProduct.getMemberSelection(characteristic);
				if (memberSelection != null) {
					domReader.firstChild();
					do {
						// Each SELECTIONS element clears the member selection before adding its
						// components. A later SELECTIONS therefore replaces an earlier one, and an
						// empty SELECTIONS leaves the selection empty.
						if (java.lang.String.instancehelper_equals("SELECTIONS", (object)domReader.getName())) {
							((java.util.List)memberSelection.getComponents()).clear();
							if (domReader.hasChildren()) {
								java.util.ArrayList components = null;
								domReader.firstChild();
								dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.IComponentList freeComponentList = null;
								// Only non-structure characteristics get a free component list, so
								// structure members are looked up by name rather than created as
								// literals; a new list is made for each SELECTIONS element.
								if (!characteristic.isStructure()) {
									freeComponentList = characteristic.createSelectionComponentList();
								}
								do {
									if (java.lang.String.instancehelper_equals("SELECTION", (object)domReader.getName())) {
										var component = createSelectionComponent((dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject)characteristic, domReader, freeComponentList);
										if (component != null) {
											// The component list is created lazily, so a
											// SELECTIONS whose SELECTION children all yield null
											// leaves the member selection cleared, and
											// readAheadMembers is not called.
											if (components == null) {
												components = new java.util.ArrayList();
											}
											components.@add(component);
										}
									}
								}
								while (domReader.next());
								domReader.childrenCompleted();
								if (components != null) {
									// readAheadMembers receives the whole batch together with the
									// free list and the characteristic before the components are
									// appended to the member selection.
									ComponentMembersReader.readAheadMembers((java.util.List)components, freeComponentList, (dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject)characteristic);
									((java.util.List)memberSelection.getComponents()).addAll((java.util.Collection)components);
								}
							}
						}
					}
					while (domReader.next());
					domReader.childrenCompleted();
				}
			}
		}
	}
}

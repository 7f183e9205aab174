/*
 * Builds an in-memory list of structure members from the metadata table "STRUCTURE_MEMBERS" when
 * the object is constructed. It links each member to its parent and creates one hierarchy when any
 * member sits below level zero. Name lookups, truncated listings and filtered searches then all
 * run over that one list. A search first turns any selection component into a component list, then
 * tests every member against each range in order using include and exclude rules. Many remaining
 * members return fixed values or forward calls to the base class or to other methods here. destroy
 * empties the list and drops the hierarchy.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using java.util.regex;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.cube;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.selection;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.application.@base.impl;
using dramevel.ip.bi.@base.application.service.rfcproxy;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime
{
	[Implements(new[] { "dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtStructure", "dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtNodeType" })]
	public class ProviderDtStructure : ProviderDtCharacteristicBase, IProviderDtStructure, IProviderDtCharacteristic, IProviderDtInfoObjectAttributeContainer, IProviderDtAttributeContainer, IProviderDtInfoObject, IObject, IProviderDtInfoObjectMemberAccessor, dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability, IProviderDtNodeType
	{
		// Set only by setupMembers, and only when the deepest member level is above zero. When it
		// stays null, isHierarchyAssigned reports false and getHierarchies returns an empty list.
		internal dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtStructureHierarchy hierarchy;

		// Filled once, in table row order, by setupMembers. destroy clears it and sets it to null,
		// so the member accessors must not be called after destroy.
		internal java.util.List members;

		[LineNumberTable(new byte[]
		{
			159, 186, 111, 102
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ProviderDtStructure(ProviderDtQuery cube, IRfcStructure metaData)
			: base(cube.getCube(), metaData)
		{
			// Members are built eagerly, so every accessor below sees a populated list right after
			// construction.
			setupMembers();
		}

		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtStructureMember;>;")]
		public virtual List getMembers()
		{
			// Returns the field itself rather than a copy, so callers share the structure's own
			// list, including the clear done by destroy.
			return members;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			42, 125, 113, 2, 232, 69
		})]
		public override global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember getMember(string name)
		{
			// Linear scan that returns the first member whose name equals the argument exactly,
			// case-sensitive. It returns null when nothing matches.
			Iterator iterator = ((List)members).iterator();
			while (iterator.hasNext())
			{
				ProviderDtStructureMember providerDtStructureMember = (ProviderDtStructureMember)iterator.next();
				if (String.instancehelper_equals(providerDtStructureMember.getName(), (object)name))
				{
					return providerDtStructureMember;
				}
			}

			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(I)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtStructureMember;>;")]
		[LineNumberTable(new byte[]
		{
			160, 93, 120, 144
		})]
		public override List getMembers(int maxMembers)
		{
			// A non-positive limit, or one at or above the size, returns the whole list. With 10
			// members, a limit of 3 returns a subList view over the first 3, while 0 or 12 returns
			// all 10.
			if (maxMembers > 0 && maxMembers < ((List)members).size())
			{
				return ((List)members).subList(0, maxMembers);
			}
			return members;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(215)]
		public override IProviderDtSelectionCapabilities getMemberAccessSelectionCapabilities()
		{
			return ProviderDtStructureSelectionCapabilities.MEMBER_ACCESS_CAPABILITIES;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 191, 107, 113, 102, 103, 108, 103, 109, 109,
			120, 231, 60, 232, 73, 130, 127, 1, 104, 102, 136, 109,
			232, 58, 233, 73, 103, 179
		})]
		private void setupMembers()
		{
			// The null guard makes setup run only once, even if it were called again.
			if (members == null)
			{
				IRfcTable table = metaData.getTable("STRUCTURE_MEMBERS");
				// The table works like a cursor: firstRow positions it, getTableRow reads the
				// current row, and nextRow advances, so these calls must stay in this order inside
				// the loop.
				table.firstRow();
				int size = ((List)table).size();
				members = new ModifiableList(size);
				for (int i = 0; i < size; i++)
				{
					ProviderDtStructureMember providerDtStructureMember = new ProviderDtStructureMember(this, table.getTableRow());
					((IModifiableList)members).add(providerDtStructureMember);
					// Each member is also registered in the inherited members map, keyed by its
					// boxed integer id.
					getMembersMap().put((object)Integer.valueOf(providerDtStructureMember.getId()), (object)providerDtStructureMember);
					table.nextRow();
				}

				// Parent links and the level maximum are computed in a second pass, after every
				// member exists and is registered in the map.
				int maxLevel = -1;
				Iterator iterator = ((List)members).iterator();
				while (iterator.hasNext())
				{
					ProviderDtStructureMember providerDtStructureMember2 = (ProviderDtStructureMember)iterator.next();
					ProviderDtStructureMember parent = providerDtStructureMember2.getParent();
					if (parent != null)
					{
						parent.addChild(providerDtStructureMember2);
					}
					if (providerDtStructureMember2.getLevelNumber() > maxLevel)
					{
						maxLevel = providerDtStructureMember2.getLevelNumber();
					}
				}

				// An empty table leaves maxLevel at -1, and all-level-0 members give 0; in both
				// cases no hierarchy is created. Members at levels 0, 1 and 2 produce a hierarchy
				// built with maxLevel 2.
				if (maxLevel > 0)
				{
					hierarchy = new ProviderDtStructureHierarchy(this, metaData, maxLevel);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			71, 102, 170, 98, 108, 125, 127, 1, 2, 232,
			72, 108, 104, 131, 127, 1, 139, 102, 106, 133, 131, 127,
			1, 105, 99, 108, 105, 113, 117, 115, 149, 101, 151, 133,
			105, 115, 108, 115, 127, 8, 113, 120, 113, 120, 113, 120,
			113, 120, 113, 115, 191, 18, 103, 113, 99, 101, 131, 229,
			25, 236, 107, 103, 102, 234, 69, 111, 227, 4, 236, 127
		})]
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/selection/ProviderDtComponentList;I)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtStructureMember;>;")]
		private List getMembers(ProviderDtComponentList componentList, int maxMembers)
		{
			// With no component list, this falls back to plain truncation of the full list.
			if (componentList == null)
			{
				return getMembers(maxMembers);
			}
			// Starts as 1 and is cleared by any component that is not a range or is an including
			// range. When every component is an excluding range, members start out included and
			// only exclusions remove them; otherwise a member needs an including match to be kept.
			int onlyExcluding = 1;
			if (componentList.size() > 0)
			{
				Iterator iterator = componentList.getComponents().iterator();
				while (iterator.hasNext())
				{
					ProviderDtRange providerDtRange = (ProviderDtRange)iterator.next();
					if (providerDtRange.getType() != Selection.ComponentType.RANGE || ((IProviderDtRange)providerDtRange).getSign() == Selection.RangeSign.INCLUDING)
					{
						onlyExcluding = 0;
					}
				}
			}

			int memberCount = ((List)members).size();
			ArrayList arrayList = new ArrayList(memberCount);
			int found = 0;
			Iterator iterator2 = ((List)members).iterator();
			while (iterator2.hasNext())
			{
				ProviderDtStructureMember providerDtStructureMember = (ProviderDtStructureMember)iterator2.next();
				// An empty component list accepts every member, subject only to the limit below.
				if (((AbstractCollection)componentList).isEmpty())
				{
					found++;
					((List)arrayList).add(providerDtStructureMember);
				}
				else
				{
					// Ranges are checked in order. An including match marks the member and keeps
					// scanning, while an excluding match rejects it and stops at once. So any
					// matching exclusion wins: with ranges "include = A, exclude = A", member A is
					// dropped.
					int included = onlyExcluding;
					Iterator iterator3 = componentList.getComponents().iterator();
					while (iterator3.hasNext())
					{
						ProviderDtRange providerDtRange2 = (ProviderDtRange)iterator3.next();
						dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.RangeOperator @operator = providerDtRange2.getOperator();
						int matches = 0;
						// For a literal low value, EQUAL compares the member's name and then its
						// alternative name. For any other low value, it compares object identity
						// with the member.
						if (Selection.RangeOperator.EQUAL == @operator)
						{
							IProviderDtInfoObjectMember low = providerDtRange2.getLow();
							if (low.getType() == MemberType.LITERAL_MEMBER)
							{
								matches = (String.instancehelper_equals(providerDtStructureMember.getName(), (object)low.getName()) ? 1 : 0);
								if (matches == 0 && providerDtStructureMember.hasAlternativeName())
								{
									matches = (String.instancehelper_equals(providerDtStructureMember.getAlternativeName(), (object)low.getName()) ? 1 : 0);
								}
							}
							else
							{
								matches = (((object)providerDtRange2.getLow() != (object)providerDtStructureMember) ? 0 : 1);
							}
						}
						else
						{
							// All other operators compare the member's text with the low value's
							// TEXT presentation, ignoring case. An operator not listed below
							// leaves matches at 0.
							string memberText = providerDtStructureMember.getText();
							string lowText = providerDtRange2.getLow().getValue(Presentation.TEXT);
							if (Selection.RangeOperator.BETWEEN == @operator)
							{
								string highText = providerDtRange2.getHigh().getValue(Presentation.TEXT);
								// BETWEEN is inclusive at both ends. With low "b" and high "d",
								// "Cat" matches, but "Dog" does not, because "dog" sorts after
								// "d".
								matches = ((String.instancehelper_compareToIgnoreCase(memberText, lowText) < 0 || String.instancehelper_compareToIgnoreCase(memberText, highText) > 0) ? 0 : 1);
							}
							else if (Selection.RangeOperator.GREATER_EQUAL == @operator)
							{
								matches = ((String.instancehelper_compareToIgnoreCase(memberText, lowText) < 0) ? 0 : 1);
							}
							else if (Selection.RangeOperator.GREATER_THAN == @operator)
							{
								matches = ((String.instancehelper_compareToIgnoreCase(memberText, lowText) <= 0) ? 0 : 1);
							}
							else if (Selection.RangeOperator.LESS_EQUAL == @operator)
							{
								matches = ((String.instancehelper_compareToIgnoreCase(memberText, lowText) > 0) ? 0 : 1);
							}
							else if (Selection.RangeOperator.LESS_THAN == @operator)
							{
								matches = ((String.instancehelper_compareToIgnoreCase(memberText, lowText) >= 0) ? 0 : 1);
							}
							else if (Selection.RangeOperator.CONTAINS_PATTERN == @operator)
							{
								// Each '*' becomes '.*', and both sides are lowercased with the
								// English locale. Pattern.matches must match the whole text, so
								// "ab*" matches "ABC" but not "xabc". Other characters in the low
								// text keep their regular-expression meaning.
								lowText = String.instancehelper_replaceAll(lowText, "\\*", ".*");
								string pattern = String.instancehelper_toLowerCase(lowText, Locale.ENGLISH);
								object lowerText = String.instancehelper_toLowerCase(memberText, Locale.ENGLISH);
								CharSequence charSequence = default(CharSequence);
								charSequence.__ref = lowerText;
								matches = (Pattern.matches(pattern, charSequence) ? 1 : 0);
							}
						}
						if (matches != 0)
						{
							if (providerDtRange2.getSign() == Selection.RangeSign.INCLUDING)
							{
								included = 1;
								continue;
							}
							included = 0;
							break;
						}
					}
					if (included != 0)
					{
						found++;
						((List)arrayList).add(providerDtStructureMember);
					}
				}
				// With a positive limit, the scan stops once that many members have been accepted.
				// For example, a limit of 2 returns right after the second accepted member.
				if (maxMembers > 0 && maxMembers <= found)
				{
					return arrayList;
				}
			}
			return arrayList;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtAttribute;>;")]
		[LineNumberTable(231)]
		public override List getAttributes()
		{
			// Structures expose no attributes. getRuntimeAttributesForType delegates here, so it
			// is empty for every presentation type.
			return Collections.emptyList();
		}

		// Returns the concrete hierarchy type. The interface-typed getHierarchy variants below all
		// forward here, so they return this same field.
		public new virtual ProviderDtStructureHierarchy getHierarchy()
		{
			return hierarchy;
		}

		protected internal virtual ProviderDtStructureMember createMember(ProviderDtHierarchy hierarchy, int sid, int parentId, int nodeTypeId, int level)
		{
			// Returns null in this class. The forwarding method at the end of the class calls it
			// with the same arguments.
			return null;
		}

		public override IProviderDtDimension getDimension()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			52, 107, 144, 113, 102, 136
		})]
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/selection/IProviderDtComponent;I)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtStructureMember;>;")]
		public override List getMembers(IProviderDtComponent searchSelection, int maxMembers)
		{
			// A component list is used as-is. Any other component is wrapped in a new
			// characteristic-selection list, and a null component leaves that list empty, which
			// returns every member up to the limit.
			if (searchSelection is ProviderDtComponentList)
			{
				return getMembers((ProviderDtComponentList)searchSelection, maxMembers);
			}
			ProviderDtComponentList providerDtComponentList = (ProviderDtComponentList)createSelectionComponent(Selection.ComponentType.CHARACTERISTIC_SELECTION);
			if (searchSelection != null)
			{
				providerDtComponentList.add(searchSelection);
			}
			return getMembers(providerDtComponentList, maxMembers);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(220)]
		public override IProviderDtSelectionCapabilities getSelectionStateCapabilities()
		{
			return ProviderDtStructureSelectionCapabilities.SELECTION_STATE_CAPABILITIES;
		}

		public override bool supportsSelectionState()
		{
			return true;
		}

		[LineNumberTable(236)]
		[Signature("(Lcom/sap/ip/bi/bics/dataaccess/base/constants/PresentationType;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/ProviderDtAttribute;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override List getRuntimeAttributesForType(PresentationType type)
		{
			return getAttributes();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(241)]
		public override ValueType getMemberValueType()
		{
			return ValueType.STRING;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(246)]
		public virtual bool containsKeyFigures()
		{
			// Read directly from the metadata flag each time it is called; the value is not
			// cached.
			return metaData.getBoolean("CONTAINS_KEYFIGURES");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtAttribute;>;")]
		[LineNumberTable(251)]
		public override List getMemberAccessAttributes()
		{
			return Collections.emptyList();
		}

		// Empty override, so member-presentation function calls get no extra configuration from
		// structures.
		protected internal override void configureGetMemberPresentations(IRfcFunction function)
		{
		}

		public override bool isHierarchyAssigned()
		{
			if (hierarchy != null)
			{
				return true;
			}
			return false;
		}

		public override Date getHierarchyDueDate()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 170, 107, 136
		})]
		[Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/designtime/hierarchy/ProviderDtStructureHierarchy;>;")]
		public override List getHierarchies()
		{
			if (hierarchy == null)
			{
				return Collections.emptyList();
			}
			// A structure has at most one hierarchy, so the result has either zero or one element.
			return Collections.singletonList(hierarchy);
		}

		public virtual bool isTechnicalNodeType()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 183, 102, 103, 107, 107, 135
		})]
		public override void destroy()
		{
			// The base is destroyed first, then local state. The list is cleared before it is set
			// to null, so any caller still holding it from getMembers sees it empty.
			base.destroy();
			hierarchy = null;
			if (members != null)
			{
				((IModifiableList)members).clear();
				members = null;
			}
		}

		// This method and the similar ones after it each only forward to the base class or to
		// another method here, exposing it under a different signature.
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override List getSupportedCapabilities()
		{
			return base.getSupportedCapabilities();
		}

		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[NameSig("getHierarchy", "()Ldramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtHierarchyBase;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public override IProviderDtHierarchyBase getHierarchyBase()
		{
			return getHierarchy();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(1)]
		[NameSig("getHierarchy", "()Ldramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy.IProviderDtHierarchy;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual IProviderDtHierarchy getNodeTypeHierarchy()
		{
			return getHierarchy();
		}

		[LineNumberTable(1)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isActiveHierarchyMandatory()
		{
			return base.isActiveHierarchyMandatory();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getMember", "(Ljava.lang.String;)Ldramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(1)]
		public virtual IProviderDtInfoObjectMember getInfoObjectMember(string s)
		{
			// Interface callers reach the same linear name search as getMember.
			return getMember(s);
		}

		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[NameSig("getSelectionState", "()Ldramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtComponentList;")]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public virtual ProviderDtComponentList getSelectionStateList()
		{
			return base.getSelectionState();
		}

		[LineNumberTable(1)]
		[Modifiers(Modifiers.Protected | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("createMember", "(Ldramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchy;IIII)Ldramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectMember;")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override IProviderDtInfoObjectMember __n6ca609e0eb7e92b01bb7fa29(ProviderDtHierarchy pdh, int i1, int i2, int i3, int i4)
		{
			return createMember(pdh, i1, i2, i3, i4);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[NameSig("getSelectionSpace", "()Ldramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.selection.ProviderDtComponentList;")]
		public virtual ProviderDtComponentList getSelectionSpaceList()
		{
			return base.getSelectionSpace();
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(1)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool supports(dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase cb)
		{
			return base.supports(cb);
		}

		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(1)]
		public override bool isStructure()
		{
			return base.isStructure();
		}

		[HideFromReflection]
		public override ProviderDtComponentList getSelectionState()
		{
			return base.getSelectionState();
		}

		[HideFromReflection]
		public override ProviderDtComponentList getSelectionSpace()
		{
			return base.getSelectionSpace();
		}

		// Exposes the inherited selection capabilities with get and set that pass straight through
		// to the base.
		[HideFromReflection]
		protected internal new IProviderDtSelectionCapabilities selectionCapabilities
		{
			[HideFromJava]
			get
			{
				return base.selectionCapabilities;
			}
			[HideFromJava]
			set
			{
				base.selectionCapabilities = value;
			}
		}

		// Same passthrough pattern for the inherited query definition accessor.
		[HideFromReflection]
		protected internal new QueryDefinitionAccessor queryDefinitionAccessor
		{
			[HideFromJava]
			get
			{
				return base.queryDefinitionAccessor;
			}
			[HideFromJava]
			set
			{
				base.queryDefinitionAccessor = value;
			}
		}

		// These explicit interface implementations route interface calls to the forwarding methods
		// above, so each interface sees the same state as direct calls.
		[HideFromJava]
		IProviderDtHierarchyBase IProviderDtCharacteristic.getHierarchy()
		{
			return getHierarchyBase();
		}

		[HideFromJava]
		IProviderDtCube IProviderDtInfoObject.getCube()
		{
			return __n9e83955064f32da08457e9be();
		}

		[HideFromJava]
		IProviderDtLiteralMember IProviderDtInfoObject.createPresentationLiteralMember()
		{
			return __nfd8df682f42d3816ab092b51();
		}

		[HideFromJava]
		IProviderDtInfoObjectMember IProviderDtInfoObjectMemberAccessor.getMember(string a)
		{
			return getInfoObjectMember(a);
		}

		[HideFromJava]
		IProviderDtHierarchy IProviderDtNodeType.getHierarchy()
		{
			// Both the characteristic and node-type versions of getHierarchy end at getHierarchy,
			// so they return the same hierarchy field.
			return getNodeTypeHierarchy();
		}
	}
}
